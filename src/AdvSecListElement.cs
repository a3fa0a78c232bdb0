namespace ObvoVel
{
    /// <summary>
    /// One row of the Advanced section list. The list view binds to these properties by name.
    /// </summary>
    public class AdvSecListElement
    {
        public string Direction { get; set; }
        public int Section { get; set; }
        public string Stroke { get; set; }
        public int Speed { get; set; }
        public int SoftStart { get; set; }
        public double MaxCurrent { get; set; }
        public int Collision { get; set; }
    }
}
