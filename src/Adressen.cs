/*
 * Gives each named setting, counter, checksum and log slot of the program a fixed integer number,
 * so other code can use a name instead of a bare number. The numbers sit in private constants, and
 * each public static property returns the field whose name differs only in the case of its first
 * letter; for example ADR_P_OPENING_HIGH returns aDR_P_OPENING_HIGH, which is 15. Values that take
 * more than one slot are split into _HIGH and _LOW entries, and sometimes a _VERY_HIGH entry, on
 * neighbouring numbers. Numbered families such as ..._SPEED1 to ..._SPEED5 advance by a fixed step
 * from a base number. No instance state exists, and the only numbers that can change at run time
 * are the five CRC entries, which have setters, and the twenty public ADR_DIFF_START_SPEED fields
 * at the end.
 */
namespace ObvoVel
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. Its only constructor is
    /// private, so code outside the class cannot create an instance, and every member is static.
    /// The constant numbers below run from 0 to 509 in rising declaration order, with gaps. Nothing
    /// in the class checks that two names get different numbers, so a new entry must be given a
    /// number that no other name here uses, including the numbers of the static fields declared at
    /// the end of the class.
    /// </summary>
    class Adressen
    {
        /// <summary>
        /// BASIC1 and BASIC2 take the first two numbers, 0 and 1. From here on the constant list
        /// climbs in declaration order, so a jump between the values on neighbouring lines marks a
        /// range of numbers that no constant in this list uses. Those ranges are the first places
        /// to check when a new entry needs a number, but the numbers of the fields at the end of
        /// the class must be checked as well.
        /// </summary>
        private const int aDR_BASIC1 = 0;
        private const int aDR_BASIC2 = 1;
        /// <summary>
        /// MAX_HALL_DIST is a single-slot entry with no HIGH or LOW half, so it takes one number,
        /// 2, and the next entry starts at 3.
        /// </summary>
        private const int aDR_MAX_HALL_DIST = 2;
        /// <summary>
        /// HALL_OPEN takes two neighbouring numbers, HIGH at 3 and LOW at 4. Nearly every pair in
        /// this class uses the same HIGH-then-LOW order, so in a numbered table the HIGH half of
        /// entry n sits at base + 2 × (n − 1) and the LOW half at the next number. The two halves
        /// are separate numbers, and a reader that needs the whole value has to use both of them.
        /// </summary>
        private const int aDR_HALL_OPEN_HIGH = 3;
        private const int aDR_HALL_OPEN_LOW = 4;
        /// <summary>
        /// Four numbers in a row: the opening pair of MIN_PWM is 5 and 6, and the closing pair is 7
        /// and 8. Each closing half is two higher than its opening half, for example
        /// MIN_PWM_CLOSING_LOW at 8 against MIN_PWM_OPENING_LOW at 6.
        /// </summary>
        private const int aDR_MIN_PWM_OPENING_HIGH = 5;
        private const int aDR_MIN_PWM_OPENING_LOW = 6;
        private const int aDR_MIN_PWM_CLOSING_HIGH = 7;
        private const int aDR_MIN_PWM_CLOSING_LOW = 8;
        /// <summary>
        /// CLOSE_TO_CLOSED (9) and CLOSE_TO_OPEN (10) are single slots with no HIGH or LOW split,
        /// unlike the pair entries around them.
        /// </summary>
        private const int aDR_CLOSE_TO_CLOSED = 9;
        private const int aDR_CLOSE_TO_OPEN = 10;
        /// <summary>
        /// The HIGH and LOW markers come at the front of these names, not at the end, but the order
        /// is still HIGH at 11 and LOW at 12. The next constant is 15, so no name in this class has
        /// 13 or 14.
        /// </summary>
        private const int aDR_HIGH_DELAY_OPENING = 11;
        private const int aDR_LOW_DELAY_OPENING = 12;
        private const int aDR_P_OPENING_HIGH = 15;
        private const int aDR_P_OPENING_LOW = 16;
        private const int aDR_I_OPENING_HIGH = 17;
        private const int aDR_I_OPENING_LOW = 18;
        private const int aDR_D_OPENING_HIGH = 19;
        private const int aDR_D_OPENING_LOW = 20;
        private const int aDR_P_CLOSING_HIGH = 21;
        private const int aDR_P_CLOSING_LOW = 22;
        private const int aDR_I_CLOSING_HIGH = 23;
        private const int aDR_I_CLOSING_LOW = 24;
        private const int aDR_D_CLOSING_HIGH = 25;
        private const int aDR_D_CLOSING_LOW = 26;
        /// <summary>
        /// MAX_DELTA is a single slot at 27. It sits directly between the D_CLOSING pair and the
        /// MAXPWMSUM pair.
        /// </summary>
        private const int aDR_MAX_DELTA = 27;
        /// <summary>
        /// In this pair the LOW half is declared first and gets the lower number: LOW is 28 and
        /// HIGH is 29, the opposite of the order used by the other pairs in this class. Code that
        /// assumes the lower number holds the HIGH half would swap the two halves for this entry.
        /// After 29 the list jumps to 32, so 30 and 31 carry no name here.
        /// </summary>
        private const int aDR_MAXPWMSUM_LOW = 28;
        private const int aDR_MAXPWMSUM_HIGH = 29;
        /// <summary>
        /// Ten single-slot STARTPWM_ANGLE entries fill 32 to 41, so ANGLEn is 31 + n; for example
        /// ANGLE1 is 32 and ANGLE10 is 41. The START_OPENING_PWM and START_CLOSING_PWM tables that
        /// follow also have ten entries each, numbered 1 to 10 like the angles.
        /// </summary>
        private const int aDR_STARTPWM_ANGLE1 = 32;
        private const int aDR_STARTPWM_ANGLE2 = 33;
        private const int aDR_STARTPWM_ANGLE3 = 34;
        private const int aDR_STARTPWM_ANGLE4 = 35;
        private const int aDR_STARTPWM_ANGLE5 = 36;
        private const int aDR_STARTPWM_ANGLE6 = 37;
        private const int aDR_STARTPWM_ANGLE7 = 38;
        private const int aDR_STARTPWM_ANGLE8 = 39;
        private const int aDR_STARTPWM_ANGLE9 = 40;
        private const int aDR_STARTPWM_ANGLE10 = 41;
        /// <summary>
        /// START_OPENING_PWMn_HIGH is 42 + 2 × (n − 1) and the matching LOW is one higher. For n =
        /// 7 that gives 42 + 12 = 54 for HIGH and 55 for LOW, which matches the two constants
        /// declared for PWM7. The table ends with PWM10_LOW at 61.
        /// </summary>
        private const int aDR_START_OPENING_PWM1_HIGH = 42;
        private const int aDR_START_OPENING_PWM1_LOW = 43;
        private const int aDR_START_OPENING_PWM2_HIGH = 44;
        private const int aDR_START_OPENING_PWM2_LOW = 45;
        private const int aDR_START_OPENING_PWM3_HIGH = 46;
        private const int aDR_START_OPENING_PWM3_LOW = 47;
        private const int aDR_START_OPENING_PWM4_HIGH = 48;
        private const int aDR_START_OPENING_PWM4_LOW = 49;
        private const int aDR_START_OPENING_PWM5_HIGH = 50;
        private const int aDR_START_OPENING_PWM5_LOW = 51;
        private const int aDR_START_OPENING_PWM6_HIGH = 52;
        private const int aDR_START_OPENING_PWM6_LOW = 53;
        private const int aDR_START_OPENING_PWM7_HIGH = 54;
        private const int aDR_START_OPENING_PWM7_LOW = 55;
        private const int aDR_START_OPENING_PWM8_HIGH = 56;
        private const int aDR_START_OPENING_PWM8_LOW = 57;
        private const int aDR_START_OPENING_PWM9_HIGH = 58;
        private const int aDR_START_OPENING_PWM9_LOW = 59;
        private const int aDR_START_OPENING_PWM10_HIGH = 60;
        private const int aDR_START_OPENING_PWM10_LOW = 61;
        /// <summary>
        /// The closing table starts straight after the opening table at 62 and uses the same step
        /// of 2, so each closing entry is its opening counterpart plus 20. For example
        /// START_CLOSING_PWM3_HIGH is 66, which is START_OPENING_PWM3_HIGH (46) plus 20. The table
        /// ends with PWM10_LOW at 81.
        /// </summary>
        private const int aDR_START_CLOSING_PWM1_HIGH = 62;
        private const int aDR_START_CLOSING_PWM1_LOW = 63;
        private const int aDR_START_CLOSING_PWM2_HIGH = 64;
        private const int aDR_START_CLOSING_PWM2_LOW = 65;
        private const int aDR_START_CLOSING_PWM3_HIGH = 66;
        private const int aDR_START_CLOSING_PWM3_LOW = 67;
        private const int aDR_START_CLOSING_PWM4_HIGH = 68;
        private const int aDR_START_CLOSING_PWM4_LOW = 69;
        private const int aDR_START_CLOSING_PWM5_HIGH = 70;
        private const int aDR_START_CLOSING_PWM5_LOW = 71;
        private const int aDR_START_CLOSING_PWM6_HIGH = 72;
        private const int aDR_START_CLOSING_PWM6_LOW = 73;
        private const int aDR_START_CLOSING_PWM7_HIGH = 74;
        private const int aDR_START_CLOSING_PWM7_LOW = 75;
        private const int aDR_START_CLOSING_PWM8_HIGH = 76;
        private const int aDR_START_CLOSING_PWM8_LOW = 77;
        private const int aDR_START_CLOSING_PWM9_HIGH = 78;
        private const int aDR_START_CLOSING_PWM9_LOW = 79;
        private const int aDR_START_CLOSING_PWM10_HIGH = 80;
        private const int aDR_START_CLOSING_PWM10_LOW = 81;
        /// <summary>
        /// SHOULD_OPENING_SPEEDn_HIGH is 82 + 2 × (n − 1) and LOW is one higher. For n = 10 that
        /// gives 82 + 18 = 100 and 101, and the next number, 102, begins the closing table.
        /// </summary>
        private const int aDR_SHOULD_OPENING_SPEED1_HIGH = 82;
        private const int aDR_SHOULD_OPENING_SPEED1_LOW = 83;
        private const int aDR_SHOULD_OPENING_SPEED2_HIGH = 84;
        private const int aDR_SHOULD_OPENING_SPEED2_LOW = 85;
        private const int aDR_SHOULD_OPENING_SPEED3_HIGH = 86;
        private const int aDR_SHOULD_OPENING_SPEED3_LOW = 87;
        private const int aDR_SHOULD_OPENING_SPEED4_HIGH = 88;
        private const int aDR_SHOULD_OPENING_SPEED4_LOW = 89;
        private const int aDR_SHOULD_OPENING_SPEED5_HIGH = 90;
        private const int aDR_SHOULD_OPENING_SPEED5_LOW = 91;
        private const int aDR_SHOULD_OPENING_SPEED6_HIGH = 92;
        private const int aDR_SHOULD_OPENING_SPEED6_LOW = 93;
        private const int aDR_SHOULD_OPENING_SPEED7_HIGH = 94;
        private const int aDR_SHOULD_OPENING_SPEED7_LOW = 95;
        private const int aDR_SHOULD_OPENING_SPEED8_HIGH = 96;
        private const int aDR_SHOULD_OPENING_SPEED8_LOW = 97;
        private const int aDR_SHOULD_OPENING_SPEED9_HIGH = 98;
        private const int aDR_SHOULD_OPENING_SPEED9_LOW = 99;
        private const int aDR_SHOULD_OPENING_SPEED10_HIGH = 100;
        private const int aDR_SHOULD_OPENING_SPEED10_LOW = 101;
        /// <summary>
        /// SHOULD_CLOSING_SPEED entries are the opening entries plus 20, for example SPEED4_HIGH is
        /// 108 = 88 + 20. The table ends at 121, and the next constant is 128, so no name here has
        /// 122 to 127.
        /// </summary>
        private const int aDR_SHOULD_CLOSING_SPEED1_HIGH = 102;
        private const int aDR_SHOULD_CLOSING_SPEED1_LOW = 103;
        private const int aDR_SHOULD_CLOSING_SPEED2_HIGH = 104;
        private const int aDR_SHOULD_CLOSING_SPEED2_LOW = 105;
        private const int aDR_SHOULD_CLOSING_SPEED3_HIGH = 106;
        private const int aDR_SHOULD_CLOSING_SPEED3_LOW = 107;
        private const int aDR_SHOULD_CLOSING_SPEED4_HIGH = 108;
        private const int aDR_SHOULD_CLOSING_SPEED4_LOW = 109;
        private const int aDR_SHOULD_CLOSING_SPEED5_HIGH = 110;
        private const int aDR_SHOULD_CLOSING_SPEED5_LOW = 111;
        private const int aDR_SHOULD_CLOSING_SPEED6_HIGH = 112;
        private const int aDR_SHOULD_CLOSING_SPEED6_LOW = 113;
        private const int aDR_SHOULD_CLOSING_SPEED7_HIGH = 114;
        private const int aDR_SHOULD_CLOSING_SPEED7_LOW = 115;
        private const int aDR_SHOULD_CLOSING_SPEED8_HIGH = 116;
        private const int aDR_SHOULD_CLOSING_SPEED8_LOW = 117;
        private const int aDR_SHOULD_CLOSING_SPEED9_HIGH = 118;
        private const int aDR_SHOULD_CLOSING_SPEED9_LOW = 119;
        private const int aDR_SHOULD_CLOSING_SPEED10_HIGH = 120;
        private const int aDR_SHOULD_CLOSING_SPEED10_LOW = 121;
        /// <summary>
        /// The MAX_TIME block fills 128 to 143 with eight pairs. The first two pairs are the plain
        /// CLOSING pair (128 and 129), followed by the plain OPENING pair (130 and 131). This puts
        /// closing before opening, unlike most of the other two-direction blocks in this class.
        /// </summary>
        private const int aDR_MAX_TIME_CLOSING_HIGH = 128;
        private const int aDR_MAX_TIME_CLOSING_LOW = 129;
        private const int aDR_MAX_TIME_OPENING_HIGH = 130;
        private const int aDR_MAX_TIME_OPENING_LOW = 131;
        /// <summary>
        /// The six phase pairs are PID, SPEED_UP and SPEED_DOWN. The opening phase pairs take 132
        /// to 137, and the closing phase pairs take 138 to 143 in the same phase order. This makes
        /// each closing phase entry its opening counterpart plus 6, for example
        /// CLOSING_SPEED_UP_HIGH at 140 equals OPENING_SPEED_UP_HIGH at 134 plus 6.
        /// </summary>
        private const int aDR_MAX_TIME_OPENING_PID_HIGH = 132;
        private const int aDR_MAX_TIME_OPENING_PID_LOW = 133;
        private const int aDR_MAX_TIME_OPENING_SPEED_UP_HIGH = 134;
        private const int aDR_MAX_TIME_OPENING_SPEED_UP_LOW = 135;
        private const int aDR_MAX_TIME_OPENING_SPEED_DOWN_HIGH = 136;
        private const int aDR_MAX_TIME_OPENING_SPEED_DOWN_LOW = 137;
        private const int aDR_MAX_TIME_CLOSING_PID_HIGH = 138;
        private const int aDR_MAX_TIME_CLOSING_PID_LOW = 139;
        private const int aDR_MAX_TIME_CLOSING_SPEED_UP_HIGH = 140;
        private const int aDR_MAX_TIME_CLOSING_SPEED_UP_LOW = 141;
        private const int aDR_MAX_TIME_CLOSING_SPEED_DOWN_HIGH = 142;
        private const int aDR_MAX_TIME_CLOSING_SPEED_DOWN_LOW = 143;
        /// <summary>
        /// Five single-slot OBSTACLE_ANGLE entries fill 148 to 152, so ANGLEn is 147 + n. The list
        /// jumps from 143 to 148, so 144 to 147 carry no name here. The DIFF, MIN, MAX, REVERSE and
        /// MAX_CURRENT tables that follow each have five entries per direction, the same count as
        /// these angles.
        /// </summary>
        private const int aDR_OBSTACLE_ANGLE1 = 148;
        private const int aDR_OBSTACLE_ANGLE2 = 149;
        private const int aDR_OBSTACLE_ANGLE3 = 150;
        private const int aDR_OBSTACLE_ANGLE4 = 151;
        private const int aDR_OBSTACLE_ANGLE5 = 152;
        /// <summary>
        /// DIFF_CLOSE_SPEED interleaves the two directions in blocks of four numbers per index:
        /// closing HIGH, closing LOW, opening HIGH, opening LOW. So CLOSINGn_HIGH is 153 + 4 × (n −
        /// 1) and OPENINGn_HIGH is two higher; for n = 4 these are 165 and 167. The SHOULD tables
        /// above keep each direction together instead, so the two layouts cannot share one formula.
        /// </summary>
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING1_HIGH = 153;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING1_LOW = 154;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING1_HIGH = 155;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING1_LOW = 156;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING2_HIGH = 157;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING2_LOW = 158;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING2_HIGH = 159;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING2_LOW = 160;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING3_HIGH = 161;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING3_LOW = 162;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING3_HIGH = 163;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING3_LOW = 164;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING4_HIGH = 165;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING4_LOW = 166;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING4_HIGH = 167;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING4_LOW = 168;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING5_HIGH = 169;
        private const int aDR_DIFF_CLOSE_SPEED_CLOSING5_LOW = 170;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING5_HIGH = 171;
        private const int aDR_DIFF_CLOSE_SPEED_OPENING5_LOW = 172;
        /// <summary>
        /// DIFF_SHOULD_SPEED uses the same four-per-index interleaving as DIFF_CLOSE_SPEED and
        /// starts 20 numbers later, at 173. For n = 2, CLOSING2_HIGH is 173 + 4 = 177 and
        /// OPENING2_HIGH is 179. The last entry, OPENING5_LOW, is 192.
        /// </summary>
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING1_HIGH = 173;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING1_LOW = 174;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING1_HIGH = 175;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING1_LOW = 176;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING2_HIGH = 177;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING2_LOW = 178;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING2_HIGH = 179;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING2_LOW = 180;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING3_HIGH = 181;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING3_LOW = 182;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING3_HIGH = 183;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING3_LOW = 184;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING4_HIGH = 185;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING4_LOW = 186;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING4_HIGH = 187;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING4_LOW = 188;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING5_HIGH = 189;
        private const int aDR_DIFF_SHOULD_SPEED_CLOSING5_LOW = 190;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING5_HIGH = 191;
        private const int aDR_DIFF_SHOULD_SPEED_OPENING5_LOW = 192;
        /// <summary>
        /// MIN_SPEED goes back to keeping each direction together. The five opening pairs take 193
        /// to 202, so OPENINGn_HIGH is 193 + 2 × (n − 1). The five closing pairs take 203 to 212,
        /// so each closing entry is its opening counterpart plus 10; for example CLOSING3_LOW is
        /// 208 = 198 + 10.
        /// </summary>
        private const int aDR_MIN_SPEED_OPENING1_HIGH = 193;
        private const int aDR_MIN_SPEED_OPENING1_LOW = 194;
        private const int aDR_MIN_SPEED_OPENING2_HIGH = 195;
        private const int aDR_MIN_SPEED_OPENING2_LOW = 196;
        private const int aDR_MIN_SPEED_OPENING3_HIGH = 197;
        private const int aDR_MIN_SPEED_OPENING3_LOW = 198;
        private const int aDR_MIN_SPEED_OPENING4_HIGH = 199;
        private const int aDR_MIN_SPEED_OPENING4_LOW = 200;
        private const int aDR_MIN_SPEED_OPENING5_HIGH = 201;
        private const int aDR_MIN_SPEED_OPENING5_LOW = 202;
        private const int aDR_MIN_SPEED_CLOSING1_HIGH = 203;
        private const int aDR_MIN_SPEED_CLOSING1_LOW = 204;
        private const int aDR_MIN_SPEED_CLOSING2_HIGH = 205;
        private const int aDR_MIN_SPEED_CLOSING2_LOW = 206;
        private const int aDR_MIN_SPEED_CLOSING3_HIGH = 207;
        private const int aDR_MIN_SPEED_CLOSING3_LOW = 208;
        private const int aDR_MIN_SPEED_CLOSING4_HIGH = 209;
        private const int aDR_MIN_SPEED_CLOSING4_LOW = 210;
        private const int aDR_MIN_SPEED_CLOSING5_HIGH = 211;
        private const int aDR_MIN_SPEED_CLOSING5_LOW = 212;
        /// <summary>
        /// ACUSTIC_AT_OBSTACLE is a single slot at 213, placed between the MIN_SPEED and
        /// MIN_START_SPEED tables. The numbers of both tables are fixed constants, so changing this
        /// entry does not move them, and moving this entry to another number would need that number
        /// to be free.
        /// </summary>
        private const int aDR_ACUSTIC_AT_OBSTACLE = 213;
        /// <summary>
        /// MIN_START_SPEED uses the same layout as MIN_SPEED. Opening pairs start at 214, so
        /// OPENINGn_HIGH is 214 + 2 × (n − 1), and closing pairs are the opening ones plus 10. For
        /// n = 5 this gives 222 for the opening HIGH half and 232 for the closing HIGH half. The
        /// table ends at 233, and the next constant is 240, so 234 to 239 carry no name here.
        /// </summary>
        private const int aDR_MIN_START_SPEED_OPENING1_HIGH = 214;
        private const int aDR_MIN_START_SPEED_OPENING1_LOW = 215;
        private const int aDR_MIN_START_SPEED_OPENING2_HIGH = 216;
        private const int aDR_MIN_START_SPEED_OPENING2_LOW = 217;
        private const int aDR_MIN_START_SPEED_OPENING3_HIGH = 218;
        private const int aDR_MIN_START_SPEED_OPENING3_LOW = 219;
        private const int aDR_MIN_START_SPEED_OPENING4_HIGH = 220;
        private const int aDR_MIN_START_SPEED_OPENING4_LOW = 221;
        private const int aDR_MIN_START_SPEED_OPENING5_HIGH = 222;
        private const int aDR_MIN_START_SPEED_OPENING5_LOW = 223;
        private const int aDR_MIN_START_SPEED_CLOSING1_HIGH = 224;
        private const int aDR_MIN_START_SPEED_CLOSING1_LOW = 225;
        private const int aDR_MIN_START_SPEED_CLOSING2_HIGH = 226;
        private const int aDR_MIN_START_SPEED_CLOSING2_LOW = 227;
        private const int aDR_MIN_START_SPEED_CLOSING3_HIGH = 228;
        private const int aDR_MIN_START_SPEED_CLOSING3_LOW = 229;
        private const int aDR_MIN_START_SPEED_CLOSING4_HIGH = 230;
        private const int aDR_MIN_START_SPEED_CLOSING4_LOW = 231;
        private const int aDR_MIN_START_SPEED_CLOSING5_HIGH = 232;
        private const int aDR_MIN_START_SPEED_CLOSING5_LOW = 233;
        /// <summary>
        /// Five single-slot REVERSE_OPENING_ANGLE entries take 240 to 244. The five
        /// REVERSE_CLOSING_ANGLE entries follow at 245 to 249, so each closing angle is its opening
        /// counterpart plus 5; for example CLOSING_ANGLE2 is 246 = 241 + 5.
        /// </summary>
        private const int aDR_REVERSE_OPENING_ANGLE1 = 240;
        private const int aDR_REVERSE_OPENING_ANGLE2 = 241;
        private const int aDR_REVERSE_OPENING_ANGLE3 = 242;
        private const int aDR_REVERSE_OPENING_ANGLE4 = 243;
        private const int aDR_REVERSE_OPENING_ANGLE5 = 244;
        private const int aDR_REVERSE_CLOSING_ANGLE1 = 245;
        private const int aDR_REVERSE_CLOSING_ANGLE2 = 246;
        private const int aDR_REVERSE_CLOSING_ANGLE3 = 247;
        private const int aDR_REVERSE_CLOSING_ANGLE4 = 248;
        private const int aDR_REVERSE_CLOSING_ANGLE5 = 249;
        /// <summary>
        /// The REVERSE HALLNUMBER and TIME_MS entries come in blocks of eight numbers per index,
        /// starting at 250 + 8 × (n − 1). Inside each block the order is HALLNUMBER_OPENING,
        /// HALLNUMBER_CLOSING, TIME_MS_CLOSING and TIME_MS_OPENING, each a HIGH/LOW pair. For n = 3
        /// the block starts at 266 and holds the four pairs at 266, 268, 270 and 272. Block 5 ends
        /// at 289.
        /// </summary>
        private const int aDR_REVERSE_HALLNUMBER_OPENING1_HIGH = 250;
        private const int aDR_REVERSE_HALLNUMBER_OPENING1_LOW = 251;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING1_HIGH = 252;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING1_LOW = 253;
        /// <summary>
        /// Within each block the TIME_MS pairs put CLOSING before OPENING, the reverse of the
        /// HALLNUMBER pairs just above. For index 1 that gives TIME_MS_CLOSING1_HIGH at 254 and
        /// TIME_MS_OPENING1_HIGH at 256, while HALLNUMBER_OPENING1_HIGH is at 250 and
        /// HALLNUMBER_CLOSING1_HIGH at 252.
        /// </summary>
        private const int aDR_REVERSE_TIME_MS_CLOSING1_HIGH = 254;
        private const int aDR_REVERSE_TIME_MS_CLOSING1_LOW = 255;
        private const int aDR_REVERSE_TIME_MS_OPENING1_HIGH = 256;
        private const int aDR_REVERSE_TIME_MS_OPENING1_LOW = 257;
        private const int aDR_REVERSE_HALLNUMBER_OPENING2_HIGH = 258;
        private const int aDR_REVERSE_HALLNUMBER_OPENING2_LOW = 259;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING2_HIGH = 260;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING2_LOW = 261;
        private const int aDR_REVERSE_TIME_MS_CLOSING2_HIGH = 262;
        private const int aDR_REVERSE_TIME_MS_CLOSING2_LOW = 263;
        private const int aDR_REVERSE_TIME_MS_OPENING2_HIGH = 264;
        private const int aDR_REVERSE_TIME_MS_OPENING2_LOW = 265;
        private const int aDR_REVERSE_HALLNUMBER_OPENING3_HIGH = 266;
        private const int aDR_REVERSE_HALLNUMBER_OPENING3_LOW = 267;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING3_HIGH = 268;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING3_LOW = 269;
        private const int aDR_REVERSE_TIME_MS_CLOSING3_HIGH = 270;
        private const int aDR_REVERSE_TIME_MS_CLOSING3_LOW = 271;
        private const int aDR_REVERSE_TIME_MS_OPENING3_HIGH = 272;
        private const int aDR_REVERSE_TIME_MS_OPENING3_LOW = 273;
        private const int aDR_REVERSE_HALLNUMBER_OPENING4_HIGH = 274;
        private const int aDR_REVERSE_HALLNUMBER_OPENING4_LOW = 275;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING4_HIGH = 276;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING4_LOW = 277;
        private const int aDR_REVERSE_TIME_MS_CLOSING4_HIGH = 278;
        private const int aDR_REVERSE_TIME_MS_CLOSING4_LOW = 279;
        private const int aDR_REVERSE_TIME_MS_OPENING4_HIGH = 280;
        private const int aDR_REVERSE_TIME_MS_OPENING4_LOW = 281;
        private const int aDR_REVERSE_HALLNUMBER_OPENING5_HIGH = 282;
        private const int aDR_REVERSE_HALLNUMBER_OPENING5_LOW = 283;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING5_HIGH = 284;
        private const int aDR_REVERSE_HALLNUMBER_CLOSING5_LOW = 285;
        private const int aDR_REVERSE_TIME_MS_CLOSING5_HIGH = 286;
        private const int aDR_REVERSE_TIME_MS_CLOSING5_LOW = 287;
        private const int aDR_REVERSE_TIME_MS_OPENING5_HIGH = 288;
        private const int aDR_REVERSE_TIME_MS_OPENING5_LOW = 289;
        /// <summary>
        /// REVERSE_PWM uses blocks of four numbers per index, closing pair first and then opening
        /// pair, starting at 290 + 4 × (n − 1). For n = 5 the block starts at 290 + 16 = 306, with
        /// CLOSING5_HIGH at 306, CLOSING5_LOW at 307, OPENING5_HIGH at 308 and OPENING5_LOW at 309.
        /// </summary>
        private const int aDR_REVERSE_PWM_CLOSING1_HIGH = 290;
        private const int aDR_REVERSE_PWM_CLOSING1_LOW = 291;
        private const int aDR_REVERSE_PWM_OPENING1_HIGH = 292;
        private const int aDR_REVERSE_PWM_OPENING1_LOW = 293;
        private const int aDR_REVERSE_PWM_CLOSING2_HIGH = 294;
        private const int aDR_REVERSE_PWM_CLOSING2_LOW = 295;
        private const int aDR_REVERSE_PWM_OPENING2_HIGH = 296;
        private const int aDR_REVERSE_PWM_OPENING2_LOW = 297;
        private const int aDR_REVERSE_PWM_CLOSING3_HIGH = 298;
        private const int aDR_REVERSE_PWM_CLOSING3_LOW = 299;
        private const int aDR_REVERSE_PWM_OPENING3_HIGH = 300;
        private const int aDR_REVERSE_PWM_OPENING3_LOW = 301;
        private const int aDR_REVERSE_PWM_CLOSING4_HIGH = 302;
        private const int aDR_REVERSE_PWM_CLOSING4_LOW = 303;
        private const int aDR_REVERSE_PWM_OPENING4_HIGH = 304;
        private const int aDR_REVERSE_PWM_OPENING4_LOW = 305;
        private const int aDR_REVERSE_PWM_CLOSING5_HIGH = 306;
        private const int aDR_REVERSE_PWM_CLOSING5_LOW = 307;
        private const int aDR_REVERSE_PWM_OPENING5_HIGH = 308;
        private const int aDR_REVERSE_PWM_OPENING5_LOW = 309;
        /// <summary>
        /// REVERSE_ON_OPENING (310) and REVERSE_ON_CLOSING (311) are single slots, one for each
        /// direction. The next constant is 320, so no name here has 312 to 319.
        /// </summary>
        private const int aDR_REVERSE_ON_OPENING = 310;
        private const int aDR_REVERSE_ON_CLOSING = 311;
        /// <summary>
        /// Four single-slot ramp entries take 320 to 323: SPEEDUP opening and closing at 320 and
        /// 321, then SPEEDDOWN opening and closing at 322 and 323. The properties further down list
        /// these four in a different order, which has no effect because each property names its own
        /// constant.
        /// </summary>
        private const int aDR_SPEEDUP_RAMP_OPENING = 320;
        private const int aDR_SPEEDUP_RAMP_CLOSING = 321;
        private const int aDR_SPEEDDOWN_RAMP_OPENING = 322;
        private const int aDR_SPEEDDOWN_RAMP_CLOSING = 323;
        /// <summary>
        /// SLEEP_TIME_S is a single slot at 324, placed between the ramp entries and the HIGH_PWM
        /// entries.
        /// </summary>
        private const int aDR_SLEEP_TIME_S = 324;
        /// <summary>
        /// Two pairs follow: HIGH_PWM_TIME at 325 and 326, then HIGH_PWM_TIME_NOSIGNAL at 327 and
        /// 328, each in HIGH-then-LOW order.
        /// </summary>
        private const int aDR_HIGH_PWM_TIME_HIGH = 325;
        private const int aDR_HIGH_PWM_TIME_LOW = 326;
        private const int aDR_HIGH_PWM_TIME_NOSIGNAL_HIGH = 327;
        private const int aDR_HIGH_PWM_TIME_NOSIGNAL_LOW = 328;
        /// <summary>
        /// The two PERCENT entries are single slots, 329 for opening and 330 for closing. The next
        /// constant is 338, so 331 to 337 carry no name here.
        /// </summary>
        private const int aDR_HIGH_PWM_PWM_PERCENT_OPENING = 329;
        private const int aDR_HIGH_PWM_PWM_PERCENT_CLOSING = 330;
        /// <summary>
        /// The MANUALBRAKE opening entries mix sizes. STOP is a two-slot pair at 338 and 339. SOFT
        /// and HARD take three slots each in VERY_HIGH, HIGH, LOW order, at 340 to 342 and 343 to
        /// 345. The constants after HARD_OPENING_LOW (345) start at 348, so 346 and 347 carry no
        /// name here.
        /// </summary>
        private const int aDR_MANUALBRAKE_STOP_OPENING_HIGH = 338;
        private const int aDR_MANUALBRAKE_STOP_OPENING_LOW = 339;
        private const int aDR_MANUALBRAKE_SOFT_OPENING_VERY_HIGH = 340;
        private const int aDR_MANUALBRAKE_SOFT_OPENING_HIGH = 341;
        private const int aDR_MANUALBRAKE_SOFT_OPENING_LOW = 342;
        private const int aDR_MANUALBRAKE_HARD_OPENING_VERY_HIGH = 343;
        private const int aDR_MANUALBRAKE_HARD_OPENING_HIGH = 344;
        private const int aDR_MANUALBRAKE_HARD_OPENING_LOW = 345;
        /// <summary>
        /// The closing MANUALBRAKE entries copy the opening layout exactly, so each one is its
        /// opening counterpart plus 10. For example STOP_CLOSING_HIGH is 348 = 338 + 10,
        /// SOFT_CLOSING_VERY_HIGH is 350 = 340 + 10, and HARD_CLOSING_LOW is 355 = 345 + 10.
        /// </summary>
        private const int aDR_MANUALBRAKE_STOP_CLOSING_HIGH = 348;
        private const int aDR_MANUALBRAKE_STOP_CLOSING_LOW = 349;
        private const int aDR_MANUALBRAKE_SOFT_CLOSING_VERY_HIGH = 350;
        private const int aDR_MANUALBRAKE_SOFT_CLOSING_HIGH = 351;
        private const int aDR_MANUALBRAKE_SOFT_CLOSING_LOW = 352;
        private const int aDR_MANUALBRAKE_HARD_CLOSING_VERY_HIGH = 353;
        private const int aDR_MANUALBRAKE_HARD_CLOSING_HIGH = 354;
        private const int aDR_MANUALBRAKE_HARD_CLOSING_LOW = 355;
        /// <summary>
        /// CLOSE_PID_SPEED takes four numbers: the opening pair at 356 and 357, then the closing
        /// pair at 358 and 359.
        /// </summary>
        private const int aDR_CLOSE_PID_SPEED_OPENING_HIGH = 356;
        private const int aDR_CLOSE_PID_SPEED_OPENING_LOW = 357;
        private const int aDR_CLOSE_PID_SPEED_CLOSING_HIGH = 358;
        private const int aDR_CLOSE_PID_SPEED_CLOSING_LOW = 359;
        /// <summary>
        /// RESET is a single slot at 360, between CLOSE_PID_SPEED and OPEN_AFTERPRESSURE.
        /// </summary>
        private const int aDR_RESET = 360;
        /// <summary>
        /// OPEN_AFTERPRESSURE_MAXTIME is a pair at 361 and 362. The _NOSIG pair follows at 363 and
        /// 364, two numbers higher.
        /// </summary>
        private const int aDR_OPEN_AFTERPRESSURE_MAXTIME_HIGH = 361;
        private const int aDR_OPEN_AFTERPRESSURE_MAXTIME_LOW = 362;
        private const int aDR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_HIGH = 363;
        private const int aDR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_LOW = 364;
        /// <summary>
        /// ACTIVE_TIME_HEATPROTECTION is a pair at 365 and 366. The next constant is 368, so no
        /// name here has 367.
        /// </summary>
        private const int aDR_ACTIVE_TIME_HEATPROTECTION_HIGH = 365;
        private const int aDR_ACTIVE_TIME_HEATPROTECTION_LOW = 366;
        /// <summary>
        /// In the MAX_CURRENT names the index comes after the HIGH or LOW marker, as in _HIGH_1,
        /// unlike the SPEED1_HIGH style of the other tables. The layout is still HIGH then LOW per
        /// index: OPENING_HIGH_n is 368 + 2 × (n − 1). For n = 3 that gives 372 for HIGH and 373
        /// for LOW.
        /// </summary>
        private const int aDR_MAX_CURRENT_OPENING_HIGH_1 = 368;
        private const int aDR_MAX_CURRENT_OPENING_LOW_1 = 369;
        private const int aDR_MAX_CURRENT_OPENING_HIGH_2 = 370;
        private const int aDR_MAX_CURRENT_OPENING_LOW_2 = 371;
        private const int aDR_MAX_CURRENT_OPENING_HIGH_3 = 372;
        private const int aDR_MAX_CURRENT_OPENING_LOW_3 = 373;
        private const int aDR_MAX_CURRENT_OPENING_HIGH_4 = 374;
        private const int aDR_MAX_CURRENT_OPENING_LOW_4 = 375;
        private const int aDR_MAX_CURRENT_OPENING_HIGH_5 = 376;
        private const int aDR_MAX_CURRENT_OPENING_LOW_5 = 377;
        /// <summary>
        /// The five STROKE_PERCENT_OPENING entries are single slots right after the opening
        /// currents, so entry n is 377 + n, giving 378 for entry 1 and 382 for entry 5.
        /// </summary>
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_1 = 378;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_2 = 379;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_3 = 380;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_4 = 381;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_5 = 382;
        /// <summary>
        /// The closing currents and closing stroke percents copy the opening layout 15 numbers
        /// higher, because together the five opening current pairs and the five opening percents
        /// take 15 numbers. For example MAX_CURRENT_CLOSING_HIGH_1 is 383 = 368 + 15, and
        /// CLOSING_LOW_5 is 392 = 377 + 15.
        /// </summary>
        private const int aDR_MAX_CURRENT_CLOSING_HIGH_1 = 383;
        private const int aDR_MAX_CURRENT_CLOSING_LOW_1 = 384;
        private const int aDR_MAX_CURRENT_CLOSING_HIGH_2 = 385;
        private const int aDR_MAX_CURRENT_CLOSING_LOW_2 = 386;
        private const int aDR_MAX_CURRENT_CLOSING_HIGH_3 = 387;
        private const int aDR_MAX_CURRENT_CLOSING_LOW_3 = 388;
        private const int aDR_MAX_CURRENT_CLOSING_HIGH_4 = 389;
        private const int aDR_MAX_CURRENT_CLOSING_LOW_4 = 390;
        private const int aDR_MAX_CURRENT_CLOSING_HIGH_5 = 391;
        private const int aDR_MAX_CURRENT_CLOSING_LOW_5 = 392;
        /// <summary>
        /// STROKE_PERCENT_CLOSING entry n is 392 + n, which is also its opening counterpart plus
        /// 15; for example entry 3 is 395 = 380 + 15.
        /// </summary>
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_1 = 393;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_2 = 394;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_3 = 395;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_4 = 396;
        private const int aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_5 = 397;
        /// <summary>
        /// MAX_NEG_HALL is a single slot at 398, right after the last closing stroke percent at
        /// 397.
        /// </summary>
        private const int aDR_MAX_NEG_HALL = 398;
        /// <summary>
        /// RANGE_OPEN is a single slot at 399, directly before the date entries.
        /// </summary>
        private const int aDR_RANGE_OPEN = 399;
        /// <summary>
        /// The year is split into a HIGH/LOW pair at 400 and 401. Month (402) and day (403) are
        /// single slots. The properties further down declare these four in the reverse order, which
        /// has no effect on the numbers.
        /// </summary>
        private const int aDR_DATE_YEAR_HIGH = 400;
        private const int aDR_DATE_YEAR_LOW = 401;
        private const int aDR_DATE_MONTH = 402;
        private const int aDR_DATE_DAY = 403;
        /// <summary>
        /// PREFS_VALID is a single slot at 404. The next constant is 406, so no name here has 405.
        /// </summary>
        private const int aDR_PREFS_VALID = 404;
        /// <summary>
        /// NUM_LAST takes three slots in VERY_HIGH, HIGH, LOW order, at 406, 407 and 408, the same
        /// three-part split used by the MANUALBRAKE SOFT and HARD entries. The next constant is
        /// 416, so 409 to 415 carry no name here.
        /// </summary>
        private const int aDR_NUM_LAST_VERY_HIGH = 406;
        private const int aDR_NUM_LAST_HIGH = 407;
        private const int aDR_NUM_LAST_LOW = 408;
        /// <summary>
        /// nUM_SAVEABLE_BUGS is a count, not a slot number. Its value, 15, matches the fifteen
        /// ADR_BUG_0 to ADR_BUG_14 entries below, and ADR_BUG_NEWEST lands on ADR_BUG_0 + 15 = 431.
        /// Changing the count without adding or removing BUG entries to match would break that
        /// match, and adding entries would also run into the CRC numbers from 432 upward.
        /// </summary>
        private const int nUM_SAVEABLE_BUGS = 15;
        /// <summary>
        /// ADR_BUG_k is 416 + k for k from 0 to 14, one slot per entry. For example, if a caller
        /// adds 9 to ADR_BUG_0 it gets 425, which is the value of ADR_BUG_9, and ADR_BUG_14 is 430.
        /// </summary>
        private const int aDR_BUG_0 = 416;
        private const int aDR_BUG_1 = 417;
        private const int aDR_BUG_2 = 418;
        private const int aDR_BUG_3 = 419;
        private const int aDR_BUG_4 = 420;
        private const int aDR_BUG_5 = 421;
        private const int aDR_BUG_6 = 422;
        private const int aDR_BUG_7 = 423;
        private const int aDR_BUG_8 = 424;
        private const int aDR_BUG_9 = 425;
        private const int aDR_BUG_10 = 426;
        private const int aDR_BUG_11 = 427;
        private const int aDR_BUG_12 = 428;
        private const int aDR_BUG_13 = 429;
        private const int aDR_BUG_14 = 430;
        /// <summary>
        /// BUG_NEWEST is the single slot directly after BUG_14, at 431. The five CRC fields
        /// declared at the end of the class continue at 432 to 436, and the next constant here is
        /// 448, so 437 to 447 carry no name in the class.
        /// </summary>
        private const int aDR_BUG_NEWEST = 431;
        /// <summary>
        /// HARD_TOP takes four numbers: the MIN_SPEED pair at 448 and 449, then the single slots
        /// MAX_STROKE_PER at 450 and MIN_STROKE_PER at 451. Numbers 452 to 471 belong to the public
        /// DIFF_START_SPEED fields at the end of the class, even though this constant list skips
        /// straight to 480.
        /// </summary>
        private const int aDR_HARD_TOP_OPENING_MIN_SPEED_HIGH = 448;
        private const int aDR_HARD_TOP_OPENING_MIN_SPEED_LOW = 449;
        private const int aDR_HARD_TOP_OPENING_MAX_STROKE_PER = 450;
        private const int aDR_HARD_TOP_OPENING_MIN_STROKE_PER = 451;

        /// <summary>
        /// MAX_SPEED uses the same layout as MIN_SPEED. Opening pairs start at 480, so
        /// OPENINGn_HIGH is 480 + 2 × (n − 1), and closing pairs are the opening ones plus 10. For
        /// n = 2 this gives 482 for the opening HIGH half and 492 for the closing HIGH half. The
        /// table ends at 499.
        /// </summary>
        private const int aDR_MAX_SPEED_OPENING1_HIGH = 480;
        private const int aDR_MAX_SPEED_OPENING1_LOW = 481;
        private const int aDR_MAX_SPEED_OPENING2_HIGH = 482;
        private const int aDR_MAX_SPEED_OPENING2_LOW = 483;
        private const int aDR_MAX_SPEED_OPENING3_HIGH = 484;
        private const int aDR_MAX_SPEED_OPENING3_LOW = 485;
        private const int aDR_MAX_SPEED_OPENING4_HIGH = 486;
        private const int aDR_MAX_SPEED_OPENING4_LOW = 487;
        private const int aDR_MAX_SPEED_OPENING5_HIGH = 488;
        private const int aDR_MAX_SPEED_OPENING5_LOW = 489;
        private const int aDR_MAX_SPEED_CLOSING1_HIGH = 490;
        private const int aDR_MAX_SPEED_CLOSING1_LOW = 491;
        private const int aDR_MAX_SPEED_CLOSING2_HIGH = 492;
        private const int aDR_MAX_SPEED_CLOSING2_LOW = 493;
        private const int aDR_MAX_SPEED_CLOSING3_HIGH = 494;
        private const int aDR_MAX_SPEED_CLOSING3_LOW = 495;
        private const int aDR_MAX_SPEED_CLOSING4_HIGH = 496;
        private const int aDR_MAX_SPEED_CLOSING4_LOW = 497;
        private const int aDR_MAX_SPEED_CLOSING5_HIGH = 498;
        private const int aDR_MAX_SPEED_CLOSING5_LOW = 499;

        /// <summary>
        /// The INIT_CLOSING block fills 500 to 509 with five pairs. Four of them put HIGH or LOW at
        /// the front of the name, and the MAX_CURRENT pair puts it at the end, but every pair keeps
        /// HIGH on the lower number. Its LOW_MIN_INIT_CLOSING at 509 is the highest number in the
        /// class.
        /// </summary>
        private const int aDR_HIGH_MAX_MS_INIT_CLOSING = 500;
        private const int aDR_LOW_MAX_MS_INIT_CLOSING = 501;
        private const int aDR_MAX_CURRENT_INIT_CLOSING_HIGH = 502;
        private const int aDR_MAX_CURRENT_INIT_CLOSING_LOW = 503;
        private const int aDR_HIGH_START_PWM_INIT_CLOSING = 504;
        private const int aDR_LOW_START_PWM_INIT_CLOSING = 505;
        private const int aDR_HIGH_SHOULD_INIT_CLOSING = 506;
        private const int aDR_LOW_SHOULD_INIT_CLOSING = 507;
        private const int aDR_HIGH_MIN_INIT_CLOSING = 508;
        private const int aDR_LOW_MIN_INIT_CLOSING = 509;

        /// <summary>
        /// With this private constructor as the only one, no code outside the class can create an
        /// instance. Every member is static, so callers only ever use Adressen.NAME.
        /// </summary>
        private Adressen()
        {
        }
                

        /// <summary>
        /// Each of these read-only properties returns its private constant. Because callers read a
        /// property and not a public const, C# does not copy the number into the calling code at
        /// compile time. A changed constant therefore reaches callers in other assemblies when this
        /// assembly alone is rebuilt. ADR_BASIC1 returns 0.
        /// </summary>
        public static int ADR_BASIC1
        {
            get
            {
                return aDR_BASIC1;
            }
        }

        public static int ADR_BASIC2
        {
            get
            {
                return aDR_BASIC2;
            }
        }

        /// <summary>
        /// ADR_MAX_HALL_DIST returns 2, a single slot with no HIGH or LOW companion.
        /// </summary>
        public static int ADR_MAX_HALL_DIST
        {
            get
            {
                return aDR_MAX_HALL_DIST;
            }
        }

        /// <summary>
        /// The two HALL_OPEN properties return 3 and 4. A caller that needs the whole value reads
        /// both numbers, HIGH at the lower one.
        /// </summary>
        public static int ADR_HALL_OPEN_HIGH
        {
            get
            {
                return aDR_HALL_OPEN_HIGH;
            }
        }

        public static int ADR_HALL_OPEN_LOW
        {
            get
            {
                return aDR_HALL_OPEN_LOW;
            }
        }

        public static int ADR_MIN_PWM_OPENING_HIGH
        {
            get
            {
                return aDR_MIN_PWM_OPENING_HIGH;
            }
        }

        public static int ADR_MIN_PWM_OPENING_LOW
        {
            get
            {
                return aDR_MIN_PWM_OPENING_LOW;
            }
        }

        public static int ADR_MIN_PWM_CLOSING_HIGH
        {
            get
            {
                return aDR_MIN_PWM_CLOSING_HIGH;
            }
        }

        public static int ADR_MIN_PWM_CLOSING_LOW
        {
            get
            {
                return aDR_MIN_PWM_CLOSING_LOW;
            }
        }

        public static int ADR_CLOSE_TO_CLOSED
        {
            get
            {
                return aDR_CLOSE_TO_CLOSED;
            }
        }

        public static int ADR_CLOSE_TO_OPEN
        {
            get
            {
                return aDR_CLOSE_TO_OPEN;
            }
        }
        
        public static int ADR_P_OPENING_HIGH
        {
            get
            {
                return aDR_P_OPENING_HIGH;
            }
        }

        public static int ADR_P_OPENING_LOW
        {
            get
            {
                return aDR_P_OPENING_LOW;
            }
        }

        public static int ADR_I_OPENING_HIGH
        {
            get
            {
                return aDR_I_OPENING_HIGH;
            }
        }

        public static int ADR_I_OPENING_LOW
        {
            get
            {
                return aDR_I_OPENING_LOW;
            }
        }

        public static int ADR_D_OPENING_HIGH
        {
            get
            {
                return aDR_D_OPENING_HIGH;
            }
        }

        public static int ADR_D_OPENING_LOW
        {
            get
            {
                return aDR_D_OPENING_LOW;
            }
        }

        public static int ADR_P_CLOSING_HIGH
        {
            get
            {
                return aDR_P_CLOSING_HIGH;
            }
        }

        public static int ADR_P_CLOSING_LOW
        {
            get
            {
                return aDR_P_CLOSING_LOW;
            }
        }

        public static int ADR_I_CLOSING_HIGH
        {
            get
            {
                return aDR_I_CLOSING_HIGH;
            }
        }

        public static int ADR_I_CLOSING_LOW
        {
            get
            {
                return aDR_I_CLOSING_LOW;
            }
        }

        public static int ADR_D_CLOSING_HIGH
        {
            get
            {
                return aDR_D_CLOSING_HIGH;
            }
        }

        public static int ADR_D_CLOSING_LOW
        {
            get
            {
                return aDR_D_CLOSING_LOW;
            }
        }

        public static int ADR_MAX_DELTA
        {
            get
            {
                return aDR_MAX_DELTA;
            }
        }

        /// <summary>
        /// The LOW property of MAXPWMSUM returns 28 and the HIGH property returns 29. This is
        /// reversed against the HIGH-then-LOW order of the other pairs, so these numbers must not
        /// be computed from a generic pair formula.
        /// </summary>
        public static int ADR_MAXPWMSUM_LOW
        {
            get
            {
                return aDR_MAXPWMSUM_LOW;
            }
        }

        public static int ADR_MAXPWMSUM_HIGH
        {
            get
            {
                return aDR_MAXPWMSUM_HIGH;
            }
        }
        
        /// <summary>
        /// The ten ANGLE properties return 32 to 41, so ADR_STARTPWM_ANGLEn returns 31 + n.
        /// </summary>
        public static int ADR_STARTPWM_ANGLE1
        {
            get
            {
                return aDR_STARTPWM_ANGLE1;
            }
        }

        public static int ADR_STARTPWM_ANGLE2
        {
            get
            {
                return aDR_STARTPWM_ANGLE2;
            }
        }

        public static int ADR_STARTPWM_ANGLE3
        {
            get
            {
                return aDR_STARTPWM_ANGLE3;
            }
        }

        public static int ADR_STARTPWM_ANGLE4
        {
            get
            {
                return aDR_STARTPWM_ANGLE4;
            }
        }

        public static int ADR_STARTPWM_ANGLE5
        {
            get
            {
                return aDR_STARTPWM_ANGLE5;
            }
        }

        public static int ADR_STARTPWM_ANGLE6
        {
            get
            {
                return aDR_STARTPWM_ANGLE6;
            }
        }

        public static int ADR_STARTPWM_ANGLE7
        {
            get
            {
                return aDR_STARTPWM_ANGLE7;
            }
        }

        public static int ADR_STARTPWM_ANGLE8
        {
            get
            {
                return aDR_STARTPWM_ANGLE8;
            }
        }

        public static int ADR_STARTPWM_ANGLE9
        {
            get
            {
                return aDR_STARTPWM_ANGLE9;
            }
        }

        public static int ADR_STARTPWM_ANGLE10
        {
            get
            {
                return aDR_STARTPWM_ANGLE10;
            }
        }

        /// <summary>
        /// The opening PWM properties return 42 to 61. PWMn_HIGH returns 42 + 2 × (n − 1); for
        /// example PWM5_HIGH returns 50.
        /// </summary>
        public static int ADR_START_OPENING_PWM1_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM1_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM1_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM1_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM2_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM2_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM2_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM2_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM3_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM3_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM3_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM3_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM4_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM4_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM4_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM4_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM5_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM5_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM5_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM5_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM6_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM6_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM6_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM6_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM7_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM7_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM7_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM7_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM8_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM8_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM8_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM8_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM9_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM9_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM9_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM9_LOW;
            }
        }

        public static int ADR_START_OPENING_PWM10_HIGH
        {
            get
            {
                return aDR_START_OPENING_PWM10_HIGH;
            }
        }

        public static int ADR_START_OPENING_PWM10_LOW
        {
            get
            {
                return aDR_START_OPENING_PWM10_LOW;
            }
        }

        /// <summary>
        /// The closing PWM properties return 62 to 81, each 20 more than its opening counterpart;
        /// for example PWM9_LOW returns 79 = 59 + 20.
        /// </summary>
        public static int ADR_START_CLOSING_PWM1_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM1_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM1_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM1_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM2_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM2_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM2_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM2_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM3_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM3_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM3_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM3_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM4_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM4_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM4_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM4_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM5_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM5_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM5_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM5_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM6_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM6_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM6_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM6_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM7_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM7_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM7_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM7_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM8_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM8_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM8_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM8_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM9_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM9_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM9_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM9_LOW;
            }
        }

        public static int ADR_START_CLOSING_PWM10_HIGH
        {
            get
            {
                return aDR_START_CLOSING_PWM10_HIGH;
            }
        }

        public static int ADR_START_CLOSING_PWM10_LOW
        {
            get
            {
                return aDR_START_CLOSING_PWM10_LOW;
            }
        }

        /// <summary>
        /// The SHOULD_OPENING_SPEED properties return 82 to 101. SPEEDn_HIGH returns 82 + 2 × (n −
        /// 1); for example SPEED6_HIGH returns 92.
        /// </summary>
        public static int ADR_SHOULD_OPENING_SPEED1_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED1_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED1_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED1_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED2_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED2_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED2_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED2_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED3_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED3_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED3_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED3_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED4_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED4_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED4_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED4_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED5_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED5_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED5_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED5_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED6_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED6_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED6_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED6_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED7_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED7_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED7_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED7_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED8_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED8_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED8_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED8_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED9_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED9_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED9_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED9_LOW;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED10_HIGH
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED10_HIGH;
            }
        }

        public static int ADR_SHOULD_OPENING_SPEED10_LOW
        {
            get
            {
                return aDR_SHOULD_OPENING_SPEED10_LOW;
            }
        }

        /// <summary>
        /// The SHOULD_CLOSING_SPEED properties return 102 to 121, each 20 more than its opening
        /// counterpart; for example SPEED1_HIGH returns 102 = 82 + 20.
        /// </summary>
        public static int ADR_SHOULD_CLOSING_SPEED1_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED1_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED1_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED1_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED2_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED2_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED2_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED2_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED3_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED3_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED3_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED3_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED4_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED4_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED4_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED4_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED5_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED5_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED5_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED5_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED6_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED6_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED6_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED6_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED7_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED7_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED7_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED7_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED8_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED8_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED8_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED8_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED9_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED9_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED9_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED9_LOW;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED10_HIGH
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED10_HIGH;
            }
        }

        public static int ADR_SHOULD_CLOSING_SPEED10_LOW
        {
            get
            {
                return aDR_SHOULD_CLOSING_SPEED10_LOW;
            }
        }

        /// <summary>
        /// The sixteen MAX_TIME properties return 128 to 143. The plain CLOSING pair comes first,
        /// and each closing phase pair (PID, SPEED_UP, SPEED_DOWN) returns its opening
        /// counterpart's number plus 6.
        /// </summary>
        public static int ADR_MAX_TIME_CLOSING_HIGH
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_HIGH;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_LOW
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_LOW;
            }
        }

        public static int ADR_MAX_TIME_OPENING_HIGH
        {
            get
            {
                return aDR_MAX_TIME_OPENING_HIGH;
            }
        }

        public static int ADR_MAX_TIME_OPENING_LOW
        {
            get
            {
                return aDR_MAX_TIME_OPENING_LOW;
            }
        }

        public static int ADR_MAX_TIME_OPENING_PID_HIGH
        {
            get
            {
                return aDR_MAX_TIME_OPENING_PID_HIGH;
            }
        }

        public static int ADR_MAX_TIME_OPENING_PID_LOW
        {
            get
            {
                return aDR_MAX_TIME_OPENING_PID_LOW;
            }
        }

        public static int ADR_MAX_TIME_OPENING_SPEED_UP_HIGH
        {
            get
            {
                return aDR_MAX_TIME_OPENING_SPEED_UP_HIGH;
            }
        }

        public static int ADR_MAX_TIME_OPENING_SPEED_UP_LOW
        {
            get
            {
                return aDR_MAX_TIME_OPENING_SPEED_UP_LOW;
            }
        }

        public static int ADR_MAX_TIME_OPENING_SPEED_DOWN_HIGH
        {
            get
            {
                return aDR_MAX_TIME_OPENING_SPEED_DOWN_HIGH;
            }
        }

        public static int ADR_MAX_TIME_OPENING_SPEED_DOWN_LOW
        {
            get
            {
                return aDR_MAX_TIME_OPENING_SPEED_DOWN_LOW;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_PID_HIGH
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_PID_HIGH;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_PID_LOW
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_PID_LOW;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_SPEED_UP_HIGH
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_SPEED_UP_HIGH;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_SPEED_UP_LOW
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_SPEED_UP_LOW;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_SPEED_DOWN_HIGH
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_SPEED_DOWN_HIGH;
            }
        }

        public static int ADR_MAX_TIME_CLOSING_SPEED_DOWN_LOW
        {
            get
            {
                return aDR_MAX_TIME_CLOSING_SPEED_DOWN_LOW;
            }
        }

        /// <summary>
        /// These four ramp properties appear in a different order from their constants: SPEEDDOWN
        /// opening returns 322, SPEEDDOWN closing 323, SPEEDUP closing 321 and SPEEDUP opening 320.
        /// </summary>
        public static int ADR_SPEEDDOWN_RAMP_OPENING
        {
            get
            {
                return aDR_SPEEDDOWN_RAMP_OPENING;
            }
        }

        public static int ADR_SPEEDDOWN_RAMP_CLOSING
        {
            get
            {
                return aDR_SPEEDDOWN_RAMP_CLOSING;
            }
        }

        public static int ADR_SPEEDUP_RAMP_CLOSING
        {
            get
            {
                return aDR_SPEEDUP_RAMP_CLOSING;
            }
        }

        public static int ADR_SPEEDUP_RAMP_OPENING
        {
            get
            {
                return aDR_SPEEDUP_RAMP_OPENING;
            }
        }

        /// <summary>
        /// The OBSTACLE_ANGLE properties return 148 to 152, so ADR_OBSTACLE_ANGLEn returns 147 + n.
        /// </summary>
        public static int ADR_OBSTACLE_ANGLE1
        {
            get
            {
                return aDR_OBSTACLE_ANGLE1;
            }
        }

        public static int ADR_OBSTACLE_ANGLE2
        {
            get
            {
                return aDR_OBSTACLE_ANGLE2;
            }
        }

        public static int ADR_OBSTACLE_ANGLE3
        {
            get
            {
                return aDR_OBSTACLE_ANGLE3;
            }
        }

        public static int ADR_OBSTACLE_ANGLE4
        {
            get
            {
                return aDR_OBSTACLE_ANGLE4;
            }
        }

        public static int ADR_OBSTACLE_ANGLE5
        {
            get
            {
                return aDR_OBSTACLE_ANGLE5;
            }
        }

        /// <summary>
        /// The DIFF_CLOSE_SPEED properties follow the interleaved layout. CLOSINGn_HIGH returns 153
        /// + 4 × (n − 1) and OPENINGn_HIGH returns two more; for example OPENING3_LOW returns 164.
        /// </summary>
        public static int ADR_DIFF_CLOSE_SPEED_CLOSING1_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING1_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING1_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING1_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING1_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING1_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING1_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING1_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING2_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING2_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING2_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING2_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING2_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING2_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING2_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING2_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING3_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING3_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING3_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING3_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING3_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING3_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING3_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING3_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING4_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING4_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING4_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING4_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING4_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING4_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING4_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING4_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING5_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING5_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_CLOSING5_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_CLOSING5_LOW;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING5_HIGH
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING5_HIGH;
            }
        }

        public static int ADR_DIFF_CLOSE_SPEED_OPENING5_LOW
        {
            get
            {
                return aDR_DIFF_CLOSE_SPEED_OPENING5_LOW;
            }
        }

        /// <summary>
        /// The DIFF_SHOULD_SPEED properties use the same interleaved layout starting at 173. For
        /// example CLOSING5_HIGH returns 173 + 16 = 189, and OPENING5_LOW returns 192.
        /// </summary>
        public static int ADR_DIFF_SHOULD_SPEED_CLOSING1_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING1_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING1_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING1_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING1_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING1_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING1_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING1_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING2_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING2_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING2_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING2_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING2_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING2_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING2_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING2_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING3_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING3_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING3_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING3_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING3_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING3_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING3_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING3_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING4_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING4_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING4_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING4_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING4_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING4_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING4_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING4_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING5_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING5_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_CLOSING5_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_CLOSING5_LOW;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING5_HIGH
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING5_HIGH;
            }
        }

        public static int ADR_DIFF_SHOULD_SPEED_OPENING5_LOW
        {
            get
            {
                return aDR_DIFF_SHOULD_SPEED_OPENING5_LOW;
            }
        }

        /// <summary>
        /// The MIN_SPEED properties return 193 to 212. All the opening pairs come first, and each
        /// closing property returns its opening counterpart's number plus 10.
        /// </summary>
        public static int ADR_MIN_SPEED_OPENING1_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_OPENING1_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_OPENING1_LOW
        {
            get
            {
                return aDR_MIN_SPEED_OPENING1_LOW;
            }
        }

        public static int ADR_MIN_SPEED_OPENING2_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_OPENING2_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_OPENING2_LOW
        {
            get
            {
                return aDR_MIN_SPEED_OPENING2_LOW;
            }
        }

        public static int ADR_MIN_SPEED_OPENING3_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_OPENING3_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_OPENING3_LOW
        {
            get
            {
                return aDR_MIN_SPEED_OPENING3_LOW;
            }
        }

        public static int ADR_MIN_SPEED_OPENING4_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_OPENING4_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_OPENING4_LOW
        {
            get
            {
                return aDR_MIN_SPEED_OPENING4_LOW;
            }
        }

        public static int ADR_MIN_SPEED_OPENING5_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_OPENING5_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_OPENING5_LOW
        {
            get
            {
                return aDR_MIN_SPEED_OPENING5_LOW;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING1_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING1_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING1_LOW
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING1_LOW;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING2_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING2_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING2_LOW
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING2_LOW;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING3_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING3_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING3_LOW
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING3_LOW;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING4_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING4_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING4_LOW
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING4_LOW;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING5_HIGH
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING5_HIGH;
            }
        }

        public static int ADR_MIN_SPEED_CLOSING5_LOW
        {
            get
            {
                return aDR_MIN_SPEED_CLOSING5_LOW;
            }
        }

        /// <summary>
        /// ADR_ACUSTIC_AT_OBSTACLE returns 213, a single slot.
        /// </summary>
        public static int ADR_ACUSTIC_AT_OBSTACLE
        {
            get
            {
                return aDR_ACUSTIC_AT_OBSTACLE;
            }
        }

        /// <summary>
        /// The MIN_START_SPEED properties return 214 to 233. Each closing property returns its
        /// opening counterpart's number plus 10; for example CLOSING2_LOW returns 227 = 217 + 10.
        /// </summary>
        public static int ADR_MIN_START_SPEED_OPENING1_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING1_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING1_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING1_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING2_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING2_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING2_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING2_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING3_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING3_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING3_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING3_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING4_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING4_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING4_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING4_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING5_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING5_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_OPENING5_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_OPENING5_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING1_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING1_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING1_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING1_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING2_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING2_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING2_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING2_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING3_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING3_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING3_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING3_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING4_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING4_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING4_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING4_LOW;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING5_HIGH
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING5_HIGH;
            }
        }

        public static int ADR_MIN_START_SPEED_CLOSING5_LOW
        {
            get
            {
                return aDR_MIN_START_SPEED_CLOSING5_LOW;
            }
        }

        

        /// <summary>
        /// The REVERSE angle properties return 240 to 249. The five opening angles come first, and
        /// each closing angle returns its opening counterpart's number plus 5.
        /// </summary>
        public static int ADR_REVERSE_OPENING_ANGLE1
        {
            get
            {
                return aDR_REVERSE_OPENING_ANGLE1;
            }
        }

        public static int ADR_REVERSE_OPENING_ANGLE2
        {
            get
            {
                return aDR_REVERSE_OPENING_ANGLE2;
            }
        }

        public static int ADR_REVERSE_OPENING_ANGLE3
        {
            get
            {
                return aDR_REVERSE_OPENING_ANGLE3;
            }
        }

        public static int ADR_REVERSE_OPENING_ANGLE4
        {
            get
            {
                return aDR_REVERSE_OPENING_ANGLE4;
            }
        }

        public static int ADR_REVERSE_OPENING_ANGLE5
        {
            get
            {
                return aDR_REVERSE_OPENING_ANGLE5;
            }
        }

        public static int ADR_REVERSE_CLOSING_ANGLE1
        {
            get
            {
                return aDR_REVERSE_CLOSING_ANGLE1;
            }
        }

        public static int ADR_REVERSE_CLOSING_ANGLE2
        {
            get
            {
                return aDR_REVERSE_CLOSING_ANGLE2;
            }
        }

        public static int ADR_REVERSE_CLOSING_ANGLE3
        {
            get
            {
                return aDR_REVERSE_CLOSING_ANGLE3;
            }
        }

        public static int ADR_REVERSE_CLOSING_ANGLE4
        {
            get
            {
                return aDR_REVERSE_CLOSING_ANGLE4;
            }
        }

        public static int ADR_REVERSE_CLOSING_ANGLE5
        {
            get
            {
                return aDR_REVERSE_CLOSING_ANGLE5;
            }
        }

        /// <summary>
        /// These forty properties return 250 to 289 in blocks of eight per index: HALLNUMBER
        /// opening, HALLNUMBER closing, TIME_MS closing, TIME_MS opening. For example
        /// ADR_REVERSE_TIME_MS_OPENING2_HIGH returns 250 + 8 + 6 = 264.
        /// </summary>
        public static int ADR_REVERSE_HALLNUMBER_OPENING1_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING1_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING1_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING1_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING1_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING1_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING1_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING1_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING1_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING1_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING1_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING1_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING1_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING1_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING1_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING1_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING2_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING2_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING2_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING2_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING2_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING2_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING2_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING2_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING2_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING2_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING2_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING2_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING2_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING2_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING2_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING2_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING3_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING3_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING3_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING3_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING3_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING3_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING3_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING3_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING3_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING3_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING3_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING3_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING3_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING3_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING3_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING3_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING4_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING4_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING4_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING4_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING4_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING4_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING4_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING4_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING4_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING4_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING4_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING4_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING4_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING4_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING4_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING4_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING5_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING5_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_OPENING5_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_OPENING5_LOW;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING5_HIGH
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING5_HIGH;
            }
        }

        public static int ADR_REVERSE_HALLNUMBER_CLOSING5_LOW
        {
            get
            {
                return aDR_REVERSE_HALLNUMBER_CLOSING5_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING5_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING5_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_CLOSING5_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_CLOSING5_LOW;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING5_HIGH
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING5_HIGH;
            }
        }

        public static int ADR_REVERSE_TIME_MS_OPENING5_LOW
        {
            get
            {
                return aDR_REVERSE_TIME_MS_OPENING5_LOW;
            }
        }

        /// <summary>
        /// The REVERSE_PWM properties return 290 to 309 in blocks of four per index, closing pair
        /// first. For example OPENING3_HIGH returns 290 + 8 + 2 = 300.
        /// </summary>
        public static int ADR_REVERSE_PWM_CLOSING1_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING1_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING1_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING1_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING1_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING1_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING1_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING1_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING2_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING2_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING2_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING2_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING2_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING2_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING2_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING2_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING3_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING3_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING3_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING3_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING3_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING3_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING3_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING3_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING4_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING4_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING4_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING4_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING4_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING4_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING4_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING4_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING5_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING5_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_CLOSING5_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_CLOSING5_LOW;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING5_HIGH
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING5_HIGH;
            }
        }

        public static int ADR_REVERSE_PWM_OPENING5_LOW
        {
            get
            {
                return aDR_REVERSE_PWM_OPENING5_LOW;
            }
        }

        /// <summary>
        /// ADR_REVERSE_ON_OPENING returns 310 and ADR_REVERSE_ON_CLOSING returns 311, one slot
        /// each.
        /// </summary>
        public static int ADR_REVERSE_ON_OPENING
        {
            get
            {
                return aDR_REVERSE_ON_OPENING;
            }
        }

        public static int ADR_REVERSE_ON_CLOSING
        {
            get
            {
                return aDR_REVERSE_ON_CLOSING;
            }
        }

        /// <summary>
        /// ADR_SLEEP_TIME_S returns 324, a single slot.
        /// </summary>
        public static int ADR_SLEEP_TIME_S
        {
            get
            {
                return aDR_SLEEP_TIME_S;
            }
        }

        /// <summary>
        /// The HIGH_PWM properties return the pairs 325/326 and 327/328 and the single slots 329
        /// and 330.
        /// </summary>
        public static int ADR_HIGH_PWM_TIME_HIGH
        {
            get
            {
                return aDR_HIGH_PWM_TIME_HIGH;
            }
        }

        public static int ADR_HIGH_PWM_TIME_LOW
        {
            get
            {
                return aDR_HIGH_PWM_TIME_LOW;
            }
        }

        public static int ADR_HIGH_PWM_TIME_NOSIGNAL_HIGH
        {
            get
            {
                return aDR_HIGH_PWM_TIME_NOSIGNAL_HIGH;
            }
        }

        public static int ADR_HIGH_PWM_TIME_NOSIGNAL_LOW
        {
            get
            {
                return aDR_HIGH_PWM_TIME_NOSIGNAL_LOW;
            }
        }

        public static int ADR_HIGH_PWM_PWM_PERCENT_OPENING
        {
            get
            {
                return aDR_HIGH_PWM_PWM_PERCENT_OPENING;
            }
        }

        public static int ADR_HIGH_PWM_PWM_PERCENT_CLOSING
        {
            get
            {
                return aDR_HIGH_PWM_PWM_PERCENT_CLOSING;
            }
        }

        /// <summary>
        /// The MANUALBRAKE properties return 338 to 355. Each closing property returns its opening
        /// counterpart's number plus 10; for example HARD_CLOSING_HIGH returns 354 = 344 + 10.
        /// </summary>
        public static int ADR_MANUALBRAKE_STOP_OPENING_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_STOP_OPENING_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_STOP_OPENING_LOW
        {
            get
            {
                return aDR_MANUALBRAKE_STOP_OPENING_LOW;
            }
        }

        /// <summary>
        /// The SOFT and HARD values take three numbers each, VERY_HIGH being the lowest, so a
        /// caller that needs the whole value has to read all three, not just a HIGH/LOW pair.
        /// </summary>
        public static int ADR_MANUALBRAKE_SOFT_OPENING_VERY_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_SOFT_OPENING_VERY_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_SOFT_OPENING_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_SOFT_OPENING_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_SOFT_OPENING_LOW
        {
            get
            {
                return aDR_MANUALBRAKE_SOFT_OPENING_LOW;
            }
        }

        public static int ADR_MANUALBRAKE_HARD_OPENING_VERY_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_HARD_OPENING_VERY_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_HARD_OPENING_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_HARD_OPENING_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_HARD_OPENING_LOW
        {
            get
            {
                return aDR_MANUALBRAKE_HARD_OPENING_LOW;
            }
        }

        public static int ADR_MANUALBRAKE_STOP_CLOSING_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_STOP_CLOSING_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_STOP_CLOSING_LOW
        {
            get
            {
                return aDR_MANUALBRAKE_STOP_CLOSING_LOW;
            }
        }

        public static int ADR_MANUALBRAKE_SOFT_CLOSING_VERY_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_SOFT_CLOSING_VERY_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_SOFT_CLOSING_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_SOFT_CLOSING_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_SOFT_CLOSING_LOW
        {
            get
            {
                return aDR_MANUALBRAKE_SOFT_CLOSING_LOW;
            }
        }

        public static int ADR_MANUALBRAKE_HARD_CLOSING_VERY_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_HARD_CLOSING_VERY_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_HARD_CLOSING_HIGH
        {
            get
            {
                return aDR_MANUALBRAKE_HARD_CLOSING_HIGH;
            }
        }

        public static int ADR_MANUALBRAKE_HARD_CLOSING_LOW
        {
            get
            {
                return aDR_MANUALBRAKE_HARD_CLOSING_LOW;
            }
        }

        /// <summary>
        /// The CLOSE_PID_SPEED properties return 356 and 357 for opening and 358 and 359 for
        /// closing.
        /// </summary>
        public static int ADR_CLOSE_PID_SPEED_OPENING_HIGH
        {
            get
            {
                return aDR_CLOSE_PID_SPEED_OPENING_HIGH;
            }
        }

        public static int ADR_CLOSE_PID_SPEED_OPENING_LOW
        {
            get
            {
                return aDR_CLOSE_PID_SPEED_OPENING_LOW;
            }
        }

        public static int ADR_CLOSE_PID_SPEED_CLOSING_HIGH
        {
            get
            {
                return aDR_CLOSE_PID_SPEED_CLOSING_HIGH;
            }
        }

        public static int ADR_CLOSE_PID_SPEED_CLOSING_LOW
        {
            get
            {
                return aDR_CLOSE_PID_SPEED_CLOSING_LOW;
            }
        }

        /// <summary>
        /// ADR_RESET returns 360, a single slot.
        /// </summary>
        public static int ADR_RESET
        {
            get
            {
                return aDR_RESET;
            }
        }

        /// <summary>
        /// The OPEN_AFTERPRESSURE properties return the pair 361/362 and the _NOSIG pair 363/364.
        /// </summary>
        public static int ADR_OPEN_AFTERPRESSURE_MAXTIME_HIGH
        {
            get
            {
                return aDR_OPEN_AFTERPRESSURE_MAXTIME_HIGH;
            }
        }

        public static int ADR_OPEN_AFTERPRESSURE_MAXTIME_LOW
        {
            get
            {
                return aDR_OPEN_AFTERPRESSURE_MAXTIME_LOW;
            }
        }

        public static int ADR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_HIGH
        {
            get
            {
                return aDR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_HIGH;
            }
        }

        public static int ADR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_LOW
        {
            get
            {
                return aDR_OPEN_AFTERPRESSURE_MAXTIME_NOSIG_LOW;
            }
        }

        /// <summary>
        /// The HEATPROTECTION properties return the pair 365 and 366.
        /// </summary>
        public static int ADR_ACTIVE_TIME_HEATPROTECTION_HIGH
        {
            get
            {
                return aDR_ACTIVE_TIME_HEATPROTECTION_HIGH;
            }
        }

        public static int ADR_ACTIVE_TIME_HEATPROTECTION_LOW
        {
            get
            {
                return aDR_ACTIVE_TIME_HEATPROTECTION_LOW;
            }
        }

        /// <summary>
        /// The MAX_CURRENT_OPENING properties return 368 to 377, with HIGH_n returning 368 + 2 × (n
        /// − 1). The matching closing properties further down return these numbers plus 15.
        /// </summary>
        public static int ADR_MAX_CURRENT_OPENING_HIGH_1
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_HIGH_1;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_LOW_1
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_LOW_1;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_HIGH_2
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_HIGH_2;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_LOW_2
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_LOW_2;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_HIGH_3
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_HIGH_3;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_LOW_3
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_LOW_3;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_HIGH_4
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_HIGH_4;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_LOW_4
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_LOW_4;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_HIGH_5
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_HIGH_5;
            }
        }

        public static int ADR_MAX_CURRENT_OPENING_LOW_5
        {
            get
            {
                return aDR_MAX_CURRENT_OPENING_LOW_5;
            }
        }

        /// <summary>
        /// The STROKE_PERCENT_OPENING properties return 378 to 382, a single slot each, so entry n
        /// returns 377 + n.
        /// </summary>
        public static int ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_1
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_1;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_2
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_2;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_3
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_3;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_4
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_4;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_OPENING_5
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_OPENING_5;
            }
        }

        /// <summary>
        /// The MAX_CURRENT_CLOSING properties return 383 to 392, each 15 more than its opening
        /// counterpart; for example HIGH_4 returns 389 = 374 + 15.
        /// </summary>
        public static int ADR_MAX_CURRENT_CLOSING_HIGH_1
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_HIGH_1;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_LOW_1
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_LOW_1;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_HIGH_2
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_HIGH_2;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_LOW_2
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_LOW_2;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_HIGH_3
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_HIGH_3;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_LOW_3
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_LOW_3;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_HIGH_4
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_HIGH_4;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_LOW_4
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_LOW_4;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_HIGH_5
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_HIGH_5;
            }
        }

        public static int ADR_MAX_CURRENT_CLOSING_LOW_5
        {
            get
            {
                return aDR_MAX_CURRENT_CLOSING_LOW_5;
            }
        }

        /// <summary>
        /// The STROKE_PERCENT_CLOSING properties return 393 to 397, so entry n returns 392 + n.
        /// </summary>
        public static int ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_1
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_1;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_2
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_2;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_3
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_3;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_4
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_4;
            }
        }

        public static int ADR_MAX_CURRENT_STROKE_PERCENT_CLOSING_5
        {
            get
            {
                return aDR_MAX_CURRENT_STROKE_PERCENT_CLOSING_5;
            }
        }

        /// <summary>
        /// ADR_MAX_NEG_HALL returns 398, a single slot.
        /// </summary>
        public static int ADR_MAX_NEG_HALL
        {
            get
            {
                return aDR_MAX_NEG_HALL;
            }
        }

        /// <summary>
        /// This property returns the count 15, not a slot number. A loop running from 0 to
        /// NUM_SAVEABLE_BUGS − 1 and adding the index to ADR_BUG_0 reaches 416 to 430, which are
        /// exactly the ADR_BUG_0 to ADR_BUG_14 numbers.
        /// </summary>
        public static int NUM_SAVEABLE_BUGS
        {
            get
            {
                return nUM_SAVEABLE_BUGS;
            }
        }

        /// <summary>
        /// ADR_BUG_0 to ADR_BUG_14 return 416 to 430, one slot each, so ADR_BUG_k returns 416 + k.
        /// </summary>
        public static int ADR_BUG_0
        {
            get
            {
                return aDR_BUG_0;
            }
        }

        public static int ADR_BUG_1
        {
            get
            {
                return aDR_BUG_1;
            }
        }

        public static int ADR_BUG_2
        {
            get
            {
                return aDR_BUG_2;
            }
        }

        public static int ADR_BUG_3
        {
            get
            {
                return aDR_BUG_3;
            }
        }

        public static int ADR_BUG_4
        {
            get
            {
                return aDR_BUG_4;
            }
        }

        public static int ADR_BUG_5
        {
            get
            {
                return aDR_BUG_5;
            }
        }

        public static int ADR_BUG_6
        {
            get
            {
                return aDR_BUG_6;
            }
        }

        public static int ADR_BUG_7
        {
            get
            {
                return aDR_BUG_7;
            }
        }

        public static int ADR_BUG_8
        {
            get
            {
                return aDR_BUG_8;
            }
        }

        public static int ADR_BUG_9
        {
            get
            {
                return aDR_BUG_9;
            }
        }

        public static int ADR_BUG_10
        {
            get
            {
                return aDR_BUG_10;
            }
        }

        public static int ADR_BUG_11
        {
            get
            {
                return aDR_BUG_11;
            }
        }

        public static int ADR_BUG_12
        {
            get
            {
                return aDR_BUG_12;
            }
        }

        public static int ADR_BUG_13
        {
            get
            {
                return aDR_BUG_13;
            }
        }

        public static int ADR_BUG_14
        {
            get
            {
                return aDR_BUG_14;
            }
        }

        /// <summary>
        /// ADR_BUG_NEWEST returns 431, one past ADR_BUG_14, so it is a separate slot from the
        /// fifteen numbered entries.
        /// </summary>
        public static int ADR_BUG_NEWEST
        {
            get
            {
                return aDR_BUG_NEWEST;
            }
        }

        /// <summary>
        /// ADR_RANGE_OPEN returns 399, a single slot.
        /// </summary>
        public static int ADR_RANGE_OPEN
        {
            get
            {
                return aDR_RANGE_OPEN;
            }
        }

        /// <summary>
        /// The four date properties are declared day, month, year LOW, year HIGH, the reverse of
        /// their numbers: they return 403, 402, 401 and 400.
        /// </summary>
        public static int ADR_DATE_DAY
        {
            get
            {
                return aDR_DATE_DAY;
            }
        }

        public static int ADR_DATE_MONTH
        {
            get
            {
                return aDR_DATE_MONTH;
            }
        }

        public static int ADR_DATE_YEAR_LOW
        {
            get
            {
                return aDR_DATE_YEAR_LOW;
            }
        }

        public static int ADR_DATE_YEAR_HIGH
        {
            get
            {
                return aDR_DATE_YEAR_HIGH;
            }
        }

        /// <summary>
        /// The three NUM_LAST properties return 406, 407 and 408, with VERY_HIGH at the lowest
        /// number.
        /// </summary>
        public static int ADR_NUM_LAST_VERY_HIGH
        {
            get
            {
                return aDR_NUM_LAST_VERY_HIGH;
            }
        }

        public static int ADR_NUM_LAST_HIGH
        {
            get
            {
                return aDR_NUM_LAST_HIGH;
            }
        }

        public static int ADR_NUM_LAST_LOW
        {
            get
            {
                return aDR_NUM_LAST_LOW;
            }
        }


        /// <summary>
        /// These HARD_TOP properties use the one-line getter form but work the same way as the
        /// others: they return 450, 451, 449 and 448 in the order listed.
        /// </summary>
        public static int ADR_HARD_TOP_OPENING_MAX_STROKE_PER
        {
            get { return aDR_HARD_TOP_OPENING_MAX_STROKE_PER; }
        }
        public static int ADR_HARD_TOP_OPENING_MIN_STROKE_PER
        {
            get { return aDR_HARD_TOP_OPENING_MIN_STROKE_PER; }
        }
        public static int ADR_HARD_TOP_OPENING_MIN_SPEED_LOW
        {
            get { return aDR_HARD_TOP_OPENING_MIN_SPEED_LOW; }
        }
        public static int ADR_HARD_TOP_OPENING_MIN_SPEED_HIGH
        {
            get { return aDR_HARD_TOP_OPENING_MIN_SPEED_HIGH; }
        }

        /// <summary>
        /// The MAX_SPEED opening properties return 480 to 489, with OPENINGn_HIGH returning 480 + 2
        /// × (n − 1).
        /// </summary>
        public static int ADR_MAX_SPEED_OPENING1_HIGH
        {
            get { return aDR_MAX_SPEED_OPENING1_HIGH; }
        }
        public static int ADR_MAX_SPEED_OPENING1_LOW
        {
            get { return aDR_MAX_SPEED_OPENING1_LOW; }
        }
        public static int ADR_MAX_SPEED_OPENING2_HIGH
        {
            get { return aDR_MAX_SPEED_OPENING2_HIGH; }
        }
        public static int ADR_MAX_SPEED_OPENING2_LOW
        {
            get { return aDR_MAX_SPEED_OPENING2_LOW; }
        }
        public static int ADR_MAX_SPEED_OPENING3_HIGH
        {
            get { return aDR_MAX_SPEED_OPENING3_HIGH; }
        }
        public static int ADR_MAX_SPEED_OPENING3_LOW
        {
            get { return aDR_MAX_SPEED_OPENING3_LOW; }
        }
        public static int ADR_MAX_SPEED_OPENING4_HIGH
        {
            get { return aDR_MAX_SPEED_OPENING4_HIGH; }
        }
        public static int ADR_MAX_SPEED_OPENING4_LOW
        {
            get { return aDR_MAX_SPEED_OPENING4_LOW; }
        }
        public static int ADR_MAX_SPEED_OPENING5_HIGH
        {
            get { return aDR_MAX_SPEED_OPENING5_HIGH; }
        }
        public static int ADR_MAX_SPEED_OPENING5_LOW
        {
            get { return aDR_MAX_SPEED_OPENING5_LOW; }
        }

        /// <summary>
        /// The MAX_SPEED closing properties return 490 to 499, each 10 more than its opening
        /// counterpart; for example CLOSING5_LOW returns 499 = 489 + 10.
        /// </summary>
        public static int ADR_MAX_SPEED_CLOSING1_HIGH
        {
            get { return aDR_MAX_SPEED_CLOSING1_HIGH; }
        }
        public static int ADR_MAX_SPEED_CLOSING1_LOW
        {
            get { return aDR_MAX_SPEED_CLOSING1_LOW; }
        }
        public static int ADR_MAX_SPEED_CLOSING2_HIGH
        {
            get { return aDR_MAX_SPEED_CLOSING2_HIGH; }
        }
        public static int ADR_MAX_SPEED_CLOSING2_LOW
        {
            get { return aDR_MAX_SPEED_CLOSING2_LOW; }
        }
        public static int ADR_MAX_SPEED_CLOSING3_HIGH
        {
            get { return aDR_MAX_SPEED_CLOSING3_HIGH; }
        }
        public static int ADR_MAX_SPEED_CLOSING3_LOW
        {
            get { return aDR_MAX_SPEED_CLOSING3_LOW; }
        }
        public static int ADR_MAX_SPEED_CLOSING4_HIGH
        {
            get { return aDR_MAX_SPEED_CLOSING4_HIGH; }
        }
        public static int ADR_MAX_SPEED_CLOSING4_LOW
        {
            get { return aDR_MAX_SPEED_CLOSING4_LOW; }
        }
        public static int ADR_MAX_SPEED_CLOSING5_HIGH
        {
            get { return aDR_MAX_SPEED_CLOSING5_HIGH; }
        }
        public static int ADR_MAX_SPEED_CLOSING5_LOW
        {
            get { return aDR_MAX_SPEED_CLOSING5_LOW; }
        }

        /// <summary>
        /// Unlike the constant-backed properties, the five CRC properties read and write static
        /// fields, so their numbers can change while the program runs. This one starts at 432 from
        /// the field initializer at the end of the class.
        /// </summary>
        public static int ADR_CRCEEPROMCHECK
        {
            get
            {
                return aDR_CRCEEPROMCHECK;
            }
            // A write here changes the number that every later reader in the same process gets,
            // because the field is static and shared. The new number lasts until another write or
            // until the process ends, since nothing here stores it anywhere else. Nothing checks
            // the new number against the others, so a written value may equal a number another
            // name already uses.
            set
            {
                aDR_CRCEEPROMCHECK = value;
            }
        }

        /// <summary>
        /// CRC1H and CRC1L start at 433 and 434 and can be changed the same way. A write to one
        /// half does not move the other, so keeping the two halves on neighbouring numbers is up to
        /// the caller.
        /// </summary>
        public static int ADR_CRC1H
        {
            get
            {
                return aDR_CRC1H;
            }
            set
            {
                aDR_CRC1H = value;
            }
        }

        public static int ADR_CRC1L
        {
            get
            {
                return aDR_CRC1L;
            }
            set
            {
                aDR_CRC1L = value;
            }
        }

        /// <summary>
        /// CRC2H and CRC2L start at 435 and 436. A write to either one moves only that one.
        /// </summary>
        public static int ADR_CRC2H
        {
            get
            {
                return aDR_CRC2H;
            }
            set
            {
                aDR_CRC2H = value;
            }
        }

        public static int ADR_CRC2L
        {
            get
            {
                return aDR_CRC2L;
            }
            set
            {
                aDR_CRC2L = value;
            }
        }
        /// <summary>
        /// The INIT_CLOSING properties return 500 to 509 in HIGH-then-LOW pairs, ending with
        /// ADR_LOW_MIN_INIT_CLOSING at 509, the highest constant number in the class.
        /// </summary>
        public static int ADR_HIGH_MAX_MS_INIT_CLOSING
        {
            get { return aDR_HIGH_MAX_MS_INIT_CLOSING; }
        }
        public static int ADR_LOW_MAX_MS_INIT_CLOSING
        {
            get { return aDR_LOW_MAX_MS_INIT_CLOSING; }
        }
        public static int ADR_MAX_CURRENT_INIT_CLOSING_HIGH
        {
            get { return aDR_MAX_CURRENT_INIT_CLOSING_HIGH; }
        }
        public static int ADR_MAX_CURRENT_INIT_CLOSING_LOW
        {
            get { return aDR_MAX_CURRENT_INIT_CLOSING_LOW; }
        }
        public static int ADR_HIGH_START_PWM_INIT_CLOSING
        {
            get { return aDR_HIGH_START_PWM_INIT_CLOSING; }
        }
        public static int ADR_LOW_START_PWM_INIT_CLOSING
        {
            get { return aDR_LOW_START_PWM_INIT_CLOSING; }
        }
        public static int ADR_HIGH_SHOULD_INIT_CLOSING
        {
            get { return aDR_HIGH_SHOULD_INIT_CLOSING; }
        }
        public static int ADR_LOW_SHOULD_INIT_CLOSING
        {
            get { return aDR_LOW_SHOULD_INIT_CLOSING; }
        }
        public static int ADR_HIGH_MIN_INIT_CLOSING
        {
            get { return aDR_HIGH_MIN_INIT_CLOSING; }
        }
        public static int ADR_LOW_MIN_INIT_CLOSING
        {
            get { return aDR_LOW_MIN_INIT_CLOSING; }
        }
        /// <summary>
        /// ADR_PREFS_VALID returns 404, a single slot.
        /// </summary>
        public static int ADR_PREFS_VALID
        {
            get { return aDR_PREFS_VALID; }
        }

        /// <summary>
        /// ADR_HIGH_DELAY_OPENING returns 11, and ADR_LOW_DELAY_OPENING below returns 12.
        /// </summary>
        public static int ADR_HIGH_DELAY_OPENING
        {
            get { return aDR_HIGH_DELAY_OPENING; }
        }

        public static int ADR_LOW_DELAY_OPENING
        {
            get { return aDR_LOW_DELAY_OPENING; }
        }

        /// <summary>
        /// These five fields hold the starting values 432 to 436, which fill the gap between
        /// ADR_BUG_NEWEST (431) and the next constant number (448) only in part. They are declared
        /// after the properties that use them, which C# allows. Their initializers are constants,
        /// so each field's starting value does not depend on any other field.
        /// </summary>
        private static int aDR_CRCEEPROMCHECK = 432;
        private static int aDR_CRC1H = 433;
        private static int aDR_CRC1L = 434;
        private static int aDR_CRC2H = 435;
        private static int aDR_CRC2L = 436;

        /// <summary>
        /// These twenty public static fields are not read-only and have no property, so any code in
        /// the assembly can assign them directly. Each index uses four numbers, closing pair then
        /// opening pair, starting at 452 + 4 × (n − 1). For n = 1 that gives 452 to 455.
        /// </summary>
        public static int ADR_DIFF_START_SPEED_CLOSING1_HIGH = 452;
        public static int ADR_DIFF_START_SPEED_CLOSING1_LOW = 453;
        public static int ADR_DIFF_START_SPEED_OPENING1_HIGH = 454;
        public static int ADR_DIFF_START_SPEED_OPENING1_LOW = 455;

        public static int ADR_DIFF_START_SPEED_CLOSING2_HIGH = 456;
        public static int ADR_DIFF_START_SPEED_CLOSING2_LOW = 457;
        public static int ADR_DIFF_START_SPEED_OPENING2_HIGH = 458;
        public static int ADR_DIFF_START_SPEED_OPENING2_LOW = 459;

        public static int ADR_DIFF_START_SPEED_CLOSING3_HIGH = 460;
        public static int ADR_DIFF_START_SPEED_CLOSING3_LOW = 461;
        public static int ADR_DIFF_START_SPEED_OPENING3_HIGH = 462;
        public static int ADR_DIFF_START_SPEED_OPENING3_LOW = 463;

        public static int ADR_DIFF_START_SPEED_CLOSING4_HIGH = 464;
        public static int ADR_DIFF_START_SPEED_CLOSING4_LOW = 465;
        public static int ADR_DIFF_START_SPEED_OPENING4_HIGH = 466;
        public static int ADR_DIFF_START_SPEED_OPENING4_LOW = 467;

        /// <summary>
        /// Index 5 starts at 452 + 16 = 468, so the DIFF_START_SPEED fields end at 471. The
        /// constant list skips these numbers and resumes at 480.
        /// </summary>
        public static int ADR_DIFF_START_SPEED_CLOSING5_HIGH = 468;
        public static int ADR_DIFF_START_SPEED_CLOSING5_LOW = 469;
        public static int ADR_DIFF_START_SPEED_OPENING5_HIGH = 470;
        public static int ADR_DIFF_START_SPEED_OPENING5_LOW = 471;

    }
}
