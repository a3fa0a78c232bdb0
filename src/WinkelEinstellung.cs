/*
 * Logic-free settings holder: one stroke percent plus a start PWM and a target speed for each
 * direction.
 */
namespace ObvoVel
{
    class WinkelEinstellung
    {
        public int strokePercent { get; set; }
        public int startPWMOpening { get; set; }
        public int startPWMClosing { get; set; }
        public int targetSpeedOpening { get; set; }
        public int targetSpeedClosing { get; set; }
    }
}
