/*
 * Holds the per-direction tuning values for the advanced motion settings in two forms: a plain
 * section record and a view model whose setters raise change notifications through
 * PropertyObservable. Both types carry the same eleven values, and the stroke maximum starts at
 * 100 in each. They differ only in notification and in how the two current limits are rounded.
 * Neither type references the other, so moving values between them means copying each property.
 */
using System;
using System.Runtime.CompilerServices;

namespace ObvoVel.ModelViews
{
    /// <summary>
    /// Plain data record with no change notification, so assigning a property never raises an
    /// event.
    /// </summary>
    public class AdvancedSection
    {
        private int strokeMax = 100;
        private int speedOpen;
        private int speedClose;
        private int softstartOpen;
        private int softstartClose;
        private double maxCurrentOpen;
        private double maxCurrentClose;
        private int collisionDetectOpen;
        private int collisionDetectClose;
        private int reverseOpen;
        private int reverseClose;

        public int StrokeMax { get => strokeMax; set => strokeMax = value; }

        public int SpeedOpen { get => speedOpen; set => speedOpen = value; }

        public int SpeedClose { get => speedClose; set => speedClose = value; }

        public int SoftStartOpen { get => softstartOpen; set => softstartOpen = value; }

        public int SoftStartClose { get => softstartClose; set => softstartClose = value; }

        /// <summary>
        /// Current limits are rounded to two decimals on assignment, so 1.234 is stored as 1.23.
        /// The view model below keeps only one decimal, so a value copied from here to there can
        /// lose its second decimal.
        /// </summary>
        public double MaxCurrentOpen { get => maxCurrentOpen; set => maxCurrentOpen = Math.Round(value, 2); }

        public double MaxCurrentClose { get => maxCurrentClose; set => maxCurrentClose = Math.Round(value, 2); }

        public int CollisionDetectOpen { get => collisionDetectOpen; set => collisionDetectOpen = value; }

        public int CollisionDetectClose { get => collisionDetectClose; set => collisionDetectClose = value; }

        public int ReverseOpen { get => reverseOpen; set => reverseOpen = value; }

        public int ReverseClose { get => reverseClose; set => reverseClose = value; }
    }

    /// <summary>
    /// Bindable counterpart of AdvancedSection. Every setter goes through SetProperty, so listeners
    /// hear of a change only when the stored value really differs.
    /// </summary>
    public class AdvancedViewModel : PropertyObservable
    {
        private int strokeMax = 100;
        private int speedOpen;
        private int speedClose;
        private int softstartOpen;
        private int softstartClose;
        private double maxCurrentOpen;
        private double maxCurrentClose;
        private int collisionDetectOpen;
        private int collisionDetectClose;
        private int reverseOpen;
        private int reverseClose;

        public int StrokeMax { get => strokeMax; set { SetProperty(ref strokeMax, value, nameof(StrokeMax)); } }

        public int SpeedOpen { get => speedOpen; set { SetProperty(ref speedOpen, value, nameof(SpeedOpen)); } }

        public int SpeedClose { get => speedClose; set { SetProperty(ref speedClose, value, nameof(SpeedClose)); } }

        public int SoftStartOpen { get => softstartOpen; set { SetProperty(ref softstartOpen, value, nameof(SoftStartOpen)); } }

        public int SoftStartClose { get => softstartClose; set { SetProperty(ref softstartClose, value, nameof(SoftStartClose)); } }

        /// <summary>
        /// Rounding to one decimal happens before SetProperty compares. With 2.0 stored, assigning
        /// 2.04 rounds to 2.0, counts as equal and raises no PropertyChanged.
        /// </summary>
        public double MaxCurrentOpen { get => maxCurrentOpen; set { SetProperty(ref maxCurrentOpen, Math.Round(value, 1), nameof(MaxCurrentOpen)); } }

        public double MaxCurrentClose { get => maxCurrentClose; set { SetProperty(ref maxCurrentClose, Math.Round(value, 1), nameof(MaxCurrentClose)); } }

        public int CollisionDetectOpen { get => collisionDetectOpen; set { SetProperty(ref collisionDetectOpen, value, nameof(CollisionDetectOpen)); } }

        public int CollisionDetectClose { get => collisionDetectClose; set { SetProperty(ref collisionDetectClose, value, nameof(CollisionDetectClose)); } }

        public int ReverseOpen { get => reverseOpen; set { SetProperty(ref reverseOpen, value, nameof(ReverseOpen)); } }

        public int ReverseClose { get => reverseClose; set { SetProperty(ref reverseClose, value, nameof(ReverseClose)); } }
    }
}
