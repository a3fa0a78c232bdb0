/*
 * Window event handlers that turn motion settings typed into the GUI or set on the Easy and
 * Advanced sliders into one Einstellungen object, which is then uploaded, saved to or loaded from
 * JSON, and that also drive the logging plot and the motion-level tabs. Easy sliders (easyModel)
 * or Advanced sections (advPrefs) are first checked and, if valid, written into the Expert text
 * boxes through SetPrefsviaEasySlider or SetPrefsviaAdvanced. GetGuiElementePrefs then reads those
 * boxes back into the prefs that are saved or handed to PrefsSetter. Commands that talk to the
 * device are gated by IsStoppedZustand on the shared zustand field, and jsonDirectory is
 * remembered between file dialogs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Threading;
using System.Windows.Input;
using System.Windows.Media;
using OxyPlot;
using OxyPlot.Series;
using FTD2XX_NET;

using ObvoVel.ModelViews;
using ObvoVel.Sliderberechnungen;

namespace ObvoVel
{
    public partial class MainWindow : Window
    {
        #region Get Values safety
        /// <summary>
        /// On failure this returns false, leaves value at 0 and sets fehler to true. It never
        /// resets fehler to false, so a caller can run several conversions with one flag and check
        /// it once at the end.
        /// </summary>
        private static bool SetDoublefromText(TextBox textbox, out double value, ref bool fehler)
        {
            value = 0;
            if (textbox == null || textbox.Text.Equals("---") || textbox.Text.Equals(""))
            {
                fehler = true;
                return false;
            }

            // Read as WritePrefs_Textbox_LostFocus checks it: '.' counts as the decimal comma.
            if (!double.TryParse(textbox.Text.Replace('.', ','), out value))
            {
                fehler = true;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Unlike SetDoublefromText, the raw text is parsed without turning '.' into ','. A decimal
        /// entry such as "12.5" fails here, as do null, "---" and empty text.
        /// </summary>
        private bool SetIntfromText(TextBox textbox, out int value, ref bool fehler)
        {
            value = 0;
            if (textbox == null || textbox.Text.Equals("---") || textbox.Text.Equals(""))
            {
                fehler = true;
                return false;
            }

            if (!int.TryParse(textbox.Text, out value))
            {
                fehler = true;
                return false;
            }
            return true;
        }
        /// <summary>
        /// The parsed integer is multiplied by 5, so "20" yields 100. On failure value stays 0, as
        /// SetIntfromText set it.
        /// </summary>
        private bool SetSpeedfromText(TextBox textbox, out int value, ref bool fehler)
        {
            if (SetIntfromText(textbox, out value, ref fehler))
            {
                value *= 5;
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// The text is parsed as a double, scaled by 8 and rounded to the nearest integer. "37.5"
        /// gives 300.5, which truncates to 300, and "12.3" gives 98.9, which truncates to 98. With
        /// neg set the result is mirrored around 800, so "25" becomes 600.
        /// </summary>
        private static bool SetPWMfromText(TextBox textbox, out int value, ref bool fehler, bool neg)
        {
            value = 0;
            if (SetDoublefromText(textbox, out double d, ref fehler))
            {
                d *= 8;
                d += 0.5; //For correct rounding
                value = (int)d;
                if (neg) value = 800 - value;
            }
            else
                return false;
            return true;
        }
        #endregion

        #region PWM and motorCurrent Changed
        /// <summary>
        /// This mutates writePrefs in place and only acts when changeDirectionMotor is set. Every
        /// duty value v becomes 800 - v: the basis minimum duties, each stroke start PWM, each
        /// reverse PWM and the init-drive start PWM. Applying it twice restores the original
        /// values, so it must run exactly once per set of prefs.
        /// </summary>
        private void MirrorPWMForChangedMotorDirection(Einstellungen writePrefs)
        {
            if (!writePrefs.basis.changeDirectionMotor)
                return;
            writePrefs.basis.minDutyClosing = 800 - writePrefs.basis.minDutyClosing;
            writePrefs.basis.minDutyOpening = 800 - writePrefs.basis.minDutyOpening;

            for (int i = 0; i < writePrefs.stroke.Length; i++)
            {
                writePrefs.stroke[i].startPWMClosing = 800 - writePrefs.stroke[i].startPWMClosing;
                writePrefs.stroke[i].startPWMOpening = 800 - writePrefs.stroke[i].startPWMOpening;
            }

            for (int i = 0; i < writePrefs.reverse.Length; i++)
            {
                writePrefs.reverse[i].pwmClosing = 800 - writePrefs.reverse[i].pwmClosing;
                writePrefs.reverse[i].pwmOpening = 800 - writePrefs.reverse[i].pwmOpening;
            }

            writePrefs.init_drive.startPWM = 800 - writePrefs.init_drive.startPWM;
        }
        #endregion

        #region Upload
        /// <summary>
        /// Only the five moving states count as not stopped. Every other zustand value, including
        /// any state not listed here, is treated as standing still.
        /// </summary>
        private bool IsStoppedZustand()
        {
            if (zustand == ZustandsHandler.STZustand.CLOSING || zustand == ZustandsHandler.STZustand.OPENING || zustand == ZustandsHandler.STZustand.INIT_CLOSING
                || zustand == ZustandsHandler.STZustand.REVERSE_OPENING || zustand == ZustandsHandler.STZustand.REVERSE_CLOSING)
                return false;
            else
                return true;
        }
        /// <summary>
        /// The button is disabled while the chain of dialogs runs and is re-enabled on every exit
        /// path: the refusals, normal completion and the catch. Whichever motion level is visible
        /// is first pushed into the Expert text boxes. If its sliders are incomplete, the user may
        /// go on with the boxes as they stand. Only then are the boxes read into writePrefs for the
        /// upload.
        /// </summary>
        private void UploadPrefsB_Click(object sender, RoutedEventArgs e)
        {
            if (!IsStoppedZustand())
            {
                new Meldung(Meldung.Messagetype.info, "Device must be standing still to do this command") { Owner = this }.ShowDialog();
                return;
            }

            uploadPrefsB.IsEnabled = false;

            try
            {
                if (IsEasyMotionVisible())
                {
                    if (CheckEasySlider())
                    {
                        SetPrefsviaEasySlider();
                    }
                    else
                    {
                        // The upload stops only on an explicit false answer. Any other dialog
                        // result carries on with the current text-box values.
                        if (new Meldung(Meldung.Messagetype.Warning, "Not enough Slider has been set to Update Prefs by these Sliders. Continue anyway?") { Owner = this }.ShowDialog() == false)
                        {
                            uploadPrefsB.IsEnabled = true;
                            return;
                        }
                    }

                }
                if (IsAdvancedMotionVisible())
                {
                    if (CheckAdvancedPrefs(false))
                    {
                        SetPrefsviaAdvanced();
                    }
                    else
                    {
                        if (new Meldung(Meldung.Messagetype.Warning, "Not enough Slider has been set to Update Prefs by these Sliders. Continue anyway?") { Owner = this }.ShowDialog() == false)
                        {
                            uploadPrefsB.IsEnabled = true;
                            return;
                        }
                    }
                }
                // A failed read of the GUI throws a plain Exception, so the shared catch shows the
                // ECU error message, not a separate one.
                if (GetGuiElementePrefs(out Einstellungen writePrefs))
                {
                    if (new Meldung(Meldung.Messagetype.Yes_No, "Do you want to save the settings?") { Owner = this }.ShowDialog() == true)
                    {
                        SavePrefsSlidersActuar(writePrefs);
                    }

                    // PrefsSetter.prefs is assigned before PreparePrefsForUpload runs. The
                    // opening-delay flag is set after that, before the ReadLoadSettings dialog in
                    // "Upload" mode is shown.
                    PrefsSetter.prefs = writePrefs;
                    PrefsSetter.PreparePrefsForUpload();
                    PrefsSetter.isOpeningDelayAllowed = isDelayedOpeningAllowed;
                    ReadLoadSettings readLoadSettings = new ReadLoadSettings("Upload");
                    readLoadSettings.Owner = this;

                    (uploadPrefsB.Template.FindName("rectButton", uploadPrefsB) as System.Windows.Shapes.Rectangle).Fill = new SolidColorBrush(Colors.White);
                    uploadPrefsB.Foreground = ClearBluebrush;
                    
                    // While this dialog is open the button shows a white fill with blue text. The
                    // colours are swapped back after it closes, whatever its result.
                    if (readLoadSettings.ShowDialog() == true)
                    {
                        // Only a true dialog result stores the first two basic ints derived from
                        // the uploaded prefs in basic1 and basic2.
                        int[] ints = PrefsGetter.GetBasicIntsofPrefs(writePrefs);
                        this.basic1 = ints[0];
                        this.basic2 = ints[1];
                    }
                    (uploadPrefsB.Template.FindName("rectButton", uploadPrefsB) as System.Windows.Shapes.Rectangle).Fill = ClearBluebrush;
                    uploadPrefsB.Foreground = new SolidColorBrush(Colors.White);
                }
                else
                    throw new Exception();

            }
            catch (Exception)
            {
                // Any exception thrown inside the try ends up here with the same message,
                // including one from the slider conversion or the dialogs.
                new Meldung(Meldung.Messagetype.Error, "Failed to Write Settings to ECU") { Owner = this }.ShowDialog();
            }

            uploadPrefsB.IsEnabled = true;
        }

        /// <summary>
        /// This does no transfer work. It reports progress 0 to 99 in steps of 100 ms, about ten
        /// seconds in all, through the BackgroundWorker that raised the event.
        /// </summary>
        private void Writeworker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            for (int i = 0; i < 100; i++)
            {
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(i);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The max-stroke field must parse as an integer, otherwise false is returned and nothing
        /// changes. After that the current GUI prefs are read, AdvSliderPrefsMaker fills them from
        /// advPrefs, and the result is written back to the GUI as Advanced level. The method
        /// returns true even when SetAdvBedPrefs reports failure.
        /// </summary>
        private bool SetPrefsviaAdvanced()
        {
            Antrieb SpindleValues = new Antrieb();
            bool fehler = false;

            if (SetIntfromText(basis_numHallsMax_T, out int value, ref fehler))
            {
                SpindleValues.MaximumStroke = value;
            }
            else
                return false;
            GetGuiElementePrefs(out Einstellungen writePrefs);
            if (AdvSliderPrefsMaker.SetAdvBedPrefs(advPrefs, ref writePrefs))
            {
                SetzeGuiElementeAusEinstellungen(writePrefs, MotionPrefsLevel.Advanced);
            }
            return true;
        }

        #endregion

        #region Einlesen / saveing Prefs & Antrieb
        /// <summary>
        /// The chosen JSON file is loaded straight into the GUI at Device level. The file's folder
        /// then becomes the next initial directory.
        /// </summary>
        private void LadeJSon_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog
            {
                InitialDirectory = jsonDirectory,
                Filter = "json files (*.json)|*.json|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true,
            };

            if (openFileDialog.ShowDialog() == true)
            {
                SetzeGuiElementeAusJsonDatei(openFileDialog.FileName, false, MotionPrefsLevel.Device, true);

                string pfad = openFileDialog.FileName;
                // For "C:\data\prefs.json" the last backslash is at index 7, so jsonDirectory
                // becomes "C:\data". A path whose last backslash is at index 0 or 1, or that has
                // none (-1), leaves jsonDirectory unchanged.
                int index = pfad.LastIndexOf("\\");
                if (index > 1)
                    jsonDirectory = pfad.Substring(0, index);
            }
        }
        /// <summary>
        /// Nothing is written if the dialog is cancelled. On success the prefs go to
        /// EinstellungenFileHandler with the given encryption flag, and jsonDirectory is updated
        /// the same way as when loading.
        /// </summary>
        private void SpeicherEinstellungen(Einstellungen prefs, bool encrypted)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                CheckFileExists = false,
                InitialDirectory = jsonDirectory,
                Filter = "json files (*.json)|*.json|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                EinstellungenFileHandler.SaveEinstellungen(prefs, saveFileDialog.FileName, encrypted);


                string pfad = saveFileDialog.FileName;
                int index = pfad.LastIndexOf("\\");
                if (index > 1)
                    jsonDirectory = pfad.Substring(0, index);
            }
        }

        /// <summary>
        /// This follows the same conversion order as the upload, but incomplete sliders are skipped
        /// without asking. A failed GUI read simply saves nothing; only an exception shows the
        /// error message.
        /// </summary>
        private void SpeicherInJSon_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsEasyMotionVisible())
                {
                    if (CheckEasySlider())
                    {
                        SetPrefsviaEasySlider();
                    }
                }
                if (IsAdvancedMotionVisible())
                {
                    if (CheckAdvancedPrefs(false))
                    {
                        SetPrefsviaAdvanced();
                    }
                }

                if (GetGuiElementePrefs(out Einstellungen prefs))
                {
                    SavePrefsSlidersActuar(prefs);
                }
            }
            catch (Exception)
            {
                new Meldung(Meldung.Messagetype.Error, "Couldn't save the datas.") { Owner = this }.ShowDialog();
            }
        }
        /// <summary>
        /// The actuator is stored only when both spindle pitch and gear-box ratio are positive. The
        /// visible motion level decides which slider data is stored. With neither Easy nor Advanced
        /// visible, motionControlLevel keeps the value read from the GUI. The file is always
        /// written unencrypted.
        /// </summary>
        private void SavePrefsSlidersActuar(Einstellungen guiPrefs)
        {
            if (antrieb.Spindlepitch > 0 && antrieb.GearBoxRatio > 0)
            {
                guiPrefs.actuator = AntriebViewModel.GetNewAntrieb(antrieb);
            }

            if (IsEasyMotionVisible())
            {
                guiPrefs.motionControlLevel = MotionPrefsLevel.Easy;
                guiPrefs.easySlider = easyModel;
            }
            else if (IsAdvancedMotionVisible())
            {
                guiPrefs.motionControlLevel = MotionPrefsLevel.Advanced;
                // The array is sized to the current section count, so sections beyond NumSections
                // are not saved.
                guiPrefs.advSliders = new AdvancedSection[advPrefs.NumSections];
                for (var i = 0; i < advPrefs.NumSections; ++i)
                {
                    guiPrefs.advSliders[i] = advPrefs.GetAdvancedSection(i);
                }
            }
            SpeicherEinstellungen(guiPrefs, false);
        }
        #endregion.

        #region logging Daten
        /// <summary>
        /// The button text itself holds the logging state, so changing the "Stop Logging" caption
        /// breaks this toggle. Resuming clears the connection manager's speed buffer before
        /// pauseSendInfos is reset.
        /// </summary>
        private void AufnahmePausierenButton_Click(object sender, RoutedEventArgs e)
        {
            if (AufnahmePausierenButton.Content.Equals("Stop Logging"))
            {
                pauseSendInfos = true;
                AufnahmePausierenButton.Content = "Continue Logging";
            }
            else
            {
                ConnectionManager.GetInstance().ClearSpeedPuffer();
                pauseSendInfos = false;
                AufnahmePausierenButton.Content = "Stop Logging";
            }
        }
        private void LöscheDatenButton_Click(object sender, RoutedEventArgs e)
        {
            // InvalidatePlot(true) makes OxyPlot re-read the series data, so the cleared points
            // disappear at once.
            DiagramInfoszurücksetzen();
            plot.InvalidatePlot(true);
        }

        /// <summary>
        /// Each check handler adds or removes its series only if it is absent or present, so a
        /// repeated Checked or Unchecked event neither adds a series twice nor removes a missing
        /// one.
        /// </summary>
        private void PWMCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            if (plot.Series.IndexOf(wertePWM) >= 0)
            {
                plot.Series.Remove(wertePWM);
                plot.InvalidatePlot(true);
            }
        }
        private void PWMCheck_Checked(object sender, RoutedEventArgs e)
        {
            if (plot.Series.IndexOf(wertePWM) < 0)
            {
                plot.Series.Add(wertePWM);
                plot.InvalidatePlot(true);
            }
        }
        private void StromCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            if (plot.Series.IndexOf(werteStrom) >= 0)
            {
                plot.Series.Remove(werteStrom);
                plot.InvalidatePlot(true);
            }
        }

        private void StromCheck_Checked(object sender, RoutedEventArgs e)
        {
            if (plot.Series.IndexOf(werteStrom) < 0)
            {
                plot.Series.Add(werteStrom);
                plot.InvalidatePlot(true);
            }
        }

        /// <summary>
        /// The Hall check box controls the werteStroke series.
        /// </summary>
        private void HallCheck_Checked(object sender, RoutedEventArgs e)
        {
            if (plot.Series.IndexOf(werteStroke) < 0)
            {
                plot.Series.Add(werteStroke);
                plot.InvalidatePlot(true);
            }
        }

        private void HallCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            if (plot.Series.IndexOf(werteStroke) >= 0)
            {
                plot.Series.Remove(werteStroke);
                plot.InvalidatePlot(true);
            }
        }
        /// <summary>
        /// The six logged lists are passed as arrays in a fixed order: current, PWM, stroke, speed,
        /// stroke in mm, speed in mm. The dialog starts in c:\ rather than jsonDirectory.
        /// </summary>
        private void DatenExportierenButton_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog
            {
                CheckFileExists = false,
                InitialDirectory = "c:\\",
                Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*",
                FilterIndex = 1,
                RestoreDirectory = true
            };

            if (saveFileDialog.ShowDialog() == true)
            {
                EinstellungenFileHandler.SaveMoveDatas(stromListe.ToArray(), pwmListe.ToArray(), strokeListe.ToArray(),
                                                       speedListe.ToArray(), strokeMMListe.ToArray(), speedMMListe.ToArray(),
                                                       saveFileDialog.FileName);
            }
        }
        #endregion

        #region various other important stuff
        /// <summary>
        /// The allowed range comes from the text box's ToolTip, which must be a string of the form
        /// "[min,max]". Invalid text, a malformed range and a value outside it each reset the text
        /// to "0" and paint the box red. A valid value turns the box white again.
        /// </summary>
        private void WritePrefs_Textbox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox textbox)
            {
                // '.' is turned into ',' before parsing in the German culture that App sets, so
                // both count as the decimal comma.
                if (!Double.TryParse(textbox.Text.Replace('.', ','), out double number))
                {
                    textbox.Text = "0";
                    textbox.Background = Brushes.Red;
                    return;
                }
                string grenzen = (string)textbox.ToolTip;
                // This strips the first and last characters, the brackets, so the ToolTip must be
                // at least two characters long. "[0,12.5]" becomes "0,12.5".
                grenzen = grenzen.Substring(1, grenzen.Length - 2);
                string[] grenzenwerte = grenzen.Split(',');

                // Without a comma there is only one part. With more than two parts, only the first
                // two are used as min and max.
                if (grenzenwerte.Length < 2)
                {
                    textbox.Text = "0";
                    textbox.Background = Brushes.Red;
                    return;
                }
                // Splitting on ',' means the bounds can only use '.' as their decimal sign. It is
                // converted here, so "12.5" parses as 12.5.
                grenzenwerte[1] = grenzenwerte[1].Replace('.', ',');
                grenzenwerte[0] = grenzenwerte[0].Replace('.', ',');
                if (!Double.TryParse(grenzenwerte[0], out double minValue))
                {
                    textbox.Text = "0";
                    textbox.Background = Brushes.Red;
                    return;
                }
                if (!Double.TryParse(grenzenwerte[1], out double maxValue))
                {
                    textbox.Text = "0";
                    textbox.Background = Brushes.Red;
                    return;
                }

                // Both bounds are inclusive. With "[0,12.5]", 12.5 is accepted and 13 is replaced
                // by "0".
                if (number > maxValue || number < minValue)
                {
                    textbox.Text = "0";
                    textbox.Background = Brushes.Red;
                    return;
                }
                else
                    textbox.Background = Brushes.White;
            }
        }
        /// <summary>
        /// Like the upload, reading load data is refused while the drive is in a moving state.
        /// </summary>
        private void BelastungsButton_Click(object sender, RoutedEventArgs e)
        {
            if (!IsStoppedZustand())
            {
                new Meldung(Meldung.Messagetype.info, "Device must be standing still to do this command") { Owner = this }.ShowDialog();
                return;
            }
            GetBelastungsInfos();
        }
        /// <summary>
        /// Reading the fault list is likewise allowed only in a stopped state.
        /// </summary>
        private void Fehleraktualisieren_Click(object sender, RoutedEventArgs e)
        {
            if (!IsStoppedZustand())
            {
                new Meldung(Meldung.Messagetype.info, "Device must be standing still to do this command") { Owner = this }.ShowDialog();
                return;
            }
            Fehler_Auslesen();
        }
        #endregion

        #region open close design mausklick Events
        /// <summary>
        /// Releasing the mouse cancels cts only while a press is pending: buttonSender is set and
        /// IsPressedButton holds. buttonSender is then cleared, so a second release does nothing.
        /// </summary>
        private void Open_Unclick(object sender, MouseButtonEventArgs e)
        {
            if (buttonSender != null && IsPressedButton())
            {
                cts.Cancel();
                buttonSender = null;
            }

        }

        /// <summary>
        /// This is the same release handling as for the open button, so both directions share cts
        /// and buttonSender.
        /// </summary>
        private void Close_Unclick(object sender, MouseButtonEventArgs e)
        {
            if (buttonSender != null && IsPressedButton())
            {
                cts.Cancel();
                buttonSender = null;
            }
        }


        #endregion

        #region Advanced mode handling
        /// <summary>
        /// The sender is either one of the five section buttons, mapped to indices 0 to 4, or a
        /// boxed int passed in directly by code. Any other sender is ignored. Switching this way
        /// always copies the values of the outgoing section.
        /// </summary>
        private void ChangeAdvancedActiveSection(object sender, RoutedEventArgs e)
        {
            int nextsection;
            if (sender is Button btn)
            {
                if (btn == AdvSec1_B) nextsection = 0;
                else if (btn == AdvSec2_B) nextsection = 1;
                else if (btn == AdvSec3_B) nextsection = 2;
                else if (btn == AdvSec4_B) nextsection = 3;
                else if (btn == AdvSec5_B) nextsection = 4;
                else
                    return;
            }
            else if (sender is int sec)
                nextsection = sec;
            else
                return;

            SetActiveSectionOptAndCalc(nextsection,true);
        }

        /// <summary>
        /// The old button is unhighlighted using advPrefs.ActiveIndex before SetActiveModel changes
        /// it, so this order must be kept. An index outside 0 to 4 leaves the borders unchanged.
        /// The label shows the index as 1-based.
        /// </summary>
        private void SetActiveSectionOptAndCalc(int sectionIndex, bool copyFromActiv)
        {
            //Set Active Section / colour the border of the buttons for section selection
            switch (advPrefs.ActiveIndex) //unselect old index
            {
                case 0: AdvSec1_B.BorderBrush = darkGreybrush; break;
                case 1: AdvSec2_B.BorderBrush = darkGreybrush; break;
                case 2: AdvSec3_B.BorderBrush = darkGreybrush; break;
                case 3: AdvSec4_B.BorderBrush = darkGreybrush; break;
                case 4: AdvSec5_B.BorderBrush = darkGreybrush; break;
            }
            switch (sectionIndex) //set new active Index
            {
                case 0: AdvSec1_B.BorderBrush = deepYellowbrush; break;
                case 1: AdvSec2_B.BorderBrush = deepYellowbrush; break;
                case 2: AdvSec3_B.BorderBrush = deepYellowbrush; break;
                case 3: AdvSec4_B.BorderBrush = deepYellowbrush; break;
                case 4: AdvSec5_B.BorderBrush = deepYellowbrush; break;
            }
            AdvSecName.Content = "Section " + (sectionIndex + 1);

            //Set the stroke to buttom boundary and the tooltip of the right length for the entering
            SetAdvSecStrokeText(sectionIndex, copyFromActiv);

            //Set Active Section 
            advPrefs.SetActiveModel(sectionIndex, copyFromActiv);

            // The last section's stroke cannot be edited, since advStroke_textbox is disabled
            // whenever the active index is NumSections - 1.
            if(advPrefs.ActiveIndex == advPrefs.NumSections-1)
            {
                advStroke_textbox.IsEnabled = false;
            }
            else
            {
                advStroke_textbox.IsEnabled = true;
            }
        }

        /// <summary>
        /// The lower bound is the previous section's StrokeMax, or 0 for the first section. The
        /// upper bound is the next section's StrokeMax, or 100 when there is no next section or its
        /// value is 0. With StrokeMax values 30, 60 and 0 and section index 1, the label reads "30
        /// % to" and the ToolTip "[30,100]". WritePrefs_Textbox_LostFocus parses that ToolTip
        /// format.
        /// </summary>
        private void SetAdvSecStrokeText(int sectionIndex, bool copyFromActiv)
        {
            if (copyFromActiv)
            {
                advPrefs.CopyfromActiveValues(advPrefs.ActiveIndex);
            }

            int lowerBound = 0; //Each section has an upper and a lower value buttom.
            if (sectionIndex > 0)
            {
                lowerBound = advPrefs.GetAdvancedSection(sectionIndex - 1).StrokeMax;
            }
            advSectionStrokeLabel.Content = lowerBound.ToString() + " % to";
            int upperBound = 100;
            if (sectionIndex + 1 < advPrefs.NumSections)
            {
                upperBound = advPrefs.GetAdvancedSection(sectionIndex + 1).StrokeMax;
            }
            if (upperBound == 0)
                upperBound = 100;
            advStroke_textbox.Background = Brushes.White;
            advStroke_textbox.ToolTip = "[" + lowerBound + "," + upperBound + "]";
        }
        #endregion

        #region motion control area op clicked
        /// <summary>
        /// Marking e.Handled stops the default tab switch, so Easy or Advanced is reached only
        /// through a confirmed dialog that selects the header itself. Clicking Expert is not
        /// handled here, so it switches normally after the visible model's sliders have been pushed
        /// into the text boxes.
        /// </summary>
        private void HeaderMotionLevelOpen(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is TabItem clickedTab)
            {
                // The status label is cleared first, so a message left from an earlier check does
                // not linger. CheckEasySlider and CheckAdvancedPrefs rewrite it when they run.
                ToExpertChanges.Content = "";
                
                if (clickedTab == HeaderEasy)
                {
                    if (!IsEasyMotionVisible())
                    {
                        //this motion model is not visible
                        //see if changes have to been set
                        if (new Meldung(Meldung.Messagetype.Warning, "All individual changes in Expert / Advanced Settings are overwritten by changes in Easy Settings! Continue?") { Owner = this }.ShowDialog() == true)
                        {
                            if (CheckEasySlider())
                            {
                                SetPrefsviaEasySlider();
                            }
                            HeaderEasy.IsSelected = true;
                        }
                        // The click is consumed even after a No answer, so the current tab stays
                        // selected.
                        e.Handled = true;
                    }
                }
                else if (clickedTab == HeaderAdvanced)
                {
                    if (IsEasyMotionVisible())
                    {
                        //this motion model is not visible
                        //see if changes have to been set
                        if (new Meldung(Meldung.Messagetype.Warning, "The Easy Settings are exported to the Advanced Settings! Continue?") { Owner = this }.ShowDialog() == true)
                        {
                            //evaluate how many sections are needed
                            int numSec = AdvancedSliderofEasyModusMaker.GetNumSectionsFromEasySliders(easyModel);
                            //open just the needed amount of sections
                            SetSectionButtonsAdvNewValues(sender, numSec);
                            AdvancedSliderofEasyModusMaker.SetAdvancedPrefs(advPrefs, easyModel);
                            // Passing false skips the CopyfromActiveValues call in
                            // SetAdvSecStrokeText and is handed on to SetActiveModel.
                            SetActiveSectionOptAndCalc(0, false);
                            HeaderAdvanced.IsSelected = true;
                        }
                        e.Handled = true;
                    }
                    else if (!IsAdvancedMotionVisible())
                    {
                        //this motion model is not visible
                        //see if changes have to been set
                        if (new Meldung(Meldung.Messagetype.Warning, "All individual changes in Expert Settings are overwritten by changes in Advanced Settings! Continue?") { Owner = this }.ShowDialog() == true)
                        {
                            if (CheckAdvancedPrefs(false))
                            {
                                SetPrefsviaAdvanced();
                            }

                            HeaderAdvanced.IsSelected = true;
                        }
                        e.Handled = true;
                    }
                }
                else if (clickedTab == HeaderExpert)
                {
                    if (IsEasyMotionVisible()) //going to a model
                    {
                        if (CheckEasySlider())
                        {
                            SetPrefsviaEasySlider();
                        }
                    }
                    else if (IsAdvancedMotionVisible())
                    {
                        if (CheckAdvancedPrefs(false))
                        {
                            SetPrefsviaAdvanced();
                        }
                    }
                }
            }
        }
        //numSecAfterChange = NumSection amount of the wished motion level 
        private void SetSectionButtonsAdvNewValues(object sender, int numSecAfterChange)
        {
            // The section count is stepped one click at a time. From 5 to 2 sections di becomes 3,
            // so MinusSection_Click runs three times. Equal counts do nothing. The do-while is
            // entered only when the difference is at least 1.
            int di = advPrefs.NumSections;

            if (di > numSecAfterChange)
            {
                di -= numSecAfterChange;
                do
                {
                    MinusSection_Click(sender, null);
                    di--;
                } while (di > 0);
            }
            else if (di < numSecAfterChange)
            {
                di = numSecAfterChange - di;
                do
                {
                    PlusSection_Click(sender, null);
                    di--;
                } while (di > 0);
            }
        }

        /// <summary>
        /// Easy sliders count as usable only when both maximum currents are positive. The status
        /// label explains a failure and is cleared on success.
        /// </summary>
        private bool CheckEasySlider()
        {
            if (easyModel.MaxCurrentOpen <= 0 || easyModel.MaxCurrentClose <= 0)
            {
                ToExpertChanges.Content = "Not enough Slider set to change Preferences via Easy mode";
                return false;
            }
            ToExpertChanges.Content = "";
            return true;
        }

        /// <summary>
        /// The active section's controls are first copied into advPrefs. With setStrokeValue, a
        /// parsable stroke box also sets that section's StrokeMax; an unparsable one leaves it
        /// unchanged. Each section needs positive open and close currents, and StrokeMax must never
        /// decrease. Values 30, 60, 100 pass, while 30, 20, 100 fails because 30 &gt; 20. A highest
        /// StrokeMax of 0 or less also fails.
        /// </summary>
        private bool CheckAdvancedPrefs(bool setStrokeValue)
        {
            int GlobalMaximumstroke = 0;
            bool GlobalSensibleMaximumstroke = true;

            advPrefs.CopyfromActiveValues(advPrefs.ActiveIndex);

            if (setStrokeValue)
            {
                bool fehler = false;
                if (SetIntfromText(advStroke_textbox, out int Zielweg, ref fehler))
                    advPrefs.GetAdvancedSection(advPrefs.ActiveIndex).StrokeMax = Zielweg;
            }

            for (int i = 0; i < advPrefs.NumSections; ++i)
            {
                if (advPrefs.GetAdvancedSection(i).MaxCurrentOpen <= 0 || advPrefs.GetAdvancedSection(i).MaxCurrentClose <= 0)
                {
                    GlobalSensibleMaximumstroke = false;
                }

                if (GlobalMaximumstroke > advPrefs.GetAdvancedSection(i).StrokeMax)
                {
                    GlobalSensibleMaximumstroke = false;
                }
                else
                {
                    // Equal neighbours are allowed. On a decrease the running maximum stays at the
                    // larger earlier value for the comparisons that follow.
                    GlobalMaximumstroke = advPrefs.GetAdvancedSection(i).StrokeMax;
                }
            }
            if (GlobalMaximumstroke <= 0)
            {
                GlobalSensibleMaximumstroke = false;
            }

            if (!GlobalSensibleMaximumstroke)
            {
                ToExpertChanges.Content = "Not enough values set to change preferences via Advanced Mode";
                return false;
            }
            ToExpertChanges.Content = "";
            return true;
        }

        /// <summary>
        /// The GUI prefs are read, EasySliderPrefsMaker adjusts them from easyModel, and on success
        /// they are shown at Easy level. The method returns true whatever happens.
        /// </summary>
        private bool SetPrefsviaEasySlider()
        {
            GetGuiElementePrefs(out Einstellungen prefs);
            if (EasySliderPrefsMaker.SeteasyBedPrefs(easyModel, ref prefs))
            {
                SetzeGuiElementeAusEinstellungen(prefs, MotionPrefsLevel.Easy);
            }
            return true;
        }

        #endregion

        #region on core changes events
        /// <summary>
        /// The paired check boxes are kept opposite each other: 24V against 12V, and double motor
        /// against single motor. The current limit starts from the 12V value, is replaced by the
        /// 24V value when 24V is checked, and is doubled for a double motor. easyColourValues start
        /// at 3.5 and 5.0 and are doubled for 12V and again for a double motor, so 12V with a
        /// double motor gives 14 and 20.
        /// </summary>
        private void UpdateMaxCurrent(object sender, RoutedEventArgs e)
        {
            double CurrentMaxValue = safe_max_current_12V; //default 12V Single Motor
            if (e.Source is CheckBox changedBox)
            {
                if (changedBox == application_is24V_T)
                {
                    basis_is12V_T.IsChecked = !application_is24V_T.IsChecked;
                }
                else if (changedBox == basis_is12V_T)
                {
                    application_is24V_T.IsChecked = !basis_is12V_T.IsChecked;
                }
                else if (changedBox == basis_doubleMotor_T)
                {
                    application_singleMotor_T.IsChecked = !basis_doubleMotor_T.IsChecked;
                }
                else if (changedBox == application_singleMotor_T)
                {
                    basis_doubleMotor_T.IsChecked = !application_singleMotor_T.IsChecked;
                }
            }
            easyColourValues[0] = 3.5;
            easyColourValues[1] = 5.0;
            if (application_is24V_T.IsChecked == true) //24V
            {
                CurrentMaxValue = safe_max_current_24V;
            }
            else //12V
            {
                easyColourValues[0] *= 2;
                easyColourValues[1] *= 2;
            }
            if (application_singleMotor_T.IsChecked == false) //DoubleMotor
            {
                CurrentMaxValue *= 2;
                easyColourValues[0] *= 2;
                easyColourValues[1] *= 2;
            }
            EasyMaxCurrentBackgroundUpdate();

            CurrentMaxValue = Math.Round(CurrentMaxValue, 2);

            string CurrentMaxValueString = CurrentMaxValue.ToString();
            // The decimal comma of the app's culture is turned into '.', because
            // WritePrefs_Textbox_LostFocus splits the ToolTip on ','. "[0,12,5]" would otherwise
            // yield a maximum of 12.
            CurrentMaxValueString = CurrentMaxValueString.Replace(",", ".");

            easyMaxCurrentOpening_sl.Maximum = CurrentMaxValue;
            easyMaxCurrentClosing_sl.Maximum = CurrentMaxValue;
            Adv_MaxCurrentOpen_sl.Maximum = CurrentMaxValue;
            Adv_MaxCurrentClose_sl.Maximum = CurrentMaxValue;
            easyMaxCurrentOpening_T.ToolTip = "[0," + CurrentMaxValueString + "]";
            easyMaxCurrentClosing_T.ToolTip = easyMaxCurrentOpening_T.ToolTip;
            advMaxCurrentOpen_textbox.ToolTip = easyMaxCurrentOpening_T.ToolTip;
            advMaxCurrentClose_textbox.ToolTip = easyMaxCurrentOpening_T.ToolTip;

            // The existing Easy values and the active Advanced section's values are pulled into
            // the new range. Other Advanced sections are left untouched.
            easyModel.MaxCurrentOpen = GetNewCurrentValue(easyModel.MaxCurrentOpen, CurrentMaxValue);
            easyModel.MaxCurrentClose = GetNewCurrentValue(easyModel.MaxCurrentClose, CurrentMaxValue);

            advPrefs.ActiveModel.MaxCurrentOpen = GetNewCurrentValue(advPrefs.ActiveModel.MaxCurrentOpen, CurrentMaxValue);
            advPrefs.ActiveModel.MaxCurrentClose = GetNewCurrentValue(advPrefs.ActiveModel.MaxCurrentClose, CurrentMaxValue);
        }

        /// <summary>
        /// The value is clamped to [0.5, locMaxValue] and rounded to two decimals. 30 with a
        /// maximum of 20 gives 20, 0 gives 0.5, and 3.14159 gives 3.14. The maximum is tested
        /// first, so a limit below 0.5 still caps the value.
        /// </summary>
        private static double GetNewCurrentValue(double value, double locMaxValue)
        {
            if (value > locMaxValue)
            {
                value = locMaxValue;
            }
            else if (value < 0.5)
            {
                value = 0.5;
            }
            value = Math.Round(value, 2);
            return value;
        }
        #endregion

        #region On tab control Events

        /// <summary>
        /// Opening the motion-control tab re-reads the end-switch box. Without an active end
        /// switch, the Easy soft stops are set to 0 and their sliders and boxes are disabled. The
        /// Advanced header is also disabled, and a selected Advanced tab falls back to Easy. The
        /// click is not marked handled, so the tab still opens.
        /// </summary>
        private void HeaderMotionControlMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is TabItem clickedTab)
            {
                if (clickedTab == HeaderMotionControl)
                {
                    //EndswitchActive
                    bool activeEndS = Application_EndswitchActive_T.IsChecked.Value;

                    if (!activeEndS)
                    {
                        easyModel.SoftStopClose = 0;
                        easyModel.SoftStopOpen = 0;

                        if (HeaderAdvanced.IsSelected)
                        {
                            HeaderEasy.IsSelected = true;
                        }
                    }
                    easySoftStopClosing_sl.IsEnabled = activeEndS;
                    easySoftStopClosing_T.IsEnabled = activeEndS;
                    easySoftStopOpening_sl.IsEnabled = activeEndS;
                    easySoftStopOpening_T.IsEnabled = activeEndS;
                    HeaderAdvanced.IsEnabled = activeEndS;

                    ShowApplicationTipToStart(null, null);

                    bool fehler = false;
                    // A missing or non-positive maximum stroke only shows a hint. The tab still
                    // opens.
                    if (!SetIntfromText(basis_numHallsMax_T, out int numHallsMax, ref fehler) || numHallsMax <= 0)
                    {
                        new Meldung(Meldung.Messagetype.info, "Please define maximum stroke") { Owner = this }.ShowDialog();
                    }
                    // The get and upload buttons are shown and enabled only while the open control
                    // is enabled. Otherwise their state is left as it was.
                    if (open.IsEnabled)
                    {
                        getPrefsFromECUB.Visibility = Visibility.Visible;
                        getPrefsFromECUB.IsEnabled = true;
                        uploadPrefsB.Visibility = Visibility.Visible;
                        uploadPrefsB.IsEnabled = true;
                    }
                }
            }
        }
        #endregion

    }
}
