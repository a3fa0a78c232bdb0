/*
 * Requests the two current hall positions once, during construction, through ConnectionManager. It
 * shows them as raw values or, when a positive maximum stroke was given, also as percentages of
 * that stroke. Any failure shows an error text instead.
 */
using System;
using System.Windows;

namespace ObvoVel
{
    /// <summary>
    /// Interaction logic for OrtsangabeW.xaml
    /// </summary>
    public partial class OrtsangabeW : Window
    {
        /// <summary>
        /// -1 means no stroke is known; only a positive constructor argument replaces it.
        /// </summary>
        double maxstroke = -1;
        public OrtsangabeW(int maximumStroke)
        {
            InitializeComponent();
            if(maximumStroke > 0)
            {
                maxstroke = maximumStroke;
                ortsLabel.FontSize = 16;
            }
            else
            {
                PercentageLabel.Visibility = Visibility.Collapsed;
            }
            
            GetPlace();
        }
        private void GetPlace()
        {
            try
            {
                Nachricht answer = ConnectionManager.AnswerToMessage(new Nachricht(9, 1, new byte[] { 1 }), 5000);
                // Only a reply with id 10 and four data bytes is accepted. Anything else becomes
                // an exception, so the catch below shows the error text.
                if (answer == null || !answer.IsMessageOk || answer.Id != 10 || answer.DLC != 4)
                {
                    throw new System.IO.IOException("Failed to get Current Hall Positions");
                }
                // Each position is two bytes, high byte first, minus 1000. For example, bytes 4
                // and 76 give 4*256+76-1000 = 100.
                int hallOpening = answer.GetData(0) * 256 + answer.GetData(1) - 1000;
                int hallClosing = answer.GetData(2) * 256 + answer.GetData(3) - 1000;
                if(maxstroke > 0)
                {
                    // With maxstroke 420, position 100 gives 23.8, which is shown as 24%.
                    double percentageOpening = Math.Round(hallOpening * 100.0 / maxstroke, 0);
                    double percentageClosing = Math.Round(hallClosing * 100.0 / maxstroke, 0);
                    ortsLabel.Content = hallOpening + " (" + percentageOpening + "%), " + hallClosing + " (" + percentageClosing + "%)";
                }
                else
                {
                    ortsLabel.Content = "(" + hallOpening + ", " + hallClosing + ")";
                }
            }
            catch (Exception)
            {
                ortsLabel.Content = "Failed to get Current Hall Positions";
            }
        }

        private void OKClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
