/*
 * Handles the main window's events for the diagnosis speed plot, the paired option checkboxes, the
 * advanced-mode section buttons, the easy and advanced speed graphs, the hall-count and stroke
 * inputs, and loading, saving and range-checking drive data. Most handlers write into shared
 * models (advPrefs, easyModel, applicationModel, antrieb) and then rebuild the views that depend
 * on them: graph series, list view, mm/s labels and section rectangles. Section changes follow a
 * fixed order: stroke ends in advPrefs are adjusted first, then AdvancedGraficValues_ValueChanged
 * validates and redraws the curves, and then AdvancedMaxStrokeValue_Changed places buttons and
 * rectangles from the new strokes.
 */
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Wpf;
using ObvoVel.ModelViews;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Reflection;
using System.IO;
using ObvoVel.Sliderberechnungen;

namespace ObvoVel
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Visualisation
        /// <summary>
        /// Startet / Stopt die Geschwindigkeitsprogression .
        /// </summary>
        private void VisualisationVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Runs on each visibility change of the plot: showing it starts the speed stream and a
            // polling timer, and hiding it stops both.
            if (plot.IsVisible)
            {
                // Clears samples still buffered from an earlier session before streaming starts,
                // so the plot begins empty.
                ConnectionManager.GetInstance().ClearSpeedPuffer();
                try
                {
                    // Transmission is started before the timer is built. If starting throws, the
                    // catch skips the timer setup, so no new polling timer runs.
                    StarteBewegungsinformationsübertragung();
                    timerSpeedListener = new System.Windows.Threading.DispatcherTimer();
                    timerSpeedListener.Tick += new EventHandler(PruefeSpeedInfos);
                    // The DispatcherTimer calls PruefeSpeedInfos on the UI thread about every 10
                    // ms. The TimeSpan arguments are days, hours, minutes, seconds and
                    // milliseconds.
                    timerSpeedListener.Interval = new TimeSpan(0, 0, 0, 0, 10);
                    timerSpeedListener.Start();
                }
                catch (Exception)
                {
                   new Meldung(Meldung.Messagetype.Error, "Failed to start diagnosis mode") { Owner = this }.ShowDialog();
                }
            }
            else
            {
                try
                {
                    StoppeBewegungsinformationsübertragung();
                }
                catch (Exception)
                {
                    new Meldung(Meldung.Messagetype.Error, "Failed to start diagnosis mode") { Owner = this }.ShowDialog();
                }
                // The timer is stopped and dropped even when stopping the transmission fails. A
                // new one is created each time the plot is shown, unless starting failed.
                timerSpeedListener?.Stop();
                timerSpeedListener = null;
            }
        }
        #endregion

        #region CurrentCurve
        /// <summary>
        /// Aktuallisiert die Current - Werte für Öffnen /Schließen.
        /// </summary>
        private void UpdateCurrentDirection(object sender, RoutedEventArgs e)
        {
            // e.Source is the checkbox that raised the routed event. Any other source, or a
            // non-checkbox, leaves everything unchanged.
            CheckBox source = e.Source as CheckBox;
            if (source != null)
            {
                // The retracing and extending checkboxes act as a radio pair: toggling one sets
                // the other to the opposite value.
                if (source == end_switch_position_retracing_checkbox)
                {
                    end_switch_position_extending_checkbox.IsChecked = !end_switch_position_retracing_checkbox.IsChecked;
                }
                else
                {
                    if (source == end_switch_position_extending_checkbox)
                    {
                        end_switch_position_retracing_checkbox.IsChecked = !end_switch_position_extending_checkbox.IsChecked;
                    }
                }
                // The hall and motor direction toggles are always set opposite each other, driven
                // by the extending checkbox. Checked gives hall on and motor off. Unchecked or
                // indeterminate (the == true test fails on null) gives the reverse.
                if (end_switch_position_extending_checkbox.IsChecked == true)
                {
                    basis_changeDirectionHall_T.IsChecked = true;
                    basis_changeDirectionMotor_T.IsChecked = false;
                }
                else
                {
                    basis_changeDirectionHall_T.IsChecked = false;
                    basis_changeDirectionMotor_T.IsChecked = true;
                }

            }
        }
        #endregion

        #region Application / Push
        /// <summary>
        /// Blendet Checkboxen ein bzw. aus.
        /// </summary>
        private void UpdateEndswitchActive(object sender, RoutedEventArgs e)
        {
            // The end-switch and push-hold checkboxes form a radio pair in the same way as the
            // direction checkboxes.
            CheckBox source = e.Source as CheckBox;
            if(source != null)
            {
                if (source == Application_EndswitchActive_T)
                {
                    application_isPushHoldModus_T.IsChecked = !Application_EndswitchActive_T.IsChecked;
                }
                else
                {
                    if (source == application_isPushHoldModus_T)
                    {
                        Application_EndswitchActive_T.IsChecked = !application_isPushHoldModus_T.IsChecked;
                    }
                }
            }
            // Runs for every caller, not only for the pair, so it always refreshes the enabled
            // state. .Value throws on an indeterminate checkbox, so this line relies on it being
            // true or false.
            bool isEnabled = Application_EndswitchActive_T.IsChecked.Value;
            // Every push-mode label and option is enabled only while the end-switch checkbox is
            // checked.
            SinglePushL.IsEnabled = isEnabled;
            SinglePush2L.IsEnabled = isEnabled;

            application_NopressingButton_T.IsEnabled = isEnabled;

            PuchHoldFL.IsEnabled = isEnabled;
            PuchHoldFL2.IsEnabled = isEnabled;

            application_pressingButton_T.IsEnabled = isEnabled;

            PushToStartFunctionL.IsEnabled = isEnabled;
            PushToStartFunction2L.IsEnabled = isEnabled;

            application_isTipToStartVersion_T.IsEnabled = isEnabled;

        }
        /// <summary>
        /// Blendet Checkboxen ein bzw. aus.
        /// </summary>
        private void ShowApplicationTipToStart(object sender, RoutedEventArgs e)
        {
            // Starts as false, so while the end switch is inactive the tip-to-start range controls
            // stay disabled whatever the tip-to-start checkbox shows.
            bool isEnabled = false;
            if (Application_EndswitchActive_T.IsChecked == true)
            {
                // Only here is the tip-to-start checkbox read. An indeterminate value would throw
                // at .Value.
                isEnabled = application_isTipToStartVersion_T.IsChecked.Value;
            }
            rangeStackPanel.IsEnabled = isEnabled;
            ApplicationPushRPM_T.IsEnabled = isEnabled;
            ApplicationPushToStartRPM_L.IsEnabled = isEnabled;
            Application_PushToStartSen_L.IsEnabled = isEnabled;
            Application_PushToStartSen_L2.IsEnabled = isEnabled;
            ApplicationPushEnd_T.IsEnabled = isEnabled;
            ApplicationPushSensivity_sl.IsEnabled = isEnabled;
            leasTipSensitiveL.IsEnabled = isEnabled;
            mostTipSensitiveL.IsEnabled = isEnabled;
        }
        /// <summary>
        /// Setzt die jeweils andere Checkbox entgegengesetzt.
        /// </summary>
        private void EndSwitchtasterPrefsUpdate(object sender, RoutedEventArgs e)
        {
            // Keeps the pressing / not-pressing checkboxes opposite each other. No other control
            // changes here.
            CheckBox source = e.Source as CheckBox;
            if (source != null)
            {
                if (source == application_pressingButton_T)
                {
                    application_NopressingButton_T.IsChecked = !application_pressingButton_T.IsChecked;
                }
                else
                {
                    if (source == application_NopressingButton_T)
                    {
                        application_pressingButton_T.IsChecked = !application_NopressingButton_T.IsChecked;
                    }
                }
            }
        }
        #endregion

        #region Sections
        /// <summary>
        /// Removes the highest visible section, stepping down from 5 to 2. Section 1 is never
        /// removed, and with only section 1 visible the method returns without changes.
        /// (int)removedSection is compared with the zero-based ActiveIndex, so it acts as the
        /// removed section's index, and minus one gives the new last section.
        /// </summary>
        private void MinusSection_Click(object sender, RoutedEventArgs e)
        {
            MotionAdvSection removedSection;
            if (AdvSec5_B.IsEnabled)
            {
                AdvSec5_B.IsEnabled = false;
                AdvSec5_B.Visibility = Visibility.Hidden;
                // Plus becomes available again once the count drops below 5. Minus is disabled
                // once only one section is left.
                AdvSecPlus_B.IsEnabled = true;
                removedSection = MotionAdvSection.Section5;
                advPrefs.NumSections = 4;
            }
            else if (AdvSec4_B.IsEnabled)
            {
                AdvSec4_B.IsEnabled = false;
                AdvSec4_B.Visibility = Visibility.Hidden;
                removedSection = MotionAdvSection.Section4;
                advPrefs.NumSections = 3;
            }
            else if (AdvSec3_B.IsEnabled)
            {
                AdvSec3_B.IsEnabled = false;
                AdvSec3_B.Visibility = Visibility.Hidden;
                removedSection = MotionAdvSection.Section3;
                advPrefs.NumSections = 2;
            }
            else if (AdvSec2_B.IsEnabled)
            {
                AdvSec2_B.IsEnabled = false;
                AdvSec2_B.Visibility = Visibility.Hidden;
                AdvSecMinus_B.IsEnabled = false;
                removedSection = MotionAdvSection.Section2;
                advPrefs.NumSections = 1;
            }
            else
            {
                return;
            }
            // The new last section ends at 100, so the remaining sections still cover the stroke
            // up to 100 percent.
            advPrefs.GetAdvancedSection((int)removedSection - 1).StrokeMax = 100;
            // If the removed section was the active one, the selection moves to the section before
            // it through ChangeAdvancedActiveSection.
            if (advPrefs.ActiveIndex == (int)removedSection)
            {
                ChangeAdvancedActiveSection((int)removedSection - 1, null);
            }
            else if (advPrefs.ActiveIndex == advPrefs.NumSections - 1)
            {
                advPrefs.ActiveModel.StrokeMax = 100;
                SetAdvSecStrokeText(advPrefs.ActiveIndex, false);
                advStroke_textbox.IsEnabled = false;
            }
            // Curves and validation are redrawn first, then button and rectangle positions from
            // the updated strokes.
            AdvancedGraficValues_ValueChanged(sender, null);
            AdvancedMaxStrokeValue_Changed(sender, null);
        }
        /// <summary>
        /// Shows the next hidden section, up to 5. With all five visible it returns without
        /// changes.
        /// </summary>
        private void PlusSection_Click(object sender, RoutedEventArgs e)
        {
            if (!AdvSec2_B.IsEnabled)
            {
                AdvSecMinus_B.IsEnabled = true;
                AdvSec2_B.IsEnabled = true;
                AdvSec2_B.Visibility = Visibility.Visible;
                advPrefs.NumSections = 2;
            }
            else if (!AdvSec3_B.IsEnabled)
            {
                AdvSec3_B.IsEnabled = true;
                AdvSec3_B.Visibility = Visibility.Visible;
                advPrefs.NumSections = 3;
            }
            else if (!AdvSec4_B.IsEnabled)
            {
                AdvSec4_B.IsEnabled = true;
                AdvSec4_B.Visibility = Visibility.Visible;
                advPrefs.NumSections = 4;
            }
            else if (!AdvSec5_B.IsEnabled)
            {
                AdvSec5_B.IsEnabled = true;
                AdvSec5_B.Visibility = Visibility.Visible;
                AdvSecPlus_B.IsEnabled = false;
                advPrefs.NumSections = 5;
            }
            else
            {
                return;
            }
            // The new last section starts as a copy of the previous last section, then its end is
            // set to 100. Example: three sections ending at 30, 60 and 100 get a fourth that
            // copies section 3 and ends at 100.
            advPrefs.CopySectionToIndex(advPrefs.GetAdvancedSection(advPrefs.NumSections - 2), advPrefs.NumSections - 1);
            advPrefs.GetAdvancedSection(advPrefs.NumSections - 1).StrokeMax = 100;
            int index;
            // Walks back from the previous last section to keep section ends strictly increasing.
            // While a section ends where the next one ends, it is set one lower. Example: ends 30,
            // 100, 100 become 30, 99, 100, and the loop stops at index 0 because 30 differs from
            // 99.
            for (index = advPrefs.NumSections - 2; index >= 0; index--)
            {
                if (advPrefs.GetAdvancedSection(index).StrokeMax != advPrefs.GetAdvancedSection(index + 1).StrokeMax)
                {
                    break;
                }
                advPrefs.GetAdvancedSection(index).StrokeMax = advPrefs.GetAdvancedSection(index + 1).StrokeMax - 1;
                // The active section is edited through ActiveModel, so its copy is kept equal to
                // the lowered stored value.
                if (index == advPrefs.ActiveIndex)
                {
                    advPrefs.ActiveModel.StrokeMax = advPrefs.GetAdvancedSection(index).StrokeMax;
                }
            }
            // index is where the loop stopped (-1 if every section was lowered). When that is at
            // or below the active index, the active section may have been lowered, so its stroke
            // text is refreshed.
            if (index <= advPrefs.ActiveIndex)
            {
                SetAdvSecStrokeText(advPrefs.ActiveIndex, false);
            }
            // Adding a section never changes ActiveIndex, so the active section is never the last
            // one afterwards and its end becomes editable again.
            if (!advStroke_textbox.IsEnabled)
            {
                advStroke_textbox.IsEnabled = true;
            }
            AdvancedGraficValues_ValueChanged(sender, null);
            AdvancedMaxStrokeValue_Changed(sender, null);
        }
        #endregion

        #region EasyAdjust
        private void EasyValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }
        /// <summary>
        /// Every easy-mode value change ends in CheckEasySlider.
        /// </summary>
        private void EasyMustValues_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            EasyValueChanged(sender, e);
            CheckEasySlider();
        }
        private void EasyMaxCurrent_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            EasyMaxCurrentBackgroundUpdate();
            EasyMustValues_ValueChanged(sender, e);
            CheckEasySlider();
        }
        /// <summary>
        /// Colours both max-current sliders by two thresholds: up to easyColourValues[0] green, up
        /// to easyColourValues[1] deep yellow, above that red. Comparisons are inclusive. Example:
        /// with thresholds 5 and 8, a value of 8 is deep yellow and 8.1 is red.
        /// </summary>
        private void EasyMaxCurrentBackgroundUpdate()
        {
            if (easyModel.MaxCurrentOpen <= easyColourValues[0])
            {
                easyMaxCurrentOpening_sl.Background = Greenbrush;
            }
            else
            {
                if (easyModel.MaxCurrentOpen <= easyColourValues[1])
                {
                    easyMaxCurrentOpening_sl.Background = deepYellowbrush;
                }
                else
                {
                    easyMaxCurrentOpening_sl.Background = Redbrush;
                }
            }
            if (easyModel.MaxCurrentClose <= easyColourValues[0])
            {
                easyMaxCurrentClosing_sl.Background = Greenbrush;
            }
            else
            {
                if (easyModel.MaxCurrentClose <= easyColourValues[1])
                {
                    easyMaxCurrentClosing_sl.Background = deepYellowbrush;
                }
                else
                {
                    easyMaxCurrentClosing_sl.Background = Redbrush;
                }
            }
            // Forces both sliders to redraw with the new background.
            easyMaxCurrentOpening_sl.InvalidateVisual();
            easyMaxCurrentClosing_sl.InvalidateVisual();
        }
        /// <summary>
        /// Validates first, then adds each speed series to the plot only if it is missing (IndexOf
        /// &lt; 0), so repeated calls never add a series twice.
        /// </summary>
        private void EasyGraficValues_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            EasyMustValues_ValueChanged(sender, e);
            if (easyPlot.Series.IndexOf(easySpeedOpen) < 0)
            {
                easyPlot.Series.Add(easySpeedOpen);
            }
            if (easyPlot.Series.IndexOf(easySpeedClose) < 0)
            {
                easyPlot.Series.Add(easySpeedClose);
            }
            // Updates the mm/s labels, then replaces both curves' points from the current
            // easyModel speed, soft-start and soft-stop values.
            EasyMMSSetzen();
            easySpeedClose.ItemsSource = EasySliderPrefsMaker.GetGraficPointsClosing(easyModel.SpeedClose, easyModel.SoftStopClose, easyModel.SoftStartClose);
            easySpeedOpen.ItemsSource = EasySliderPrefsMaker.GetGraficPointsOpening(easyModel.SpeedOpen, easyModel.SoftStopOpen, easyModel.SoftStartOpen);
            // true makes OxyPlot reread the series data from the new ItemsSource before redrawing.
            easyPlot.InvalidatePlot(true);
        }
        private void EasyMMSSetzen()
        {
            // Slider values are converted to target speeds first. mm/s is shown only when gearbox
            // ratio and spindle pitch are positive. Otherwise the same number is labelled rpm.
            int speedOpen = EasySliderPrefsMaker.getTargetSpeed(easyModel.SpeedOpen);
            int speedClose = EasySliderPrefsMaker.getTargetSpeed(easyModel.SpeedClose);
            if (antrieb.GearBoxRatio > 0.0 && antrieb.Spindlepitch > 0)
            {
                easySpeedopenMMS.Content = AntriebViewModel.GetSpeedMMS(speedOpen, antrieb).ToString() + " mm/s";
                easySpeedcloseMMS.Content = AntriebViewModel.GetSpeedMMS(speedClose, antrieb).ToString() + " mm/s";
            }
            else
            {
                easySpeedopenMMS.Content = speedOpen.ToString() + " rpm";
                easySpeedcloseMMS.Content = speedClose.ToString() + " rpm";
            }
        }
        #endregion

        #region Advanced
        private void Advanced_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Writes the edited values into the active section of advPrefs before the list view is
            // rebuilt, so the list shows the change.
            advPrefs.CopyfromActiveValues(advPrefs.ActiveIndex);
            AdvListView.ItemsSource = AdvSliderPrefsMaker.GetListViewElements(advPrefs);
            AdvancedMMSSetzen();
        }
        private void AdvancedMMSSetzen()
        {
            if (antrieb.GearBoxRatio > 0.0 && antrieb.Spindlepitch > 0)
            {
                // Open and close speeds of the active section are converted to mm/s.
                int speedOpen = AdvSliderPrefsMaker.GetTargetSpeedOpenSec(advPrefs.ActiveIndex, advPrefs);
                speedOpenSecMM.Content = AntriebViewModel.GetSpeedMMS(speedOpen, antrieb).ToString() + " mm/s";
                int speedClose = AdvSliderPrefsMaker.GetTargetSpeedCloseSec(advPrefs.ActiveIndex, advPrefs);
                speedCloseSecMM.Content = AntriebViewModel.GetSpeedMMS(speedClose, antrieb).ToString() + " mm/s";

                // The section starts at the previous section's end, or at 0 for the first section.
                // Ends are percent of the open hall count: percent × HallNumOpenHC / 100, rounded,
                // then converted to mm. Example: previous end 40 and HallNumOpenHC 2000 give 800
                // counts before GetStrokeMMS.
                int beginMMS = 0;
                if (advPrefs.ActiveIndex > 0)
                {
                    beginMMS = advPrefs.GetAdvancedSection(advPrefs.ActiveIndex - 1).StrokeMax;
                    beginMMS = (int)Math.Round(beginMMS * applicationModel.HallNumOpenHC / 100.0, 0);
                    beginMMS = AntriebViewModel.GetStrokeMMS(beginMMS, antrieb);
                }
                // The end uses ActiveModel, the value being edited, rather than the stored
                // section.
                int endMMS = advPrefs.ActiveModel.StrokeMax;
                endMMS = (int)Math.Round(endMMS * applicationModel.HallNumOpenHC / 100.0, 0);
                endMMS = AntriebViewModel.GetStrokeMMS(endMMS, antrieb);

                SecStrokeMMLabel.Content = beginMMS.ToString() + "mm to " + endMMS.ToString() + "mm";
            }
            else
            {
                // Without positive gearbox ratio and spindle pitch, all three labels are cleared.
                speedOpenSecMM.Content = "";
                speedCloseSecMM.Content = "";
                SecStrokeMMLabel.Content = "";
            }
        }
        private void AdvancedMustValues_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Text-box input calls CheckAdvancedPrefs(true). Sliders and direct calls with a null
            // sender call it with false.
            if (sender != null && sender is TextBox)
            {
                CheckAdvancedPrefs(true);
            }
            else
            {
                CheckAdvancedPrefs(false);
            }
            AdvListView.ItemsSource = AdvSliderPrefsMaker.GetListViewElements(advPrefs);
            AdvancedMMSSetzen();
        }
        private void AdvancedGraficValues_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            AdvancedMustValues_ValueChanged(sender, e);
            // Collects end stroke, open speed and close speed of the first NumSections sections
            // into parallel arrays for the curve builders.
            int[] strokes = new int[advPrefs.NumSections];
            int[] openspeeds = new int[advPrefs.NumSections];
            int[] closespeeds = new int[advPrefs.NumSections];
            for (int i = 0; i < advPrefs.NumSections; i++)
            {
                strokes[i] = advPrefs.GetAdvancedSection(i).StrokeMax;
                openspeeds[i] = advPrefs.GetAdvancedSection(i).SpeedOpen;
                closespeeds[i] = advPrefs.GetAdvancedSection(i).SpeedClose;
            }
            // Each series is added only if it is missing, then its points are replaced and the
            // plot rereads its data.
            if (advancedPlot.Series.IndexOf(advSpeedClose) < 0)
            {
                advancedPlot.Series.Add(advSpeedClose);
            }
            if (advancedPlot.Series.IndexOf(advSpeedOpen) < 0)
            {
                advancedPlot.Series.Add(advSpeedOpen);
            }
            advSpeedClose.ItemsSource = AdvSliderPrefsMaker.GetGraficPointsClosing(closespeeds, strokes, advPrefs.NumSections);
            advSpeedOpen.ItemsSource = AdvSliderPrefsMaker.GetGraficPointsOpening(openspeeds, strokes, advPrefs.NumSections);
            advancedPlot.InvalidatePlot(true);
        }
        #endregion

        #region Plot
        private void ResetAchsesClick(object sender, RoutedEventArgs e)
        {
            // Restores every axis of the diagnosis plot to its default range.
            plot.ResetAllAxes();
        }
        #endregion

        #region Hall
        /// <summary>
        /// Keeps the open hall count and its percent slider in step. The slider value is rounded to
        /// a whole percent, and the count is recomputed as percent × MaximumStroke / 100,
        /// truncated. Example: 37.4 rounds to 37, and with MaximumStroke 1500 the count becomes
        /// 555.
        /// </summary>
        private void HallOpenPercentChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider source = sender as Slider;
            if (source != null)
            {
                applicationModel.HallNumOpenPercent = Math.Round(source.Value, 0);

                // With MaximumStroke 0 the count is left unchanged.
                if (antrieb.MaximumStroke > 0)
                {
                    // IsNumSet is raised by OpenHall_Textbox_TextChanged when a typed count
                    // changes the percent. This handler then consumes the flag once instead of
                    // recomputing. That keeps a typed 556 (of 1500) from being replaced by 37 % →
                    // 555.
                    if (!applicationModel.IsNumSet)
                    {
                        applicationModel.HallNumOpenHC = (int)(applicationModel.HallNumOpenPercent * antrieb.MaximumStroke / 100.0);
                    }
                    else
                    {
                        applicationModel.IsNumSet = false;
                    }
                }
            }
        }
        private void OpenHall_Textbox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            TextBox source = sender as TextBox;
            if (source != null)
            {
                int intValue = 0;
                bool error = false;
                // Accepts whole numbers from 0 to MaximumStroke inclusive. Anything else colours
                // the box red and leaves the model unchanged.
                if (!int.TryParse(source.Text, out intValue))
                {
                    error = true;
                }
                if (!error)
                {
                    if (intValue<0)
                    {
                        error = true;
                    }
                    else
                    {
                        if (intValue > antrieb.MaximumStroke)
                        {
                            error = true;
                        }
                    }
                }
                if (error)
                {
                    source.Background = Brushes.Red;
                }
                else
                {
                    applicationModel.HallNumOpenHC = intValue;
                    // maxHallForDiag takes the same count as the model.
                    maxHallForDiag = intValue;
                    SetOpeningMMerneuern();
                    // Skipped when MaximumStroke is 0 to avoid dividing by zero. The percent
                    // slider then keeps its old value. The flag is set only when the percent
                    // changes, since only then a slider change comes to clear it.
                    if (antrieb.MaximumStroke > 0)
                    {
                        // Example: 556 of 1500 gives 37.07, which rounds to 37 percent.
                        double percent = Math.Round(100.0 * applicationModel.HallNumOpenHC / antrieb.MaximumStroke, 0);
                        if (percent != applicationModel.HallNumOpenPercent)
                        {
                            applicationModel.IsNumSet = true;
                            applicationModel.HallNumOpenPercent = percent;
                        }
                    }
                    source.Background = Brushes.White;
                }
            }
        }
        private void SetOpeningMMerneuern()
        {
            // The mm label needs valid drive data and a positive count. A count of 0 shows
            // nothing.
            if (antrieb.GearBoxRatio > 0.0 && antrieb.Spindlepitch > 0 && applicationModel.HallNumOpenHC>0)
            {
                HallNumOpenMM.Content = AntriebViewModel.GetStrokeMMS(applicationModel.HallNumOpenHC, antrieb).ToString() + "mm";
            }
            else
            {
                HallNumOpenMM.Content = "";
            }
        }
        #endregion

        #region Drive
        private void DriveStroke_Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The stroke text is validated and written through its binding first, so
            // antrieb.MaximumStroke is current for the tooltip and the clamp below.
            Slider_Textbox_TextChanged(sender, e);
            // The hall text box's tooltip shows its allowed range in the same [min,max] form that
            // Slider_Textbox_TextChanged reads from tooltips.
            application_numHallsOpen_T.ToolTip = "[0," + antrieb.MaximumStroke.ToString() + "]";
            // When the stroke drops below the open hall count, the count is clamped to the new
            // stroke.
            if (applicationModel.HallNumOpenHC > antrieb.MaximumStroke)
            {
                applicationModel.HallNumOpenHC = antrieb.MaximumStroke;
            }
        }
        private void LoadDriveClick(object sender, RoutedEventArgs e)
        {
            // Only a dialog result of true applies the choice. The selected drive's values are
            // copied field by field into the existing antrieb object instead of replacing it.
            if (new AntriebsAuswahl() { Owner = this }.ShowDialog() == true)
            {
                Antrieb ant = AntriebsAuswahl.SelectedDrive;
                antrieb.Drivename = ant.Drivename;
                antrieb.ProfileAuthor = ant.ProfileAuthor;
                antrieb.Is24V = ant.Is24V;
                antrieb.MotorTorque = ant.MotorTorque;
                antrieb.GearBoxRatio = ant.GearBoxRatio;
                antrieb.Spindlepitch = ant.Spindlepitch;
                antrieb.MaximumStroke = ant.MaximumStroke;
                antrieb.StrokeLength = ant.StrokeLength;
                antrieb.DriveLengthExtended = ant.DriveLengthExtended;
                antrieb.PassiveFrictionExtension = ant.PassiveFrictionExtension;
                antrieb.PassiveFrictionCompression = ant.PassiveFrictionCompression;
                antrieb.RatedForceExtension = ant.RatedForceExtension;
                antrieb.RatedForceCompression = ant.RatedForceCompression;
                antrieb.NoLoadSpeed = ant.NoLoadSpeed;
                // Called as if the gearbox combo box lost focus, with null event arguments, so the
                // new gearbox and spindle values go through that handler.
                this.SpindleGear_Textbox_LostFocus(GearBoxComboBox, null);
                editActuarB.IsEnabled = true;
            }
        }
        private void SaveDriveClick(object sender, RoutedEventArgs e)
        {
            // A drive name other than "---" or blank, and a selected motor torque, are required
            // before anything is written.
            if (drive_name.Text.Equals("---") || drive_name.Text.Trim().Equals(""))
            {
                new Meldung(Meldung.Messagetype.Error, "Please fill in a Drive Name."){ Owner = this}.ShowDialog();
                return;
            }
            if (antrieb_motorTorque_combo.SelectedIndex < 0)
            {
                new Meldung(Meldung.Messagetype.Error, "Please Select the Motor torque.") { Owner = this }.ShowDialog();
                return;
            }
            SpeicherAntrieb();
        }
        private void SpeicherAntrieb()
        {
            // The file goes into the executable's folder plus AntriebFileHandler.directoryInput.
            // It is named after the trimmed drive name with spaces turned into underscores, so "
            // My Drive " becomes My_Drive.json.
            string exePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string fileName = drive_name.Text;
            fileName = fileName.Trim();
            fileName = fileName.Replace(" ", "_");
            // The length test comes first, so IsLetterOrDigit is never called on an empty string.
            if (fileName.Length<=0 || !Char.IsLetterOrDigit(fileName,0))
            {
                new Meldung(Meldung.Messagetype.Error, "The first Char of the Drivename has be a letter or digit") { Owner = this }.ShowDialog();
                return;
            }

            fileName = exePath + AntriebFileHandler.directoryInput + "\\" + fileName + ".json";

            if (File.Exists(fileName))
            {
                // Only a result of false cancels. A null dialog result carries on and overwrites
                // the file.
                bool? isok = new Meldung(Meldung.Messagetype.Warning, "This actuator name already exists.Do you want to overwrite it ?"){ Owner = this}.ShowDialog();
                if (isok == false)
                {
                    return;
                }
            }
            // Set on the live antrieb before the write, so it stays "Customer" even when saving
            // fails.
            antrieb.ProfileAuthor = "Customer";
            try
            {
                // Any exception from building or writing the drive shows an error and skips the
                // success message.
                AntriebFileHandler.SaveDrive(AntriebViewModel.GetNewAntrieb(antrieb), fileName);
            }
            catch (Exception)
            {
                new Meldung(Meldung.Messagetype.Error, "Problems with saving. Plaese try again or ask your administrator"){Owner=this}.ShowDialog();
                return;
            }
            new Meldung(Meldung.Messagetype.Success, "Saving complete!"){Owner = this}.ShowDialog();
        }
        #endregion

        #region Slider
        /// <summary>
        /// Validates a numeric text box against the range in its tooltip, written as [min,max].
        /// Dots become commas before double.TryParse, which uses the current culture.
        /// </summary>
        private void Slider_Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox source = sender as TextBox;
            if (source != null)
            {
                double doubleValue = 0.0;
                bool error = false;
                string myStr = source.Text;
                myStr = myStr.Replace('.', ',');
                // A leading or trailing comma, such as "3." while typing, turns the box red but
                // returns without resetting the text, so typing can continue.
                if (myStr.EndsWith(",") || myStr.StartsWith(","))
                {
                    source.Background = Brushes.Red;
                    return;
                }
                if (!double.TryParse(myStr, out doubleValue))
                {
                    error = true;
                }
                string minMaxString = source.ToolTip as string;
                // Drops the first and last character (the brackets) and splits on commas:
                // "[0,100]" becomes "0,100" and then ["0","100"]. Fewer than two parts counts as
                // an error.
                minMaxString = minMaxString.Substring(1, minMaxString.Length - 2);
                string[] minMaxStrings = minMaxString.Split(',');
                if (error ||minMaxStrings.Length < 2)
                {
                    error = true;
                }
                else
                {
                    minMaxStrings[1] = minMaxStrings[1].Replace('.', ',');
                    minMaxStrings[0] = minMaxStrings[0].Replace('.', ',');
                    double maxValue = 0.0;
                    // A bound that fails to parse becomes 0.
                    double.TryParse(minMaxStrings[1], out maxValue);
                    double minValue;
                    if(!double.TryParse(minMaxStrings[0], out minValue))
                    {
                        maxValue = 0.0;
                    }
                    // Both bounds are inclusive: with [0,100], 100 passes and 100,5 fails.
                    if (doubleValue > maxValue || doubleValue < minValue)
                    {
                        error = true;
                    }
                }
                // On error the text is reset to "0", which raises TextChanged again and repeats
                // the check on "0". A value of 0 never turns the background white, so the box
                // stays red after the reset.
                if (error)
                {
                    source.Background = Brushes.Red;
                    source.Text = "0";
                }
                else
                {
                    if (doubleValue != 0.0)
                    {
                        source.Background = Brushes.White;
                    }
                    // Pushes the accepted text into the bound source property right away, so the
                    // model follows each valid edit.
                    System.Windows.Data.BindingExpression be = source.GetBindingExpression(TextBox.TextProperty);
                    if (be != null)
                    {
                        be.UpdateSource();
                    }
                }

            }
        }
        private void StrokeMax_Textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Validate and commit the value, redraw the curves, then move the buttons and
            // rectangles.
            Slider_Textbox_TextChanged(sender, e);
            AdvancedGraficValues_ValueChanged(sender, null);
            AdvancedMaxStrokeValue_Changed(sender, e);
        }
        /// <summary>
        /// Setzt alle Rectangles und Section-Buttons an die richtige Position in der Grafik.
        /// </summary>
        private void AdvancedMaxStrokeValue_Changed(object sender, TextChangedEventArgs e)
        {
            // Computes left margins in pixels for the section buttons. The first is 31 + (int)(end
            // × 3.15). Each later one is 31 + (int)((its end + previous end) × 3.15), and sits at
            // least 80 px after the previous button. Example: ends 20, 60, 100 give 94, 283, 535.
            int[] strokes = new int[advPrefs.NumSections];

            for (int i = 0; i < advPrefs.NumSections; i++)
            {
                strokes[i] = advPrefs.GetAdvancedSection(i).StrokeMax;
            }
            int[] buttonMargins = new int[strokes.Length];
            buttonMargins[0] = 31 + (int)(strokes[0] * 3.15);
            for (int i = 1; i < buttonMargins.Length; i++)
            {
                buttonMargins[i] = 31 + (int)((strokes[i]+strokes[i-1]) * 3.15);
                if (buttonMargins[i] - buttonMargins[i - 1] < 80)
                {
                    buttonMargins[i] = buttonMargins[i - 1] + 80;
                }
            }
            // A last button past 620 is pinned at 620, and earlier buttons are pushed left to keep
            // 80 px gaps. This stops at the first gap that is already wide enough. Example: last
            // 700 becomes 620, and a previous one at 600 becomes 540.
            if (buttonMargins[buttonMargins.Length - 1] > 620)
            {
                buttonMargins[buttonMargins.Length - 1] = 620;
                for (int i = buttonMargins.Length - 2; i >= 0; i--)
                {
                    if (buttonMargins[i+1] - buttonMargins[i] >= 80)
                    {
                        break;
                    }
                    buttonMargins[i] = buttonMargins[i+1] - 80;
                }
            }

            // Only buttons of existing sections are moved. Hidden ones keep their old margin.
            AdvSec1_B.Margin = new Thickness(buttonMargins[0], 0, 0, 0);
            if (buttonMargins.Length > 1)
            {
                AdvSec2_B.Margin = new Thickness(buttonMargins[1], 0, 0, 0);
            }
            if (buttonMargins.Length > 2)
            {
                AdvSec3_B.Margin = new Thickness(buttonMargins[2], 0, 0, 0);
            }
            if (buttonMargins.Length > 3)
            {
                AdvSec4_B.Margin = new Thickness(buttonMargins[3], 0, 0, 0);
            }
            if (buttonMargins.Length > 4)
            {
                AdvSec5_B.Margin = new Thickness(buttonMargins[4], 0, 0, 0);
            }

            // Section rectangles in stroke coordinates: section 0 spans 0 to its end, and section
            // i starts one past the previous end and reaches its own end. Example: ends 30 and 60
            // give a second rectangle from 31 to 60 (width 29). Negative widths are clamped to 0.
            int[] xpos = new int[advPrefs.NumSections];
            int[] widths = new int[advPrefs.NumSections];
            xpos[0] = 0;
            widths[0] = strokes[0];
            if (widths[0] < 0)
            {
                widths[0] = 0;
            }
            for (int i = 1; i < xpos.Length; i++)
            {
                xpos[i] = strokes[i - 1] + 1;
                widths[i] = strokes[i] - strokes[i - 1] - 1;
                if (xpos[i] + widths[i] > 100)
                {
                    widths[i] = 100 - (xpos[i] + widths[i]);
                }
                if(widths[i] < 0)
                {
                    widths[i] = 0;
                }
            }

            for (int i = 0; i < xpos.Length; i++)
            {
                grayRectangle_adv[i].MinimumX = xpos[i];
                grayRectangle_adv[i].MaximumX = xpos[i] + widths[i];
                // A zero-width section gets 0.5 so its minimum and maximum still differ.
                if (widths[i] == 0)
                {
                    grayRectangle_adv[i].MaximumX = xpos[i]+0.5;
                }
                // The active section is outlined in deep yellow, all others in dark grey.
                if (i == advPrefs.ActiveIndex)
                {
                    grayRectangle_adv[i].Stroke = deepYellow;
                }
                else
                {
                    grayRectangle_adv[i].Stroke = darkGrey;
                }
            }
            // Rectangles of unused sections, up to five in total, are moved to x 200–220.
            for (int i = xpos.Length; i < 5; i++)
            {
                grayRectangle_adv[i].MinimumX = 200;
                grayRectangle_adv[i].MaximumX = 220;
            }
            advancedPlot.InvalidatePlot(true);
        }
        #endregion

        #region CTP
        private void ObstacleDetectChanged(object sender, RoutedEventArgs e)
        {
            // Collision-detection settings in both the easy and the advanced view follow the
            // obstacle-measurement checkbox. .Value needs it to be checked or unchecked, not
            // indeterminate.
            bool isenabled = application_OstacleMeasurement_T.IsChecked.Value;
            advCollisionClose_textbox.IsEnabled = isenabled;
            Adv_CollisionClose_sl.IsEnabled = isenabled;
            Adv_CollisionOpen_sl.IsEnabled = isenabled;
            advCollisionOpen_textbox.IsEnabled = isenabled;
            easyCollisionDetectClosing_sl.IsEnabled = isenabled;
            easyCollisionDetectClosing_T.IsEnabled = isenabled;
            easyCollisionDetectOpening_sl.IsEnabled = isenabled;
            easyCollisionDetectOpening_T.IsEnabled = isenabled;
        }
        #endregion
    }
}
