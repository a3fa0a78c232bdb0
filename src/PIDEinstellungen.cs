namespace ObvoVel
{
    /// <summary>
    /// Control loop values: the delta limit, the error sum limit and the P, I and D parts per
    /// direction.
    /// </summary>
    class PIDEinstellungen
    {
        public int maxDelta { get; set; }
        public int maxSumErrors { get; set; }
        public int pPartOpening { get; set; }
        public int iPartOpening { get; set; }
        public int dPartOpening { get; set; }
        public int pPartClosing { get; set; }
        public int iPartClosing { get; set; }
        public int dPartClosing { get; set; }
    }
}
