/*
 * Reads every settings control of the main window into one fresh Einstellungen object and reports
 * whether all typed entries were accepted. The single method walks the sections in a fixed order:
 * basis flags and values, ten stroke slots, five obstacle slots, five reversing slots, PID,
 * acceleration, PID limits, brake limits, two five-slot current tables, time limits, tip-to-run
 * values from applicationModel, and the init drive. Each section object is built before its fields
 * are written. Text goes through four parse helpers that share one ref failure flag, and
 * MirrorPWMForChangedMotorDirection runs only after every section is complete. As part of the
 * MainWindow partial class, it uses the form controls and the applicationModel field shared with
 * the window's other files.
 */
using ObvoVel.Beans;
using System;
using System.Windows;
using System.Windows.Controls;
using FTD2XX_NET;
using Microsoft.Win32;
using Newtonsoft.Json;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using OxyPlot.Wpf;
using static System.Environment;
using Application = System.Windows.Application;
using Point = System.Windows.Point;

namespace ObvoVel
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds one complete settings set from the form and reports whether every text entry was
        /// accepted. Every section and every array slot is allocated before the method returns,
        /// even when entries fail. A field whose text is rejected keeps the value its constructor
        /// gave it. There is no early return: every helper runs even after an earlier failure, so
        /// all entries are checked in one pass. The out parameter is always assigned, so callers
        /// get a usable object on both results.
        /// </summary>
        private bool GetGuiElementePrefs(out Einstellungen prefs)
        {
            // Starts false and is passed by ref to every parse helper. The method returns its
            // negation, so the result reports success only while the flag is still false after the
            // last helper has run. A helper that leaves it unchanged can never turn a failure back
            // into success.
            var fehler = false;

            // IsChecked is a nullable bool, and comparing with true maps both unchecked and
            // indeterminate to false. These flags come straight from the check boxes and never
            // touch the validity flag.
            prefs = new Einstellungen
            {
                basis = new BasisEinstellungen
                {
                    is24V = application_is24V_T.IsChecked == true,
                    activeHeatProtection = basis_activeHeatProtection_T.IsChecked == true,
                    activePlayProtection = application_activePlayProtection_T.IsChecked == true,
                    atOpeningPostPressure = basis_atopeningAfterpressure_T.IsChecked == true,
                    changeDirectionHall = basis_changeDirectionHall_T.IsChecked == true,
                    obstacleMeasurement = application_OstacleMeasurement_T.IsChecked == true,
                    pressingButton = application_pressingButton_T.IsChecked == true,
                    signalatMovement = application_signalatMovement_T.IsChecked == true,
                    singleMotor = application_singleMotor_T.IsChecked == true,
                    changeDirectionMotor = basis_changeDirectionMotor_T.IsChecked == true,
                    isTipToRun = application_isTipToStartVersion_T.IsChecked == true,
                    areBrakesActive = basis_areBrakesActive_T.IsChecked == true,
                    isInitDriveActive = application_isInitDriveActive_T.IsChecked == true,
                    isPushHoldModus = application_isPushHoldModus_T.IsChecked == true
                }
            };


            // The out variable is reused by every integer call below. Each call overwrites it, so
            // a value never carries over from one field to the next.
            if (SetIntfromText(application_opening_delay_Textbox, out var erg, ref fehler))
            {
                // The delay is only honoured when the text is positive and the enable box is
                // ticked. Otherwise it is forced to zero, so an unticked box sends 0 even when the
                // box holds a valid number. If the text itself fails to parse, the check box is
                // not consulted and the field keeps its default.
                if (erg > 0 && application_opening_delay_checkbox.IsChecked == true)
                    prefs.basis.delayMsOpening = erg;
                else
                    prefs.basis.delayMsOpening = 0;
            }

            // From here on, each field is written only when its text parses. On failure the field
            // keeps its default, and reading carries on with the next entry.
            if (SetIntfromText(basis_activeTimeHeatProtection_T, out erg, ref fehler))
            {
                // Stored as entered, without looking at the heat-protection check box set in the
                // initializer. Unlike the opening delay, an unticked protection box does not zero
                // this time, so the value travels in the settings even when protection is switched
                // off.
                prefs.basis.activeTimeHeatProtection = erg;
            }
            // The control named maxdistancehallsignals feeds the field maxDifferenceHallsignals.
            // Because the names differ, tracing a wrong value from the form to the settings needs
            // this pairing rather than a plain name search.
            if (SetIntfromText(basis_maxdistancehallsignals_T, out erg, ref fehler))
            {
                // The value is assigned with no range check, so any integer the helper accepts is
                // stored. Only rejection of the text keeps the default.
                prefs.basis.maxDifferenceHallsignals = erg;
            }
            // closeToClosed and closeToOpen are read by two independent calls. Nothing in this
            // method compares them or enforces an order between the two values.
            if (SetIntfromText(basis_closeToClosed_T, out erg, ref fehler))
            {
                prefs.basis.closeToClosed = erg;
            }
            // This call shares nothing with the previous one except erg and the failure flag. erg
            // is rewritten by this call before it is read, so the closeToClosed result cannot
            // reach closeToOpen.
            if (SetIntfromText(basis_closeToOpen_T, out erg, ref fehler))
            {
                prefs.basis.closeToOpen = erg;
            }
            if (SetIntfromText(basis_negLimitHallsignals_T, out erg, ref fehler))
            {
                // negLimitHallsignals gets no sign check in this method. Whatever integer the
                // helper returns, negative or positive, is stored unchanged.
                prefs.basis.negLimitHallsignals = erg;
            }
            if (SetIntfromText(application_numHallsOpen_T, out erg, ref fehler))
            {
                // The text box carries the application prefix, yet the value lands in the basis
                // section, as the application check boxes in the initializer do. The target field,
                // not the control prefix, decides which section a value belongs to.
                prefs.basis.numHallsOpen = erg;
            }
            if (SetIntfromText(basis_rangeOpen_T, out erg, ref fehler))
            {
                // rangeOpen is the last plain basis integer before the adjusted sleep time. It is
                // copied without any scaling or offset.
                prefs.basis.rangeOpen = erg;
            }
            // The stored sleep time is three less than the entered value. For example, 10 is
            // stored as 7. An entry of 0 is stored as -3, and any entry below 3 gives a negative
            // value.
            if (SetIntfromText(basis_timeTillSleep_T, out erg, ref fehler))
            {
                // The offset is applied only inside the success branch, so a rejected entry leaves
                // the constructor default untouched instead of storing the default minus three.
                // Worked example: entering 3 stores 0, and entering 4 stores 1.
                prefs.basis.timeTillSleep = erg - 3;
            }
            // The last argument is false for every closing value and true for every opening value
            // throughout this method. Keep that pairing when adding PWM fields.
            if (SetPWMfromText(basis_minDutyClosing_T, out erg, ref fehler, false))
            {
                // Both minimum duties are written before MirrorPWMForChangedMotorDirection runs at
                // the end. Any change that call makes therefore applies to the values read here,
                // not to the text still shown in the boxes.
                prefs.basis.minDutyClosing = erg;
            }
            if (SetPWMfromText(basis_minDutyOpening_T, out erg, ref fehler, true))
            {
                // If one of the two minimum duties is rejected, the other is still read and
                // stored. The pair can therefore end up as one entered value and one default.
                prefs.basis.minDutyOpening = erg;
            }


            // Fixed at ten slots. Slot i is filled only from the controls numbered i, so the array
            // index and the control number must stay in step. Adding a row means enlarging the
            // array as well.
            prefs.stroke = new WinkelEinstellung[10];

            // The slot is created before any field is written, because the writes below go through
            // the array element.
            prefs.stroke[0] = new WinkelEinstellung();
            // The percent-of-angle control feeds strokePercent through the plain integer parser.
            // It is stored as entered.
            if (SetIntfromText(angle0_anglePercent_T, out erg, ref fehler))
            {
                // Nothing in this method checks that the ten stroke percentages rise from slot to
                // slot or stay within a percent range. Each one is copied exactly as the integer
                // parser returns it.
                prefs.stroke[0].strokePercent = erg;
            }
            if (SetPWMfromText(angle0_startPWMClosing_T, out erg, ref fehler, false))
            {
                // The two start PWMs of a slot are parsed separately, so one can be rejected while
                // the other is stored. The method still returns false in that case, because the
                // flag is shared across all calls.
                prefs.stroke[0].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle0_startPWMOpening_T, out erg, ref fehler, true))
            {
                // Apart from the control and the target field, the direction argument is the only
                // difference between this call and the closing one above it.
                prefs.stroke[0].startPWMOpening = erg;
            }
            // The sollSpeed controls fill targetSpeedClosing and targetSpeedOpening through the
            // speed parser, not the plain integer parser.
            if (SetSpeedfromText(angle0_sollSpeedClosing_T, out erg, ref fehler))
            {
                // The speed parser's result flows through the same erg variable as the integer and
                // PWM results. Swapping a parser here would change only how the text is read, not
                // where the result goes.
                prefs.stroke[0].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle0_sollSpeedOpening_T, out erg, ref fehler))
            {
                // This is the last field of slot 0. Nothing before the final mirror call writes to
                // this slot again.
                prefs.stroke[0].targetSpeedOpening = erg;
            }

            // Slots 1 to 9 repeat the five-field pattern of slot 0, each reading only its own
            // numbered controls.
            prefs.stroke[1] = new WinkelEinstellung();
            // Slot 1 reads only the angle1 controls. A copy-paste slip that left an angle0 control
            // here would quietly duplicate slot 0 without any parse failure, so check the digit in
            // each control name when editing these blocks.
            if (SetIntfromText(angle1_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[1].strokePercent = erg;
            }
            if (SetPWMfromText(angle1_startPWMClosing_T, out erg, ref fehler, false))
            {
                // Every slot keeps the pairing of false for closing and true for opening. Swapping
                // the argument in one slot would make that slot differ from the other nine, with
                // no error at run time.
                prefs.stroke[1].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle1_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[1].startPWMOpening = erg;
            }
            // As in every other slot, the result is written only inside the success branch. A
            // rejected closing target speed leaves this slot's default in place while the other
            // slots are unaffected.
            if (SetSpeedfromText(angle1_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[1].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle1_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[1].targetSpeedOpening = erg;
            }

            // Each call builds a new array and new slots, so no value from an earlier call can
            // survive into this slot. A field whose text is rejected shows the constructor
            // default, not whatever was produced last time.
            prefs.stroke[2] = new WinkelEinstellung();
            if (SetIntfromText(angle2_anglePercent_T, out erg, ref fehler))
            {
                // Each call in a slot writes a different field, and the only state they share is
                // erg, which is overwritten, and the failure flag. The order of the five calls
                // therefore has no effect on the result.
                prefs.stroke[2].strokePercent = erg;
            }
            if (SetPWMfromText(angle2_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[2].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle2_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[2].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle2_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[2].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle2_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[2].targetSpeedOpening = erg;
            }

            // All ten slots always exist in the result, even when every text box in a row is empty
            // or rejected. Code that receives the settings gets a full row of defaults for such a
            // row, never a missing element.
            prefs.stroke[3] = new WinkelEinstellung();
            if (SetIntfromText(angle3_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[3].strokePercent = erg;
            }
            if (SetPWMfromText(angle3_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[3].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle3_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[3].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle3_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[3].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle3_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[3].targetSpeedOpening = erg;
            }

            // Slot 4 sits in the middle of the table, but it is filled exactly like slot 0. Slots
            // are independent, and no value is interpolated from the neighbouring rows.
            prefs.stroke[4] = new WinkelEinstellung();
            if (SetIntfromText(angle4_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[4].strokePercent = erg;
            }
            if (SetPWMfromText(angle4_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[4].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle4_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[4].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle4_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[4].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle4_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[4].targetSpeedOpening = erg;
            }

            // Slot 5 mirrors slot 0 field for field. When a new field is added to
            // WinkelEinstellung, it must be read in every one of the ten blocks; otherwise the
            // slots that lack the call keep its default.
            prefs.stroke[5] = new WinkelEinstellung();
            if (SetIntfromText(angle5_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[5].strokePercent = erg;
            }
            if (SetPWMfromText(angle5_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[5].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle5_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[5].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle5_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[5].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle5_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[5].targetSpeedOpening = erg;
            }

            // Slot 6 reads angle6 controls. The index on the array and the digit in the control
            // names must match, or a row on the form would end up in the wrong slot.
            prefs.stroke[6] = new WinkelEinstellung();
            if (SetIntfromText(angle6_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[6].strokePercent = erg;
            }
            if (SetPWMfromText(angle6_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[6].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle6_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[6].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle6_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[6].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle6_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[6].targetSpeedOpening = erg;
            }

            // Slot 7 follows the same five-call order. A failure in any of its fields leaves just
            // that field at its default; the remaining fields of the slot are still read.
            prefs.stroke[7] = new WinkelEinstellung();
            if (SetIntfromText(angle7_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[7].strokePercent = erg;
            }
            if (SetPWMfromText(angle7_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[7].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle7_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[7].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle7_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[7].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle7_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[7].targetSpeedOpening = erg;
            }

            // Slot 8 is created fresh like the others, so an entry that is rejected now does not
            // fall back to any value sent in an earlier call.
            prefs.stroke[8] = new WinkelEinstellung();
            if (SetIntfromText(angle8_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[8].strokePercent = erg;
            }
            if (SetPWMfromText(angle8_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[8].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle8_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[8].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle8_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[8].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle8_sollSpeedOpening_T, out erg, ref fehler))
            {
                prefs.stroke[8].targetSpeedOpening = erg;
            }

            // Index 9 is the highest index of the ten-element array. A control row numbered 10
            // would make an assignment to prefs.stroke[10] throw IndexOutOfRangeException unless
            // the array is made larger first.
            prefs.stroke[9] = new WinkelEinstellung();
            if (SetIntfromText(angle9_anglePercent_T, out erg, ref fehler))
            {
                prefs.stroke[9].strokePercent = erg;
            }
            if (SetPWMfromText(angle9_startPWMClosing_T, out erg, ref fehler, false))
            {
                prefs.stroke[9].startPWMClosing = erg;
            }
            if (SetPWMfromText(angle9_startPWMOpening_T, out erg, ref fehler, true))
            {
                prefs.stroke[9].startPWMOpening = erg;
            }
            if (SetSpeedfromText(angle9_sollSpeedClosing_T, out erg, ref fehler))
            {
                prefs.stroke[9].targetSpeedClosing = erg;
            }
            if (SetSpeedfromText(angle9_sollSpeedOpening_T, out erg, ref fehler))
            {
                // The last stroke field is read before the obstacle array is created. Sections
                // never interleave, so each section's fields can be checked in one contiguous
                // block.
                prefs.stroke[9].targetSpeedOpening = erg;
            }

            // Five obstacle slots. The signal flag is set in the initializer from its check box,
            // and so it is never affected by the validity flag.
            prefs.obstacle = new HindernissEinstellung[5];
            // Putting the signal flag in the initializer sets it as soon as the slot exists,
            // before any of the thirteen numeric fields are read. Its value depends only on the
            // check box.
            prefs.obstacle[0] = new HindernissEinstellung
            {
                signal = impediment0_signal_T.IsChecked == true
            };
            // The angle control fills strokePercent.
            if (SetIntfromText(impediment0_angle_T, out erg, ref fehler))
            {
                // The obstacle position uses the same strokePercent name as the stroke table, but
                // it is an independent value. Nothing here ties an obstacle slot to the stroke
                // slot with the same index.
                prefs.obstacle[0].strokePercent = erg;
            }
            // Both maximum speeds are read with SetIntfromText. The diff, min and deviation speeds
            // that follow use SetSpeedfromText instead. The two parsers are not interchangeable
            // here, so keep each field on the parser it uses now.
            if (SetIntfromText(impediment0_maxSpeedClosing_T, out erg, ref fehler))
            {
                // Each obstacle slot reads its values in closing and opening pairs. A rejected
                // closing value does not stop the matching opening value from being stored.
                prefs.obstacle[0].maxSpeedClosing = erg;
            }
            if (SetIntfromText(impediment0_maxSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[0].maxSpeedOpening = erg;
            }
            // The difference and minimum speeds, for both running and start phases, all go through
            // the speed parser.
            if (SetSpeedfromText(impediment0_diffSpeedClosing_T, out erg, ref fehler))
            {
                // The running and start-phase difference speeds are separate fields. A start value
                // is never derived from the running value here, so an empty start box gives the
                // constructor default even when the running value is set.
                prefs.obstacle[0].diffSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment0_diffSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[0].diffSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment0_diffSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[0].diffSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment0_diffSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[0].diffSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment0_minSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[0].minSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment0_minSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[0].minSpeedOpening = erg;
            }
            // Each slot has four minimum speeds: running and start phase for each direction. As
            // with the difference speeds, a start value is never copied from the running value.
            if (SetSpeedfromText(impediment0_minSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[0].minSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment0_minSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[0].minSpeedStartOpening = erg;
            }
            // The shouldSpeed controls fill the targetSpeedDeviation fields, not a target speed.
            if (SetSpeedfromText(impediment0_shouldSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[0].targetSpeedDeviationClosing = erg;
            }
            if (SetSpeedfromText(impediment0_shouldSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[0].targetSpeedDeviationOpening = erg;
            }

            // Obstacle slots 1 to 4 repeat the layout of slot 0 with their own numbered controls.
            prefs.obstacle[1] = new HindernissEinstellung
            {
                signal = impediment1_signal_T.IsChecked == true
            };
            // Obstacle slot 1 uses only impediment1 controls. Its signal check box is read in the
            // initializer just above, so that flag is present even if every numeric entry of this
            // slot is rejected.
            if (SetIntfromText(impediment1_angle_T, out erg, ref fehler))
            {
                prefs.obstacle[1].strokePercent = erg;
            }
            if (SetIntfromText(impediment1_maxSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[1].maxSpeedClosing = erg;
            }
            if (SetIntfromText(impediment1_maxSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[1].maxSpeedOpening = erg;
            }
            // The difference speed of slot 1 is unrelated to the one in slot 0. Each slot carries
            // a complete set of its own limits.
            if (SetSpeedfromText(impediment1_diffSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[1].diffSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment1_diffSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[1].diffSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment1_diffSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[1].diffSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment1_diffSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[1].diffSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment1_minSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[1].minSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment1_minSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[1].minSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment1_minSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[1].minSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment1_minSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[1].minSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment1_shouldSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[1].targetSpeedDeviationClosing = erg;
            }
            if (SetSpeedfromText(impediment1_shouldSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[1].targetSpeedDeviationOpening = erg;
            }

            // Every obstacle slot is created fresh on each call, so a signal that was ticked for
            // slot 2 earlier has no effect unless the box is still ticked now.
            prefs.obstacle[2] = new HindernissEinstellung
            {
                signal = impediment2_signal_T.IsChecked == true
            };
            if (SetIntfromText(impediment2_angle_T, out erg, ref fehler))
            {
                prefs.obstacle[2].strokePercent = erg;
            }
            if (SetIntfromText(impediment2_maxSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[2].maxSpeedClosing = erg;
            }
            if (SetIntfromText(impediment2_maxSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[2].maxSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment2_diffSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[2].diffSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment2_diffSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[2].diffSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment2_diffSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[2].diffSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment2_diffSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[2].diffSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment2_minSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[2].minSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment2_minSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[2].minSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment2_minSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[2].minSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment2_minSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[2].minSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment2_shouldSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[2].targetSpeedDeviationClosing = erg;
            }
            if (SetSpeedfromText(impediment2_shouldSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[2].targetSpeedDeviationOpening = erg;
            }

            prefs.obstacle[3] = new HindernissEinstellung
            {
                signal = impediment3_signal_T.IsChecked == true
            };
            if (SetIntfromText(impediment3_angle_T, out erg, ref fehler))
            {
                prefs.obstacle[3].strokePercent = erg;
            }
            if (SetIntfromText(impediment3_maxSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[3].maxSpeedClosing = erg;
            }
            if (SetIntfromText(impediment3_maxSpeedOpening_T, out erg, ref fehler))
            {
                // The maximum opening speed of slot 3 goes through the integer helper, like every
                // other maximum speed in the obstacle table. The speed fields that follow switch
                // to the speed parser.
                prefs.obstacle[3].maxSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment3_diffSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[3].diffSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment3_diffSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[3].diffSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment3_diffSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[3].diffSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment3_diffSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[3].diffSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment3_minSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[3].minSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment3_minSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[3].minSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment3_minSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[3].minSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment3_minSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[3].minSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment3_shouldSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[3].targetSpeedDeviationClosing = erg;
            }
            if (SetSpeedfromText(impediment3_shouldSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[3].targetSpeedDeviationOpening = erg;
            }

            // Index 4 is the last valid index of the five-element obstacle array. A sixth
            // impediment row would need the array to be made larger before an assignment to index
            // 5 could succeed.
            prefs.obstacle[4] = new HindernissEinstellung
            {
                signal = impediment4_signal_T.IsChecked == true
            };
            if (SetIntfromText(impediment4_angle_T, out erg, ref fehler))
            {
                prefs.obstacle[4].strokePercent = erg;
            }
            if (SetIntfromText(impediment4_maxSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[4].maxSpeedClosing = erg;
            }
            if (SetIntfromText(impediment4_maxSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[4].maxSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment4_diffSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[4].diffSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment4_diffSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[4].diffSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment4_diffSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[4].diffSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment4_diffSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[4].diffSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment4_minSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[4].minSpeedClosing = erg;
            }
            if (SetSpeedfromText(impediment4_minSpeedOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[4].minSpeedOpening = erg;
            }
            if (SetSpeedfromText(impediment4_minSpeedStartClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[4].minSpeedStartClosing = erg;
            }
            if (SetSpeedfromText(impediment4_minSpeedStartOpening_T, out erg, ref fehler))
            {
                prefs.obstacle[4].minSpeedStartOpening = erg;
            }
            if (SetSpeedfromText(impediment4_shouldSpeedClosing_T, out erg, ref fehler))
            {
                prefs.obstacle[4].targetSpeedDeviationClosing = erg;
            }
            if (SetSpeedfromText(impediment4_shouldSpeedOpening_T, out erg, ref fehler))
            {
                // After this branch the obstacle table is complete. The array and all five of its
                // slots are assigned whatever the parse results were.
                prefs.obstacle[4].targetSpeedDeviationOpening = erg;
            }

            // Five reversing slots. The two direction switches are set from check boxes in the
            // initializer. The numeric values below are read regardless of whether a switch is
            // ticked, so an unticked direction can still mark the set invalid.
            prefs.reverse = new ReverseEinstellungen[5];

            // Both direction switches sit in the initializer, so the slot's flags are fixed before
            // any numeric entry is read and are not affected by parse results.
            prefs.reverse[0] = new ReverseEinstellungen
            {
                isReverseClosing = reverse0_isReverseClosing_T.IsChecked == true,
                isReverseOpening = reverse0_isReverseOpening_T.IsChecked == true
            };
            // The anglePercent controls fill strokePercentClosing and strokePercentOpening.
            if (SetIntfromText(reverse0_anglePercentClosing_T, out erg, ref fehler))
            {
                // The closing and opening stroke percentages of a reversing slot are independent
                // fields. Nothing here requires one of them to lie below the other.
                prefs.reverse[0].strokePercentClosing = erg;
            }
            if (SetIntfromText(reverse0_anglePercentOpening_T, out erg, ref fehler))
            {
                prefs.reverse[0].strokePercentOpening = erg;
            }
            // Hall counts and times are plain integers, stored as entered.
            if (SetIntfromText(reverse0_hallNumberClosing_T, out erg, ref fehler))
            {
                // Each direction has its own hall count and its own time. Either can be stored
                // when the other is rejected, so a slot can carry an entered hall count alongside
                // a default time.
                prefs.reverse[0].hallNumberClosing = erg;
            }
            if (SetIntfromText(reverse0_hallNumberOpening_T, out erg, ref fehler))
            {
                prefs.reverse[0].hallNumberOpening = erg;
            }
            if (SetIntfromText(reverse0_timeClosing_T, out erg, ref fehler))
            {
                prefs.reverse[0].timeClosing = erg;
            }
            if (SetIntfromText(reverse0_timeOpening_T, out erg, ref fehler))
            {
                prefs.reverse[0].timeOpening = erg;
            }
            // The closing PWM passes false and the opening PWM passes true, matching the rule used
            // everywhere else in this method.
            if (SetPWMfromText(reverse0_pwmClosing_T, out erg, ref fehler, false))
            {
                prefs.reverse[0].pwmClosing = erg;
            }
            if (SetPWMfromText(reverse0_pwmOpening_T, out erg, ref fehler, true))
            {
                // The opening PWM is the last field of the slot. Like every other value, it is
                // part of the object later passed to MirrorPWMForChangedMotorDirection.
                prefs.reverse[0].pwmOpening = erg;
            }

            // Reversing slots 1 to 4 follow the same layout as slot 0.
            prefs.reverse[1] = new ReverseEinstellungen
            {
                isReverseClosing = reverse1_isReverseClosing_T.IsChecked == true,
                isReverseOpening = reverse1_isReverseOpening_T.IsChecked == true
            };
            // Reversing slot 1 reads only reverse1 controls. A reversing slot with both switches
            // unticked still has all eight of its numeric fields read and stored.
            if (SetIntfromText(reverse1_anglePercentClosing_T, out erg, ref fehler))
            {
                prefs.reverse[1].strokePercentClosing = erg;
            }
            if (SetIntfromText(reverse1_anglePercentOpening_T, out erg, ref fehler))
            {
                prefs.reverse[1].strokePercentOpening = erg;
            }
            if (SetIntfromText(reverse1_hallNumberClosing_T, out erg, ref fehler))
            {
                prefs.reverse[1].hallNumberClosing = erg;
            }
            if (SetIntfromText(reverse1_hallNumberOpening_T, out erg, ref fehler))
            {
                prefs.reverse[1].hallNumberOpening = erg;
            }
            if (SetIntfromText(reverse1_timeClosing_T, out erg, ref fehler))
            {
                prefs.reverse[1].timeClosing = erg;
            }
            if (SetIntfromText(reverse1_timeOpening_T, out erg, ref fehler))
            {
                prefs.reverse[1].timeOpening = erg;
            }
            if (SetPWMfromText(reverse1_pwmClosing_T, out erg, ref fehler, false))
            {
                prefs.reverse[1].pwmClosing = erg;
            }
            if (SetPWMfromText(reverse1_pwmOpening_T, out erg, ref fehler, true))
            {
                prefs.reverse[1].pwmOpening = erg;
            }

            // Slot 2 repeats the same eight-field order. A field added to ReverseEinstellungen
            // must be read in all five blocks, or the slots without the call keep its default.
            prefs.reverse[2] = new ReverseEinstellungen
            {
                isReverseClosing = reverse2_isReverseClosing_T.IsChecked == true,
                isReverseOpening = reverse2_isReverseOpening_T.IsChecked == true
            };
            if (SetIntfromText(reverse2_anglePercentClosing_T, out erg, ref fehler))
            {
                prefs.reverse[2].strokePercentClosing = erg;
            }
            if (SetIntfromText(reverse2_anglePercentOpening_T, out erg, ref fehler))
            {
                prefs.reverse[2].strokePercentOpening = erg;
            }
            if (SetIntfromText(reverse2_hallNumberClosing_T, out erg, ref fehler))
            {
                prefs.reverse[2].hallNumberClosing = erg;
            }
            if (SetIntfromText(reverse2_hallNumberOpening_T, out erg, ref fehler))
            {
                prefs.reverse[2].hallNumberOpening = erg;
            }
            if (SetIntfromText(reverse2_timeClosing_T, out erg, ref fehler))
            {
                prefs.reverse[2].timeClosing = erg;
            }
            if (SetIntfromText(reverse2_timeOpening_T, out erg, ref fehler))
            {
                prefs.reverse[2].timeOpening = erg;
            }
            if (SetPWMfromText(reverse2_pwmClosing_T, out erg, ref fehler, false))
            {
                prefs.reverse[2].pwmClosing = erg;
            }
            if (SetPWMfromText(reverse2_pwmOpening_T, out erg, ref fehler, true))
            {
                prefs.reverse[2].pwmOpening = erg;
            }

            // Slot 3 is built from scratch on every call, so its switches and values reflect only
            // the current state of the form.
            prefs.reverse[3] = new ReverseEinstellungen
            {
                isReverseClosing = reverse3_isReverseClosing_T.IsChecked == true,
                isReverseOpening = reverse3_isReverseOpening_T.IsChecked == true
            };
            if (SetIntfromText(reverse3_anglePercentClosing_T, out erg, ref fehler))
            {
                prefs.reverse[3].strokePercentClosing = erg;
            }
            if (SetIntfromText(reverse3_anglePercentOpening_T, out erg, ref fehler))
            {
                prefs.reverse[3].strokePercentOpening = erg;
            }
            if (SetIntfromText(reverse3_hallNumberClosing_T, out erg, ref fehler))
            {
                prefs.reverse[3].hallNumberClosing = erg;
            }
            if (SetIntfromText(reverse3_hallNumberOpening_T, out erg, ref fehler))
            {
                prefs.reverse[3].hallNumberOpening = erg;
            }
            if (SetIntfromText(reverse3_timeClosing_T, out erg, ref fehler))
            {
                prefs.reverse[3].timeClosing = erg;
            }
            if (SetIntfromText(reverse3_timeOpening_T, out erg, ref fehler))
            {
                prefs.reverse[3].timeOpening = erg;
            }
            if (SetPWMfromText(reverse3_pwmClosing_T, out erg, ref fehler, false))
            {
                prefs.reverse[3].pwmClosing = erg;
            }
            if (SetPWMfromText(reverse3_pwmOpening_T, out erg, ref fehler, true))
            {
                prefs.reverse[3].pwmOpening = erg;
            }

            // This is the fifth and last reversing slot, at the highest index the five-element
            // array allows.
            prefs.reverse[4] = new ReverseEinstellungen
            {
                isReverseClosing = reverse4_isReverseClosing_T.IsChecked == true,
                isReverseOpening = reverse4_isReverseOpening_T.IsChecked == true
            };
            if (SetIntfromText(reverse4_anglePercentClosing_T, out erg, ref fehler))
            {
                prefs.reverse[4].strokePercentClosing = erg;
            }
            if (SetIntfromText(reverse4_anglePercentOpening_T, out erg, ref fehler))
            {
                prefs.reverse[4].strokePercentOpening = erg;
            }
            if (SetIntfromText(reverse4_hallNumberClosing_T, out erg, ref fehler))
            {
                prefs.reverse[4].hallNumberClosing = erg;
            }
            if (SetIntfromText(reverse4_hallNumberOpening_T, out erg, ref fehler))
            {
                prefs.reverse[4].hallNumberOpening = erg;
            }
            if (SetIntfromText(reverse4_timeClosing_T, out erg, ref fehler))
            {
                prefs.reverse[4].timeClosing = erg;
            }
            if (SetIntfromText(reverse4_timeOpening_T, out erg, ref fehler))
            {
                prefs.reverse[4].timeOpening = erg;
            }
            if (SetPWMfromText(reverse4_pwmClosing_T, out erg, ref fehler, false))
            {
                prefs.reverse[4].pwmClosing = erg;
            }
            if (SetPWMfromText(reverse4_pwmOpening_T, out erg, ref fehler, true))
            {
                // This branch completes the reversing table. The PID section that follows is a
                // single object rather than an array of slots.
                prefs.reverse[4].pwmOpening = erg;
            }

            // All PID gains and limits are plain integers. They are stored exactly as entered,
            // with no scaling here.
            prefs.pid = new PIDEinstellungen();

            // The derivative gain is read first, then the integral gain, then the proportional
            // gain. Because each call writes its own field, the order of the three pairs has no
            // effect on the result.
            if (SetIntfromText(pid_dPartClosing_T, out erg, ref fehler))
            {
                prefs.pid.dPartClosing = erg;
            }
            if (SetIntfromText(pid_dPartOpening_T, out erg, ref fehler))
            {
                prefs.pid.dPartOpening = erg;
            }
            if (SetIntfromText(pid_iPartClosing_T, out erg, ref fehler))
            {
                prefs.pid.iPartClosing = erg;
            }
            if (SetIntfromText(pid_iPartOpening_T, out erg, ref fehler))
            {
                prefs.pid.iPartOpening = erg;
            }
            if (SetIntfromText(pid_pPartClosing_T, out erg, ref fehler))
            {
                prefs.pid.pPartClosing = erg;
            }
            if (SetIntfromText(pid_pPartOpening_T, out erg, ref fehler))
            {
                prefs.pid.pPartOpening = erg;
            }
            if (SetIntfromText(pid_maxDelta_T, out erg, ref fehler))
            {
                // maxDelta and maxSumErrors are single values shared by both directions, unlike
                // the gains, which come in closing and opening pairs.
                prefs.pid.maxDelta = erg;
            }
            if (SetIntfromText(pid_maxSumErrors_T, out erg, ref fehler))
            {
                prefs.pid.maxSumErrors = erg;
            }

            // Acceleration values are plain integers for both directions.
            prefs.acceleration = new BeschleunigungsEinstellung();

            // There are four acceleration values, speed-down and speed-up for each direction, and
            // each is stored unscaled. A rejected entry leaves only that one value at its default;
            // the other three can still be set.
            if (SetIntfromText(acceleration_speedDownAccelerationClosing_T, out erg, ref fehler))
            {
                prefs.acceleration.speedDownAccelerationClosing = erg;
            }
            if (SetIntfromText(acceleration_speedDownAccelerationOpening_T, out erg, ref fehler))
            {
                prefs.acceleration.speedDownAccelerationOpening = erg;
            }
            if (SetIntfromText(acceleration_speedUpAccelerationClosing_T, out erg, ref fehler))
            {
                prefs.acceleration.speedUpAccelerationClosing = erg;
            }
            if (SetIntfromText(acceleration_speedUpAccelerationOpening_T, out erg, ref fehler))
            {
                prefs.acceleration.speedUpAccelerationOpening = erg;
            }

            // Only the two PID limits are read for this section.
            prefs.closePID = new PIDStartEinstellung();

            // The closePID property holds a PIDStartEinstellung, and only the two limits are
            // written here. Each limit is stored even if the other is rejected.
            if (SetIntfromText(closepid_pidLimitClosing_T, out erg, ref fehler))
            {
                prefs.closePID.pidLimitClosing = erg;
            }
            if (SetIntfromText(closepid_pidLimitOpening_T, out erg, ref fehler))
            {
                prefs.closePID.pidLimitOpening = erg;
            }

            // The brake and stop limits go through the speed parser, like the other speed fields.
            prefs.manual = new SicherheitsKurzschlussEinstellung();

            // The manual property holds a SicherheitsKurzschlussEinstellung. The hard-brake,
            // soft-brake and stop limits are read as three separate pairs, and nothing here orders
            // them against one another.
            if (SetSpeedfromText(manual_speedLimitHardBrakeClosing_T, out erg, ref fehler))
            {
                prefs.manual.speedLimitHardBrakeClosing = erg;
            }
            if (SetSpeedfromText(manual_speedLimitHardBrakeOpening_T, out erg, ref fehler))
            {
                prefs.manual.speedLimitHardBrakeOpening = erg;
            }
            if (SetSpeedfromText(manual_speedLimitSoftBrakeClosing_T, out erg, ref fehler))
            {
                prefs.manual.speedLimitSoftBrakeClosing = erg;
            }
            if (SetSpeedfromText(manual_speedLimitSoftBrakeOpening_T, out erg, ref fehler))
            {
                prefs.manual.speedLimitSoftBrakeOpening = erg;
            }
            if (SetSpeedfromText(manual_speedLimitStopClosing_T, out erg, ref fehler))
            {
                prefs.manual.speedLimitStopClosing = erg;
            }
            if (SetSpeedfromText(manual_speedLimitStopOpening_T, out erg, ref fehler))
            {
                prefs.manual.speedLimitStopOpening = erg;
            }

            // Five closing current slots. Each holds an integer stroke percent and a fractional
            // current.
            prefs.maxCurrentClosing = new MaxStromEinstellungen[5];

            // This is slot 0 of the closing current table. Its integer stroke percent goes through
            // erg, while its current uses the double out variable declared just below.
            prefs.maxCurrentClosing[0] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentClosing0_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentClosing[0].strokePercent = erg;
            }
            // Currents are parsed as doubles so that fractional values survive. The variable
            // declared here is reused for the remaining closing and opening slots.
            if (SetDoublefromText(maxCurrentClosing0_maximalCurrent_T, out var dErg, ref fehler))
            {
                // The double result is stored directly, so a fractional current such as 2.5 keeps
                // its fraction. The integer variable erg could not carry that value.
                prefs.maxCurrentClosing[0].maximalCurrent = dErg;
            }

            prefs.maxCurrentClosing[1] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentClosing1_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentClosing[1].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentClosing1_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentClosing[1].maximalCurrent = dErg;
            }

            prefs.maxCurrentClosing[2] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentClosing2_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentClosing[2].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentClosing2_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentClosing[2].maximalCurrent = dErg;
            }

            // Each closing current slot pairs one stroke percent with one current. Both values are
            // read even if the other is rejected, so a slot can hold an entered percent with a
            // default current.
            prefs.maxCurrentClosing[3] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentClosing3_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentClosing[3].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentClosing3_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentClosing[3].maximalCurrent = dErg;
            }

            prefs.maxCurrentClosing[4] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentClosing4_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentClosing[4].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentClosing4_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentClosing[4].maximalCurrent = dErg;
            }

            // The opening table is a separate array with the same five-slot shape. It is filled
            // only from the maxCurrentOpening controls.
            prefs.maxCurrentOpening = new MaxStromEinstellungen[5];

            // The opening table is a second, independent array. A row of the closing table and the
            // row with the same index here are not linked, and equal stroke percentages are not
            // required.
            prefs.maxCurrentOpening[0] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentOpening0_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentOpening[0].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentOpening0_maximalCurrent_T, out dErg, ref fehler))
            {
                // dErg is the same variable the closing table used. It is overwritten by each
                // call, so a closing current can never reach an opening slot through it.
                prefs.maxCurrentOpening[0].maximalCurrent = dErg;
            }

            prefs.maxCurrentOpening[1] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentOpening1_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentOpening[1].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentOpening1_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentOpening[1].maximalCurrent = dErg;
            }

            prefs.maxCurrentOpening[2] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentOpening2_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentOpening[2].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentOpening2_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentOpening[2].maximalCurrent = dErg;
            }

            prefs.maxCurrentOpening[3] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentOpening3_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentOpening[3].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentOpening3_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentOpening[3].maximalCurrent = dErg;
            }

            prefs.maxCurrentOpening[4] = new MaxStromEinstellungen();
            if (SetIntfromText(maxCurrentOpening4_strokePercent_T, out erg, ref fehler))
            {
                prefs.maxCurrentOpening[4].strokePercent = erg;
            }
            if (SetDoublefromText(maxCurrentOpening4_maximalCurrent_T, out dErg, ref fehler))
            {
                prefs.maxCurrentOpening[4].maximalCurrent = dErg;
            }

            // All limits in this section are plain integers. The pressure control feeds the field
            // spelled maxTimePreesure.
            prefs.maxTime = new maximalZeitenEinstellungen();
            // Every time limit is stored exactly as entered. The sleep-time offset from the basis
            // section is not applied to any of these values.
            if (SetIntfromText(maxTime_maxTimeClosing_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimeClosing = erg;
            }
            if (SetIntfromText(maxTime_maxTimeOpening_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimeOpening = erg;
            }
            if (SetIntfromText(maxTime_maxTimePIDClosing_T, out erg, ref fehler))
            {
                // The control maxTimePIDClosing feeds the field maxtimePIDClosing, which has a
                // lower-case t, and the opening pair below does the same. A case-sensitive name
                // search therefore finds only one side of each pair.
                prefs.maxTime.maxtimePIDClosing = erg;
            }
            if (SetIntfromText(maxTime_maxTimePIDOpening_T, out erg, ref fehler))
            {
                prefs.maxTime.maxtimePIDOpening = erg;
            }
            if (SetIntfromText(maxTime_maxTimePressure_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimePreesure = erg;
            }
            // The pressure limit without a signal is a separate field from the one above. It is
            // read from its own box, so each limit can be rejected or stored independently.
            if (SetIntfromText(maxTime_maxTimePressureNoSig_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimePressureNoSig = erg;
            }
            if (SetIntfromText(maxTime_maxTimeSpeedDownClosing_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimeSpeedDownClosing = erg;
            }
            if (SetIntfromText(maxTime_maxTimeSpeedDownOpening_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimeSpeedDownOpening = erg;
            }
            if (SetIntfromText(maxTime_maxTimeSpeedUpClosing_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimeSpeedUpClosing = erg;
            }
            if (SetIntfromText(maxTime_maxTimeSpeedUpOpening_T, out erg, ref fehler))
            {
                prefs.maxTime.maxTimeSpeedUpOpening = erg;
            }

            // Tip-to-run values come from the application model, not from text boxes. They are
            // never validated here and can never mark the set invalid. The minimum opening speed
            // is five times the model value: for example, 20 becomes 100.
            prefs.hard_top = new TipToRunFunctionEinstellungen
            {
                maxstrokePercentOpening = applicationModel.TipToRunEnd,
                minstrokePercentOpening = applicationModel.TipToRunStart,
                minSpeedOpening = applicationModel.TipToRunRPM * 5
            };

            // The init-drive section mixes all four parsers: integer time, double current, PWM and
            // speed.
            prefs.init_drive = new InitDriveEinstellungen();
            // The init drive's maximum time goes through erg like the other integers. It is
            // independent of the limits in the maxTime section above.
            if (SetIntfromText(drive_init_maximalMS_T, out erg, ref fehler))
            {
                prefs.init_drive.maximumTime = erg;
            }
            // A separate double variable is used here. The current is stored only when it parses.
            if (SetDoublefromText(drive_init_maximalCurrent_T, out var eErg, ref fehler))
            {
                // eErg is a new double variable, declared in this call, rather than the dErg used
                // by the current tables. Either way, the current is stored only on a successful
                // parse.
                prefs.init_drive.maximalCurrent = eErg;
            }
            // The start PWM uses false for the direction argument, the same value the closing PWM
            // fields use.
            if (SetPWMfromText(drive_init_startPWM_T, out erg, ref fehler, false))
            {
                prefs.init_drive.startPWM = erg;
            }
            if (SetSpeedfromText(drive_init_targetSpeed_T, out erg, ref fehler))
            {
                // The target speed and minimum speed of the init drive both use the speed parser,
                // matching the speed fields of the stroke and obstacle tables.
                prefs.init_drive.targetSpeed = erg;
            }
            if (SetSpeedfromText(drive_init_minSpeed_T, out erg, ref fehler))
            {
                // This is the last entry read from the form. After this branch every section and
                // slot of prefs has been assigned, so the mirror call that follows receives a
                // fully built object.
                prefs.init_drive.minSpeed = erg;
            }

            // Runs on the finished set whether or not every entry parsed. It therefore sees
            // default values in any field whose text was rejected. It must stay after all sections
            // are filled so that it works on the final values.
            MirrorPWMForChangedMotorDirection(prefs);

            // True only if no helper raised the shared flag.
            return !fehler;
        }
    }
}
