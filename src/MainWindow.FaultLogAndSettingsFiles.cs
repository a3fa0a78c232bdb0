/*
 * Reads the device's stored error entries over ConnectionManager and shows them one per slot
 * through SetBugText, and clears them through PrefsSetter. It also loads a settings JSON file into
 * the GUI and its models. After loading, it asks the user whether to switch to the view that
 * matches the file's motion level. It then enforces the end-switch rules on the soft-stop controls
 * and offers to take over the file's actuator data. Two helpers handle number conversions:
 * rounding a file value to a speed step, and turning a duty value into a percentage.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Diagnostics;
using Microsoft.Win32;
using ObvoVel.ModelViews;
using OxyPlot.Series;
using ObvoVel.Sliderberechnungen;
using System.Windows.Threading;

namespace ObvoVel
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Derived

        /// <summary>
        /// Sends one request for the newest entry index, then walks the slots newest-first until it
        /// reaches the first empty one. From that point, the remaining slots get "---" without any
        /// further device request. For example, if slots i = 0 and 1 hold errors and i = 2 is
        /// empty, the label reads "2 errors are stored".
        /// </summary>
        private void Fehler_Auslesen()
        {
            // Cleared up front because the label is only written again when at least one entry
            // exists. If the newest slot is already empty, the label stays blank.
            fehlergeladenLabel.Content = "";
            try
            {
                //NeuesterFehler
                byte[] addr = { (byte)(Adressen.ADR_BUG_NEWEST / 256), (byte)(Adressen.ADR_BUG_NEWEST % 256) };
                // Only the first data byte of the reply is used as the ring-buffer index.
                int newestIndex = ConnectionManager.AnswerToMessage(new Nachricht(0x0d, 0x02, addr), 500).GetData(0);

                // Once set, every later iteration skips the device read and writes "---".
                bool fertig = false;
                for (int i = 0; i < Adressen.NUM_SAVEABLE_BUGS; i++)
                {
                    Nachricht bug = null;
                    if (!fertig)
                    {
                        // Walks the ring buffer backwards from the newest entry. Adding
                        // NUM_SAVEABLE_BUGS keeps the operand non-negative before the modulo. With
                        // 10 slots and newestIndex 3, i = 0..4 reads slots 3, 2, 1, 0, 9.
                        int bugAddress = (newestIndex + Adressen.NUM_SAVEABLE_BUGS - i) % Adressen.NUM_SAVEABLE_BUGS;
                        // Assumes the error slots sit at consecutive addresses starting at
                        // ADR_BUG_0.
                        bugAddress += Adressen.ADR_BUG_0;
                        // Reuses the request buffer from the index read, overwriting both bytes
                        // for each slot.
                        addr[0] = (byte)(bugAddress / 256);
                        addr[1] = (byte)(bugAddress % 256);
                        bug = ConnectionManager.AnswerToMessage(new Nachricht(0x0d, 0x02, addr), 500);
                    }
                    string bugText;
                    // When fertig is true, bug is still null. The short-circuit on fertig stops
                    // the check before bug.DLC is read. A reply with no data, or a first byte of 0
                    // or 255, counts as an empty slot.
                    if (fertig || bug.DLC < 1 || bug.GetData(0) == 0 || bug.GetData(0) == 255)
                    {
                        // The label is written only at the first empty slot. At that point i
                        // equals the number of valid entries already read.
                        if (i != 0 && !fertig)
                        {
                            fehlergeladenLabel.Content = i.ToString() + " errors are stored";
                        }
                        fertig = true;
                        bugText = "---";
                    }
                    else
                    {
                        // Numbering is 1-based for display. The text shows the message from
                        // BugHandler followed by the raw code in parentheses.
                        bugText = "Error " + (i + 1).ToString() + ":  " + BugHandler.GetMessage(bug.GetData(0)) + " (" + bug.GetData(0).ToString() + ")\n";
                    }
                    SetBugText(i, bugText);
                }
                // The loop reached the end without an empty slot, so every slot holds an error.
                if (!fertig)
                {
                    fehlergeladenLabel.Content = Adressen.NUM_SAVEABLE_BUGS.ToString() + " errors are stored";
                }
            }
            catch (Exception)
            {
                Meldung box = new Meldung(Meldung.Messagetype.Error, "Failure at reading errors.");
                box.Owner = this;
                box.ShowDialog();
                fehlergeladenLabel.Content = "Errors not readable";
            }
        }

        /// <summary>
        /// Deleting is refused unless the device reports the stopped state. If the delete call
        /// throws, the display is left unchanged.
        /// </summary>
        private void FehlerLoeschen_Click(object sender, RoutedEventArgs e)
        {
            if (!IsStoppedZustand())
            {
                Meldung box = new Meldung(Meldung.Messagetype.info, "Device must be standing still to do this command");
                box.Owner = this;
                box.ShowDialog();
                return;
            }
            try
            {
                PrefsSetter.DeleteBugs();
            }
            catch (Exception)
            {
                Meldung box = new Meldung(Meldung.Messagetype.Error, @"Failed to delete errors.");
                box.Owner = this;
                box.ShowDialog();
                return;
            }
            // The display is reset locally to "---" for every slot, without reading the device
            // again.
            for (int i = 0; i < Adressen.NUM_SAVEABLE_BUGS; i++)
            {
                SetBugText(i, "---");
            }
            fehlergeladenLabel.Content = "Errors deleted";
        }

        /// <summary>
        /// Divides by 5 and rounds half away from zero. The int cast truncates toward zero, so 0.5
        /// is subtracted for negative values and added for positive ones. For example, 12 gives 2.4
        /// + 0.5 = 2.9, which becomes 2; 13 gives 3.1, which becomes 3; and -13 gives -3.1, which
        /// becomes -3.
        /// </summary>
        int GetSpeedValue(int jsonValue)
        {
            if(jsonValue < 0)
            {
                return (int)(jsonValue/5.0 - 0.5);
            }
            else
            {
                return (int)(jsonValue/5.0 + 0.5);
            }
        }

        /// <summary>
        /// The visibility of the advanced plot is used to tell whether the Advanced view is
        /// showing.
        /// </summary>
        bool IsAdvancedMotionVisible()
        {
            return advancedPlot.IsVisible;
        }

        /// <summary>
        /// The visibility of one Easy slider is used to tell whether the Easy view is showing. The
        /// caller checks Advanced first, so Advanced wins if both report visible.
        /// </summary>
        bool IsEasyMotionVisible()
        {
            return easyCollisionDetectClosing_sl.IsVisible;
        }

        /// <summary>
        /// If the file fails to load, the user sees an error dialog and nothing in the GUI changes.
        /// The encrypt flag is passed straight to the loader, and level is passed to
        /// SetzeGuiElementeAusEinstellungen. The slider and view handling runs only when
        /// alsoSliders is true. The end-switch rules and the actuator prompt run after every
        /// successful load.
        /// </summary>
        void SetzeGuiElementeAusJsonDatei(string filename, bool encrypt, MotionPrefsLevel level, bool alsoSliders)
        {
            Einstellungen neweinst;
            try
            {
                neweinst = EinstellungenFileHandler.LoadEinstellungen(filename, encrypt);
            }
            catch (Exception)
            {
                Meldung meld = new Meldung(Meldung.Messagetype.Error, "Failed to load the complete setting from JSON File.");
                meld.Owner = this;
                meld.ShowDialog();
                neweinst = null;
            }
            if (neweinst != null)
            {
                SetzeGuiElementeAusEinstellungen(neweinst, level);
                if (alsoSliders)
                {
                    // The file's motionControlLevel decides which sliders apply. Easy
                    // carries Easy values, Advanced carries section values, and Expert or Device
                    // carries no slider values. Switching views only happens after the user
                    // confirms with OK.
                    if (IsAdvancedMotionVisible())
                    {
                        if (neweinst.motionControlLevel == MotionPrefsLevel.Easy)
                        {
                            if ((new Meldung(Meldung.Messagetype.info, "Parameter file does not contain parameters for \" Advanced Mode\". Switch to Easy Mode“ with OK Button.") {Owner = this }).ShowDialog() == true)
                            {
                                SetEasySliders(neweinst.easySlider);
                                HeaderEasy.IsSelected = true;
                            }
                        }
                        else if (neweinst.motionControlLevel == MotionPrefsLevel.Expert || neweinst.motionControlLevel == MotionPrefsLevel.Device)
                        {
                            if ((new Meldung(Meldung.Messagetype.info, "Parameter file does not contain parameters for \" Advanced Mode\". Switch to Expert Mode“ with OK Button.") { Owner = this }).ShowDialog() == true)
                            {
                                HeaderExpert.IsSelected = true;
                            }
                        }
                        else
                        {
                            // The section buttons are set using the file's section count, the same
                            // count SetAdvancedSliders then uses for NumSections.
                            SetSectionButtonsAdvNewValues(neweinst, neweinst.advSliders.Length);
                            SetAdvancedSliders(neweinst.advSliders);
                        }
                    }
                    else if (IsEasyMotionVisible())
                    {
                        if (neweinst.motionControlLevel == MotionPrefsLevel.Advanced)
                        {
                            if ((new Meldung(Meldung.Messagetype.info, "Parameter file does not contain parameters for \" Easy Mode\". Switch to Advanced Mode“ with OK Button.") { Owner = this }).ShowDialog() == true)
                            {
                                SetSectionButtonsAdvNewValues(neweinst, neweinst.advSliders.Length);
                                SetAdvancedSliders(neweinst.advSliders);
                                HeaderAdvanced.IsSelected = true;
                            }
                        }
                        else if (neweinst.motionControlLevel == MotionPrefsLevel.Expert || neweinst.motionControlLevel == MotionPrefsLevel.Device)
                        {
                            if ((new Meldung(Meldung.Messagetype.info, "Parameter file does not contain parameters for \" Easy Mode\". Switch to Expert Mode“ with OK Button.") { Owner = this }).ShowDialog() == true)
                            {
                                HeaderExpert.IsSelected = true;
                            }
                        }
                        else
                        {
                            SetEasySliders(neweinst.easySlider);
                        }
                    }
                    else
                    {
                        // When neither the Advanced nor the Easy view is showing, only Advanced or
                        // Easy files lead to a prompt. Expert and Device files leave the sliders
                        // as they are.
                        if(neweinst.motionControlLevel == MotionPrefsLevel.Advanced)
                        {
                            if((new Meldung(Meldung.Messagetype.info, "Parameter file also contains parameters for Advanced Mode. Switch to Advanced Mode“ with OK Button.") { Owner = this }).ShowDialog() == true)
                            {
                                SetSectionButtonsAdvNewValues(neweinst, neweinst.advSliders.Length);
                                SetAdvancedSliders(neweinst.advSliders);
                                HeaderAdvanced.IsSelected = true;
                            }
                        }
                        else if (neweinst.motionControlLevel == MotionPrefsLevel.Easy)
                        {
                            if ((new Meldung(Meldung.Messagetype.info, "Parameter file also contains parameters for Easy Mode. Switch to Easy Mode“ with OK Button.") { Owner = this }).ShowDialog() == true)
                            {
                                SetEasySliders(neweinst.easySlider);
                                HeaderEasy.IsSelected = true;
                            }
                        }
                    }
                }

                // The end-switch checkbox is read after any view switch above. Without an active
                // end switch, soft-stop values just loaded from the file are overwritten with 0.
                // The Advanced view chosen a moment earlier is then replaced by Expert.
                bool isEnd = (bool)Application_EndswitchActive_T.IsChecked;
                if (!isEnd)
                {
                    easyModel.SoftStopClose = 0;
                    easyModel.SoftStopOpen = 0;
                    if (HeaderAdvanced.IsSelected)
                    {
                        HeaderExpert.IsSelected = true;
                    }
                }
                easySoftStopClosing_sl.IsEnabled = isEnd;
                easySoftStopClosing_T.IsEnabled = isEnd;
                easySoftStopOpening_sl.IsEnabled = isEnd;
                easySoftStopOpening_T.IsEnabled = isEnd;
                // The Advanced tab stays disabled for as long as no end switch is active.
                HeaderAdvanced.IsEnabled = isEnd;

                // Called with null sender and arguments, so it must not rely on either.
                ShowApplicationTipToStart(null, null);
                if (neweinst.actuator != null)
                {
                    // An actuator counts as already configured when both gear ratio and spindle
                    // pitch are positive. Only the prompt wording differs; either answer of OK
                    // loads the same data.
                    if (antrieb.GearBoxRatio > 0 && antrieb.Spindlepitch > 0)
                    {
                        if ((new Meldung(Meldung.Messagetype.info, "The parameter file contains another actuator configuration. Do you want to load the configuration from the file?") { Owner = this }).ShowDialog() == true)
                        {
                            SetActuator(neweinst.actuator);
                        }
                    }
                    else
                    {
                        if ((new Meldung(Meldung.Messagetype.info, "The parameter file contains an actuator configuration. Do you also want to load the actuator configuration?") { Owner = this }).ShowDialog() == true)
                        {
                            SetActuator(neweinst.actuator);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each actuator field into the existing antrieb object rather than replacing it. It
        /// then runs the gear-box focus-lost handler with GearBoxComboBox as the sender, so that
        /// handler's processing runs on the new values.
        /// </summary>
        private void SetActuator(Antrieb actuator)
        {
            antrieb.Drivename = actuator.Drivename;
            antrieb.ProfileAuthor = actuator.ProfileAuthor;
            antrieb.Is24V = actuator.Is24V;
            antrieb.MotorTorque = actuator.MotorTorque;
            antrieb.GearBoxRatio = actuator.GearBoxRatio;
            antrieb.Spindlepitch = actuator.Spindlepitch;
            antrieb.MaximumStroke = actuator.MaximumStroke;
            antrieb.StrokeLength = actuator.StrokeLength;
            antrieb.DriveLengthExtended = actuator.DriveLengthExtended;
            antrieb.PassiveFrictionExtension = actuator.PassiveFrictionExtension;
            antrieb.PassiveFrictionCompression = actuator.PassiveFrictionCompression;
            antrieb.RatedForceExtension = actuator.RatedForceExtension;
            antrieb.RatedForceCompression = actuator.RatedForceCompression;
            antrieb.NoLoadSpeed = actuator.NoLoadSpeed;
            SpindleGear_Textbox_LostFocus(GearBoxComboBox, null);
            editActuarB.IsEnabled = true;
        }

        /// <summary>
        /// Copies all ten Easy values into easyModel. The soft-stop values may still be zeroed
        /// afterwards by the end-switch check in the loader.
        /// </summary>
        private void SetEasySliders(EasyViewModel easySlider)
        {
            easyModel.CollisionDetectClose = easySlider.CollisionDetectClose;
            easyModel.CollisionDetectOpen = easySlider.CollisionDetectOpen;
            easyModel.MaxCurrentClose = easySlider.MaxCurrentClose;
            easyModel.MaxCurrentOpen = easySlider.MaxCurrentOpen;
            easyModel.SoftStartClose = easySlider.SoftStartClose;
            easyModel.SoftStartOpen = easySlider.SoftStartOpen;
            easyModel.SoftStopClose = easySlider.SoftStopClose;
            easyModel.SoftStopOpen = easySlider.SoftStopOpen;
            easyModel.SpeedClose = easySlider.SpeedClose;
            easyModel.SpeedOpen = easySlider.SpeedOpen;
        }

        /// <summary>
        /// NumSections is set before the loop so that GetAdvancedSection(i) is valid for every
        /// index in the file's array.
        /// </summary>
        private void SetAdvancedSliders( AdvancedSection[] advSliders)
        {
            advPrefs.NumSections = advSliders.Length;
            for (int i = 0; i < advPrefs.NumSections; i++)
            {
                advPrefs.GetAdvancedSection(i).CollisionDetectClose = advSliders[i].CollisionDetectClose;
                advPrefs.GetAdvancedSection(i).CollisionDetectOpen = advSliders[i].CollisionDetectOpen;
                advPrefs.GetAdvancedSection(i).MaxCurrentClose = advSliders[i].MaxCurrentClose;
                advPrefs.GetAdvancedSection(i).MaxCurrentOpen = advSliders[i].MaxCurrentOpen;
                advPrefs.GetAdvancedSection(i).ReverseClose = advSliders[i].ReverseClose;
                advPrefs.GetAdvancedSection(i).ReverseOpen = advSliders[i].ReverseOpen;
                advPrefs.GetAdvancedSection(i).SoftStartClose = advSliders[i].SoftStartClose;
                advPrefs.GetAdvancedSection(i).SoftStartOpen = advSliders[i].SoftStartOpen;
                advPrefs.GetAdvancedSection(i).SpeedClose = advSliders[i].SpeedClose;
                advPrefs.GetAdvancedSection(i).SpeedOpen = advSliders[i].SpeedOpen;
                advPrefs.GetAdvancedSection(i).StrokeMax = advSliders[i].StrokeMax;
            }
            // The active section is kept if it still exists; otherwise the first section is
            // activated. For example, with ActiveIndex 3 and a file holding 2 sections, section 0
            // becomes active.
            if (advPrefs.ActiveIndex < advPrefs.NumSections)
            {
                SetActiveSectionOptAndCalc(advPrefs.ActiveIndex,false);
            }
            else
            {
                SetActiveSectionOptAndCalc(0, false);
            }
        }

        /// <summary>
        /// Each flag mirrors the duty value around 800, so setting both flags cancels out. The
        /// result is divided by 8 and rounded to one decimal, mapping 0..800 onto 0..100 percent.
        /// For example, 200 with invert becomes 600, which is 75.0; with both flags set it stays
        /// 200, which is 25.0.
        /// </summary>
        static double GetDutyPercent(bool invert, bool changeDirectionMotor, int dutyvalue)
        {
            int duty = dutyvalue;
            if (invert)
            {
                duty = 800 - duty;
            }
            if (changeDirectionMotor)
            {
                duty = 800 - duty;
            }
            return Math.Round(duty / 8.0, 1);
        }
        #endregion
    }
}
