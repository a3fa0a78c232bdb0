namespace ObvoVel
{
    enum MotionPrefsLevel
    {
        Easy,
        Advanced,
        Expert,
        Device,
        User
    }

    enum MotionAdvSection
    {
        Section1,
        Section2,
        Section3,
        Section4,
        Section5
    }

    /// <summary>
    /// Values are ordinal positions, so inserting an entry renumbers everything after it.
    /// </summary>
    enum Bug
    {
        NO_BUG,                         // no Error
        OBJECT_OBSTACLE,                // Obstacle
        MOTOR_NOT_SYNCH,                // Motor Error
        TO_MUCH_CURRENT,                // power supply
        WRONG_DIRECTION,                // wrong direction
        NO_HALL,                        // no hall change
        SWITCH_OPENING_DEFECT,          // Endschalter defekt opening
        SWITCH_CLOSING_DEFECT,          // Endschalter defekt closing
        ENDSWITCH_DEFECT,               // Endschleife defekt
        ENDSWITCH_CLOSED_STAYS_OPEN,    // Endschleife stays closed
        HALLSENSORS_OVERLOADED,         // Hall Sensors overloaded
        UNLOGIC_MAIN_RELAIS,            // main relais is unlogic even when motor is off
        UNLOGIC_MOTORVOLTAGE,           // motorvoltage is to high when main relais is off
        BUG_WDT_RESET,                  // is reset caused by wdt 
        /// <summary>
        /// Must stay last: it equals the number of entries before it, 14.
        /// </summary>
        NUM_BUGS
    }
}
