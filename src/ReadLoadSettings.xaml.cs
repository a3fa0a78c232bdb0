/*
 * Progress window for reading or uploading settings. The title passed in selects
 * PrefsGetter.GetPrefs or PrefsSetter.SetPrefs to run on a BackgroundWorker, and the worker's
 * progress reports fill fifteen images in order. A report of 100 switches to the success view and
 * 99 to the failure view. Either way the OK button appears, and OKClick closes the window with the
 * success flag as its result.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace ObvoVel
{
    /// <summary>
    /// Interaction logic for ReadLoadSettings.xaml
    /// </summary>
    public partial class ReadLoadSettings : Window
    {
        private bool isAllGood = false;
        string Titel = "Read";
        /// <summary>
        /// Bar segments, filled in order by copying the first image's source into later ones.
        /// </summary>
        private Image[] loadList = new Image[15];
        /// <summary>
        /// Index of the last filled segment; -1 means none, so filling starts at index 0.
        /// </summary>
        private int lastblueIndex = -1;

        public ReadLoadSettings(string locTitel)
        {
            // Stored first, because it chooses which worker method runs and later prefixes the
            // result title.
            Titel = locTitel;
            InitializeComponent();

            loadList[0] = l1;
            loadList[1] = l2;
            loadList[2] = l3;
            loadList[3] = l4;
            loadList[4] = l5;
            loadList[5] = l6;
            loadList[6] = l7;
            loadList[7] = l8;
            loadList[8] = l9;
            loadList[9] = l10;
            loadList[10] = l11;
            loadList[11] = l12;
            loadList[12] = l13;
            loadList[13] = l14;
            loadList[14] = l15;

            title.Content = locTitel + " Settings";

            BackgroundWorker worker = new BackgroundWorker
            {
                WorkerReportsProgress = true
            };

            // Any title other than "Read" or "Upload" returns before the worker starts, so no
            // progress handler ever runs.
            if (Titel.Equals("Read"))
            {
                worker.DoWork += PrefsGetter.GetPrefs;
                worker.ProgressChanged += Prefsreader_ProgressChanged;
            }
            else if(Titel.Equals("Upload"))
            {
                worker.DoWork += PrefsSetter.SetPrefs;
                worker.ProgressChanged += Prefsworker_ProgressChanged;
            }
            else
            {
                return;
            }

            // ProgressChanged is raised on the thread that called RunWorkerAsync, which lets the
            // handlers change the window's controls.
            worker.RunWorkerAsync();
            
        }
        private void Prefsreader_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Progress is divided by 6.6 to get a segment index, so 0 to 98 spans indexes 0 to 14.
            // For example, 50 gives index 7, which fills segments lastblueIndex+1 through 6 and
            // records 6 as the last filled.
            int index = (int)(e.ProgressPercentage / 6.6);
            // Repeated or lower progress is skipped, and the result codes 99 and 100 never move
            // the bar.
            if(index > lastblueIndex && e.ProgressPercentage < 99)
            {
                for (int i = lastblueIndex+1; i < index; i++)
                {
                    loadList[i].Source = loadList[0].Source;
                }
                lastblueIndex = index -1;
            }

            if (e.ProgressPercentage == 100)
            {
                title.Content = Titel + " successful";
                successP.Visibility = Visibility.Visible;
                loadBack.Visibility = Visibility.Hidden;
                loadStack.Visibility = Visibility.Hidden;
                isAllGood = true;
                okButton.Visibility = Visibility.Visible;
                okButton.IsEnabled = true;
            }
            else if (e.ProgressPercentage == 99)
            {
                title.Content = Titel + " not successful";
                errorP.Visibility = Visibility.Visible;
                loadBack.Visibility = Visibility.Hidden;
                loadStack.Visibility = Visibility.Hidden;
                okButton.Visibility = Visibility.Visible;
                okButton.IsEnabled = true;
            }
        }

        

        /// <summary>
        /// Upload handler. It uses the same result codes and bar filling as
        /// Prefsreader_ProgressChanged, but checks the result codes before updating the bar.
        /// </summary>
        private void Prefsworker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 100)
            {
                successP.Visibility = Visibility.Visible;
                loadBack.Visibility = Visibility.Hidden;
                loadStack.Visibility = Visibility.Hidden;
                title.Content = Titel + " successful";
                isAllGood = true;
                okButton.Visibility = Visibility.Visible;
                okButton.IsEnabled = true;
            }
            else if (e.ProgressPercentage == 99)
            {
                errorP.Visibility = Visibility.Visible;
                loadBack.Visibility = Visibility.Hidden;
                loadStack.Visibility = Visibility.Hidden;
                title.Content = Titel + " not successful";
                okButton.Visibility = Visibility.Visible;
                okButton.IsEnabled = true;
            }
            else
            {
                int index = (int)(e.ProgressPercentage / 6.6);
                if (index > lastblueIndex && e.ProgressPercentage < 99)
                {
                    for (int i = lastblueIndex + 1; i < index; i++)
                    {
                        loadList[i].Source = loadList[0].Source;
                    }
                    lastblueIndex = index - 1;
                }
            }
        }

        private void OKClick(object sender, RoutedEventArgs e)
        {
            // True only after a report of 100; after a failure it is false.
            DialogResult = isAllGood;
        }
    }
}
