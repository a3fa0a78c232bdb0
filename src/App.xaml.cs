using System.Globalization;
using System.Threading;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Threading;

namespace ObvoVel
{
    /// <summary>
    /// Interaktionslogik für "App.xaml"
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The form's number checks are written for a decimal comma, so the program, its bindings
        /// included, runs in the German culture on any Windows.
        /// </summary>
        public App()
        {
            CultureInfo german = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = german;
            CultureInfo.DefaultThreadCurrentCulture = german;
            FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(XmlLanguage.GetLanguage(german.IetfLanguageTag)));
        }
    }
}
