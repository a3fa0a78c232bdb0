/*
 * Event handlers for the main window's monitor plot, advanced plot and application tab. A click on
 * the advanced plot selects a section. Checkbox pairs switch the shared speed and stroke series
 * between rpm/percent and mm units. Drive inputs add, rescale or remove a mm/s axis and show or
 * hide the mm checkboxes, depending on whether gear ratio and spindle pitch are both positive. The
 * tip-to-run sensitivity and RPM values are converted into each other. All handlers share window
 * fields such as antrieb, applicationModel, advPrefs, werteSpeed, werteStroke and the isMonitor…MM
 * flags, and some of them call each other directly with reused or null event args.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Win32;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;
using Newtonsoft.Json;

namespace ObvoVel
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Only left clicks count. The click's x position is tested against each section's right
        /// edge in index order, and the first edge to the right of the click selects that section.
        /// A click beyond the last edge changes nothing.
        /// </summary>
        private void OxyplotAdvMousedown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                var pos = e.GetPosition(advancedPlot).X;
                // eig. mousedown:
                for (int i = 0; i < advPrefs.NumSections; i++)
                {
                    // The edge is 62 plus StrokeMax times 6.3, truncated to int. For example,
                    // StrokeMax 40 gives 62 + 252 = 314, so a click at x = 300 picks this section
                    // if no earlier section's edge exceeded 300.
                    var sectionRightEdge = 62 + ((int)(advPrefs.GetAdvancedSection(i).StrokeMax * 6.3));
                    if (pos < sectionRightEdge)
                    {
                        if (i != advPrefs.ActiveIndex)
                        {
                            // Runs only when a different section was hit.
                            // AdvancedMaxStrokeValue_Changed is then called with null args, so it
                            // must not rely on its event argument.
                            ChangeAdvancedActiveSection(i, null);
                            AdvancedMaxStrokeValue_Changed(sender, null);
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Senders that are not a TreeViewItem are ignored.
        /// </summary>
        private void HeaderMouse(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem tvi = (sender as TreeViewItem);
            if (tvi != null)
            {
                tvi.Background = darkGreybrush;
            }
        }

        /// <summary>
        /// The shared WritePrefs handler runs first, and its verdict is read back from the textbox
        /// background. ComboBox senders are always treated as accepted input.
        /// </summary>
        private void SpindleGear_Textbox_LostFocus(object sender, RoutedEventArgs e)
        {
            WritePrefs_Textbox_LostFocus(sender, e);
            bool isInputAccepted = false;
            var tb = (sender as TextBox);
            if (tb != null)
            {
                // This is a reference comparison, so it matches only when the validator assigned
                // exactly Brushes.White.
                if (tb.Background == Brushes.White)
                {
                    isInputAccepted = true;

                    // Pushing the binding by hand puts the new value into antrieb before the
                    // recalculations and the ratio/pitch checks below read it.
                    var bindExpression = tb.GetBindingExpression(TextBox.TextProperty);
                    if (bindExpression != null)
                    {
                        bindExpression.UpdateSource();
                    }
                }
            }
            else if (sender is ComboBox)
            {
                isInputAccepted = true;
            }

            if (isInputAccepted)
            {
                SetOpeningMMerneuern();
                AdvancedMMSSetzen();
                EasyMMSSetzen();

                // The mm/s axis exists only while both GearBoxRatio and Spindlepitch are positive.
                // A zero or negative value in either one removes the axis.
                if ((antrieb.GearBoxRatio > 0) && (antrieb.Spindlepitch > 0))
                {   // Mit bzw. ohne Gewindespindel
                    // The axis limit is whatever GetSpeedMMS returns for 6500 with the current
                    // drive data.
                    int maxSpeedMMS = ModelViews.AntriebViewModel.GetSpeedMMS(6500,
                                                                                                     antrieb);
                    // The axis is created once and kept in advancedAxisMMS. Later accepted inputs
                    // only move its limits, so the plot never gets a second mm/s axis.
                    if (advancedAxisMMS == null)
                    {
                        advancedAxisMMS = new OxyPlot.Wpf.LinearAxis
                        {
                            Title = "Speed(mm / s)",
                            Position = AxisPosition.Right,
                            Maximum = maxSpeedMMS,
                            AbsoluteMaximum = maxSpeedMMS,
                            Minimum = 0,
                            AbsoluteMinimum = 0,
                            IsZoomEnabled = false,
                            TitleFontSize = 16.0,
                        };
                        advancedPlot.Axes.Add(advancedAxisMMS);
                    }
                    else
                    {
                        // Both limits are updated so that the absolute bound never stays below the
                        // new visible maximum.
                        advancedAxisMMS.AbsoluteMaximum = maxSpeedMMS;
                        advancedAxisMMS.Maximum = maxSpeedMMS;
                    }
                    advancedPlot.InvalidateVisual();
                }
                else if (advancedAxisMMS != null)
                {
                    advancedPlot.Axes.Remove(advancedAxisMMS);
                    // Clearing the field lets the next valid ratio/pitch input build a fresh axis.
                    advancedAxisMMS = null;
                    advancedPlot.InvalidateVisual();
                }
                
                if ((antrieb.GearBoxRatio > 0) && (antrieb.Spindlepitch > 0))
                {   // Mit Gewindespindel
                    // The mm checkboxes are shown and enabled only when the spindle values are
                    // set. The IsVisible guard skips work when they are already shown.
                    if (!StrokeCheckMM.IsVisible)
                    {
                        StrokeCheckMM.Visibility = Visibility.Visible;
                        StrokeCheckMM.IsEnabled = true;
                    }
                    if (!SpeedCheckMM.IsVisible)
                    {
                        SpeedCheckMM.Visibility = Visibility.Visible;
                        SpeedCheckMM.IsEnabled = true;
                    }
                }
                else
                {   // Ohne GS im Display => Sensor ist immer im Hallmodus.
                    // The IsEnabled guard makes this block run once per change to "no spindle",
                    // not on every lost focus.
                    if (StrokeCheckMM.IsEnabled)
                    {
                        StrokeCheckMM.Visibility = Visibility.Hidden;
                        // werteStroke is shared by both stroke checkboxes, so it is removed only
                        // if the mm box was the one showing it. A series shown by the percent box
                        // stays on the plot.
                        if ((StrokeCheckMM.IsChecked == true) &&
                            (plot.Series.IndexOf(werteStroke) >= 0))
                        {
                            // (Hall ist nicht aktuell, muss also auch nicht zurückgesetzt werden)
                            plot.Series.Remove(werteStroke);
                            plot.InvalidatePlot(true);
                        }
                        StrokeCheckMM.IsChecked = false;
                        StrokeCheckMM.IsEnabled = false;
                    }
                    if (SpeedCheckMM.IsEnabled)
                    {
                        SpeedCheckMM.Visibility = Visibility.Hidden;
                        if ((SpeedCheckMM.IsChecked == true) &&
                            (plot.Series.IndexOf(werteSpeed) >= 0))
                        {
                            plot.Series.Remove(werteSpeed);
                            plot.InvalidatePlot(true);
                        }
                        SpeedCheckMM.IsChecked = false;
                        SpeedCheckMM.IsEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// SpeedCheck (rpm) and SpeedCheckMM (mm/s) act as mutually exclusive and drive one shared
        /// series, werteSpeed. The box that was clicked clears the other box, and the remaining
        /// checked box decides the title and data list. With neither checked, the series is
        /// removed.
        /// </summary>
        private void SpeedCheck_Update(object sender, RoutedEventArgs e)
        {
            // The routed e.Source, not sender, tells which checkbox changed.
            var chbox = (e.Source as CheckBox);
            if (chbox != null)
            {
                if ((chbox == SpeedCheckMM) && 
                    (SpeedCheck.IsChecked == true))
                {
                    SpeedCheck.IsChecked = false;
                }
                else if ((chbox == SpeedCheck) &&
                        (SpeedCheckMM.IsChecked == true))
                {
                    SpeedCheckMM.IsChecked = false;
                }

                if (SpeedCheck.IsChecked == true)
                {
                    // isMonitorSpeedMM records which list is bound, so the title and ItemsSource
                    // are swapped only when the unit actually changes.
                    if (isMonitorSpeedMM)
                    {
                        isMonitorSpeedMM = false;
                        werteSpeed.Title = "Speed in rpm";
                        werteSpeed.ItemsSource = speedListe;
                    }
                    // The IndexOf check keeps the same series from being added twice.
                    if (plot.Series.IndexOf(werteSpeed) < 0)
                    {
                        plot.Series.Add(werteSpeed);
                    }
                    plot.InvalidatePlot(true);
                }
                else if (SpeedCheckMM.IsChecked == true)
                {
                    if (isMonitorSpeedMM == false)
                    {
                        isMonitorSpeedMM = true;
                        werteSpeed.Title = "Speed in mm/s";
                        werteSpeed.ItemsSource = speedMMListe;
                    }
                    if (plot.Series.IndexOf(werteSpeed) < 0)
                    {
                        plot.Series.Add(werteSpeed);
                    }
                    plot.InvalidatePlot(true);
                }
                else if (plot.Series.IndexOf(werteSpeed) >= 0)
                {
                    plot.Series.Remove(werteSpeed);
                    plot.InvalidatePlot(true);
                }
            }
        }

        /// <summary>
        /// Same scheme as SpeedCheck_Update, for the stroke series: StrokeCheck shows percent from
        /// strokeListe, StrokeCheckMM shows mm from strokeMMListe, and isMonitorStrokeMM tracks
        /// which list is bound.
        /// </summary>
        private void StrokeCheck_Update(object sender, RoutedEventArgs e)
        {
            var chbox = (e.Source as CheckBox);
            if (chbox != null)
            {
                if ((chbox == StrokeCheckMM) &&
                    (StrokeCheck.IsChecked == true))
                {
                    StrokeCheck.IsChecked = false;
                }
                else if ((chbox == StrokeCheck) &&
                        (StrokeCheckMM.IsChecked == true))
                {
                    StrokeCheckMM.IsChecked = false;
                }

                if (StrokeCheck.IsChecked == true)
                {
                    if (isMonitorStrokeMM)
                    {
                        isMonitorStrokeMM = false;
                        werteStroke.Title = "Stroke in %";
                        werteStroke.ItemsSource = strokeListe;
                    }
                    if (plot.Series.IndexOf(werteStroke) < 0)
                    {
                        plot.Series.Add(werteStroke);
                    }
                    plot.InvalidatePlot(true);
                }
                else if (StrokeCheckMM.IsChecked == true)
                {
                    if (isMonitorStrokeMM == false)
                    {
                        isMonitorStrokeMM = true;
                        werteStroke.Title = "Stroke in mm";
                        werteStroke.ItemsSource = strokeMMListe;
                    }
                    if (plot.Series.IndexOf(werteStroke) < 0)
                    {
                        plot.Series.Add(werteStroke);
                    }
                    plot.InvalidatePlot(true);
                }
                else if (plot.Series.IndexOf(werteStroke) >= 0)
                {
                    plot.Series.Remove(werteStroke);
                    plot.InvalidatePlot(true);
                }
            }
        }

        /// <summary>
        /// Any tab header click hides and disables the buttons that get or upload prefs. On the
        /// application tab, the two end switch checkboxes are then derived from the Hall and motor
        /// direction toggles.
        /// </summary>
        private void NotMotionContorlHeaderMouseDown(object sender, MouseButtonEventArgs e)
        {
            var tabitem = (e.Source as TabItem);
            if (tabitem != null)
            {
                getPrefsFromECUB.Visibility = Visibility.Hidden;
                getPrefsFromECUB.IsEnabled = false;
                uploadPrefsB.Visibility = Visibility.Hidden;
                uploadPrefsB.IsEnabled = false;

                if (tabitem == applicationTabitem)
                {
                    // Both toggles set means neither end switch is checked.
                    if ((basis_changeDirectionHall_T.IsChecked == true) &&
                        (basis_changeDirectionMotor_T.IsChecked == true))
                    {
                        end_switch_position_extending_checkbox.IsChecked = false;
                        end_switch_position_retracing_checkbox.IsChecked = false;

                        basis_changeDirectionHall_T.IsChecked = true;
                        basis_changeDirectionMotor_T.IsChecked = true;
                    }                        
                    else if (basis_changeDirectionHall_T.IsChecked == true)
                    {
                        end_switch_position_extending_checkbox.IsChecked = true;
                        end_switch_position_retracing_checkbox.IsChecked = false;
                    }
                    else if (basis_changeDirectionMotor_T.IsChecked == false)
                    {
                        end_switch_position_extending_checkbox.IsChecked = false;
                        end_switch_position_retracing_checkbox.IsChecked = false;

                        basis_changeDirectionHall_T.IsChecked = false;
                        basis_changeDirectionMotor_T.IsChecked = false;
                    }
                    else
                    {
                        // The remaining case, where Hall is not set and motor is true or
                        // indeterminate, checks the retracing end switch.
                        end_switch_position_extending_checkbox.IsChecked = false;
                        end_switch_position_retracing_checkbox.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// The defaults are loaded only after the dialog returns true. Cancelling leaves the
        /// current settings untouched.
        /// </summary>
        private void LoadDefaultSettingsClick(object sender, RoutedEventArgs e)
        {
            var msg = new Meldung(Meldung.Messagetype.info,
                                  "Are you sure that you want to replace the current settings and load the default settings?")
            {
                Owner = this
            };

            if (msg.ShowDialog() == true)
            {
                // Fills the GUI from smartStandard.json at Device level, then resets the sliders.
                SetzeGuiElementeAusJsonDatei("smartStandard.json", false, MotionPrefsLevel.Device, false);

                SetDefaultSliders();
            }
        }

        /// <summary>
        /// ActuarEditGrid is editable exactly when the edit button is disabled. The null checks
        /// cover events raised while the XAML is still loading.
        /// </summary>
        private void EditConfigBEnableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((ActuarEditGrid != null) &&     // loading time.
                (editActuarB != null))
            {
                ActuarEditGrid.IsEnabled = !editActuarB.IsEnabled;
            }

        }

        /// <summary>
        /// After confirmation, the edit button is disabled, which through EditConfigBEnableChanged
        /// enables the edit grid. The author and name are replaced so that the edited data counts
        /// as a new customer profile.
        /// </summary>
        private void EditDriveClick (object sender, RoutedEventArgs e)
        {
            var msg = new Meldung(Meldung.Messagetype.info,
                                  "Do you want to create a new actuator configuration by editing the existing configuration?")
            {
                Owner = this
            };
            
            if (msg.ShowDialog() == true)
            {
                editActuarB.IsEnabled = false;
                antrieb.ProfileAuthor = "Customer";
                antrieb.Drivename = "New Actuator Config";
            }
        }

        /// <summary>
        /// Recolours the button's template rectangle: blue while enabled. Grey is applied on
        /// disable only if the button was enabled before, and nothing in this handler ever resets
        /// hallPositionwasactive.
        /// </summary>
        private void HallPositionEnableChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (ortsangabeButton.IsEnabled)
            {
                var rect = ortsangabeButton.Template.FindName("rectButton", ortsangabeButton) as Rectangle;
                rect.Fill = ClearBluebrush;
                hallPositionwasactive = true;
            }
            else if ((LightGreybrush != null) && (hallPositionwasactive))
            {
                var rect = ortsangabeButton.Template.FindName("rectButton", ortsangabeButton) as Rectangle;
                rect.Fill = LightGreybrush;
            }
        }

        /// <summary>
        /// Converts sensitivity percent to RPM as 3500 minus sensitivity times 34.5, truncated to
        /// int.
        /// </summary>
        private void PushToStartSensivityValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (sender == ApplicationPushSensivity_sl)
            {
                // Example: sensitivity 50 gives 3500 - 1725 = 1775, and 0 gives 3500. Sensitivity
                // 100 gives 3500 - 3450 = 50.
                int slidersetwert = 3500 - (int)(applicationModel.TipToRunSensitivity * 34.5);
                // At 0 percent, only an RPM below 3500 is changed, so a typed RPM above 3500
                // survives. This matches PushToStartRPMValueChanged, which maps RPM above 3500 to
                // 0 percent, so the two handlers don't overwrite each other.
                if (slidersetwert == 3500)
                {
                    if (applicationModel.TipToRunRPM < 3500)
                    {
                        applicationModel.TipToRunRPM = slidersetwert;
                    }                   
                }
                else if (slidersetwert == 50)
                {
                    if (applicationModel.TipToRunRPM > 50)
                    {
                        applicationModel.TipToRunRPM = slidersetwert;
                    }
                }
                else if (applicationModel.TipToRunRPM != slidersetwert)
                {
                    applicationModel.TipToRunRPM = slidersetwert;
                }
                // The label shows the sensitivity rounded to one decimal.
                Application_PushToStartSen_L2.Content = Math.Round(applicationModel.TipToRunSensitivity, 1).ToString() + "%";
            }            
        }

        /// <summary>
        /// The start value is valid when it parses as an int, is at least 0, and is below
        /// TipToRunEnd. Invalid text, including empty text, turns the box red. For example, with an
        /// end of 100, 0 to 99 are white and 100 is red.
        /// </summary>
        private void StartRangeFrom_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tbox = (sender as TextBox);
            if (tbox != null)
            {
                bool wasError = false;
                int getIntResult;
                if (!int.TryParse(tbox.Text, out getIntResult))
                {
                    wasError = true;
                }
                if (!wasError)
                {
                    if (getIntResult < 0)
                    {
                        wasError = true;
                    }
                    else if (getIntResult >= applicationModel.TipToRunEnd)
                    {
                        wasError = true;
                    }
                }

                if (wasError)
                {
                    tbox.Background = System.Windows.Media.Brushes.Red;
                }
                else
                {
                    tbox.Background = System.Windows.Media.Brushes.White;
                }
            }
        }

        /// <summary>
        /// The generic slider textbox handler runs first, and then the start box's tooltip shows
        /// its allowed range. An end below 1 shows [0,0].
        /// </summary>
        private void StartRangeUpTo_TextChanged(object sender, TextChangedEventArgs e)
        {
            Slider_Textbox_TextChanged(sender, e);
            if (applicationModel.TipToRunEnd >= 1)
            {
                ApplicationPushStart_T.ToolTip = "[0," + (applicationModel.TipToRunEnd - 1).ToString() + "]";
            }
            else
            {
                ApplicationPushStart_T.ToolTip = "[0,0]";
            }

            // Falls von größer auf kleiner geschoben wird, RefreshTheMainControl
            StartRangeFrom_TextChanged(ApplicationPushStart_T, e);
        }

        /// <summary>
        /// This is the inverse of PushToStartSensivityValueChanged: sensitivity = (3500 - RPM) /
        /// 34.5, so 1775 gives 50.0. RPM above 3500 is treated as 0 percent and RPM below 50 as 100
        /// percent, which keeps the result within 0 to 100.
        /// </summary>
        private void PushToStartRPMValueChanged(object sender, TextChangedEventArgs e)
        {
            Slider_Textbox_TextChanged(sender, e);
            if (sender == ApplicationPushRPM_T)
            {
                if (applicationModel.TipToRunRPM > 3500)
                {
                    applicationModel.TipToRunSensitivity = 0.0;
                }
                else if (applicationModel.TipToRunRPM < 50)
                {
                    applicationModel.TipToRunSensitivity = 100.0;
                }
                else
                {
                    applicationModel.TipToRunSensitivity = (3500 - applicationModel.TipToRunRPM) / 34.5;
                }
            }
        }
    }
}
