namespace ObvoVel
{
    /// <summary>
    /// Speed per direction below which the control loop takes over near the end position.
    /// </summary>
    class PIDStartEinstellung
    {
        public int pidLimitOpening { get; set; }
        public int pidLimitClosing { get; set; }
    }
}
