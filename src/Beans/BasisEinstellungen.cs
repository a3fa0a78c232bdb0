/*
 * Holds the basic settings as plain properties. PrefsGetter fills the booleans from bits of two
 * flag registers and resetAll from a separate register. GetBasicIntsofPrefs packs every boolean
 * except resetAll back into two values. The int properties hold register values as read.
 */
namespace ObvoVel.Beans
{   
    public class BasisEinstellungen
    {
        public bool resetAll { get; set; }
        public bool is24V { get; set; }
        public bool singleMotor { get; set; }
        public int numHallsOpen { get; set; }
        public bool atOpeningPostPressure { get; set; }
        public bool pressingButton { get; set; }
        public bool activePlayProtection { get; set; }
        public bool activeHeatProtection { get; set; }
        public bool obstacleMeasurement { get; set; }
        public int rangeOpen { get; set; }
        public int minDutyClosing { get; set; }
        public int minDutyOpening { get; set; }
        public int timeTillSleep { get; set; }
        public int maxDifferenceHallsignals { get; set; }
        public int activeTimeHeatProtection { get; set; }
        public bool changeDirectionHall { get; set; }
        public bool changeDirectionMotor { get; set; }
        public int negLimitHallsignals { get; set; }
        public int closeToOpen { get; set; }
        public int closeToClosed { get; set; }
        public bool signalatMovement { get; set; }
        public bool isTipToRun { get; set; }
        public bool areBrakesActive { get; set; }
        public bool isPushHoldModus { get; set; }
        public bool isInitDriveActive { get; set; }
        /// <summary>
        /// Set to 0 without any read when PrefsGetter.isOpeningDelayedAllowed is false.
        /// </summary>
        public int delayMsOpening { get; set; }

    }
}
