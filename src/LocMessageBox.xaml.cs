using System.Windows;

namespace ObvoVel
{
    /// <summary>
    /// Interaction logic for LocMessageBox.xaml
    /// </summary>
    public partial class LocMessageBox : Window
    {
        /// <summary>
        /// The XAML holds only an empty grid, and nothing here adds content.
        /// </summary>
        public LocMessageBox()
        {
            InitializeComponent();
        }
    }
}
