using ObvoVel.Preferences;

namespace ObvoVel.Sliderberechnungen
{
    /// <summary>
    /// Turns the Easy sliders into Advanced sections: one section per stroke entry that
    /// SeteasyBedPrefs uses, with that entry's stroke end and speeds.
    /// </summary>
    class AdvancedSliderofEasyModusMaker
    {
        private static readonly int safe_min_target_speed = 500;
        private static readonly int safe_target_speed_step = 50;

        /// <summary>
        /// Same count as SeteasyBedPrefs: 1 base, +1 for opening soft stop, +2 for closing soft stop.
        /// </summary>
        public static int GetNumSectionsFromEasySliders(EasyViewModel easyModel)
        {
            int numSections = 1;
            if (easyModel.SoftStopOpen > 0)
                numSections++;
            if (easyModel.SoftStopClose > 0)
                numSections += 2;
            return numSections;
        }

        /// <summary>
        /// Runs SeteasyBedPrefs on empty prefs and reads the used stroke entries back. Speeds are
        /// stored ×5 and closing negative; they are turned back into the nearest slider value
        /// (speed = 500 + 50 × slider). Soft start, current and collision come from the Easy
        /// sliders for every section; reversing is off. Always returns true.
        /// </summary>
        public static bool SetAdvancedPrefs(AdvAllSectionsEinstellungen advPrefs, EasyViewModel easyModel)
        {
            Einstellungen easyPrefs = EinstellungenMaker.getEmptyPrefs();
            EasySliderPrefsMaker.SeteasyBedPrefs(easyModel, ref easyPrefs);

            advPrefs.NumSections = GetNumSectionsFromEasySliders(easyModel);
            for (int i = 0; i < advPrefs.NumSections; i++)
            {
                ModelViews.AdvancedSection section = advPrefs.GetAdvancedSection(i);
                section.StrokeMax = easyPrefs.stroke[i].strokePercent;
                section.SpeedOpen = GetSliderValue(easyPrefs.stroke[i].targetSpeedOpening / 5);
                section.SpeedClose = GetSliderValue(easyPrefs.stroke[i].targetSpeedClosing / (-5));
                section.SoftStartOpen = easyModel.SoftStartOpen;
                section.SoftStartClose = easyModel.SoftStartClose;
                section.MaxCurrentOpen = easyModel.MaxCurrentOpen;
                section.MaxCurrentClose = easyModel.MaxCurrentClose;
                section.CollisionDetectOpen = easyModel.CollisionDetectOpen;
                section.CollisionDetectClose = easyModel.CollisionDetectClose;
                section.ReverseOpen = 0;
                section.ReverseClose = 0;
            }
            return true;
        }

        private static int GetSliderValue(int speed)
        {
            return (int)System.Math.Round((speed - safe_min_target_speed) / (double)safe_target_speed_step);
        }
    }
}
