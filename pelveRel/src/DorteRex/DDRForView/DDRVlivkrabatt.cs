/*
 * Runs two lookups through DDRFreeSelect, one on ael for item data and one on kunden for customer
 * data, and returns the text of the second query. Its results are not used further here.
 * fTableKalkulieren then computes xVkMitKoop per row of the view's table from vrbetrag, the
 * percentage in xKoopProz and the rounding places in arvkdez.
 */
using System;
using System.Data;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlivkrabatt : DDRV000
    {
        protected override string fBuildSqlSelect()
        {
            string xWhereArt = string.Empty;

            string _artNumm = string.Empty;
            string _kunNumm = string.Empty;

            xWhereArt = !string.IsNullOrEmpty(_artNumm) ? "aridnr in (" + _artNumm + ")" : "1=0";

            string xSql = @"
 SELECT aridnr, aranummer, arben, arkeinkoop, arvkdez
 FROM ael WITH(NOLOCK)
 WHERE " + xWhereArt;
            DDretDataTable tmpLiForm = DDRFreeSelect.bSuchToDataTable(xSql, @"tmpLiForm");


            if (!string.IsNullOrWhiteSpace(_kunNumm))
            { xWhereArt = !string.IsNullOrEmpty(_kunNumm) ? "kdnummer in (" + _kunNumm + ")" : "1=0"; }

            xSql = @"
 SELECT kdnummer, kdkoopkz,
 isnull(kooproz, 00000.00) as xKoopProz,
 isnull(koonurek, 0) as xKoopNurEk
 FROM kunden WITH(NOLOCK)
 LEFT JOIN kokoop    --Nicht gechreiben
 WHERE " + xWhereArt + @" and kdmankey = " + ExeStart.DDman.cAktiverMandant + @" -- Nicht Sicher ob richtig ob falsche ist
 LEFT JOIN kokoop WITH(NOLOCK) ON kunden.kdadnummer = adressen.adnummer";

            DDretDataTable tmpLifoKd = DDRFreeSelect.bSuchToDataTable(xSql, @"tmpLifoKd");

            return xSql;
        }

        protected override void fTableKalkulieren(ref System.Data.DataTable oTable)
        {
            if (oTable.Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in oTable.AsEnumerable())
                {
                    // A row is priced only when xAraNummer and vrabsolut are non-empty and the
                    // percentage is nonzero; all other rows keep xVkMitKoop unchanged.
                    if (row.Field<string>("xAraNummer").Length != 0 && row.Field<int>("xKoopProz") != 0 && row.Field<string>("vrabsolut").Length != 0)
                    {
                        // If the DELO licence check passes, type 2 is forced; otherwise xKoopNurEk
                        // decides, and type 1 skips the calculation.
                        int xKoopArt = ExeStart.DDdspath.LizLeft("DELO") ? 2 : row.Field<int>("xKoopNurEk");

                        //Wenn nicht absolut, dann relative Behandlung
                        if (xKoopArt != 1)
                        {
                            //Rabattkalkulation
                            decimal xKoopBetrag = bfBelKalk.Vk_Koop_Berechnen(xKoopArt, row.Field<decimal>("vrbetrag"), row.Field<int>("xKoopProz"));

                            //Dezimalstellen für Rundung holen
                            var xDez = row.Field<int>("arvkdez") != 0 ? row.Field<int>("arvkdez") : 2;

                            // Math.Round on decimals rounds half to even. For example, vrbetrag
                            // 10.00 with a computed amount 0.456 and arvkdez 0 (so 2 places) gives
                            // 10.00 + 0.46 = 10.46. The second round caps the total at xDez
                            // places.
                            decimal xVk = row.Field<decimal>("vrbetrag") + Math.Round(xKoopBetrag, xDez);

                            xVk = Math.Round(xVk, xDez);
                            row["xVkMitKoop"] = xVk;
                        }
                    }
                }
            }
        }
    }
}
