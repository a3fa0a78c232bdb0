/*
 * Holds one drive profile as plain read/write properties over private fields, with no validation
 * or logic of its own. AntriebFileHandler turns instances to and from JSON through these public
 * properties, and AntriebsAuswahl lists them for selection.
 */
namespace ObvoVel
{
    public class Antrieb
    {
        /// <summary>
        /// Starts at 420, and drivename and profileAuthor start at "---". A profile read from JSON
        /// keeps these starting values for any property the JSON leaves out, because
        /// deserialization builds the object with its initializers first.
        /// </summary>
        private int maximumStroke = 420; 

        private string drivename = "---";
        private string profileAuthor = "---";

        private int driveLengthExtended;

        private int passiveFrictionExtension;

        private int passiveFrictionCompression;

        private int ratedForceExtension;

        private int ratedForceCompression;

        private int noLoadSpeed;

        private int strokeLength;

        private int motorTorque;

        /// <summary>
        /// The only fractional value in the profile; every other numeric setting is a whole number.
        /// </summary>
        private double gearBoxRatio;

        private int spindlepitch;

        private bool is24V;

        public int MaximumStroke { get => maximumStroke; set => maximumStroke = value; }
        public string Drivename { get => drivename; set => drivename = value; }
        public string ProfileAuthor { get => profileAuthor; set => profileAuthor = value; }
        public int StrokeLength { get => strokeLength; set => strokeLength = value; }
        public int DriveLengthExtended { get => driveLengthExtended; set => driveLengthExtended = value; }
        public int PassiveFrictionExtension { get => passiveFrictionExtension; set => passiveFrictionExtension = value; }
        public int PassiveFrictionCompression { get => passiveFrictionCompression; set => passiveFrictionCompression = value; }
        public int RatedForceExtension { get => ratedForceExtension; set => ratedForceExtension = value; }
        public int RatedForceCompression { get => ratedForceCompression; set => ratedForceCompression = value; }
        public int NoLoadSpeed { get => noLoadSpeed; set => noLoadSpeed = value; }
        public int MotorTorque { get => motorTorque; set => motorTorque = value; }
        public double GearBoxRatio { get => gearBoxRatio; set => gearBoxRatio = value; }
        public int Spindlepitch { get => spindlepitch; set => spindlepitch = value; }
        public bool Is24V { get => is24V; set => is24V = value; }
    }
}
