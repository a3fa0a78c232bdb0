/*
 * Uploads the settings held in the static prefs object to a device as a sequence of single-address
 * writes. PreparePrefsForUpload first normalises the per-stroke tables in place, and then SetPrefs
 * runs as a BackgroundWorker job. That job unlocks the device through a seed/key exchange, clears
 * the validity marker, and writes each settings group through the typed Set*Value helpers. It then
 * stamps the date, sets the validity marker and asks the device to reload its variables. Every
 * helper sends a message through ConnectionManager, waits for an answer and throws if the reply is
 * missing or carries the wrong length or code. Any such throw ends the upload early.
 */
using ObvoVel.Beans;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace ObvoVel
{
    class PrefsSetter
    {
        /// <summary>
        /// Shared input for PreparePrefsForUpload and SetPrefs; it must be assigned before either
        /// runs, and PreparePrefsForUpload changes its tables in place.
        /// </summary>
        public static Einstellungen prefs;
        /// <summary>
        /// When false, SetBasisPrefs skips the opening-delay write, so the device keeps whatever
        /// value that address already holds.
        /// </summary>
        public static bool isOpeningDelayAllowed;
        /// <summary>
        /// Runs the unlock exchange first, then zeroes the newest-bug pointer and every stored bug
        /// slot, which lie at consecutive byte addresses starting at ADR_BUG_0.
        /// </summary>
        public static void DeleteBugs()
        {
            SecurityCheck();
            SetUint8Value(Adressen.ADR_BUG_NEWEST, 0);
            // One byte per slot; NUM_SAVEABLE_BUGS gives the count, so ADR_BUG_0 + i covers the
            // whole block.
            for (int i = 0; i < Adressen.NUM_SAVEABLE_BUGS; i++)
                SetUint8Value(Adressen.ADR_BUG_0 + i, 0);
        } 
        /// <summary>
        /// Writes the four ramp values as single bytes; SetUint8Value keeps only value % 256, so
        /// 300 would arrive as 44.
        /// </summary>
        private static void SetAccelerationPrefs(BeschleunigungsEinstellung acceleration)
        {
            SetUint8Value(Adressen.ADR_SPEEDDOWN_RAMP_OPENING, acceleration.speedDownAccelerationOpening);
            SetUint8Value(Adressen.ADR_SPEEDDOWN_RAMP_CLOSING, acceleration.speedDownAccelerationClosing);
            SetUint8Value(Adressen.ADR_SPEEDUP_RAMP_OPENING, acceleration.speedUpAccelerationOpening);
            SetUint8Value(Adressen.ADR_SPEEDUP_RAMP_CLOSING, acceleration.speedUpAccelerationClosing);
        }
        /// <summary>
        /// Expects at least 10 entries, or indexing throws. The stroke percent of each entry sits
        /// at consecutive byte addresses, and each 16-bit value sits at a stride of 2 from its
        /// first slot.
        /// </summary>
        private static void SetAnglePrefs(WinkelEinstellung[] angleprefs)
        {
            // For entry 3, for example, the stroke byte goes to ADR_STARTPWM_ANGLE1 + 3 and the
            // closing target speed to ADR_SHOULD_CLOSING_SPEED1_HIGH + 6.
            for (int i = 0; i < 10; i++)
            {
                SetUint8Value(Adressen.ADR_STARTPWM_ANGLE1 + i, angleprefs[i].strokePercent);
                SetSint16Value(Adressen.ADR_SHOULD_CLOSING_SPEED1_HIGH + 2 * i, angleprefs[i].targetSpeedClosing);
                SetSint16Value(Adressen.ADR_SHOULD_OPENING_SPEED1_HIGH + 2 * i, angleprefs[i].targetSpeedOpening);
                SetSint16Value(Adressen.ADR_START_CLOSING_PWM1_HIGH + 2 * i, angleprefs[i].startPWMClosing);
                SetSint16Value(Adressen.ADR_START_OPENING_PWM1_HIGH + 2 * i, angleprefs[i].startPWMOpening);
            }
        }
        /// <summary>
        /// Packs fourteen flags into two bytes as bit masks, then writes the scalar basis values
        /// and a reset byte. The opening delay is written only when isOpeningDelayAllowed is true.
        /// </summary>
        private static void SetBasisPrefs(BasisEinstellungen basis)
        {
            // Each flag adds its own power of two, so bit 0 is singleMotor through bit 6
            // atOpeningPostPressure; singleMotor plus is24V, for example, gives 1 + 2 = 3.
            byte tempValue = 0;
            if (basis.singleMotor)
                tempValue += 1;
            if (basis.is24V)
                tempValue += 2;
            if (basis.changeDirectionHall)
                tempValue += 4;
            if (basis.pressingButton)
                tempValue += 8;
            if (basis.obstacleMeasurement)
                tempValue += 16;
            if (basis.signalatMovement)
                tempValue += 32;
            if (basis.atOpeningPostPressure)
                tempValue += 64;
            SetUint8Value(Adressen.ADR_BASIC1, tempValue);

            // Reused for the second flag byte: heat protection is bit 0 and push-hold mode is bit
            // 6, so heat protection plus brakes gives 1 + 16 = 17.
            tempValue = 0;
            if (basis.activeHeatProtection)
                tempValue += 1;
            if (basis.activePlayProtection)
                tempValue += 2;
            if (basis.changeDirectionMotor)
                tempValue += 4;
            if (basis.isTipToRun)
                tempValue += 8;
            if (basis.areBrakesActive)
                tempValue += 16;
            if (basis.isInitDriveActive)
                tempValue += 32;
            if (basis.isPushHoldModus)
                tempValue += 64;
            SetUint8Value(Adressen.ADR_BASIC2, tempValue);
            SetUint8Value(Adressen.ADR_CLOSE_TO_OPEN, basis.closeToOpen);
            SetUint8Value(Adressen.ADR_CLOSE_TO_CLOSED, basis.closeToClosed);
            SetUint8Value(Adressen.ADR_MAX_HALL_DIST, basis.maxDifferenceHallsignals);
            SetSint16Value(Adressen.ADR_HALL_OPEN_HIGH, basis.numHallsOpen);
            SetUint16Value(Adressen.ADR_MIN_PWM_OPENING_HIGH, basis.minDutyOpening);
            SetUint16Value(Adressen.ADR_MIN_PWM_CLOSING_HIGH, basis.minDutyClosing);
            SetUint8Value(Adressen.ADR_SLEEP_TIME_S, basis.timeTillSleep);
            SetUint16Value(Adressen.ADR_ACTIVE_TIME_HEATPROTECTION_HIGH, basis.activeTimeHeatProtection);
            SetUint8Value(Adressen.ADR_MAX_NEG_HALL, basis.negLimitHallsignals);
            SetUint8Value(Adressen.ADR_RANGE_OPEN, basis.rangeOpen);
            if (isOpeningDelayAllowed)
                SetUint16Value(Adressen.ADR_HIGH_DELAY_OPENING, basis.delayMsOpening);
            // The reset byte is 1 when resetAll is set and 0 otherwise; it is written on every
            // upload.
            tempValue = 0;
            if (basis.resetAll)
                tempValue += 1;
            SetUint8Value(Adressen.ADR_RESET, tempValue);
        }

        /// <summary>
        /// Once an entry in a table has strokePercent 100, every later entry is overwritten with
        /// that entry's values and also gets strokePercent 100. Entries before the first 100 are
        /// left alone, and a table without any 100 is not changed.
        /// </summary>
        public static void PreparePrefsForUpload()
        {
            bool missingStroke = false;
            double valueMissing = 0.0;
           
            // Example: closing strokes 20, 50, 100, 30, 0 become 20, 50, 100, 100, 100, and
            // entries 3 and 4 take the maximalCurrent of entry 2.
            for (int i = 0; i < prefs.maxCurrentClosing.Length; i++)
            {
                if (missingStroke)
                {
                    prefs.maxCurrentClosing[i].maximalCurrent = valueMissing;
                    prefs.maxCurrentClosing[i].strokePercent = 100;
                } else if(prefs.maxCurrentClosing[i].strokePercent == 100)
                {
                    missingStroke = true;
                    valueMissing = prefs.maxCurrentClosing[i].maximalCurrent;
                }
            }
            missingStroke = false;
            valueMissing = 0.0;
            // Same fill-forward rule as the closing table, with the flag and carried value reset
            // first so the two tables do not affect each other.
            for (int i = 0; i < prefs.maxCurrentOpening.Length; i++)
            {
                if (missingStroke)
                {
                    prefs.maxCurrentOpening[i].maximalCurrent = valueMissing;
                    prefs.maxCurrentOpening[i].strokePercent = 100;
                }
                else if (prefs.maxCurrentOpening[i].strokePercent == 100)
                {
                    missingStroke = true;
                    valueMissing = prefs.maxCurrentOpening[i].maximalCurrent;
                }
            }
            missingStroke = false;
            int missingStartPWMClosing = 0;
            int missingStartPWMOpening = 0;
            int missingTargetSpeedClosing = 0;
            int missingTargetSpeedOpening = 0;
            // Carries all four PWM and speed values of the first 100-percent entry into every
            // later stroke entry.
            for (int i = 0; i < prefs.stroke.Length; i++)
            {
                if (missingStroke)
                {
                    prefs.stroke[i].strokePercent = 100;
                    prefs.stroke[i].startPWMOpening = missingStartPWMOpening;
                    prefs.stroke[i].startPWMClosing = missingStartPWMClosing;
                    prefs.stroke[i].targetSpeedClosing = missingTargetSpeedClosing;
                    prefs.stroke[i].targetSpeedOpening = missingTargetSpeedOpening;
                }
                else if (prefs.stroke[i].strokePercent == 100)
                {
                    missingStroke = true;
                    missingStartPWMOpening = prefs.stroke[i].startPWMOpening;
                    missingStartPWMClosing = prefs.stroke[i].startPWMClosing;
                    missingTargetSpeedClosing = prefs.stroke[i].targetSpeedClosing;
                    missingTargetSpeedOpening = prefs.stroke[i].targetSpeedOpening;
                }
            }
            missingStroke = false;
            int diffSpeedClosing = 0;
            int diffSpeedOpening = 0;
            int diffSpeedStartClosing = 0;
            int diffSpeedStartOpening = 0;
            int targetSpeedDeviationClosing = 0;
            int targetSpeedDeviationOpening = 0;
            int minSpeedOpening = 0;
            int minSpeedClosing = 0;
            int minSpeedStartOpening = 0;
            int minSpeedStartClosing = 0;
            int maxSpeedClosing = 0;
            int maxSpeedOpening = 0;
            bool signal = false;
            // Copies every obstacle field, including the signal flag, so later entries repeat the
            // first 100-percent entry exactly.
            for (int i = 0; i < prefs.obstacle.Length; i++)
            {
                if (missingStroke)
                {
                    prefs.obstacle[i].strokePercent = 100;
                    prefs.obstacle[i].diffSpeedClosing = diffSpeedClosing;
                    prefs.obstacle[i].diffSpeedOpening = diffSpeedOpening;
                    prefs.obstacle[i].diffSpeedStartClosing = diffSpeedStartClosing;
                    prefs.obstacle[i].diffSpeedStartOpening = diffSpeedStartOpening;
                    prefs.obstacle[i].targetSpeedDeviationClosing = targetSpeedDeviationClosing;
                    prefs.obstacle[i].targetSpeedDeviationOpening = targetSpeedDeviationOpening;
                    prefs.obstacle[i].minSpeedOpening = minSpeedOpening;
                    prefs.obstacle[i].minSpeedClosing = minSpeedClosing;
                    prefs.obstacle[i].minSpeedStartOpening = minSpeedStartOpening;
                    prefs.obstacle[i].minSpeedStartClosing = minSpeedStartClosing;
                    prefs.obstacle[i].signal = signal;
                    prefs.obstacle[i].maxSpeedClosing = maxSpeedClosing;
                    prefs.obstacle[i].maxSpeedOpening = maxSpeedOpening;
                }
                else if (prefs.obstacle[i].strokePercent == 100)
                {
                    missingStroke = true;
                    diffSpeedClosing = prefs.obstacle[i].diffSpeedClosing;
                    diffSpeedOpening = prefs.obstacle[i].diffSpeedOpening;
                    diffSpeedStartClosing = prefs.obstacle[i].diffSpeedStartClosing;
                    diffSpeedStartOpening = prefs.obstacle[i].diffSpeedStartOpening;
                    targetSpeedDeviationClosing = prefs.obstacle[i].targetSpeedDeviationClosing;
                    targetSpeedDeviationOpening = prefs.obstacle[i].targetSpeedDeviationOpening;
                    minSpeedClosing = prefs.obstacle[i].minSpeedClosing;
                    minSpeedOpening = prefs.obstacle[i].minSpeedOpening;
                    minSpeedStartClosing = prefs.obstacle[i].minSpeedStartClosing;
                    minSpeedStartOpening = prefs.obstacle[i].minSpeedStartOpening;
                    signal = prefs.obstacle[i].signal;
                    maxSpeedClosing = prefs.obstacle[i].maxSpeedClosing;
                    maxSpeedOpening = prefs.obstacle[i].maxSpeedOpening;
                }
            }
            int hallNumberOpening = 0;
            int timeOpening = 0;
            int pwmOpening = 0;
            bool isReverseOpening = false;
            bool missingStrokeOpening = false;
            // The reverse table has separate opening and closing stroke percents, so each
            // direction is filled forward on its own pass with its own flag.
            for (int i = 0; i < prefs.reverse.Length; i++)
            {
                if (missingStrokeOpening)
                {
                    prefs.reverse[i].strokePercentOpening = 100;
                    prefs.reverse[i].hallNumberOpening = hallNumberOpening;
                    prefs.reverse[i].pwmOpening = pwmOpening;
                    prefs.reverse[i].timeOpening = timeOpening;
                    prefs.reverse[i].isReverseOpening = isReverseOpening;
                }
                else if (prefs.reverse[i].strokePercentOpening == 100)
                {
                    missingStrokeOpening = true;
                    hallNumberOpening = prefs.reverse[i].hallNumberOpening;
                    pwmOpening = prefs.reverse[i].pwmOpening;
                    timeOpening = prefs.reverse[i].timeOpening;
                    isReverseOpening = prefs.reverse[i].isReverseOpening;
                }
            }

            int hallNumberClosing = 0;
            int timeClosing = 0;
            int pwmClosing = 0;
            bool isReverseClosing = false;
            bool missingStrokeClosing = false;
            // Closing pass; it can start filling at a different index than the opening pass when
            // the two stroke columns reach 100 at different entries.
            for (int i = 0; i < prefs.reverse.Length; i++)
            {
                if (missingStrokeClosing)
                {
                    prefs.reverse[i].strokePercentClosing = 100;
                    prefs.reverse[i].hallNumberClosing = hallNumberClosing;
                    prefs.reverse[i].pwmClosing = pwmClosing;
                    prefs.reverse[i].timeClosing = timeClosing;
                    prefs.reverse[i].isReverseClosing = isReverseClosing;
                }
                else if (prefs.reverse[i].strokePercentClosing == 100)
                {
                    missingStrokeClosing = true;
                    hallNumberClosing = prefs.reverse[i].hallNumberClosing;
                    pwmClosing = prefs.reverse[i].pwmClosing;
                    timeClosing = prefs.reverse[i].timeClosing;
                    isReverseClosing = prefs.reverse[i].isReverseClosing;
                }
            }

        }
        /// <summary>
        /// Designed as a BackgroundWorker DoWork handler; sender must be that worker with progress
        /// reporting enabled. Progress goes from 10 to 100 as groups are written, and any exception
        /// ends the job with a report of 99 instead of 100.
        /// </summary>
        public static void SetPrefs(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // The unlock exchange runs before any write; if it throws, nothing is written and
                // the catch reports 99.
                SecurityCheck();
                // The validity marker is cleared first and set to 0xAA only after every group is
                // written, so an upload that stops part way leaves the marker at 0.
                SetUint8Value(Adressen.ADR_PREFS_VALID, 0);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(10);
                SetBasisPrefs(prefs.basis);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(20);
                SetAnglePrefs(prefs.stroke);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(30);
                SetImpedimentPrefs(prefs.obstacle);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(40);
                SetReversePrefs(prefs.reverse);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(50);
                SetPIDPrefs(prefs.pid);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(60);
                SetAccelerationPrefs(prefs.acceleration);
                SetManualBrakingPrefs(prefs.manual);
                SetClosePIDPrefs(prefs.closePID);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(70);
                SetMaxTimesPrefs(prefs.maxTime);
                SetHardTopPrefs(prefs.hard_top);
                SetInitDrivePrefs(prefs.init_drive, prefs.basis);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(80);
                SetMaxCurrentPrefs(prefs.maxCurrentClosing, prefs.maxCurrentOpening, prefs.basis);
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(90);
                // Stamps the date and clears the CRC check byte after all settings and before the
                // validity marker is set.
                SetUpdateDate();
                // Nothing after the settings writes can throw before this line is reached, so 0xAA
                // is written only after every earlier write was acknowledged.
                SetUint8Value(Adressen.ADR_PREFS_VALID, 0xAA);
                // The reload request is sent only after the marker is set; if it fails, the marker
                // stays 0xAA but progress still ends at 99.
                SendUpdateVariablesMessage(); 
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(100);
            }
            catch (Exception)
            {
                (sender as System.ComponentModel.BackgroundWorker).ReportProgress(99);
            }
        }
        /// <summary>
        /// Requests a two-byte seed with message 80, derives a key from it and sends the key back
        /// with message 82. A missing answer, a wrong length or a reply byte other than 1 throws,
        /// which aborts the caller.
        /// </summary>
        private static void SecurityCheck()
        {
            Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(80, 0, new byte[0]), 1000);
            if (answerMessage == null || answerMessage.DLC != 2) throw new Exception("Wrong Answer toSecurityCheck_GetSeeed");
            // The seed is read big-endian, divided by 17 with integer division and offset by 2560;
            // for example, seed bytes 0x12, 0x34 give 4660, then 4660 / 17 = 274, and the key is
            // 2834.
            int key = (((answerMessage.GetData(0) * 256) + (answerMessage.GetData(1))) / 17) + 2560;
            // The key is sent high byte first; 2834 becomes bytes 11 and 18.
            answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(82, 2, new byte[] {(byte)(key/256), (byte)(key%256)}), 1000);
            if (answerMessage == null || answerMessage.DLC != 1 || answerMessage.GetData(0) != 1) throw new Exception("Wrong Answer toSecurityCheck_CheckKey");
        }
        /// <summary>
        /// Sends message 23 with one zero byte and accepts only an empty reply.
        /// </summary>
        private static void SendUpdateVariablesMessage()
        {
            Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(23, 1, new byte[1]), 1000);
            if (answerMessage == null || answerMessage.DLC != 0) throw new Exception("Wrong Answer to Update-Variables-Message ");
        }
        /// <summary>
        /// Writes the minimum opening speed as 16 bits and the two stroke-percent limits as single
        /// bytes.
        /// </summary>
        private static void SetHardTopPrefs(TipToRunFunctionEinstellungen hard_top)
        {
            SetUint16Value(Adressen.ADR_HARD_TOP_OPENING_MIN_SPEED_HIGH, hard_top.minSpeedOpening);
            SetUint8Value(Adressen.ADR_HARD_TOP_OPENING_MAX_STROKE_PER, hard_top.maxstrokePercentOpening);
            SetUint8Value(Adressen.ADR_HARD_TOP_OPENING_MIN_STROKE_PER, hard_top.minstrokePercentOpening);
        }

        /// <summary>
        /// Packs the current local date into one int with the day in the low byte, the month in the
        /// next byte and the year in the upper 16 bits. SetUint32Value then sends the year as two
        /// bytes, followed by the month and the day.
        /// </summary>
        private static void SetUpdateDate()
        {
            int temp;
            DateTime myTime = DateTime.Now;
            temp = myTime.Day;
            temp += (myTime.Month*256);
            temp += (myTime.Year*256*256);
            SetUint32Value(Adressen.ADR_DATE_YEAR_HIGH, temp);
            // The CRC check byte is zeroed after every date write.
            SetUint8Value(Adressen.ADR_CRCEEPROMCHECK, 0);
        }
        /// <summary>
        /// Writes five current limits per direction, so both arrays must hold at least five
        /// entries. Each current is scaled by the factor for the supply voltage, truncated to int
        /// and capped at 1024.
        /// </summary>
        private static void SetMaxCurrentPrefs(MaxStromEinstellungen[] maxCurrentClosing, MaxStromEinstellungen[] maxCurrentOpening, BasisEinstellungen basis)
        {
            int tempValue;
            for (int i = 0; i < 5; i++)
            {
                if (basis.is24V)
                    tempValue = (int)(maxCurrentClosing[i].maximalCurrent * MaxStromEinstellungen.Is24VFactor);
                else
                    tempValue = (int)(maxCurrentClosing[i].maximalCurrent * MaxStromEinstellungen.Is12VFactor);
                // Example: a scaled value of 1500 is written as 1024, while 800 passes unchanged.
                if (tempValue > 1024)
                    tempValue = 1024;
                SetUint16Value(Adressen.ADR_MAX_CURRENT_CLOSING_HIGH_1 + i * 2, tempValue);
                SetUint8Value(Adressen.ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_1 + i, maxCurrentClosing[i].strokePercent);

                if (basis.is24V)
                    tempValue = (int)(maxCurrentOpening[i].maximalCurrent * MaxStromEinstellungen.Is24VFactor);
                else
                    tempValue = (int)(maxCurrentOpening[i].maximalCurrent * MaxStromEinstellungen.Is12VFactor);
                if (tempValue > 1024)
                    tempValue = 1024;
                SetUint16Value(Adressen.ADR_MAX_CURRENT_OPENING_HIGH_1 + i * 2, tempValue);
                SetUint8Value(Adressen.ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_1 + i, maxCurrentOpening[i].strokePercent);
            }
        }
        /// <summary>
        /// Uses the same scaling and cap as the max-current table; the 24 V result is computed
        /// first and replaced when the supply is not 24 V.
        /// </summary>
        private static void SetInitDrivePrefs(InitDriveEinstellungen init_drive,BasisEinstellungen basis)
        {
            int tempValue = (int)(init_drive.maximalCurrent * MaxStromEinstellungen.Is24VFactor);
            if(!basis.is24V)
                tempValue = (int)(init_drive.maximalCurrent * MaxStromEinstellungen.Is12VFactor);
            if (tempValue > 1024)
                tempValue = 1024;
            SetUint16Value(Adressen.ADR_MAX_CURRENT_INIT_CLOSING_HIGH, tempValue);
            SetSint16Value(Adressen.ADR_HIGH_START_PWM_INIT_CLOSING, init_drive.startPWM);
            SetUint16Value(Adressen.ADR_HIGH_MAX_MS_INIT_CLOSING, init_drive.maximumTime);
            SetSint16Value(Adressen.ADR_HIGH_SHOULD_INIT_CLOSING, init_drive.targetSpeed);
            SetSint16Value(Adressen.ADR_HIGH_MIN_INIT_CLOSING, init_drive.minSpeed);
           
        }

        /// <summary>
        /// Two unsigned 16-bit limits, one per direction.
        /// </summary>
        private static void SetClosePIDPrefs(PIDStartEinstellung closePID)
        {
            SetUint16Value(Adressen.ADR_CLOSE_PID_SPEED_CLOSING_HIGH, closePID.pidLimitClosing);
            SetUint16Value(Adressen.ADR_CLOSE_PID_SPEED_OPENING_HIGH, closePID.pidLimitOpening);
        }
        /// <summary>
        /// Handles five obstacle entries. The stroke percents use consecutive bytes, the speed
        /// differences use a stride of 4 and the min/max speeds a stride of 2. Each entry's signal
        /// flag is collected into one bit mask written at the end.
        /// </summary>
        private static void SetImpedimentPrefs(HindernissEinstellung[] impediment)
        {
            int tempValue = 0;
            int power = 1;
            for (int i = 0; i < 5; i++)
            {
                // Entry i sets bit i, so signals on entries 0 and 2 give 1 + 4 = 5.
                if (impediment[i].signal == true)
                    tempValue += power;
                power *= 2;
                SetUint8Value(Adressen.ADR_OBSTACLE_ANGLE1 + i, impediment[i].strokePercent);
                SetSint16Value(Adressen.ADR_DIFF_SHOULD_SPEED_CLOSING1_HIGH + 4 * i, impediment[i].targetSpeedDeviationClosing);
                SetSint16Value(Adressen.ADR_DIFF_SHOULD_SPEED_OPENING1_HIGH + 4 * i, impediment[i].targetSpeedDeviationOpening);
                SetSint16Value(Adressen.ADR_DIFF_CLOSE_SPEED_CLOSING1_HIGH + 4 * i, impediment[i].diffSpeedClosing);
                SetSint16Value(Adressen.ADR_DIFF_CLOSE_SPEED_OPENING1_HIGH + 4 * i, impediment[i].diffSpeedOpening);
                SetSint16Value(Adressen.ADR_DIFF_START_SPEED_CLOSING1_HIGH + 4 * i, impediment[i].diffSpeedStartClosing);
                SetSint16Value(Adressen.ADR_DIFF_START_SPEED_OPENING1_HIGH + 4 * i, impediment[i].diffSpeedStartOpening);
                SetSint16Value(Adressen.ADR_MIN_SPEED_CLOSING1_HIGH + 2 * i, impediment[i].minSpeedClosing);
                SetSint16Value(Adressen.ADR_MAX_SPEED_CLOSING1_HIGH + 2 * i, impediment[i].maxSpeedClosing);
                SetSint16Value(Adressen.ADR_MIN_SPEED_OPENING1_HIGH + 2 * i, impediment[i].minSpeedOpening);
                SetSint16Value(Adressen.ADR_MAX_SPEED_OPENING1_HIGH + 2 * i, impediment[i].maxSpeedOpening);
                SetSint16Value(Adressen.ADR_MIN_START_SPEED_CLOSING1_HIGH + 2 * i, impediment[i].minSpeedStartClosing);
                SetSint16Value(Adressen.ADR_MIN_START_SPEED_OPENING1_HIGH + 2 * i, impediment[i].minSpeedStartOpening);
            }
            SetUint8Value(Adressen.ADR_ACUSTIC_AT_OBSTACLE, tempValue);
        }
        /// <summary>
        /// The hard and soft brake limits go through the 3-byte SetSint32 writer, and the stop
        /// limits are signed 16-bit values.
        /// </summary>
        private static void SetManualBrakingPrefs(SicherheitsKurzschlussEinstellung manual)
        {
            SetSint32(Adressen.ADR_MANUALBRAKE_HARD_OPENING_VERY_HIGH, manual.speedLimitHardBrakeOpening);
            SetSint32(Adressen.ADR_MANUALBRAKE_SOFT_OPENING_VERY_HIGH, manual.speedLimitSoftBrakeOpening);
            SetSint16Value(Adressen.ADR_MANUALBRAKE_STOP_OPENING_HIGH, manual.speedLimitStopOpening);
            SetSint32(Adressen.ADR_MANUALBRAKE_HARD_CLOSING_VERY_HIGH, manual.speedLimitHardBrakeClosing);
            SetSint32(Adressen.ADR_MANUALBRAKE_SOFT_CLOSING_VERY_HIGH, manual.speedLimitSoftBrakeClosing);
            SetSint16Value(Adressen.ADR_MANUALBRAKE_STOP_CLOSING_HIGH, manual.speedLimitStopClosing);
        }

        /// <summary>
        /// Ten unsigned 16-bit time limits, each written to its own high-byte address.
        /// </summary>
        private static void SetMaxTimesPrefs(maximalZeitenEinstellungen maxTime)
        {
            SetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_HIGH, maxTime.maxTimeClosing);
            SetUint16Value(Adressen.ADR_MAX_TIME_OPENING_HIGH, maxTime.maxTimeOpening);
            SetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_PID_HIGH, maxTime.maxtimePIDClosing);
            SetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_SPEED_UP_HIGH, maxTime.maxTimeSpeedUpClosing);
            SetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_SPEED_DOWN_HIGH, maxTime.maxTimeSpeedDownClosing);
            SetUint16Value(Adressen.ADR_MAX_TIME_OPENING_PID_HIGH, maxTime.maxtimePIDOpening);
            SetUint16Value(Adressen.ADR_MAX_TIME_OPENING_SPEED_UP_HIGH, maxTime.maxTimeSpeedUpOpening);
            SetUint16Value(Adressen.ADR_MAX_TIME_OPENING_SPEED_DOWN_HIGH, maxTime.maxTimeSpeedDownOpening);
            SetUint16Value(Adressen.ADR_OPEN_AFTERPRESSURE_MAXTIME_HIGH, maxTime.maxTimePreesure);
            SetUint16Value(Adressen.ADR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_HIGH, maxTime.maxTimePressureNoSig);
        }
        /// <summary>
        /// The PID gains are unsigned 16-bit writes; maxSumErrors is split by hand, so 1000 becomes
        /// high byte 3 and low byte 232.
        /// </summary>
        private static void SetPIDPrefs(PIDEinstellungen pid)
        {
            SetUint8Value(Adressen.ADR_MAX_DELTA, pid.maxDelta);
            // MAXPWMSUM keeps its low byte below its high byte, so each byte goes to its own address.
            SetUint8Value(Adressen.ADR_MAXPWMSUM_HIGH, pid.maxSumErrors / 256);
            SetUint8Value(Adressen.ADR_MAXPWMSUM_LOW, pid.maxSumErrors % 256);
            SetUint16Value(Adressen.ADR_I_OPENING_HIGH, pid.iPartOpening);
            SetUint16Value(Adressen.ADR_D_OPENING_HIGH, pid.dPartOpening);
            SetUint16Value(Adressen.ADR_P_OPENING_HIGH, pid.pPartOpening);
            SetUint16Value(Adressen.ADR_I_CLOSING_HIGH, pid.iPartClosing);
            SetUint16Value(Adressen.ADR_D_CLOSING_HIGH, pid.dPartClosing);
            SetUint16Value(Adressen.ADR_P_CLOSING_HIGH, pid.pPartClosing);
        }
        /// <summary>
        /// Needs at least five entries. The stroke percents go to consecutive bytes, the hall
        /// counts and times use a stride of 8 and the PWM values a stride of 4. The reverse-enable
        /// flags become two 5-bit masks, one per direction.
        /// </summary>
        private static void SetReversePrefs(ReverseEinstellungen[] reverse)
        {
            for (int i = 0; i < 5; i++)
            {
                SetUint8Value(Adressen.ADR_REVERSE_OPENING_ANGLE1 + i, reverse[i].strokePercentOpening);
                SetUint8Value(Adressen.ADR_REVERSE_CLOSING_ANGLE1 + i, reverse[i].strokePercentClosing);
                // For entry 2, for example, the closing hall count goes to
                // ADR_REVERSE_HALLNUMBER_CLOSING1_HIGH + 16 and the closing PWM to
                // ADR_REVERSE_PWM_CLOSING1_HIGH + 8.
                SetUint16Value(Adressen.ADR_REVERSE_HALLNUMBER_CLOSING1_HIGH + 8 * i, reverse[i].hallNumberClosing);
                SetUint16Value(Adressen.ADR_REVERSE_HALLNUMBER_OPENING1_HIGH + 8 * i, reverse[i].hallNumberOpening);
                SetUint16Value(Adressen.ADR_REVERSE_PWM_CLOSING1_HIGH + 4 * i, reverse[i].pwmClosing);
                SetUint16Value(Adressen.ADR_REVERSE_PWM_OPENING1_HIGH + 4 * i, reverse[i].pwmOpening);
                SetUint16Value(Adressen.ADR_REVERSE_TIME_MS_CLOSING1_HIGH + 8 * i, reverse[i].timeClosing);
                SetUint16Value(Adressen.ADR_REVERSE_TIME_MS_OPENING1_HIGH + 8 * i, reverse[i].timeOpening);
            }
            int tempValue = 0;
            int power = 1;
            // Entry i sets bit i of the closing mask; reverse enabled on entries 1 and 4 gives 2 +
            // 16 = 18.
            for (int i = 0; i < 5; i++)
            {
                if(reverse[i].isReverseClosing == true)
                    tempValue += power;
                power *= 2;
            }
                SetUint8Value(Adressen.ADR_REVERSE_ON_CLOSING, tempValue);
                tempValue = 0;
                power = 1;
            for (int i = 0; i < 5; i++)
            {
                if (reverse[i].isReverseOpening == true)
                    tempValue += power;
                power *= 2;
            }
                SetUint8Value(Adressen.ADR_REVERSE_ON_OPENING, tempValue);
        }

        /// <summary>
        /// Sends message 11 carrying the address, a big-endian 16-bit value and a trailing byte of
        /// 1; the device must answer with one byte equal to 5. Every writer waits 10 ms first, so
        /// each value adds at least that delay to an upload.
        /// </summary>
        private static void SetSint16Value(int adressHigh, int value)
        {
            // Negative values are turned into their 16-bit two's complement: -1 becomes 65535,
            // sent as 255, 255, and -300 becomes 65236, sent as 254, 212.
            if(value < 0)
                value = value + 65536;

            System.Threading.Thread.Sleep(10);
            byte[] temp = new byte[5];
            temp[0] = (byte)(adressHigh / 256);
            temp[1] = (byte)(adressHigh % 256);
            temp[2] = (byte)(value / 256);
            temp[3] = (byte)(value % 256);
            temp[4] = 1;
            Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(11, 5, temp), 1000);
            if (answerMessage == null || answerMessage.DLC != 1 || answerMessage.GetData(0) != 5) throw new Exception("Wrong answer to writemessage of adress " + adressHigh.ToString());
           
        }
        /// <summary>
        /// Sends the address, then the upper 16 bits and the lower 16 bits of value, each high byte
        /// first, with a trailing 0; the expected reply byte is 8.
        /// </summary>
        private static void SetUint32Value(int adressVeryVeryHigh, int value)
        {
            System.Threading.Thread.Sleep(10);
            byte[] temp = new byte[7];
            temp[0] = (byte)(adressVeryVeryHigh / 256);
            temp[1] = (byte)(adressVeryVeryHigh % 256);

            // Example with value 0x00012345: upperBytes is 1, giving bytes 0 and 1, and lowerBytes
            // is 0x2345, giving bytes 0x23 and 0x45.
            int lowerBytes = value % 65536;
            int upperBytes = value / 65536;

            temp[2] = (byte)(upperBytes / 256);
            temp[3] = (byte)(upperBytes % 256);

            temp[4] = (byte)(lowerBytes / 256);
            temp[5] = (byte)(lowerBytes % 256);
            temp[6] = 0;
            Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(11, 7, temp), 1000);
            if (answerMessage == null || answerMessage.DLC != 1 || answerMessage.GetData(0) != 8) throw new Exception("Wrong answer to writemessage of adress " + adressVeryVeryHigh.ToString());
        }
        /// <summary>
        /// Writes a 3-byte big-endian value after the address, followed by a 0 byte; the device
        /// must reply with one byte equal to 6.
        /// </summary>
        private static void SetSint32(int adressveryHigh, int value)
        {
            int[] digits = new int[3];
            if(value < 0)
            {
                value = value * (-1);
            }
            // Takes the low byte into the last digit on each pass and then shifts right by 8. For
            // 70000 this gives 112, then 17, then 1, so the bytes sent are 1, 17, 112.
            for (int i = 0; i < digits.Length; i++)
            {
                digits[digits.Length - 1 - i] = value % 256;
                value = value - digits[digits.Length - 1 - i];
                value = value / 256;
            }
           
                System.Threading.Thread.Sleep(10);
                byte[] temp = new byte[6];
                temp[0] = (byte)(adressveryHigh / 256);
                temp[1] = (byte)(adressveryHigh % 256);
                temp[2] = (byte)digits[0];
                temp[3] = (byte)digits[1];
                temp[4] = (byte)digits[2];
                temp[5] = 0;
                Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(11, 6, temp), 1000);
                if (answerMessage == null || answerMessage.DLC != 1 || answerMessage.GetData(0) != 6) throw new Exception("Wrong answer to writemessage of adress " + adressveryHigh.ToString());
            
        }
        /// <summary>
        /// Same framing as the signed 16-bit writer but with a trailing 0 and an expected reply
        /// byte of 4. No range check is done, so the caller must pass a value from 0 to 65535.
        /// </summary>
        private static void SetUint16Value(int adressHigh, int value)
        {
            System.Threading.Thread.Sleep(10);
            byte[] temp = new byte[5];
            temp[0] = (byte)(adressHigh / 256);
            temp[1] = (byte)(adressHigh % 256);
            // Example: 1024 is sent as high byte 4 and low byte 0.
            temp[2] = (byte)(value / 256);
            temp[3] = (byte)(value % 256);
            temp[4] = 0;
            Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(11, 5, temp), 1000);
            if (answerMessage == null || answerMessage.DLC != 1 || answerMessage.GetData(0) != 4) throw new Exception("Wrong answer to writemessage of adress " + adressHigh.ToString());
        }

        /// <summary>
        /// The smallest write: the address as two bytes, one data byte and a trailing 0, with the
        /// expected reply byte being 3.
        /// </summary>
        private static void SetUint8Value(int adress, int value)
        {
            System.Threading.Thread.Sleep(10);
            byte[] temp = new byte[4];
            temp[0] = (byte)(adress / 256);
            temp[1] = (byte)(adress % 256);
            // Only value % 256 is sent, so any higher bits of the value are dropped.
            temp[2] = (byte)(value % 256);
            temp[3] = 0;
            Nachricht answerMessage = ConnectionManager.AnswerToMessageTestID(new Nachricht(11, 3, temp), 1000);
            if (answerMessage == null || answerMessage.DLC != 1 || answerMessage.GetData(0) != 3) throw new Exception("Wrong answer to writemessage of adress " + adress.ToString());
        }
    }
}
