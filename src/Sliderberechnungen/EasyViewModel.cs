/*
 * Holds the easy-mode slider values for both directions as bindable properties. SeteasyBedPrefs
 * reads them to fill an Einstellungen, and the graph helpers take the same kinds of speed, soft
 * stop and soft start values.
 */
using System;
using ObvoVel.ModelViews;

namespace ObvoVel.Sliderberechnungen
{
    public class EasyViewModel : PropertyObservable
    {
        private int speedOpen;
        private int speedClose;
        private int softstartOpen;
        private int softstartClose;
        private int softstopOpen;
        private int softstopClose;
        private double maxCurrentOpen;
        private double maxCurrentClose;
        private int collisionDetectOpen;
        private int collisionDetectClose;

        /// <summary>
        /// SeteasyBedPrefs turns speed into a target of 500 plus 50 per step, so 50 gives 3000.
        /// </summary>
        public int SpeedOpen { get => speedOpen; set { SetProperty(ref speedOpen, value, nameof(SpeedOpen)); } }

        public int SpeedClose { get => speedClose; set { SetProperty(ref speedClose, value, nameof(SpeedClose)); } }

        public int SoftStartOpen { get => softstartOpen; set { SetProperty(ref softstartOpen, value, nameof(SoftStartOpen)); } }

        public int SoftStartClose { get => softstartClose; set { SetProperty(ref softstartClose, value, nameof(SoftStartClose)); } }

        /// <summary>
        /// A soft stop value of 0 turns the slowed end section off. A positive value adds stroke
        /// sections in SeteasyBedPrefs, one for opening and two for closing.
        /// </summary>
        public int SoftStopOpen { get => softstopOpen; set { SetProperty(ref softstopOpen, value, nameof(SoftStopOpen)); } }

        public int SoftStopClose { get => softstopClose; set { SetProperty(ref softstopClose, value, nameof(SoftStopClose)); } }

        public double MaxCurrentOpen { get => maxCurrentOpen; set { SetProperty(ref maxCurrentOpen, Math.Round(value, 1), nameof(MaxCurrentOpen)); } }

        public double MaxCurrentClose { get => maxCurrentClose; set { SetProperty(ref maxCurrentClose, Math.Round(value, 1), nameof(MaxCurrentClose)); } }

        /// <summary>
        /// SeteasyBedPrefs inverts collision values as 101 minus the value, so a higher setting
        /// gives a smaller allowed speed deviation.
        /// </summary>
        public int CollisionDetectOpen { get => collisionDetectOpen; set { SetProperty(ref collisionDetectOpen, value, nameof(CollisionDetectOpen)); } }

        public int CollisionDetectClose { get => collisionDetectClose; set { SetProperty(ref collisionDetectClose, value, nameof(CollisionDetectClose)); } }
    }
}
