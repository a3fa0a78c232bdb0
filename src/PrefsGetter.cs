/*
 * Loads the controller's settings into a new Einstellungen object, one request per value, and
 * publishes it in the static prefs field. GetPrefs runs the section readers in a fixed sequence on
 * a BackgroundWorker. Each section reader calls the width-specific readers at the bottom of the
 * class. Those readers encode every register address as a high and a low byte, send the request
 * through ConnectionManager.AnswerToMessage, and assemble the reply bytes most significant first.
 * Flag registers are unpacked bit by bit from the least significant bit, and GetBasicIntsofPrefs
 * packs the same flags back using the same bit positions.
 */
using ObvoVel.Beans;
using System;
using System.ComponentModel;
using System.Linq;

namespace ObvoVel
{
    class PrefsGetter
    {
        /// <summary>
        /// Replaced by a new object at the start of every GetPrefs run and then filled section by
        /// section, so if a read throws it is left only partly filled.
        /// </summary>
        public static Einstellungen prefs;
        /// <summary>
        /// Read by GetBasisPrefs: when false, the opening-delay registers are not requested and
        /// delayMsOpening is set to 0.
        /// </summary>
        public static bool isOpeningDelayedAllowed;
       

        /// <summary>
        /// Packs the basic boolean settings into two values, with each true flag adding its bit
        /// weight, in the same bit order GetBasisPrefs uses to unpack them. Bit 7 is never set in
        /// either value, and resetAll is not packed. Example: singleMotor and is24V true with all
        /// others false gives byteWerte[0] = 1 + 2 = 3; making isTipToRun true as well gives
        /// byteWerte[1] = 8.
        /// </summary>
        public static int[] GetBasicIntsofPrefs(Einstellungen inputPrefs)
        {
            int[] byteWerte = new int[2]; 
            // First value: singleMotor is bit 0 (weight 1), and each following flag doubles the
            // weight, up to atOpeningPostPressure at bit 6 (weight 64).
            if (inputPrefs.basis.singleMotor)
            {
                byteWerte[0]++;
            }
            if (inputPrefs.basis.is24V)
            {
                byteWerte[0] += 2;
                    
            }
            if (inputPrefs.basis.changeDirectionHall)
            {
                byteWerte[0] += 4;
            }
            if(inputPrefs.basis.pressingButton)
            {
                byteWerte[0] += 8;
            }
            if(inputPrefs.basis.obstacleMeasurement)
            {
                byteWerte[0] += 16;
            }
            if(inputPrefs.basis.signalatMovement)
            {
                byteWerte[0] += 32;
            }
            if (inputPrefs.basis.atOpeningPostPressure)
            {
                byteWerte[0] += 64;
            }
            // Second value: heat protection takes bit 0, and the following flags continue up to
            // isPushHoldModus at bit 6.
            if (inputPrefs.basis.activeHeatProtection)
            {
                byteWerte[1]++;
            }
            if (inputPrefs.basis.activePlayProtection)
            {
                byteWerte[1] += 2;
            }
            if (inputPrefs.basis.changeDirectionMotor)
            {
                byteWerte[1] += 4;
            }
            if (inputPrefs.basis.isTipToRun)
            {
                byteWerte[1] += 8;
            }
            if (inputPrefs.basis.areBrakesActive)
            {
                byteWerte[1] += 16;
            }
            if (inputPrefs.basis.isInitDriveActive)
            {
                byteWerte[1] += 32;
            }
            if (inputPrefs.basis.isPushHoldModus)
            {
                byteWerte[1] += 64;
            }

            return byteWerte;
        }

        /// <summary>
        /// Each ramp value is a single unsigned byte, so the results range from 0 to 255.
        /// </summary>
        private static void GetAccelerationPrefs(Einstellungen prefs)
        {
            prefs.acceleration = new BeschleunigungsEinstellung();
            prefs.acceleration.speedDownAccelerationOpening = GetUint8Value(Adressen.ADR_SPEEDDOWN_RAMP_OPENING);
            prefs.acceleration.speedDownAccelerationClosing = GetUint8Value(Adressen.ADR_SPEEDDOWN_RAMP_CLOSING);
            prefs.acceleration.speedUpAccelerationOpening = GetUint8Value(Adressen.ADR_SPEEDUP_RAMP_OPENING);
            prefs.acceleration.speedUpAccelerationClosing = GetUint8Value(Adressen.ADR_SPEEDUP_RAMP_CLOSING);
        }

        /// <summary>
        /// Fills ten stroke entries. The percentage of entry i sits at the first angle address plus
        /// i. The high and low addresses of each 16-bit value for entry i lie 2*i past those of
        /// entry 0. All four speed and PWM values are read signed.
        /// </summary>
        private static void GetAnglePrefs(Einstellungen prefs)
        {
            prefs.stroke = new WinkelEinstellung[10];
            for (int i = 0; i < 10; i++)
            {
                prefs.stroke[i] = new WinkelEinstellung();
                prefs.stroke[i].strokePercent = GetUint8Value(Adressen.ADR_STARTPWM_ANGLE1 + i);
                prefs.stroke[i].targetSpeedClosing = GetSint16Value(Adressen.ADR_SHOULD_CLOSING_SPEED1_HIGH + 2 * i, Adressen.ADR_SHOULD_CLOSING_SPEED1_LOW + 2 * i);
                prefs.stroke[i].targetSpeedOpening = GetSint16Value(Adressen.ADR_SHOULD_OPENING_SPEED1_HIGH + 2 * i, Adressen.ADR_SHOULD_OPENING_SPEED1_LOW + 2 * i);
                prefs.stroke[i].startPWMClosing = GetSint16Value(Adressen.ADR_START_CLOSING_PWM1_HIGH + 2 * i, Adressen.ADR_START_CLOSING_PWM1_LOW + 2 * i);
                prefs.stroke[i].startPWMOpening = GetSint16Value(Adressen.ADR_START_OPENING_PWM1_HIGH + 2 * i, Adressen.ADR_START_OPENING_PWM1_LOW + 2 * i);
            }
        }

        /// <summary>
        /// Reads the same register pair as numHallsOpen in GetBasisPrefs, also signed 16-bit,
        /// without loading the rest of the settings.
        /// </summary>
        public static int GetMaxHallSignals()
        {
            return GetSint16Value(Adressen.ADR_HALL_OPEN_HIGH, Adressen.ADR_HALL_OPEN_LOW);
        }

        /// <summary>
        /// Unpacks the first flag register from bit 0 upward. Each step tests the lowest bit with %
        /// 2 and then shifts right with / 2, so the order of the blocks is the bit order and must
        /// stay matched with GetBasicIntsofPrefs. Example: a register value of 5 (binary 101) sets
        /// singleMotor and changeDirectionHall and clears is24V.
        /// </summary>
        private static void GetBasisPrefs(Einstellungen prefs)
        {
            prefs.basis = new BasisEinstellungen();
            int data = GetUint8Value(Adressen.ADR_BASIC1);
            if (data % 2 == 0)
            {
                prefs.basis.singleMotor = false;
            }
            else
            {
                prefs.basis.singleMotor = true;
            }

            // Shifts right by one bit so the next flag moves into the lowest position.
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.is24V= false;
            }
            else
            {
                prefs.basis.is24V = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.changeDirectionHall = false;
            }
            else
            {
                prefs.basis.changeDirectionHall = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.pressingButton = false;
            }
            else
            {
                prefs.basis.pressingButton = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.obstacleMeasurement = false;
            }
            else
            {
                prefs.basis.obstacleMeasurement = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.signalatMovement = false;
            }
            else
            {
                prefs.basis.signalatMovement = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.atOpeningPostPressure = false;
            }
            else
            {
                prefs.basis.atOpeningPostPressure = true;
            }
            // The second flag register starts again at bit 0, with heat protection, matching
            // byteWerte[1] in GetBasicIntsofPrefs.
            data = GetUint8Value(Adressen.ADR_BASIC2);

            if (data % 2 == 0)
            {
                prefs.basis.activeHeatProtection = false;
            }
            else
            {
                prefs.basis.activeHeatProtection = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.activePlayProtection = false;
            }
            else
            {
                prefs.basis.activePlayProtection = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.changeDirectionMotor = false;
            }
            else
            {
                prefs.basis.changeDirectionMotor = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.isTipToRun = false;
            }
            else
            {
                prefs.basis.isTipToRun = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.areBrakesActive = false;
            }
            else
            {
                prefs.basis.areBrakesActive = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.isInitDriveActive = false;
            }
            else
            {
                prefs.basis.isInitDriveActive = true;
            }
            data = data / 2;
            if (data % 2 == 0)
            {
                prefs.basis.isPushHoldModus = false;
            }

            else
            {
                prefs.basis.isPushHoldModus = true;
            }
            
            

            // The remaining values are plain registers. One-byte reads give 0 to 255 and
            // GetUint16Value gives 0 to 65535. numHallsOpen is read signed, so raw values from
            // 32768 upward come back negative.
            prefs.basis.closeToOpen = GetUint8Value(Adressen.ADR_CLOSE_TO_OPEN);
            prefs.basis.closeToClosed = GetUint8Value(Adressen.ADR_CLOSE_TO_CLOSED);
            prefs.basis.maxDifferenceHallsignals = GetUint8Value(Adressen.ADR_MAX_HALL_DIST);
            prefs.basis.numHallsOpen = GetSint16Value(Adressen.ADR_HALL_OPEN_HIGH, Adressen.ADR_HALL_OPEN_LOW);
            prefs.basis.minDutyOpening = GetUint16Value(Adressen.ADR_MIN_PWM_OPENING_HIGH, Adressen.ADR_MIN_PWM_OPENING_LOW);
            prefs.basis.minDutyClosing = GetUint16Value(Adressen.ADR_MIN_PWM_CLOSING_HIGH, Adressen.ADR_MIN_PWM_CLOSING_LOW);
            prefs.basis.timeTillSleep = GetUint8Value(Adressen.ADR_SLEEP_TIME_S);
            prefs.basis.activeTimeHeatProtection = GetUint16Value(Adressen.ADR_ACTIVE_TIME_HEATPROTECTION_HIGH, Adressen.ADR_ACTIVE_TIME_HEATPROTECTION_LOW);
            prefs.basis.negLimitHallsignals = GetUint8Value(Adressen.ADR_MAX_NEG_HALL);
            prefs.basis.rangeOpen = GetUint8Value(Adressen.ADR_RANGE_OPEN);
            // When not allowed, the request is skipped entirely, so the stored delay is 0 rather
            // than whatever the registers hold.
            if (isOpeningDelayedAllowed)
            {
                prefs.basis.delayMsOpening = GetUint16Value(Adressen.ADR_HIGH_DELAY_OPENING,
                Adressen.ADR_LOW_DELAY_OPENING);
            }
            else
            {
                prefs.basis.delayMsOpening = 0;

            }
            // Only the lowest bit of the reset register is tested, so any odd value sets resetAll.
            data = GetUint8Value(Adressen.ADR_RESET);
            
            if (data % 2 == 0)
            {
                prefs.basis.resetAll = false;
            }
            else
            {
                prefs.basis.resetAll = true;
            }
        }

        /// <summary>
        /// Reads two unsigned 16-bit limits, one per direction, each from a high and low register
        /// pair.
        /// </summary>
        private static void GetClosePIDPrefs(Einstellungen prefs)
        {
            prefs.closePID = new PIDStartEinstellung();
            prefs.closePID.pidLimitClosing = GetUint16Value(Adressen.ADR_CLOSE_PID_SPEED_CLOSING_HIGH, Adressen.ADR_CLOSE_PID_SPEED_CLOSING_LOW);
            prefs.closePID.pidLimitOpening = GetUint16Value(Adressen.ADR_CLOSE_PID_SPEED_OPENING_HIGH, Adressen.ADR_CLOSE_PID_SPEED_OPENING_LOW);
        }

        /// <summary>
        /// Fills five obstacle entries. The acoustic register supplies one flag per entry from bit
        /// 0 upward, so a value of 5 (binary 00101) sets signal for entries 0 and 2 only, and bits
        /// above bit 4 are ignored. The deviation and difference values step 4 addresses per entry
        /// and the min/max speeds step 2; all of them are read signed 16-bit.
        /// </summary>
        private static void GetImpedimentPrefs(Einstellungen prefs)
        {
            prefs.obstacle = new HindernissEinstellung[5];
            int signalBits = GetUint8Value(Adressen.ADR_ACUSTIC_AT_OBSTACLE);
            for (int i = 0; i < 5; i++)
            {
                prefs.obstacle[i] = new HindernissEinstellung();
                if (signalBits % 2 == 1)//Checking every single bit for a 1 or 0 from the LSB
                {
                    prefs.obstacle[i].signal = true;
                }
                else
                {
                    prefs.obstacle[i].signal = false;
                }
                signalBits = signalBits / 2; //Next Bit in MSB direction
                prefs.obstacle[i].strokePercent = GetUint8Value(Adressen.ADR_OBSTACLE_ANGLE1 + i);
                prefs.obstacle[i].targetSpeedDeviationClosing = GetSint16Value(Adressen.ADR_DIFF_SHOULD_SPEED_CLOSING1_HIGH + 4 * i, Adressen.ADR_DIFF_SHOULD_SPEED_CLOSING1_LOW + 4 * i);
                prefs.obstacle[i].targetSpeedDeviationOpening = GetSint16Value(Adressen.ADR_DIFF_SHOULD_SPEED_OPENING1_HIGH + 4 * i, Adressen.ADR_DIFF_SHOULD_SPEED_OPENING1_LOW + 4 * i);
                prefs.obstacle[i].diffSpeedClosing = GetSint16Value(Adressen.ADR_DIFF_CLOSE_SPEED_CLOSING1_HIGH + 4 * i, Adressen.ADR_DIFF_CLOSE_SPEED_CLOSING1_LOW + 4 * i);
                prefs.obstacle[i].diffSpeedOpening = GetSint16Value(Adressen.ADR_DIFF_CLOSE_SPEED_OPENING1_HIGH + 4 * i, Adressen.ADR_DIFF_CLOSE_SPEED_OPENING1_LOW + 4 * i);
                prefs.obstacle[i].diffSpeedStartClosing = GetSint16Value(Adressen.ADR_DIFF_START_SPEED_CLOSING1_HIGH + 4 * i, Adressen.ADR_DIFF_START_SPEED_CLOSING1_LOW + 4 * i);
                prefs.obstacle[i].diffSpeedStartOpening = GetSint16Value(Adressen.ADR_DIFF_START_SPEED_OPENING1_HIGH + 4 * i, Adressen.ADR_DIFF_START_SPEED_OPENING1_LOW + 4 * i);
                prefs.obstacle[i].minSpeedClosing = GetSint16Value(Adressen.ADR_MIN_SPEED_CLOSING1_HIGH + 2 * i, Adressen.ADR_MIN_SPEED_CLOSING1_LOW + 2 * i);
                prefs.obstacle[i].maxSpeedClosing = GetSint16Value(Adressen.ADR_MAX_SPEED_CLOSING1_HIGH + 2 * i, Adressen.ADR_MAX_SPEED_CLOSING1_LOW + 2 * i);
                prefs.obstacle[i].minSpeedOpening = GetSint16Value(Adressen.ADR_MIN_SPEED_OPENING1_HIGH + 2 * i, Adressen.ADR_MIN_SPEED_OPENING1_LOW + 2 * i);
                prefs.obstacle[i].maxSpeedOpening = GetSint16Value(Adressen.ADR_MAX_SPEED_OPENING1_HIGH + 2 * i, Adressen.ADR_MAX_SPEED_OPENING1_LOW + 2 * i);
                prefs.obstacle[i].minSpeedStartOpening = GetSint16Value(Adressen.ADR_MIN_START_SPEED_OPENING1_HIGH + 2 * i, Adressen.ADR_MIN_START_SPEED_OPENING1_LOW + 2 * i);
                prefs.obstacle[i].minSpeedStartClosing = GetSint16Value(Adressen.ADR_MIN_START_SPEED_CLOSING1_HIGH + 2 * i, Adressen.ADR_MIN_START_SPEED_CLOSING1_LOW + 2 * i);
            }
        }

        /// <summary>
        /// The hard and soft brake limits are 24-bit magnitudes from three registers. The closing
        /// ones are passed isNeg true and so come back zero or negative, while the opening ones
        /// come back zero or positive. The stop limits are signed 16-bit values.
        /// </summary>
        private static void GetManualBrakingPrefs(Einstellungen prefs)
        {
            prefs.manual = new SicherheitsKurzschlussEinstellung();
            prefs.manual.speedLimitHardBrakeOpening = GetSint32(Adressen.ADR_MANUALBRAKE_HARD_OPENING_VERY_HIGH, Adressen.ADR_MANUALBRAKE_HARD_OPENING_HIGH, Adressen.ADR_MANUALBRAKE_HARD_OPENING_LOW,false);
            prefs.manual.speedLimitSoftBrakeOpening = GetSint32(Adressen.ADR_MANUALBRAKE_SOFT_OPENING_VERY_HIGH, Adressen.ADR_MANUALBRAKE_SOFT_OPENING_HIGH, Adressen.ADR_MANUALBRAKE_SOFT_OPENING_LOW,false);
            prefs.manual.speedLimitStopOpening = GetSint16Value(Adressen.ADR_MANUALBRAKE_STOP_OPENING_HIGH, Adressen.ADR_MANUALBRAKE_STOP_OPENING_LOW);
            prefs.manual.speedLimitHardBrakeClosing = GetSint32(Adressen.ADR_MANUALBRAKE_HARD_CLOSING_VERY_HIGH, Adressen.ADR_MANUALBRAKE_HARD_CLOSING_HIGH, Adressen.ADR_MANUALBRAKE_HARD_CLOSING_LOW,true);
            prefs.manual.speedLimitSoftBrakeClosing = GetSint32(Adressen.ADR_MANUALBRAKE_SOFT_CLOSING_VERY_HIGH, Adressen.ADR_MANUALBRAKE_SOFT_CLOSING_HIGH, Adressen.ADR_MANUALBRAKE_SOFT_CLOSING_LOW,true);
            prefs.manual.speedLimitStopClosing = GetSint16Value(Adressen.ADR_MANUALBRAKE_STOP_CLOSING_HIGH, Adressen.ADR_MANUALBRAKE_STOP_CLOSING_LOW);
        }

        /// <summary>
        /// All ten time limits are unsigned 16-bit values from 0 to 65535.
        /// </summary>
        private static void GetMaxTimesPrefs(Einstellungen prefs)
        {
            prefs.maxTime = new maximalZeitenEinstellungen();
            prefs.maxTime.maxTimeClosing = GetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_HIGH, Adressen.ADR_MAX_TIME_CLOSING_LOW);
            prefs.maxTime.maxTimeOpening = GetUint16Value(Adressen.ADR_MAX_TIME_OPENING_HIGH, Adressen.ADR_MAX_TIME_OPENING_LOW);
            prefs.maxTime.maxtimePIDClosing = GetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_PID_HIGH, Adressen.ADR_MAX_TIME_CLOSING_PID_LOW);
            prefs.maxTime.maxTimeSpeedUpClosing = GetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_SPEED_UP_HIGH, Adressen.ADR_MAX_TIME_CLOSING_SPEED_UP_LOW);
            prefs.maxTime.maxTimeSpeedDownClosing = GetUint16Value(Adressen.ADR_MAX_TIME_CLOSING_SPEED_DOWN_HIGH, Adressen.ADR_MAX_TIME_CLOSING_SPEED_DOWN_LOW);
            prefs.maxTime.maxtimePIDOpening = GetUint16Value(Adressen.ADR_MAX_TIME_OPENING_PID_HIGH, Adressen.ADR_MAX_TIME_OPENING_PID_LOW);
            prefs.maxTime.maxTimeSpeedUpOpening = GetUint16Value(Adressen.ADR_MAX_TIME_OPENING_SPEED_UP_HIGH, Adressen.ADR_MAX_TIME_OPENING_SPEED_UP_LOW);
            prefs.maxTime.maxTimeSpeedDownOpening = GetUint16Value(Adressen.ADR_MAX_TIME_OPENING_SPEED_DOWN_HIGH, Adressen.ADR_MAX_TIME_OPENING_SPEED_DOWN_LOW);
            prefs.maxTime.maxTimePreesure = GetUint16Value(Adressen.ADR_OPEN_AFTERPRESSURE_MAXTIME_HIGH, Adressen.ADR_OPEN_AFTERPRESSURE_MAXTIME_LOW);
            prefs.maxTime.maxTimePressureNoSig = GetUint16Value(Adressen.ADR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_HIGH, Adressen.ADR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_LOW);
        }

        /// <summary>
        /// maxDelta is a single byte; the error-sum limit and the six per-direction parts are
        /// unsigned 16-bit values.
        /// </summary>
        private static void GetPIDPrefs(Einstellungen prefs)
        {
            prefs.pid = new PIDEinstellungen();
            prefs.pid.maxDelta = GetUint8Value(Adressen.ADR_MAX_DELTA);
            prefs.pid.maxSumErrors = GetUint16Value(Adressen.ADR_MAXPWMSUM_HIGH, Adressen.ADR_MAXPWMSUM_LOW);
            prefs.pid.iPartOpening = GetUint16Value(Adressen.ADR_I_OPENING_HIGH, Adressen.ADR_I_OPENING_LOW);
            prefs.pid.dPartOpening = GetUint16Value(Adressen.ADR_D_OPENING_HIGH, Adressen.ADR_D_OPENING_LOW);
            prefs.pid.pPartOpening = GetUint16Value(Adressen.ADR_P_OPENING_HIGH, Adressen.ADR_P_OPENING_LOW);
            prefs.pid.iPartClosing = GetUint16Value(Adressen.ADR_I_CLOSING_HIGH, Adressen.ADR_I_CLOSING_LOW);
            prefs.pid.dPartClosing = GetUint16Value(Adressen.ADR_D_CLOSING_HIGH, Adressen.ADR_D_CLOSING_LOW);
            prefs.pid.pPartClosing = GetUint16Value(Adressen.ADR_P_CLOSING_HIGH, Adressen.ADR_P_CLOSING_LOW);
        }
        /// <summary>
        /// DoWork handler for a BackgroundWorker that must have WorkerReportsProgress enabled,
        /// since ReportProgress is called on the sender. It reports 20, 40, 60, 80 and 100 as
        /// groups of sections finish. Any exception, including a failed cast of sender or a failed
        /// reply, is caught and turned into a single report of 99. The run therefore completes
        /// without an Error, and a progress value of 99 is the only sign of the failure.
        /// </summary>
        public static void GetPrefs(object sender, DoWorkEventArgs e)
        {
            try {
                prefs = new Einstellungen();

                // Must come first: GetMaxCurrentPrefs and GetInitDrivePrefs read prefs.basis.is24V
                // to choose their conversion factor.
                GetBasisPrefs(prefs);
                GetPIDPrefs(prefs);
                ((BackgroundWorker)sender).ReportProgress(20);
                GetAnglePrefs(prefs);
                GetImpedimentPrefs(prefs);
                ((BackgroundWorker)sender).ReportProgress(40);
                GetReversePrefs(prefs);
                GetAccelerationPrefs(prefs);
                ((BackgroundWorker)sender).ReportProgress(60);
                GetManualBrakingPrefs(prefs);
                GetClosePIDPrefs(prefs);
                GetMaxTimesPrefs(prefs);
                ((BackgroundWorker)sender).ReportProgress(80);

                GetMaxCurrentPrefs(prefs);
                GetHardTopPrefs(prefs);
                GetInitDrivePrefs(prefs);
                ((BackgroundWorker)sender).ReportProgress(100);

            }
            catch (System.Exception)
            {
                ((BackgroundWorker)sender).ReportProgress(99);
            }
            
        }

        /// <summary>
        /// Converts the raw init-drive current with the 24 V or 12 V factor of
        /// MaxStromEinstellungen, chosen by prefs.basis.is24V, and rounds it to one decimal place.
        /// The time is unsigned 16-bit, while start PWM, target speed and minimum speed are signed
        /// 16-bit.
        /// </summary>
        private static void GetInitDrivePrefs(Einstellungen prefs)
        {
            prefs.init_drive = new InitDriveEinstellungen();
            int value = GetUint16Value(Adressen.ADR_MAX_CURRENT_INIT_CLOSING_HIGH,
                                           Adressen.ADR_MAX_CURRENT_INIT_CLOSING_LOW);
            if (prefs.basis.is24V)
            {
                prefs.init_drive.maximalCurrent = Math.Round(
                    value / MaxStromEinstellungen.Is24VFactor, 1);
            }
            else
            {
               prefs.init_drive.maximalCurrent = Math.Round(
                    value / MaxStromEinstellungen.Is12VFactor, 1);
            }
            prefs.init_drive.maximumTime = GetUint16Value(Adressen.ADR_HIGH_MAX_MS_INIT_CLOSING, Adressen.ADR_LOW_MAX_MS_INIT_CLOSING);
            prefs.init_drive.startPWM = GetSint16Value(Adressen.ADR_HIGH_START_PWM_INIT_CLOSING, Adressen.ADR_LOW_START_PWM_INIT_CLOSING);
            prefs.init_drive.targetSpeed = GetSint16Value(Adressen.ADR_HIGH_SHOULD_INIT_CLOSING, Adressen.ADR_LOW_SHOULD_INIT_CLOSING); 
            prefs.init_drive.minSpeed = GetSint16Value(Adressen.ADR_HIGH_MIN_INIT_CLOSING, Adressen.ADR_LOW_MIN_INIT_CLOSING);

        }

        /// <summary>
        /// Reads two stroke percentages as single bytes and a minimum opening speed read unsigned,
        /// so the speed is never negative.
        /// </summary>
        private static void GetHardTopPrefs(Einstellungen prefs)
        {
            prefs.hard_top = new TipToRunFunctionEinstellungen();
            prefs.hard_top.maxstrokePercentOpening = GetUint8Value(Adressen.ADR_HARD_TOP_OPENING_MAX_STROKE_PER);
            prefs.hard_top.minstrokePercentOpening = GetUint8Value(Adressen.ADR_HARD_TOP_OPENING_MIN_STROKE_PER);
            prefs.hard_top.minSpeedOpening = GetUint16Value(Adressen.ADR_HARD_TOP_OPENING_MIN_SPEED_HIGH, Adressen.ADR_HARD_TOP_OPENING_MIN_SPEED_LOW);
        }

        /// <summary>
        /// Fills five closing and five opening current limits. Each raw 16-bit current is divided
        /// by the factor for the supply voltage given by prefs.basis.is24V and rounded to one
        /// decimal place. The current registers step 2 addresses per entry and the stroke
        /// percentages step 1.
        /// </summary>
        private static void GetMaxCurrentPrefs(Einstellungen prefs)
        {

            prefs.maxCurrentClosing = new MaxStromEinstellungen[5];
            prefs.maxCurrentOpening = new MaxStromEinstellungen[5];
            for (int i = 0; i < 5; i++)
            {
                prefs.maxCurrentClosing[i] = new MaxStromEinstellungen();
                prefs.maxCurrentOpening[i] = new MaxStromEinstellungen();

                // value is reused for the opening current further down, so the closing current
                // must be converted before it is overwritten.
                int value = GetUint16Value(Adressen.ADR_MAX_CURRENT_CLOSING_HIGH_1+i*2,
                                           Adressen.ADR_MAX_CURRENT_CLOSING_LOW_1 + i * 2);


                if (prefs.basis.is24V)
                {
                    prefs.maxCurrentClosing[i].maximalCurrent = Math.Round(
                        value / MaxStromEinstellungen.Is24VFactor, 1);
                }
                else
                {
                    prefs.maxCurrentClosing[i].maximalCurrent = Math.Round(
                        value / MaxStromEinstellungen.Is12VFactor, 1);
                }

                prefs.maxCurrentClosing[i].strokePercent = GetUint8Value(
                    Adressen.ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_1 + i);

                value = GetUint16Value(Adressen.ADR_MAX_CURRENT_OPENING_HIGH_1 + i * 2,
                                           Adressen.ADR_MAX_CURRENT_OPENING_LOW_1 + i * 2);
                if (prefs.basis.is24V)
                {
                    prefs.maxCurrentOpening[i].maximalCurrent = Math.Round(
                        value / MaxStromEinstellungen.Is24VFactor, 1);
                }
                else
                {
                    prefs.maxCurrentOpening[i].maximalCurrent = Math.Round(
                        value / MaxStromEinstellungen.Is12VFactor, 1);
                }
                prefs.maxCurrentOpening[i].strokePercent = GetUint8Value(
                    Adressen.ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_1 + i);
            }
        }

        /// <summary>
        /// Fills five reverse entries. Hall numbers and times step 8 addresses per entry, PWM
        /// values step 4, and all of these are unsigned 16-bit; the stroke percentages step 1.
        /// </summary>
        private static void GetReversePrefs(Einstellungen prefs)
        {
            prefs.reverse = new ReverseEinstellungen[5];
            for (int i=0;i<5;i++)
            {
                prefs.reverse[i] = new ReverseEinstellungen();
                prefs.reverse[i].strokePercentOpening = GetUint8Value(Adressen.ADR_REVERSE_OPENING_ANGLE1 + i);
                prefs.reverse[i].strokePercentClosing = GetUint8Value(Adressen.ADR_REVERSE_CLOSING_ANGLE1 + i);
                prefs.reverse[i].hallNumberClosing = GetUint16Value(Adressen.ADR_REVERSE_HALLNUMBER_CLOSING1_HIGH+8*i, Adressen.ADR_REVERSE_HALLNUMBER_CLOSING1_LOW+8*i);
                prefs.reverse[i].hallNumberOpening = GetUint16Value(Adressen.ADR_REVERSE_HALLNUMBER_OPENING1_HIGH + 8 * i, Adressen.ADR_REVERSE_HALLNUMBER_OPENING1_LOW + 8 * i);
                prefs.reverse[i].pwmClosing = GetUint16Value(Adressen.ADR_REVERSE_PWM_CLOSING1_HIGH + 4 * i, Adressen.ADR_REVERSE_PWM_CLOSING1_LOW + 4 * i);
                prefs.reverse[i].pwmOpening = GetUint16Value(Adressen.ADR_REVERSE_PWM_OPENING1_HIGH + 4 * i, Adressen.ADR_REVERSE_PWM_OPENING1_LOW + 4 * i);
                prefs.reverse[i].timeClosing = GetUint16Value(Adressen.ADR_REVERSE_TIME_MS_CLOSING1_HIGH + 8 * i, Adressen.ADR_REVERSE_TIME_MS_CLOSING1_LOW + 8 * i);
                prefs.reverse[i].timeOpening = GetUint16Value(Adressen.ADR_REVERSE_TIME_MS_OPENING1_HIGH + 8 * i, Adressen.ADR_REVERSE_TIME_MS_OPENING1_LOW + 8 * i);
            }
            // Runs after the loop above because the entries must already exist. The closing enable
            // register gives one flag per entry from bit 0, so 3 (binary 00011) enables reversing
            // for entries 0 and 1 only, and bits above bit 4 are ignored.
            int data = GetUint8Value(Adressen.ADR_REVERSE_ON_CLOSING);

            for (int i = 0; i < 5; i++)
            {
                if (data % 2 == 0)
                {
                    prefs.reverse[i].isReverseClosing= false;
                }
                else
                {
                    prefs.reverse[i].isReverseClosing = true;
                }
                data = data / 2;
            }
            // Same unpacking for opening; data is reloaded here rather than continuing from the
            // leftover closing bits.
            data = GetUint8Value(Adressen.ADR_REVERSE_ON_OPENING);
            for (int i = 0; i < 5; i++)
            {
                if (data % 2 == 0)
                {
                    prefs.reverse[i].isReverseOpening = false;
                }
                else
                {
                    prefs.reverse[i].isReverseOpening = true;
                }
                data = data / 2;
            }
        }

        /// <summary>
        /// Reinterprets the 16-bit value as two's complement: 0 to 32767 pass through unchanged,
        /// and 32768 to 65535 map to -32768 to -1. For example, 65535 becomes -1 and 65436 becomes
        /// -100.
        /// </summary>
        private static int GetSint16Value(Nachricht nachricht)
        { 
            int data = GetUint16Value(nachricht);
            
            if (data < 32768)
            {
                return data;
            }
            return data - 65536;
        }

        /// <summary>
        /// Each address becomes a high byte (adr / 256) and a low byte (adr % 256), so the request
        /// carries 4 data bytes for two addresses; for example, address 300 becomes 1, 44.
        /// Addresses must fit in 16 bits, because each byte cast keeps only the low 8 bits.
        /// </summary>
        private static int GetSint16Value(int adressHigh, int adressLow)
        {
            byte[] datas = { (byte)(adressHigh / 256), (byte)(adressHigh % 256), (byte)(adressLow / 256), (byte)(adressLow % 256) };
            return GetSint16Value(ConnectionManager.AnswerToMessage(new Nachricht(13, 4, datas),500));
        }


        /// <summary>
        /// Combines the first three reply bytes, most significant first, into a magnitude from 0 to
        /// 16777215 and negates it when isNeg is set. For example, bytes 1, 2, 3 give 65536 + 512 +
        /// 3 = 66051, or -66051 with isNeg. The sign comes only from the caller, never from the
        /// data.
        /// </summary>
        private static int GetSint32(Nachricht nachricht, bool isNeg)
        {
            int data = nachricht.GetData(0) * 65536 + nachricht.GetData(1) * 256 + nachricht.GetData(2);
            if (isNeg)
            {
                data *= -1;
            }
            return data;

        }

        /// <summary>
        /// Sends three addresses as six bytes, with the high byte first for each.
        /// </summary>
        public static int GetSint32(int adressveryHigh,int adressHigh, int adressLow,bool isNeg)
        {
            byte[] datas = { (byte)(adressveryHigh / 256), (byte)(adressveryHigh % 256),(byte)(adressHigh / 256), (byte)(adressHigh % 256), (byte)(adressLow / 256), (byte)(adressLow % 256) };
            return GetSint32(ConnectionManager.AnswerToMessage(new Nachricht(13, 6, datas),500),isNeg);

        }
        /// <summary>
        /// The first byte is cast to long before multiplying because 128 * 16777216 already exceeds
        /// int.MaxValue; the sum then stays long and covers 0 to 4294967295.
        /// </summary>
        private static long GetUint32(Nachricht nachricht)
        {
            return (long)nachricht.GetData(0) * 16777216 + nachricht.GetData(1) *65536 + nachricht.GetData(2) * 256 + nachricht.GetData(3);
        }

        /// <summary>
        /// Sends four addresses as eight bytes, with the high byte first for each.
        /// </summary>
        public static long GetUint32(int adressveryveryHigh, int adressveryHigh, int adressHigh, int adressLow)
        {
            byte[] datas = { (byte)(adressveryveryHigh / 256), (byte)(adressveryveryHigh % 256),(byte)(adressveryHigh / 256), (byte)(adressveryHigh % 256), (byte)(adressHigh / 256), (byte)(adressHigh % 256), (byte)(adressLow / 256), (byte)(adressLow % 256) };
            return GetUint32(ConnectionManager.AnswerToMessage(new Nachricht(13, 8, datas),500));
        }

        /// <summary>
        /// Big-endian: the first reply byte is the high byte, so 1 and 44 give 300.
        /// </summary>
        private static int GetUint16Value(Nachricht nachricht)
        {
            return nachricht.GetData(0)*256 + nachricht.GetData(1);
        }

        private static int GetUint16Value(int adressHigh, int adressLow)
        {
            byte[] datas = { (byte)(adressHigh/256), (byte)(adressHigh % 256), (byte)(adressLow / 256), (byte)(adressLow % 256) };
            return GetUint16Value(ConnectionManager.AnswerToMessage(new Nachricht(13, 4, datas),500));
        }

        /// <summary>
        /// Returns the first reply data value as an int.
        /// </summary>
        private static int GetUint8Value(Nachricht nachricht)
        {
            return nachricht.GetData(0);
        }

        /// <summary>
        /// A single address becomes two bytes. The second Nachricht argument equals the number of
        /// data bytes, here and in the other readers (2, 4, 6 and 8).
        /// </summary>
        private static int GetUint8Value(int adress)
        {
            byte[] datas = { (byte)(adress/256), (byte)(adress % 256)};
            return GetUint8Value(ConnectionManager.AnswerToMessage(new Nachricht(13, 2, datas),500));
        }

    }
}
