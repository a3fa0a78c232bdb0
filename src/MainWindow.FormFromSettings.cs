/*
 * Copies one Einstellungen object into the controls of MainWindow, one block per settings group,
 * in a fixed order. The access level decides which blocks run: the basic block runs only for
 * Device, reverse detail runs for every level but User, and the PID, acceleration, brake, time and
 * tip-to-run block runs for Expert or Device. Stroke, obstacle, reverse switches, init drive and
 * current limits are written at every level. Many speeds are divided by 5 and shifted by 0.5
 * before display, duty values pass through GetDutyPercent together with the motor direction flag,
 * and some minimum speeds pass through GetSpeedValue. Any exception stops the copy part way and
 * shows an error dialog instead of reaching the caller.
 */
using System;
using System.Linq;

using System.Windows;
using System.Windows.Controls;

namespace ObvoVel
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// set the GUI-elements form preferences
        /// </summary>
        /// <param name="prefs">the preferences we want to display</param>
        /// <param name="prefsLevel">the access-levl of the displayed preferences</param>
        private void SetzeGuiElementeAusEinstellungen(Einstellungen prefs, MotionPrefsLevel prefsLevel)
        {
            // A null object returns at once, with no message, and every control keeps what it
            // showed before.
            if (prefs == null)
            {
                //nothing to do here
                return;
            }
            // The whole copy sits in one try block, so the first failing access jumps to the
            // catch. A null sub-object or an array that is too short are examples. Controls
            // written before that point keep their new values and the rest keep their old ones.
            // The form can then show a mix of two settings sets.
            try
            {
                //////Basic settings
                //if device level, then set the basic settings as well

                if (prefsLevel == MotionPrefsLevel.Device)
                {
                    // This block runs only at Device level. At any other level these controls are
                    // not touched and keep their earlier contents. Boolean settings go straight
                    // into IsChecked, and numeric ones are shown with ToString and no unit.
                    application_is24V_T.IsChecked = prefs.basis.is24V;
                    basis_activeHeatProtection_T.IsChecked = prefs.basis.activeHeatProtection;
                    application_activePlayProtection_T.IsChecked = prefs.basis.activePlayProtection;
                    basis_activeTimeHeatProtection_T.Text = prefs.basis.activeTimeHeatProtection.ToString();
                    basis_atopeningAfterpressure_T.IsChecked = prefs.basis.atOpeningPostPressure;
                    basis_closeToClosed_T.Text = prefs.basis.closeToClosed.ToString();
                    basis_closeToOpen_T.Text = prefs.basis.closeToOpen.ToString();
                    application_OstacleMeasurement_T.IsChecked = prefs.basis.obstacleMeasurement;
                    // The box named maxdistancehallsignals receives the value
                    // maxDifferenceHallsignals, so a search for one name will not find the other.
                    basis_maxdistancehallsignals_T.Text = prefs.basis.maxDifferenceHallsignals.ToString();
                    basis_areBrakesActive_T.IsChecked = prefs.basis.areBrakesActive;
                    application_isInitDriveActive_T.IsChecked = prefs.basis.isInitDriveActive;
                    application_isPushHoldModus_T.IsChecked = prefs.basis.isPushHoldModus;
                    // GetDutyPercent gets false for closing values and true for opening values. It
                    // also gets prefs.basis.changeDirectionMotor. Every duty box on the form uses
                    // this flag, including the stroke, reverse and init drive boxes written at
                    // levels that skip this block, so prefs.basis must be non-null at any level.
                    basis_minDutyClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.basis.minDutyClosing)).ToString();
                    basis_minDutyOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.basis.minDutyOpening)).ToString();
                    application_pressingButton_T.IsChecked = prefs.basis.pressingButton;
                    basis_rangeOpen_T.Text = prefs.basis.rangeOpen.ToString();
                    application_signalatMovement_T.IsChecked = prefs.basis.signalatMovement;
                    application_singleMotor_T.IsChecked = prefs.basis.singleMotor;
                    // The box shows the stored value plus 3, so a stored 7 appears as 10. Any code
                    // that reads this box back needs to take the 3 off again to keep the stored
                    // value unchanged.
                    basis_timeTillSleep_T.Text = (prefs.basis.timeTillSleep + 3).ToString();

                    // The two direction flags map onto the two end switch checkboxes. Hall only
                    // ticks extending, motor only ticks retracting, and equal flags tick neither.
                    if (prefs.basis.changeDirectionHall && !prefs.basis.changeDirectionMotor)
                    {
                        // Case changeDirectionHall true and changeDirectionMotor false: only the
                        // extending checkbox is ticked.
                        end_switch_position_retracing_checkbox.IsChecked = false;
                        end_switch_position_extending_checkbox.IsChecked = true;
                    }
                    else if (!prefs.basis.changeDirectionHall && prefs.basis.changeDirectionMotor)
                    {
                        // Case changeDirectionMotor true and changeDirectionHall false: only the
                        // retracting checkbox is ticked.
                        end_switch_position_retracing_checkbox.IsChecked = true;
                        end_switch_position_extending_checkbox.IsChecked = false;
                    }
                    else
                    {
                        // Reached when both flags are true or both are false. The end switch boxes
                        // cannot show the difference between those two cases, but the raw flags
                        // written just below still can.
                        end_switch_position_extending_checkbox.IsChecked = false;
                        end_switch_position_retracing_checkbox.IsChecked = false;
                    }

                    //basic settings T
                    basis_changeDirectionHall_T.IsChecked = prefs.basis.changeDirectionHall;
                    // The raw direction flags are shown in their own checkboxes as well, so the
                    // form holds both the derived end switch view and the stored flags.
                    basis_changeDirectionMotor_T.IsChecked = prefs.basis.changeDirectionMotor;
                    application_isTipToStartVersion_T.IsChecked = prefs.basis.isTipToRun;
                    // numHallsOpen is shown as stored, without any scaling.
                    application_numHallsOpen_T.Text = prefs.basis.numHallsOpen.ToString();
                    basis_negLimitHallsignals_T.Text = prefs.basis.negLimitHallsignals.ToString();

                    //if a delay was saved, check the opening_delay_checkbox and put the value in the field
                    if (prefs.basis.delayMsOpening > 0)
                    {
                        // Only a delay strictly above zero ticks the checkbox and fills the box
                        // with the value in milliseconds.
                        application_opening_delay_checkbox.IsChecked = true;
                        application_opening_delay_Textbox.Text = prefs.basis.delayMsOpening.ToString();
                    }
                    else //else delay will be 0
                    {
                        // Zero and negative delays both land here and show an unticked box with
                        // "0", so a negative stored value is not visible on the form.
                        application_opening_delay_checkbox.IsChecked = false;
                        application_opening_delay_Textbox.Text = "0";
                    }
                }//if device

                ////stroke tab
                        angle0_anglePercent_T.Text = prefs.stroke[0].strokePercent.ToString();
                        // Closing target speeds are divided by 5, have 0.5 subtracted, and are
                        // cast to int, which truncates toward zero. For example, -100 gives -20,
                        // minus 0.5 is -20.5, and the display shows -20.
                        angle0_sollSpeedClosing_T.Text = ((int)((prefs.stroke[0].targetSpeedClosing / 5) - 0.5)).ToString();
                        // Opening target speeds add 0.5 before the cast instead. For example, 100
                        // gives 20, plus 0.5 is 20.5, and the cast truncates it to 20.
                        angle0_sollSpeedOpening_T.Text = ((int)((prefs.stroke[0].targetSpeedOpening / 5) + 0.5)).ToString();
                        // Start duty values are shown through GetDutyPercent, with false for
                        // closing and true for opening, like the basic minimum duties.
                        angle0_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[0].startPWMClosing)).ToString();
                        angle0_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[0].startPWMOpening)).ToString();
                        // Each stroke row repeats the same five assignments for indices 0 through
                        // 9. prefs.stroke must therefore hold at least 10 non-null entries. A
                        // shorter array throws IndexOutOfRangeException at the first missing
                        // index, and that is caught below.
                        angle1_anglePercent_T.Text = prefs.stroke[1].strokePercent.ToString();
                        angle1_sollSpeedClosing_T.Text = ((int)((prefs.stroke[1].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle1_sollSpeedOpening_T.Text = ((int)((prefs.stroke[1].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle1_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[1].startPWMClosing)).ToString();
                        angle1_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[1].startPWMOpening)).ToString();
                        angle2_anglePercent_T.Text = prefs.stroke[2].strokePercent.ToString();
                        angle2_sollSpeedClosing_T.Text = ((int)((prefs.stroke[2].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle2_sollSpeedOpening_T.Text = ((int)((prefs.stroke[2].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle2_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[2].startPWMClosing)).ToString();
                        angle2_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[2].startPWMOpening)).ToString();
                        angle3_anglePercent_T.Text = prefs.stroke[3].strokePercent.ToString();
                        angle3_sollSpeedClosing_T.Text = ((int)((prefs.stroke[3].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle3_sollSpeedOpening_T.Text = ((int)((prefs.stroke[3].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle3_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[3].startPWMClosing)).ToString();
                        angle3_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[3].startPWMOpening)).ToString();
                        angle4_anglePercent_T.Text = prefs.stroke[4].strokePercent.ToString();
                        angle4_sollSpeedClosing_T.Text = ((int)((prefs.stroke[4].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle4_sollSpeedOpening_T.Text = ((int)((prefs.stroke[4].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle4_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[4].startPWMClosing)).ToString();
                        angle4_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[4].startPWMOpening)).ToString();
                        angle5_anglePercent_T.Text = prefs.stroke[5].strokePercent.ToString();
                        angle5_sollSpeedClosing_T.Text = ((int)((prefs.stroke[5].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle5_sollSpeedOpening_T.Text = ((int)((prefs.stroke[5].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle5_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[5].startPWMClosing)).ToString();
                        angle5_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[5].startPWMOpening)).ToString();
                        angle6_anglePercent_T.Text = prefs.stroke[6].strokePercent.ToString();
                        angle6_sollSpeedClosing_T.Text = ((int)((prefs.stroke[6].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle6_sollSpeedOpening_T.Text = ((int)((prefs.stroke[6].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle6_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[6].startPWMClosing)).ToString();
                        angle6_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[6].startPWMOpening)).ToString();
                        angle7_anglePercent_T.Text = prefs.stroke[7].strokePercent.ToString();
                        angle7_sollSpeedClosing_T.Text = ((int)((prefs.stroke[7].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle7_sollSpeedOpening_T.Text = ((int)((prefs.stroke[7].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle7_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[7].startPWMClosing)).ToString();
                        angle7_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[7].startPWMOpening)).ToString();
                        angle8_anglePercent_T.Text = prefs.stroke[8].strokePercent.ToString();
                        angle8_sollSpeedClosing_T.Text = ((int)((prefs.stroke[8].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle8_sollSpeedOpening_T.Text = ((int)((prefs.stroke[8].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle8_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[8].startPWMClosing)).ToString();
                        angle8_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[8].startPWMOpening)).ToString();
                        angle9_anglePercent_T.Text = prefs.stroke[9].strokePercent.ToString();
                        angle9_sollSpeedClosing_T.Text = ((int)((prefs.stroke[9].targetSpeedClosing / 5) - 0.5)).ToString();
                        angle9_sollSpeedOpening_T.Text = ((int)((prefs.stroke[9].targetSpeedOpening / 5) + 0.5)).ToString();
                        angle9_startPWMClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.stroke[9].startPWMClosing)).ToString();
                        // This is the last stroke row. Any entries after index 9 are not shown.
                        angle9_startPWMOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.stroke[9].startPWMOpening)).ToString();


                ////impediment 
                        impediment0_angle_T.Text = prefs.obstacle[0].strokePercent.ToString();
                        // Differences and target deviations use +0.5 in both directions. For
                        // example, 25 gives 5, plus 0.5 is 5.5, and the display shows 5.
                        impediment0_diffSpeedClosing_T.Text = ((int)((prefs.obstacle[0].diffSpeedClosing / 5) + 0.5)).ToString();
                        impediment0_diffSpeedOpening_T.Text = ((int)((prefs.obstacle[0].diffSpeedOpening / 5) + 0.5)).ToString();
                        impediment0_diffSpeedStartClosing_T.Text = ((int)((prefs.obstacle[0].diffSpeedStartClosing / 5) + 0.5)).ToString();
                        impediment0_diffSpeedStartOpening_T.Text = ((int)((prefs.obstacle[0].diffSpeedStartOpening / 5) + 0.5)).ToString();
                        // Minimum closing speeds use -0.5 like the closing target speeds. For
                        // example, -50 gives -10, minus 0.5 is -10.5, and the display shows -10.
                        impediment0_minSpeedClosing_T.Text = ((int)((prefs.obstacle[0].minSpeedClosing / 5) - 0.5)).ToString();
                        // Maximum speeds are shown as stored, without the divide by 5 applied to
                        // the other speeds in this row.
                        impediment0_maxSpeedClosing_T.Text = prefs.obstacle[0].maxSpeedClosing.ToString();
                        // Minimum opening speeds go through GetSpeedValue instead of the inline
                        // divide-and-shift formula used for the closing minimum.
                        impediment0_minSpeedOpening_T.Text = (GetSpeedValue(prefs.obstacle[0].minSpeedOpening)).ToString();
                        impediment0_maxSpeedOpening_T.Text = prefs.obstacle[0].maxSpeedOpening.ToString();
                        impediment0_minSpeedStartClosing_T.Text = ((int)((prefs.obstacle[0].minSpeedStartClosing / 5) - 0.5)).ToString();
                        impediment0_minSpeedStartOpening_T.Text = (GetSpeedValue(prefs.obstacle[0].minSpeedStartOpening)).ToString();
                        impediment0_shouldSpeedClosing_T.Text = ((int)((prefs.obstacle[0].targetSpeedDeviationClosing / 5) + 0.5)).ToString();
                        impediment0_shouldSpeedOpening_T.Text = ((int)((prefs.obstacle[0].targetSpeedDeviationOpening / 5) + 0.5)).ToString();
                        // The obstacle signal flag goes straight into a checkbox.
                        impediment0_signal_T.IsChecked = prefs.obstacle[0].signal;
                        // Obstacle rows repeat for indices 0 through 4, so prefs.obstacle needs at
                        // least 5 entries or the catch below runs.
                        impediment1_angle_T.Text = prefs.obstacle[1].strokePercent.ToString();
                        impediment1_diffSpeedClosing_T.Text = ((int)((prefs.obstacle[1].diffSpeedClosing / 5) + 0.5)).ToString();
                        impediment1_diffSpeedOpening_T.Text = ((int)((prefs.obstacle[1].diffSpeedOpening / 5) + 0.5)).ToString();
                        impediment1_diffSpeedStartClosing_T.Text = ((int)((prefs.obstacle[1].diffSpeedStartClosing / 5) + 0.5)).ToString();
                        impediment1_diffSpeedStartOpening_T.Text = ((int)((prefs.obstacle[1].diffSpeedStartOpening / 5) + 0.5)).ToString();
                        impediment1_minSpeedClosing_T.Text = ((int)((prefs.obstacle[1].minSpeedClosing / 5) - 0.5)).ToString();
                        impediment1_maxSpeedClosing_T.Text = prefs.obstacle[1].maxSpeedClosing.ToString();
                        impediment1_minSpeedOpening_T.Text = (GetSpeedValue(prefs.obstacle[1].minSpeedOpening)).ToString();
                        impediment1_maxSpeedOpening_T.Text = prefs.obstacle[1].maxSpeedOpening.ToString();
                        impediment1_minSpeedStartClosing_T.Text = ((int)((prefs.obstacle[1].minSpeedStartClosing / 5) - 0.5)).ToString();
                        impediment1_minSpeedStartOpening_T.Text = (GetSpeedValue(prefs.obstacle[1].minSpeedStartOpening)).ToString();
                        impediment1_shouldSpeedClosing_T.Text = ((int)((prefs.obstacle[1].targetSpeedDeviationClosing / 5) + 0.5)).ToString();
                        impediment1_shouldSpeedOpening_T.Text = ((int)((prefs.obstacle[1].targetSpeedDeviationOpening / 5) + 0.5)).ToString();
                        impediment1_signal_T.IsChecked = prefs.obstacle[1].signal;
                        impediment2_angle_T.Text = prefs.obstacle[2].strokePercent.ToString();
                        impediment2_diffSpeedClosing_T.Text = ((int)((prefs.obstacle[2].diffSpeedClosing / 5) + 0.5)).ToString();
                        impediment2_diffSpeedOpening_T.Text = ((int)((prefs.obstacle[2].diffSpeedOpening / 5) + 0.5)).ToString();
                        impediment2_diffSpeedStartClosing_T.Text = ((int)((prefs.obstacle[2].diffSpeedStartClosing / 5) + 0.5)).ToString();
                        impediment2_diffSpeedStartOpening_T.Text = ((int)((prefs.obstacle[2].diffSpeedStartOpening / 5) + 0.5)).ToString();
                        impediment2_minSpeedClosing_T.Text = ((int)((prefs.obstacle[2].minSpeedClosing / 5) - 0.5)).ToString();
                        impediment2_maxSpeedClosing_T.Text = prefs.obstacle[2].maxSpeedClosing.ToString();
                        impediment2_minSpeedOpening_T.Text = (GetSpeedValue(prefs.obstacle[2].minSpeedOpening)).ToString();
                        impediment2_maxSpeedOpening_T.Text = prefs.obstacle[2].maxSpeedOpening.ToString();
                        impediment2_minSpeedStartClosing_T.Text = ((int)((prefs.obstacle[2].minSpeedStartClosing / 5) - 0.5)).ToString();
                        impediment2_minSpeedStartOpening_T.Text = (GetSpeedValue(prefs.obstacle[2].minSpeedStartOpening)).ToString();
                        impediment2_shouldSpeedClosing_T.Text = ((int)((prefs.obstacle[2].targetSpeedDeviationClosing / 5) + 0.5)).ToString();
                        impediment2_shouldSpeedOpening_T.Text = ((int)((prefs.obstacle[2].targetSpeedDeviationOpening / 5) + 0.5)).ToString();
                        impediment2_signal_T.IsChecked = prefs.obstacle[2].signal;
                        impediment3_angle_T.Text = prefs.obstacle[3].strokePercent.ToString();
                        impediment3_diffSpeedClosing_T.Text = ((int)((prefs.obstacle[3].diffSpeedClosing / 5) + 0.5)).ToString();
                        impediment3_diffSpeedOpening_T.Text = ((int)((prefs.obstacle[3].diffSpeedOpening / 5) + 0.5)).ToString();
                        impediment3_diffSpeedStartClosing_T.Text = ((int)((prefs.obstacle[3].diffSpeedStartClosing / 5) + 0.5)).ToString();
                        impediment3_diffSpeedStartOpening_T.Text = ((int)((prefs.obstacle[3].diffSpeedStartOpening / 5) + 0.5)).ToString();
                        impediment3_minSpeedClosing_T.Text = ((int)((prefs.obstacle[3].minSpeedClosing / 5) - 0.5)).ToString();
                        impediment3_maxSpeedClosing_T.Text = prefs.obstacle[3].maxSpeedClosing.ToString();
                        impediment3_minSpeedOpening_T.Text = (GetSpeedValue(prefs.obstacle[3].minSpeedOpening)).ToString();
                        impediment3_maxSpeedOpening_T.Text = prefs.obstacle[3].maxSpeedOpening.ToString();
                        impediment3_minSpeedStartClosing_T.Text = ((int)((prefs.obstacle[3].minSpeedStartClosing / 5) - 0.5)).ToString();
                        impediment3_minSpeedStartOpening_T.Text = (GetSpeedValue(prefs.obstacle[3].minSpeedStartOpening)).ToString();
                        impediment3_shouldSpeedClosing_T.Text = ((int)((prefs.obstacle[3].targetSpeedDeviationClosing / 5) + 0.5)).ToString();
                        impediment3_shouldSpeedOpening_T.Text = ((int)((prefs.obstacle[3].targetSpeedDeviationOpening / 5) + 0.5)).ToString();
                        impediment3_signal_T.IsChecked = prefs.obstacle[3].signal;
                        impediment4_angle_T.Text = prefs.obstacle[4].strokePercent.ToString();
                        impediment4_diffSpeedClosing_T.Text = ((int)((prefs.obstacle[4].diffSpeedClosing / 5) + 0.5)).ToString();
                        impediment4_diffSpeedOpening_T.Text = ((int)((prefs.obstacle[4].diffSpeedOpening / 5) + 0.5)).ToString();
                        impediment4_diffSpeedStartClosing_T.Text = ((int)((prefs.obstacle[4].diffSpeedStartClosing / 5) + 0.5)).ToString();
                        impediment4_diffSpeedStartOpening_T.Text = ((int)((prefs.obstacle[4].diffSpeedStartOpening / 5) + 0.5)).ToString();
                        impediment4_minSpeedClosing_T.Text = ((int)((prefs.obstacle[4].minSpeedClosing / 5) - 0.5)).ToString();
                        impediment4_maxSpeedClosing_T.Text = prefs.obstacle[4].maxSpeedClosing.ToString();
                        impediment4_minSpeedOpening_T.Text = (GetSpeedValue(prefs.obstacle[4].minSpeedOpening)).ToString();
                        impediment4_maxSpeedOpening_T.Text = prefs.obstacle[4].maxSpeedOpening.ToString();
                        impediment4_minSpeedStartClosing_T.Text = ((int)((prefs.obstacle[4].minSpeedStartClosing / 5) - 0.5)).ToString();
                        impediment4_minSpeedStartOpening_T.Text = (GetSpeedValue(prefs.obstacle[4].minSpeedStartOpening)).ToString();
                        impediment4_shouldSpeedClosing_T.Text = ((int)((prefs.obstacle[4].targetSpeedDeviationClosing / 5) + 0.5)).ToString();
                        impediment4_shouldSpeedOpening_T.Text = ((int)((prefs.obstacle[4].targetSpeedDeviationOpening / 5) + 0.5)).ToString();
                        // This is the last obstacle row. Any entries after index 4 are ignored.
                        impediment4_signal_T.IsChecked = prefs.obstacle[4].signal;


                ////reverse 
                    reverse0_isReverseClosing_T.IsChecked = prefs.reverse[0].isReverseClosing;
                    // The reverse on/off checkboxes are written at every access level, for indices
                    // 0 through 4 of prefs.reverse.
                    reverse0_isReverseOpening_T.IsChecked = prefs.reverse[0].isReverseOpening;
                    reverse1_isReverseClosing_T.IsChecked = prefs.reverse[1].isReverseClosing;
                    reverse1_isReverseOpening_T.IsChecked = prefs.reverse[1].isReverseOpening;
                    reverse2_isReverseClosing_T.IsChecked = prefs.reverse[2].isReverseClosing;
                    reverse2_isReverseOpening_T.IsChecked = prefs.reverse[2].isReverseOpening;
                    reverse3_isReverseClosing_T.IsChecked = prefs.reverse[3].isReverseClosing;
                    reverse3_isReverseOpening_T.IsChecked = prefs.reverse[3].isReverseOpening;
                    reverse4_isReverseClosing_T.IsChecked = prefs.reverse[4].isReverseClosing;
                    reverse4_isReverseOpening_T.IsChecked = prefs.reverse[4].isReverseOpening;

                    // Any level other than User fills the reverse detail boxes, so this covers
                    // Expert, Device and any other level value. For User these boxes keep whatever
                    // they showed before.
                    if (prefsLevel != MotionPrefsLevel.User)
                    {
                        reverse0_anglePercentClosing_T.Text = prefs.reverse[0].strokePercentClosing.ToString();
                        reverse0_anglePercentOpening_T.Text = prefs.reverse[0].strokePercentOpening.ToString();
                        // Hall numbers and stroke percents for reverse are shown as stored, with
                        // no scaling.
                        reverse0_hallNumberClosing_T.Text = prefs.reverse[0].hallNumberClosing.ToString();
                        reverse0_hallNumberOpening_T.Text = prefs.reverse[0].hallNumberOpening.ToString();
                        // Reverse duty values use GetDutyPercent with the same direction flag as
                        // every other duty box.
                        reverse0_pwmClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.reverse[0].pwmClosing)).ToString();
                        reverse0_pwmOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.reverse[0].pwmOpening)).ToString();
                        // Reverse times are shown as stored.
                        reverse0_timeClosing_T.Text = prefs.reverse[0].timeClosing.ToString();
                        reverse0_timeOpening_T.Text = prefs.reverse[0].timeOpening.ToString();
                        reverse1_anglePercentClosing_T.Text = prefs.reverse[1].strokePercentClosing.ToString();
                        reverse1_anglePercentOpening_T.Text = prefs.reverse[1].strokePercentOpening.ToString();
                        reverse1_hallNumberClosing_T.Text = prefs.reverse[1].hallNumberClosing.ToString();
                        reverse1_hallNumberOpening_T.Text = prefs.reverse[1].hallNumberOpening.ToString();
                        reverse1_pwmClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.reverse[1].pwmClosing)).ToString();
                        reverse1_pwmOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.reverse[1].pwmOpening)).ToString();
                        reverse1_timeClosing_T.Text = prefs.reverse[1].timeClosing.ToString();
                        reverse1_timeOpening_T.Text = prefs.reverse[1].timeOpening.ToString();
                        reverse2_anglePercentClosing_T.Text = prefs.reverse[2].strokePercentClosing.ToString();
                        reverse2_anglePercentOpening_T.Text = prefs.reverse[2].strokePercentOpening.ToString();
                        reverse2_hallNumberClosing_T.Text = prefs.reverse[2].hallNumberClosing.ToString();
                        reverse2_hallNumberOpening_T.Text = prefs.reverse[2].hallNumberOpening.ToString();
                        reverse2_pwmClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.reverse[2].pwmClosing)).ToString();
                        reverse2_pwmOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.reverse[2].pwmOpening)).ToString();
                        reverse2_timeClosing_T.Text = prefs.reverse[2].timeClosing.ToString();
                        reverse2_timeOpening_T.Text = prefs.reverse[2].timeOpening.ToString();
                        reverse3_anglePercentClosing_T.Text = prefs.reverse[3].strokePercentClosing.ToString();
                        reverse3_anglePercentOpening_T.Text = prefs.reverse[3].strokePercentOpening.ToString();
                        reverse3_hallNumberClosing_T.Text = prefs.reverse[3].hallNumberClosing.ToString();
                        reverse3_hallNumberOpening_T.Text = prefs.reverse[3].hallNumberOpening.ToString();
                        reverse3_pwmClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.reverse[3].pwmClosing)).ToString();
                        reverse3_pwmOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.reverse[3].pwmOpening)).ToString();
                        reverse3_timeClosing_T.Text = prefs.reverse[3].timeClosing.ToString();
                        reverse3_timeOpening_T.Text = prefs.reverse[3].timeOpening.ToString();
                        reverse4_anglePercentClosing_T.Text = prefs.reverse[4].strokePercentClosing.ToString();
                        reverse4_anglePercentOpening_T.Text = prefs.reverse[4].strokePercentOpening.ToString();
                        reverse4_hallNumberClosing_T.Text = prefs.reverse[4].hallNumberClosing.ToString();
                        reverse4_hallNumberOpening_T.Text = prefs.reverse[4].hallNumberOpening.ToString();
                        reverse4_pwmClosing_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.reverse[4].pwmClosing)).ToString();
                        reverse4_pwmOpening_T.Text = (GetDutyPercent(true, prefs.basis.changeDirectionMotor, prefs.reverse[4].pwmOpening)).ToString();
                        reverse4_timeClosing_T.Text = prefs.reverse[4].timeClosing.ToString();
                        // This is the last reverse detail box. Index 4 is the highest reverse
                        // entry read anywhere in this method.
                        reverse4_timeOpening_T.Text = prefs.reverse[4].timeOpening.ToString();
                    }

                ////expert mode
                //if expert or better, then load these settings as well
                if (prefsLevel == MotionPrefsLevel.Expert || prefsLevel == MotionPrefsLevel.Device)
                {
                    //leftovers from masterSettings
                    pid_dPartClosing_T.Text = prefs.pid.dPartClosing.ToString();
                    // Expert or Device level only. The PID terms and limits are shown exactly as
                    // stored, with no rounding or scaling.
                    pid_dPartOpening_T.Text = prefs.pid.dPartOpening.ToString();
                    pid_iPartClosing_T.Text = prefs.pid.iPartClosing.ToString();
                    pid_iPartOpening_T.Text = prefs.pid.iPartOpening.ToString();
                    pid_maxDelta_T.Text = prefs.pid.maxDelta.ToString();
                    pid_maxSumErrors_T.Text = prefs.pid.maxSumErrors.ToString();
                    pid_pPartClosing_T.Text = prefs.pid.pPartClosing.ToString();
                    pid_pPartOpening_T.Text = prefs.pid.pPartOpening.ToString();
                    // Acceleration values are also shown without conversion.
                    acceleration_speedDownAccelerationClosing_T.Text = prefs.acceleration.speedDownAccelerationClosing.ToString();
                    acceleration_speedDownAccelerationOpening_T.Text = prefs.acceleration.speedDownAccelerationOpening.ToString();
                    acceleration_speedUpAccelerationClosing_T.Text = prefs.acceleration.speedUpAccelerationClosing.ToString();
                    acceleration_speedUpAccelerationOpening_T.Text = prefs.acceleration.speedUpAccelerationOpening.ToString();
                    // The closePID limits for closing and opening are shown as stored.
                    closepid_pidLimitClosing_T.Text = prefs.closePID.pidLimitClosing.ToString();
                    closepid_pidLimitOpening_T.Text = prefs.closePID.pidLimitOpening.ToString();
                    // Manual brake speed limits follow the same rule as target speeds: closing
                    // subtracts 0.5 and opening adds 0.5 after dividing by 5.
                    manual_speedLimitHardBrakeClosing_T.Text = ((int)((prefs.manual.speedLimitHardBrakeClosing / 5) - 0.5)).ToString();
                    manual_speedLimitHardBrakeOpening_T.Text = ((int)((prefs.manual.speedLimitHardBrakeOpening / 5) + 0.5)).ToString();
                    manual_speedLimitSoftBrakeClosing_T.Text = ((int)((prefs.manual.speedLimitSoftBrakeClosing / 5) - 0.5)).ToString();
                    manual_speedLimitSoftBrakeOpening_T.Text = ((int)((prefs.manual.speedLimitSoftBrakeOpening / 5) + 0.5)).ToString();
                    manual_speedLimitStopClosing_T.Text = ((int)((prefs.manual.speedLimitStopClosing / 5) - 0.5)).ToString();
                    manual_speedLimitStopOpening_T.Text = ((int)((prefs.manual.speedLimitStopOpening / 5) + 0.5)).ToString();
                    // Maximum times are shown as stored. The opening value is written before the
                    // closing value in each pair.
                    maxTime_maxTimeSpeedUpOpening_T.Text = prefs.maxTime.maxTimeSpeedUpOpening.ToString();
                    maxTime_maxTimeSpeedUpClosing_T.Text = prefs.maxTime.maxTimeSpeedUpClosing.ToString();
                    maxTime_maxTimeSpeedDownOpening_T.Text = prefs.maxTime.maxTimeSpeedDownOpening.ToString();
                    maxTime_maxTimeSpeedDownClosing_T.Text = prefs.maxTime.maxTimeSpeedDownClosing.ToString();
                    // The pressure box reads maxTimePreesure, spelled that way in the settings
                    // type.
                    maxTime_maxTimePressure_T.Text = prefs.maxTime.maxTimePreesure.ToString();
                    maxTime_maxTimePressureNoSig_T.Text = prefs.maxTime.maxTimePressureNoSig.ToString();
                    maxTime_maxTimePIDOpening_T.Text = prefs.maxTime.maxtimePIDOpening.ToString();
                    maxTime_maxTimePIDClosing_T.Text = prefs.maxTime.maxtimePIDClosing.ToString();
                    maxTime_maxTimeOpening_T.Text = prefs.maxTime.maxTimeOpening.ToString();
                    maxTime_maxTimeClosing_T.Text = prefs.maxTime.maxTimeClosing.ToString();
                    // These three values go into applicationModel properties rather than directly
                    // into controls, and like the rest of this block they are set only at Expert
                    // or Device level.
                    applicationModel.TipToRunEnd = prefs.hard_top.maxstrokePercentOpening;
                    applicationModel.TipToRunStart = prefs.hard_top.minstrokePercentOpening;
                    // The rounding matches the opening speeds. For example, minSpeedOpening 500
                    // gives 100, plus 0.5 is 100.5, and TipToRunRPM becomes 100.
                    applicationModel.TipToRunRPM = ((int)((prefs.hard_top.minSpeedOpening / 5) + 0.5));
                }//if expert

                ////init drive
                drive_init_startPWM_T.Text = (GetDutyPercent(false, prefs.basis.changeDirectionMotor, prefs.init_drive.startPWM)).ToString();
                // The init drive target speed uses the closing-style -0.5 shift. For example, -75
                // gives -15, minus 0.5 is -15.5, and the display shows -15.
                drive_init_targetSpeed_T.Text = ((int)((prefs.init_drive.targetSpeed / 5) - 0.5)).ToString();
                // The init drive minimum speed uses GetSpeedValue, like the opening minimum speeds
                // in the obstacle rows.
                drive_init_minSpeed_T.Text = (GetSpeedValue(prefs.init_drive.minSpeed)).ToString();
                // The maximum time and maximum current for the init drive are shown as stored.
                drive_init_maximalMS_T.Text = prefs.init_drive.maximumTime.ToString();
                drive_init_maximalCurrent_T.Text = prefs.init_drive.maximalCurrent.ToString();

                ////current protection
                maxCurrentClosing0_maximalCurrent_T.Text = prefs.maxCurrentClosing[0].maximalCurrent.ToString();
                maxCurrentClosing0_strokePercent_T.Text = prefs.maxCurrentClosing[0].strokePercent.ToString();
                maxCurrentClosing1_maximalCurrent_T.Text = prefs.maxCurrentClosing[1].maximalCurrent.ToString();
                maxCurrentClosing1_strokePercent_T.Text = prefs.maxCurrentClosing[1].strokePercent.ToString();
                maxCurrentClosing2_maximalCurrent_T.Text = prefs.maxCurrentClosing[2].maximalCurrent.ToString();
                maxCurrentClosing2_strokePercent_T.Text = prefs.maxCurrentClosing[2].strokePercent.ToString();
                maxCurrentClosing3_maximalCurrent_T.Text = prefs.maxCurrentClosing[3].maximalCurrent.ToString();
                maxCurrentClosing3_strokePercent_T.Text = prefs.maxCurrentClosing[3].strokePercent.ToString();
                maxCurrentClosing4_maximalCurrent_T.Text = prefs.maxCurrentClosing[4].maximalCurrent.ToString();
                maxCurrentClosing4_strokePercent_T.Text = prefs.maxCurrentClosing[4].strokePercent.ToString();
                // The opening current limits mirror the closing ones, with one current value and
                // one stroke percent per entry.
                maxCurrentOpening0_maximalCurrent_T.Text = prefs.maxCurrentOpening[0].maximalCurrent.ToString();
                maxCurrentOpening0_strokePercent_T.Text = prefs.maxCurrentOpening[0].strokePercent.ToString();
                maxCurrentOpening1_maximalCurrent_T.Text = prefs.maxCurrentOpening[1].maximalCurrent.ToString();
                maxCurrentOpening1_strokePercent_T.Text = prefs.maxCurrentOpening[1].strokePercent.ToString();
                maxCurrentOpening2_maximalCurrent_T.Text = prefs.maxCurrentOpening[2].maximalCurrent.ToString();
                maxCurrentOpening2_strokePercent_T.Text = prefs.maxCurrentOpening[2].strokePercent.ToString();
                maxCurrentOpening3_maximalCurrent_T.Text = prefs.maxCurrentOpening[3].maximalCurrent.ToString();
                maxCurrentOpening3_strokePercent_T.Text = prefs.maxCurrentOpening[3].strokePercent.ToString();
                maxCurrentOpening4_maximalCurrent_T.Text = prefs.maxCurrentOpening[4].maximalCurrent.ToString();
                // This is the final assignment. Reaching past it means every block chosen for this
                // level finished without an exception.
                maxCurrentOpening4_strokePercent_T.Text = prefs.maxCurrentOpening[4].strokePercent.ToString();
            }
            catch (Exception)
            {
                // Any exception lands here and its details are dropped. The user sees a fixed
                // error text that names a JSON file no matter where the settings came from.
                Meldung meldung = new Meldung(Meldung.Messagetype.Error, "Failed to load the complete setting from JSON File.");
                // Setting Owner to this window ties the message window to the main window.
                meldung.Owner = this;
                // ShowDialog waits until the message is closed. The method then returns normally,
                // leaving the partly filled form in place.
                meldung.ShowDialog();
            }
        }
    }
}
