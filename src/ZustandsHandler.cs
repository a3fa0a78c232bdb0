/*
 * Maps state values to display text. GetLabelText returns one fixed English sentence for each
 * declared state.
 */
namespace ObvoVel
{
    class ZustandsHandler
    {
        /// <summary>
        /// Values after INIT_STATE=0 are implicit, so OPEN is 1 and INIT_CLOSING is 11. Inserting
        /// or reordering members shifts every later number.
        /// </summary>
        public enum STZustand
        {
            INIT_STATE=0,
            OPEN,
            CLOSED,
            CLOSING,
            OPENING,
            REVERSE_OPENING,
            REVERSE_CLOSING,
            INTERMEDIATE,
            SAFETYMODUS,
            SET_HALLPOSITION,
            PROTECTION_MODUS,
            INIT_CLOSING,
        }

        public static string GetLabelText(STZustand zustand)
        {
            switch (zustand)
            {
                case STZustand.INIT_STATE:
                    return "Initial state. Please close the system";
                case STZustand.OPEN:
                    return "Opened";
                case STZustand.CLOSED:
                    return "Closed";
                case STZustand.CLOSING:
                    return "Closing";
                case STZustand.OPENING:
                    return "Opening";
                case STZustand.REVERSE_OPENING:
                    return "Reversing in opening direction";
                case STZustand.REVERSE_CLOSING:
                    return "Reversing in closing direction";
                case STZustand.INTERMEDIATE:
                    return "Intermediate position";
                case STZustand.SAFETYMODUS:
                    return "Please upload parameters again and restart ECU";
                case STZustand.SET_HALLPOSITION:
                    return "Setting Hallposition for State Opened";
                case STZustand.PROTECTION_MODUS:
                    return "Protection mode";
                case STZustand.INIT_CLOSING:
                    return "Initial Closing";
                // Any value outside the twelve members, such as a cast from 12, gives an empty
                // string rather than an exception.
                default:
                    return "";
            }
        }

    }
}
