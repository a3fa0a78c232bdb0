/*
 * Holds one entry of the obstacle array in Einstellungen as plain values: each speed and deviation
 * value has an opening and a closing variant, plus a stroke value in percent and a signal switch,
 * all stored through the JSON settings file.
 */
namespace ObvoVel
{
    class HindernissEinstellung
    {
        public int targetSpeedDeviationOpening { get; set; }
        public int targetSpeedDeviationClosing { get; set; }

        public int diffSpeedOpening { get; set; }
        public int diffSpeedClosing { get; set; }
        public int diffSpeedStartOpening { get; set; }
        public int diffSpeedStartClosing { get; set; }

        public int minSpeedOpening { get; set; }
        public int minSpeedClosing { get; set; }

        public int maxSpeedOpening { get; set; }
        public int maxSpeedClosing { get; set; }

        public int minSpeedStartOpening { get; set; }
        public int minSpeedStartClosing { get; set; }

        public int strokePercent { get; set; }

        public bool signal { get; set; }
    }
}
