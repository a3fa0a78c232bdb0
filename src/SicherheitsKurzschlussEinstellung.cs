/*
 * Settings holder with no logic: hard-brake, soft-brake and stop speed limits, three for opening
 * and three for closing.
 */
namespace ObvoVel
{
    class SicherheitsKurzschlussEinstellung
    {
        public int speedLimitHardBrakeOpening { get; set; }
        public int speedLimitSoftBrakeOpening { get; set; }
        public int speedLimitStopOpening { get; set; }

        public int speedLimitHardBrakeClosing { get; set; }
        public int speedLimitSoftBrakeClosing { get; set; }
        public int speedLimitStopClosing { get; set; }


    }
}
