using pelveRel.DDTables;
using mellaVio.Properties;


namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Selektieren: Bestellantrag / im Kundenkonto
    /// </summary>
    /// ARTYP, ARANUMMER, BESCHREIBUNG, OFFENE MENGE, ANFORDERUNG/LIEFERSCHEIN, KD-BESTELLNR, ADRESSNAME, LIEFERDATUM
    internal sealed class DDRVinvkgsrp : DDRV000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDRVinvkgsrp()
        {
            aSqlTabellen = ["bestlp", "ael", "aelsprach", "lief", "adressen"]; // Einträge so wie sie im SQL-Statement stehen
        }

        /// <summary>
        /// Festlegung vom String für den Sql-Befehl
        /// </summary>
        /// <returns></returns>
        protected override string fBuildSqlSelect()
        {
            string kdnummer = fGetParameterValue<string>(1); // nur eine numerische Nummer 

            // Open quantity is lpstueck minus all booked parts, e.g. 10 - (3+0+0+0+2) = 5. Only
            // rows above zero are listed, limited to the active client and document type 'C',
            // ordered by lptermin. A blank lpzusben falls back to aspben, then to arben.
            string bErgo = $"\r\n SELECT\r\n artyp,\r\n aranummer,\r\n ardez,\r\n case when lpzusben = ' ' then ISNULL(aspben, arben) else lpzusben end as xArben,\r\n lpstueck - (lpteilst + lpbest2 + lpbestwe + lpresbst + lpfakbst) AS lpstueck,\r\n lpgrund,\r\n lpbelnr, lpbeltyp, lpbelid,\r\n lbliefnr,\r\n adname2,\r\n lptermin,\r\n (artyp + aranummer) AS xArtypAranummer\r\n FROM bestlp WITH(NOLOCK)\r\n {DDTabJoin.InnerJoin_Bestlp_Bestlk}\r\n {DDTabJoin.InnerJoin_Bestlp_Ael}\r\n {DDTabJoin.LeftJoin_Ael_Aelsprach}\r\n {DDTabJoin.InnerJoin_Bestlk_Lief}\r\n {DDTabJoin.InnerJoin_Lief_Adressen}\r\n WHERE lpkundennr = {kdnummer.CharExp()}\r\n and lpmankey = {ExeStart.DDman.cAktiverMandant}\r\n and lpbeltyp = 'C' \r\n and (lpstueck - (lpteilst + lpbest2 +lpbestwe + lpresbst + lpfakbst) > 0)\r\n ORDER BY lptermin\r\n";

            return bErgo;
        }

    }
}
