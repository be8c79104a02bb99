/*
 * Plain holder of extra search-preset settings: AlleLaeger, the Kategorie flags, PreisKennzeichen,
 * RabattProzent, FeldBedarf, LieferantenNummer and two column names. It has only auto-properties
 * and no logic, so each value is whatever a caller assigns.
 */
namespace pelveRel.DorteRex.DDRSu
{
    /// <summary>
    ///     Zusätzliche Angaben für Voreinstellungen der Suche
    /// </summary>
    internal class PresetAdditionalInfo
    {
        #region Properties

        internal bool AlleLaeger { get; set; }

        internal bool Kategorie { get; set; }

        internal bool Kategorie2Ael { get; set; }

        internal bool kategorie3Ael { get; set; }

        internal string PreisKennzeichen { get; set; }

        internal decimal RabattProzent { get; set; }

        internal string FeldBedarf { get; set; }

        internal bool DirekterBedarfLeer { get; set; }

        internal int LieferantenNummer { get; set; }

        internal string EinheitColumnName { get; set; }

        internal string WaehrungsKursColumnName { get; set; }
        #endregion
    }
}
