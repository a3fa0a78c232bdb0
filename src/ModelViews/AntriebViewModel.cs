/*
 * Holds the drive's mechanical data for binding and converts between motor units and millimetres.
 * Each property setter notifies through PropertyObservable, and GetNewAntrieb copies the current
 * values into a fresh Antrieb. The four static helpers use a model's gear box ratio and spindle
 * pitch to turn revolutions per minute into mm/s and hall counts into mm, and back again. Each
 * helper returns 0 instead of computing when the value it divides by is not positive.
 */
using Newtonsoft.Json;
using System;

namespace ObvoVel.ModelViews
{
    class AntriebViewModel : PropertyObservable
    {
        private int maximumStroke = 1000; //hallValue * Spindlepitch / gearboxratio
        private string drivename = "---";
        private string profileAuthor = "---";
        private int driveLengthExtended;
        private int passiveFrictionExtension;
        private int passiveFrictionCompression;
        private int ratedForceExtension;
        private int ratedForceCompression;
        private int noLoadSpeed;
        private int motorTorque;
        private double gearBoxRatio;
        private bool is24V = true;
        private int spindlepitch;
        private int strokeLength;

        public int MaximumStroke { get => maximumStroke; set { SetProperty(ref maximumStroke, value, nameof(MaximumStroke)); } }

        public string Drivename { get => drivename; set { SetProperty(ref drivename, value, nameof(Drivename)); } }

        public string ProfileAuthor { get => profileAuthor; set { SetProperty(ref profileAuthor, value, nameof(ProfileAuthor)); } }

        public int StrokeLength { get => strokeLength; set { SetProperty(ref strokeLength, value, nameof(StrokeLength)); } }

        public int DriveLengthExtended { get => driveLengthExtended; set { SetProperty(ref driveLengthExtended, value, nameof(DriveLengthExtended)); } }

        public int PassiveFrictionExtension { get => passiveFrictionExtension; set { SetProperty(ref passiveFrictionExtension, value, nameof(PassiveFrictionExtension)); } }

        public int PassiveFrictionCompression { get => passiveFrictionCompression; set { SetProperty(ref passiveFrictionCompression, value, nameof(PassiveFrictionCompression)); } }

        public int RatedForceExtension { get => ratedForceExtension; set { SetProperty(ref ratedForceExtension, value, nameof(RatedForceExtension)); } }

        public int RatedForceCompression { get => ratedForceCompression; set { SetProperty(ref ratedForceCompression, value, nameof(RatedForceCompression)); } }

        public int NoLoadSpeed { get => noLoadSpeed; set { SetProperty(ref noLoadSpeed, value, nameof(NoLoadSpeed)); } }

        public int MotorTorque { get => motorTorque; set { SetProperty(ref motorTorque, value, nameof(MotorTorque)); } }

        public double GearBoxRatio { get => gearBoxRatio; set { SetProperty(ref gearBoxRatio, value, nameof(GearBoxRatio)); } }

        public bool Is24V { get => is24V; set { SetProperty(ref is24V, value, nameof(Is24V)); } }

        public int Spindlepitch { get => spindlepitch; set { SetProperty(ref spindlepitch, value, nameof(Spindlepitch)); } }

        /// <summary>
        /// Copies each of the model's fourteen values into a new Antrieb by assignment, so later
        /// edits to the view model only reach an Antrieb built afterwards.
        /// </summary>
        public static Antrieb GetNewAntrieb(AntriebViewModel model)
        {
            return new Antrieb
            {
                Drivename = model.Drivename,
                ProfileAuthor = model.ProfileAuthor,
                Is24V = model.is24V,
                MotorTorque = model.MotorTorque,
                GearBoxRatio = model.GearBoxRatio,
                Spindlepitch = model.Spindlepitch,
                MaximumStroke = model.MaximumStroke,
                StrokeLength = model.StrokeLength,
                DriveLengthExtended = model.DriveLengthExtended,
                PassiveFrictionExtension = model.PassiveFrictionExtension,
                PassiveFrictionCompression = model.PassiveFrictionCompression,
                RatedForceExtension = model.RatedForceExtension,
                RatedForceCompression = model.RatedForceCompression,
                NoLoadSpeed = model.NoLoadSpeed
            };
        }

        /// <summary>
        /// Converts motor speed to linear speed as rpm times pitch divided by 60 times the gear box
        /// ratio. For example, 3000 rpm with pitch 4 and ratio 10 gives 12000 / 600 = 20. The
        /// result is rounded to a whole number with Math.Round's default to-even midpoint rule, and
        /// it is 0 when the ratio is zero or negative.
        /// </summary>
        public static int GetSpeedMMS(int rpmSpeed, AntriebViewModel a)
        {
            if (a.GearBoxRatio > 0.0)
            {
                return (int)Math.Round((double)rpmSpeed * a.Spindlepitch / (60.0 * a.GearBoxRatio), 0);
            }
            return 0;
        }

        /// <summary>
        /// Inverse of GetSpeedMMS: 20 with ratio 10 and pitch 4 gives 20 * 60 * 10 / 4 = 3000. Only
        /// the pitch is checked, and a zero ratio simply yields 0.
        /// </summary>
        public static int GetSpeed(int mmSpeed, AntriebViewModel a)
        {
            if (a.Spindlepitch > 0)
            {
                return (int)Math.Round(mmSpeed * 60.0 * a.GearBoxRatio / a.Spindlepitch, 0);
            }
            return 0;
        }

        /// <summary>
        /// Turns a hall count into stroke by dividing it by 5, multiplying by the pitch and
        /// dividing by the ratio. For example, 1000 counts with pitch 4 and ratio 10 give 200 * 4 /
        /// 10 = 80.
        /// </summary>
        public static int GetStrokeMMS(int hallCount, AntriebViewModel a)
        {
            if (a.GearBoxRatio > 0.0)
            {
                return (int)Math.Round(hallCount / 5.0 * a.Spindlepitch / a.GearBoxRatio, 0);
            }
            return 0;
        }

        /// <summary>
        /// Inverse of GetStrokeMMS: 80 with ratio 10 and pitch 4 gives 80 * 10 * 5 / 4 = 1000
        /// counts, and the result is 0 when the pitch is not positive. A round trip can drift by
        /// one, because both directions round to whole numbers.
        /// </summary>
        public static int GetStroke(int strokemm, AntriebViewModel a)
        {
            if (a.Spindlepitch > 0)
            {
                return (int)Math.Round(strokemm * a.GearBoxRatio * 5.0 / a.Spindlepitch, 0);
            }
            return 0;
        }
    }
}
