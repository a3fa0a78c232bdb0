using System.Windows;
using System.Windows.Threading;

namespace ObvoVel
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App : Application
    {

    }
}
