/*
 * Plain settings for the init drive, stored through Einstellungen in the JSON settings file.
 */
using System;

namespace ObvoVel
{
    public class InitDriveEinstellungen
    {
        public int maximumTime { get; set; }
        public Double maximalCurrent { get; set; }

        public int startPWM { get; set; }
        public int targetSpeed { get; set; }
        public int minSpeed { get; set; }

    }
}
