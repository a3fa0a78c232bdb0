namespace ObvoVel
{
    /// <summary>
    /// Current limit in amperes up to a stroke percentage. The controller stores the raw value
    /// amperes times the factor of the supply voltage; reading divides by the same factor.
    /// </summary>
    class MaxStromEinstellungen
    {
        public static readonly double Is24VFactor = 78.0;
        public static readonly double Is12VFactor = 40.0;

        public int strokePercent { get; set; }
        public double maximalCurrent { get; set; }
    }
}
