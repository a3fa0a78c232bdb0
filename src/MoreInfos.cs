using System;

namespace ObvoVel
{
    /// <summary>
    /// Operating data of the controller: the date of the last upload and the number of operations.
    /// </summary>
    class MoreInfos
    {
        public DateTime LastupdateDate { get; set; }
        public int NumLastMovements { get; set; }

        /// <summary>
        /// Reads the date as PrefsSetter.SetUpdateDate packs it, year * 65536 + month * 256 + day.
        /// A date the controller never stored throws, and so does a missing answer.
        /// </summary>
        public static MoreInfos GetMoreInfos()
        {
            long date = PrefsGetter.GetUint32(Adressen.ADR_DATE_YEAR_HIGH, Adressen.ADR_DATE_YEAR_LOW, Adressen.ADR_DATE_MONTH, Adressen.ADR_DATE_DAY);
            return new MoreInfos
            {
                LastupdateDate = new DateTime((int)(date / 65536), (int)(date / 256 % 256), (int)(date % 256)),
                NumLastMovements = PrefsGetter.GetSint32(Adressen.ADR_NUM_LAST_VERY_HIGH, Adressen.ADR_NUM_LAST_HIGH, Adressen.ADR_NUM_LAST_LOW, false)
            };
        }
    }
}
