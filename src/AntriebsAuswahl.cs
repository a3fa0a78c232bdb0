/*
 * Drive selection window. On construction it fills its list box with the profiles
 * AntriebFileHandler finds and preselects the first entry. LoadClick stores the chosen profile in
 * a static field that is exposed through SelectedDrive.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace ObvoVel
{
    /// <summary>
    /// Interaction logic for AntriebsAuswahl.xaml
    /// </summary>
    public partial class AntriebsAuswahl : Window
    {
        /// <summary>
        /// Static, so the last choice outlives the window; each LoadClick overwrites it, even with
        /// null when nothing is selected.
        /// </summary>
        private static Antrieb selectedAntrieb;

        public static Antrieb SelectedDrive { get => selectedAntrieb; }

        private List<Antrieb> list = new List<Antrieb>();

        public AntriebsAuswahl()
        {
            InitializeComponent();
            CreateList();
            listBox1.ItemsSource = list;
            listBox1.SelectedIndex = 0;
            listBox1.Focus();
        }

        private void CreateList()
        {
            List<Antrieb> antriebe = AntriebFileHandler.LoadDrives();
            if (antriebe != null)
            {
                foreach (Antrieb antrieb in antriebe)
                {
                    list.Add(antrieb);
                }
            }

        }

        private void LoadClick(object sender, RoutedEventArgs e)
        {
            selectedAntrieb = (Antrieb)listBox1.SelectedItem;
            if (selectedAntrieb != null)
            {
                // Setting DialogResult closes a window opened with ShowDialog and becomes its
                // return value.
                DialogResult = true;
            }
            else
            {
                DialogResult = false;
            }
        }
    }
}
