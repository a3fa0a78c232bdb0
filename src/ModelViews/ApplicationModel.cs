/*
 * Holds application options for tip-to-run, the opening hall number, obstacle detection and an
 * opening delay. Most of them are bindable properties that raise PropertyChanged through
 * PropertyObservable only when their value changes.
 */
namespace ObvoVel.ModelViews
{
    class ApplicationModel : PropertyObservable
    {
        private double tipToRunSensitivity;
        private int tipToRunRPM;
        private int tipToRunEnd;
        private int tipToRunStart;

        private bool isNumSet = false;
        private double hallNumopenPercent = 100;
        private int hallNumopenHC = 1000;
        private bool isObstacleDetection = true;

        private bool isOpeningDelay;
        private int openingDelayMS;

        /// <summary>
        /// Unlike the other properties, IsNumSet writes its field directly, so a change raises no
        /// PropertyChanged and bindings are not refreshed by it.
        /// </summary>
        public bool IsNumSet { get => isNumSet; set => isNumSet = value; }

        /// <summary>
        /// HallNumOpenPercent and HallNumOpenHC are separate fields, and setting one never updates
        /// the other.
        /// </summary>
        public double HallNumOpenPercent { get => hallNumopenPercent; set { SetProperty(ref hallNumopenPercent, value, nameof(HallNumOpenPercent)); } }

        public int HallNumOpenHC { get => hallNumopenHC; set { SetProperty(ref hallNumopenHC, value, nameof(HallNumOpenHC)); } }

        public double TipToRunSensitivity { get => tipToRunSensitivity; set { SetProperty(ref tipToRunSensitivity, value, nameof(TipToRunSensitivity)); } }

        public int TipToRunRPM { get => tipToRunRPM; set { SetProperty(ref tipToRunRPM, value, nameof(TipToRunRPM)); } }

        public int TipToRunEnd { get => tipToRunEnd; set { SetProperty(ref tipToRunEnd, value, nameof(TipToRunEnd)); } }

        public int TipToRunStart { get => tipToRunStart; set { SetProperty(ref tipToRunStart, value, nameof(TipToRunStart)); } }

        public bool IsObstacleDetection { get => isObstacleDetection; set { SetProperty(ref isObstacleDetection, value, nameof(IsObstacleDetection)); } }

        public bool IsOpeningDelay { get => isOpeningDelay; set { SetProperty(ref isOpeningDelay, value, nameof(IsOpeningDelay)); } }

        public int OpeningDelayMS { get => openingDelayMS; set { SetProperty(ref openingDelayMS, value, nameof(OpeningDelayMS)); } }
    }
}
