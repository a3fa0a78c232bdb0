/*
 * Message dialog that shows a text and, depending on its type, one icon panel, a title and a
 * button setup. OKClick closes it with DialogResult true.
 */
using System.Windows;

namespace ObvoVel
{
    /// <summary>
    /// Interaktionslogik für Meldung.xaml
    /// </summary>
    public partial class Meldung : Window
    {
        public enum Messagetype { Error, Success, Warning, info, Yes_No };
        public Meldung(Messagetype mtype, string message)
        {
            InitializeComponent();
            blockT.Text = message;
            // Error and Success hide and disable abbruchB, so only OKB remains. Warning and info
            // keep both buttons as the window defines them. Yes_No reuses the info panel and
            // title, and relabels OKB as Yes and abbruchB as No.
            switch (mtype)
            {
                case Messagetype.Error:
                    errorP.Visibility = Visibility.Visible;
                    titel.Content = "Error message";
                    abbruchB.Visibility= Visibility.Hidden;
                    abbruchB.IsEnabled = false;
                    break;
                case Messagetype.Success:
                    successP.Visibility = Visibility.Visible;
                    titel.Content = "Success message";
                    abbruchB.Visibility = Visibility.Hidden;
                    abbruchB.IsEnabled = false;
                    break;
                case Messagetype.Warning:
                    warningP.Visibility = Visibility.Visible;
                    titel.Content = "Warning message";
                    break;
                case Messagetype.info:
                    infoP.Visibility = Visibility.Visible;
                    titel.Content = "Info message";
                    break;
                case Messagetype.Yes_No:
                    infoP.Visibility = Visibility.Visible;
                    titel.Content = "Info message";
                    abbruchB.Content = "No";
                    OKB.Content = "Yes";
                    break;
            }

        }

        private void OKClick(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog and makes ShowDialog
            // return true.
            DialogResult = true;
        }
    }
}
