using System.Data;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
	/// definition und pruefung für bonusprogramm-saetze 
	/// </summary>
    internal class DDWkoaelboni : DDW000
    {
        /// <summary>
        /// konstruktor der klasse
        /// </summary>
        public DDWkoaelboni()
        {
            ecDbTabName = "koaelboni";
            ecPrimKeyFeldName1 = "kbabnummer";
            ecManKeyFeldName = "kbabmankey";
            // 0 means no client is set: bonus programmes apply across all clients.
            enManKeyWert = 0; // nicht definiert: global im ael
            DDtabFelderDef fel = new DDtabFelderDef();
            fel.Add("kbabnummer", new DDfeldDef("C", 20, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kbabbez", new DDfeldDef("C", 254, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kbabmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 2, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            // kbabbestpr and kbreferenz are type "L"; the row check below reads kbreferenz as a
            // bool.
            fel.Add("kbabbestpr", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kbogvon", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            fel.Add("kbogbis", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // Tier key refers to the table "bonstaff".
            fel.Add("kbstaffkey", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "bonstaff", false, false, "", "", -1, false));
            fel.Add("kbreferenz", new DDfeldDef("L", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = fel;
            elBerEdit_Main = ExeStart.DDvbkenn._vb_BonusProgramme;

            fInit();
        }

        /// <summary>
        /// pruef-, fix- und sonstiges pro datenzeile
        /// wird immer aufgerufen auch wenn insert/delete
        /// nicht zum schreiben benutzen
        /// </summary>
        /// <param name="irow">zu pruefende datenzeile</param>
        /// <returns>liste der fehlertexte</returns>
        protected override DDretPruefListe fRowPruefenPlus(DataRow irow)
        {
            DDretPruefListe la = new DDretPruefListe();

            // A comparison with a null date is false, so rows missing either date pass; invalid
            // dates are skipped as well.
            if (irow.Field<System.DateTime?>("kbogbis") < irow.Field<System.DateTime?>("kbogvon")
                && !irow.Field<System.DateTime?>("kbogvon").IsInvalidDateTime()
                && !irow.Field<System.DateTime?>("kbogbis").IsInvalidDateTime())
            {
                // The error text for the end date holds the start date, for example a start of
                // 2024-03-01 with an earlier end reports that start date.
                la.fAddFeldFehlerText(ecDbTabName, "kbogbis", irow.Field<System.DateTime?>("kbogvon").ToString());
            }
            // The row fails only when kbreferenz is false and no tier key is given.
            if (string.IsNullOrWhiteSpace(irow.Field<string>("kbstaffkey"))
                && !irow.Field<bool>("kbreferenz"))
            {
                la.fAddFeldFehlerText(ecDbTabName, "kbstaffkey", "W1981: Bonusstaffel oder Artikelbezug angeben !");
            }
            // An empty list means the row passed.
            return la;
        }
    }
}
