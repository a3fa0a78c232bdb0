/*
 * Base for the view models. SetProperty stores a new value and raises PropertyChanged only when
 * object.Equals reports a difference, and it returns whether anything changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ObvoVel.ModelViews
{
    public class PropertyObservable : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual bool SetProperty<T>(ref T storage, T value, [CallerMemberName]string propertyname = null)
        {
            if (object.Equals(storage, value))
                return false;

            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
            return true;
        }
    }
}
