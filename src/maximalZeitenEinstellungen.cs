namespace ObvoVel
{
    /// <summary>
    /// Time limits of a movement and of its phases, each an unsigned 16-bit register value.
    /// </summary>
    class maximalZeitenEinstellungen
    {
        public int maxTimeOpening { get; set; }
        public int maxTimeClosing { get; set; }
        public int maxtimePIDOpening { get; set; }
        public int maxtimePIDClosing { get; set; }
        public int maxTimeSpeedUpOpening { get; set; }
        public int maxTimeSpeedUpClosing { get; set; }
        public int maxTimeSpeedDownOpening { get; set; }
        public int maxTimeSpeedDownClosing { get; set; }
        public int maxTimePreesure { get; set; }
        public int maxTimePressureNoSig { get; set; }
    }
}
