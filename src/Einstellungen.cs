/*
 * Groups all settings sections into one object that EinstellungenFileHandler writes and reads as a
 * single JSON document, so each property name here becomes a key in the saved file and renaming
 * one changes the file format.
 */
using ObvoVel.Beans;

namespace ObvoVel
{
    class Einstellungen
    {
        public BasisEinstellungen basis { get; set; }
        public WinkelEinstellung[] stroke{ get; set; }
        public HindernissEinstellung[] obstacle { get; set; }
        public ReverseEinstellungen[] reverse { get; set; }

        public PIDEinstellungen pid { get; set; }

        public maximalZeitenEinstellungen maxTime { get; set; }

        public BeschleunigungsEinstellung acceleration { get; set; }

        public PIDStartEinstellung closePID { get; set; }

        public SicherheitsKurzschlussEinstellung manual { get; set; }

        public MaxStromEinstellungen[] maxCurrentOpening { get; set; }

        public MaxStromEinstellungen[] maxCurrentClosing { get; set; }

        public TipToRunFunctionEinstellungen hard_top { get; set; }

        public InitDriveEinstellungen init_drive { get; set; }

        public Antrieb actuator { get; set; }

        public Sliderberechnungen.EasyViewModel easySlider { get; set; }

        public ModelViews.AdvancedSection[] advSliders { get; set; }

        /// <summary>
        /// A plain field that is still written to JSON; its initializer leaves Expert when a loaded
        /// file has no value for it.
        /// </summary>
        public MotionPrefsLevel motionControlLevel = MotionPrefsLevel.Expert;

    }
}
