/*
 * Settings holder with no logic: one set of reverse flag, stroke percent, time, PWM and hall
 * number for closing, and the same set for opening.
 */
namespace ObvoVel
{
    class ReverseEinstellungen
    {
        public bool isReverseClosing { get; set; }
        public int strokePercentClosing { get; set; }
        public int timeClosing { get; set; }
        public int pwmClosing { get; set; }
        public int hallNumberClosing { get; set; }

        public bool isReverseOpening { get; set; }
        public int strokePercentOpening { get; set; }
        public int timeOpening { get; set; }
        public int pwmOpening { get; set; }
        public int hallNumberOpening { get; set; }
    }
}
