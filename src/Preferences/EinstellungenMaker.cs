/*
 * Builds an Einstellungen with a new instance for every sub-object it sets and a filled array for
 * every array it sets. SeteasyBedPrefs then writes straight into those elements.
 */
using ObvoVel.Beans;
namespace ObvoVel.Preferences
{
    class EinstellungenMaker
    {
        public static Einstellungen getEmptyPrefs()
        {
            var standardPrefs = new Einstellungen
            {
                obstacle = new HindernissEinstellung[5],
                basis = new BasisEinstellungen(),
                maxTime = new maximalZeitenEinstellungen(),
                manual = new SicherheitsKurzschlussEinstellung(),
                init_drive = new InitDriveEinstellungen(),
                hard_top = new TipToRunFunctionEinstellungen(),
                maxCurrentClosing = new MaxStromEinstellungen[5],
                maxCurrentOpening = new MaxStromEinstellungen[5],
                pid = new PIDEinstellungen(),
                reverse = new ReverseEinstellungen[5],
                stroke = new WinkelEinstellung[10]
            };
            // Arrays created with new hold only nulls, so each of the five obstacle, current and
            // reverse slots gets its own object. SeteasyBedPrefs writes into these slots without
            // null checks.
            for (int i = 0; i < 5; i++)
            {
                standardPrefs.obstacle[i] = new HindernissEinstellung();
                standardPrefs.maxCurrentClosing[i] = new MaxStromEinstellungen();
                standardPrefs.maxCurrentOpening[i] = new MaxStromEinstellungen();
                standardPrefs.reverse[i] = new ReverseEinstellungen();
            }
            // The stroke table has ten slots, twice as many as the others. SeteasyBedPrefs sets
            // every slot past the active sections to 100 percent.
            for (int i = 0; i < 10; i++)
            {
                standardPrefs.stroke[i] = new WinkelEinstellung();
            }
            return standardPrefs;
        }
    }
}
