/*
 * Logic-free holder of three opening settings: a minimum speed and two stroke percents.
 */
namespace ObvoVel
{
    class TipToRunFunctionEinstellungen
    {
        public int minSpeedOpening { get; set; }
        public int maxstrokePercentOpening { get; set; }
        public int minstrokePercentOpening { get; set; }
    }
}
