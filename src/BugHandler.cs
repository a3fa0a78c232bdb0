/*
 * Turns fault codes into short English messages for display. The enum overload maps each known Bug
 * value to its text and gives an empty string for NO_BUG and for any unlisted value. The int
 * overload range-checks a raw code before casting it, so out-of-range numbers show "?" rather than
 * an empty message.
 */
using System.Windows;

namespace ObvoVel
{
    class BugHandler
    {
        /// <summary>
        /// NO_BUG and the default branch both return an empty string, so callers cannot tell "no
        /// fault" from an unmapped enum value by the text alone.
        /// </summary>
        public static string GetMessage(Bug bug)
        {
            switch (bug)
            {
                case Bug.NO_BUG:
                    return "";
                case Bug.OBJECT_OBSTACLE:
                    return "Obstacle detected";
                case Bug.MOTOR_NOT_SYNCH:
                    return "Drives not synchronous";
                case Bug.TO_MUCH_CURRENT:
                    return "Current limit";
                case Bug.WRONG_DIRECTION:
                    return "Wrong direction";
                case Bug.NO_HALL:
                    return "No Hallsignal at first socket";
                case Bug.SWITCH_OPENING_DEFECT:
                    return "Opening switch defective";
                case Bug.SWITCH_CLOSING_DEFECT:
                    return "Closing switch defective";
                case Bug.ENDSWITCH_DEFECT:
                    return "End switch remains triggered";
                case Bug.ENDSWITCH_CLOSED_STAYS_OPEN:
                    return "End switch does not trigger";
                case Bug.HALLSENSORS_OVERLOADED:
                    return "Overload Hall system";
                case Bug.UNLOGIC_MAIN_RELAIS:
                    return "Wrong input voltage";
                case Bug.UNLOGIC_MOTORVOLTAGE:
                    return "Wrong motor voltage";
                case Bug.BUG_WDT_RESET:
                    return "Reset error";
                // Reached by any Bug value without its own case, including NUM_BUGS itself.
                default:
                    return "";

            }
        }
        public static string GetMessage(int value)
        {
            // Valid codes run from 0 up to NUM_BUGS - 1; for example, -1 or NUM_BUGS itself gives
            // "?", while any value in range is cast and looked up by the enum overload.
            if (value < 0 || value >= (int)Bug.NUM_BUGS)
                return "?";
            else
                return GetMessage((Bug)value);
        }
    }
}
