/*
 * Holds the four ramp values, one up and one down for each direction, each read by PrefsGetter as
 * one unsigned byte.
 */
namespace ObvoVel.Beans
{
    class BeschleunigungsEinstellung
    {
        public int speedUpAccelerationOpening { get; set; }
        public int speedDownAccelerationOpening { get; set; }

        public int speedUpAccelerationClosing { get; set; }
        public int speedDownAccelerationClosing { get; set; }
    }
}
