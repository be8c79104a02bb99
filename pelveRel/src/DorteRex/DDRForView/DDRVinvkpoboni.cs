/*
 * Builds the bonus and discount overview for a sales position as one table whose sections are
 * sorted by xSort and xSort2. Active bonus definitions for the article are read first as section
 * 4. When a discount description is passed, its steps are inserted as section 2 followed by a
 * discount total in section 3. A base line (section 1) and a closing line (section 5) complete the
 * table. Bonus values are computed from the price after discount, so that price must be settled
 * before the bonus updates run.
 */
using pelveRel.DDFactory;
using pelveRel.DorteRex.DDRForView;
using pelveRel.Linq;
using mellaVio.Properties;

using System;
using System.Data;
using System.Linq;
using System.Globalization;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Kundenkonto / Artikelpositionserfassung / Bonusinformationen aufbereiten 
    /// </summary>
    internal class DDRVinvkpoboni : DDRV000
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DDRVinvkpoboni()
        {
            // Table names are listed in the order they occur in the SQL statements.
            aSqlTabellen = ["aelboni", "koaelboni", "kokz", "kovkekminder", "fffelder"]; // Einträge so wie sie im SQL-Statement stehen
        }


        /// <summary>
        /// Führt die SELECT-Anweisung aus und gibt den DtatTable zurück
        /// </summary>
        /// <returns></returns>
        protected override DDretDataTable fBuildAndSelect()
        {
            // The parameters are the article id, a tagged discount description (optional), a
            // fallback sales price and a line text.
            int nAelNhO = fGetParameterValue<int>(1);
            string bRabCalcAddOn = fGetParameterValue<string>(2);
            decimal nVkNe = fGetParameterValue<decimal>(3);
            string cKdArtTxtNw = fGetParameterValue<string>(4);

            // KOPF
            string s = $"SELECT *,\r\n'4' AS xSort,\r\n000 AS xSort2,\r\nabonummer AS xKz,\r\nISNULL(kbabbez,'') AS xBez,\r\naboproz AS xProz,\r\nabobetrag AS xBetrag,\r\nCAST(0 AS DEC(9,2)) AS xRabatt,\r\nCAST(0 AS DEC(9,2)) AS xBonus,\r\nCAST(0 AS DEC(9,2)) AS xVkPreis\r\nFROM aelboni WITH(NOLOCK)\r\nINNER JOIN koaelboni WITH(NOLOCK) ON kbabnummer = abonummer\r\nWHERE aboidnr = {nAelNhO.CharExp()}\r\nAND {SqlFuncString.CharExp(DateTime.Now, false)} BETWEEN ISNULL(abogvon, '20000101') AND ISNULL(abogbis, '20490101')\r\nAND abomankey = {ExeStart.DDman.cAel}\r\nAND abobestpr = 1\r\nORDER BY kbabbez";

            // Only bonuses valid today are read; missing validity dates are treated as 2000-01-01
            // to 2049-01-01. Every computed column starts at 0.
            DDretDataTable erg = DDRFreeSelect.bSuchToDataTable(s, "");

            var vkPreisNachRabatt = default(decimal);
            var nPrice = default(decimal);
            var nHeDmeso = default(decimal);

            if (erg.enCount >= 0)
            {
                var nSqlRes = erg.fGetDataTable();

                if (!string.IsNullOrWhiteSpace(bRabCalcAddOn))
                {

                    #region Kopf

                    //ADRESSRABATTE

                    //DATATABLE FÜR BEMESSUNGSKZ
                    s = "\r\nSELECT kkzkz, kkzbez\r\nFROM kokz WITH(NOLOCK)\r\nWHERE kkztyp = 'R'\r\nUNION ALL\r\nSELECT kxmkz AS kkzkz, kxmbez AS kkzbez\r\nFROM kovkekminder WITH(NOLOCK)";
                    // The codes and names from kokz (type R) and kovkekminder serve to name each
                    // discount step.
                    var rabMinder = DDRFreeSelect.bSuchToDataTable(s, "").fGetDataTable();

                    // A value that is missing or unparseable leaves 0, which triggers the
                    // fallbacks further down. Parsing uses the invariant culture, so "12.50" reads
                    // as 12.5.
                    decimal.TryParse(bRabCalcAddOn.Extract("<RabParam>", "</Rabparam>").Extract("<nVKPreis>", "</nVKPreis>"), NumberStyles.Any, CultureInfo.InvariantCulture, out nPrice);
                    decimal.TryParse(bRabCalcAddOn.Extract("<RabReturn>", "</RabReturn>").Extract("<nvKNeu>", "</nvKNeu>"), NumberStyles.Any, CultureInfo.InvariantCulture, out vkPreisNachRabatt);
                    decimal.TryParse(bRabCalcAddOn.Extract("<RabReturn>", "</RabReturn>").Extract("<nErmittelterRabatt>", "</nErmittelterRabatt>"), NumberStyles.Any, CultureInfo.InvariantCulture, out nHeDmeso);

                    int i = 0;
                    string cWurl;

                    do
                    {
                        // i is raised before each read, so the n-th RabCalc block becomes step n
                        // and xSort2 = n. The loop ends at the first empty block.
                        cWurl = bRabCalcAddOn.Extract("<RabCalc>", "</RabCalc>", ++i);
                        if (!string.IsNullOrWhiteSpace(cWurl))
                        {
                            string bemKz = cWurl.Extract("<vrbem>", "</vrbem>");
                            decimal rabPro;
                            decimal.TryParse(cWurl.Extract("<vrproz>", "</vrproz>"), NumberStyles.Any, CultureInfo.InvariantCulture, out rabPro);
                            decimal vk;
                            decimal.TryParse(cWurl.Extract("<xRollendVk>", "</xRollendVk>"), NumberStyles.Any, CultureInfo.InvariantCulture, out vk);
                            decimal tRab;
                            decimal.TryParse(cWurl.Extract("<xErmRabatt>", "</xErmRabatt>"), NumberStyles.Any, CultureInfo.InvariantCulture, out tRab);
                            decimal gRab;
                            decimal.TryParse(cWurl.Extract("<xRollendRab>", "</xRollendRab>"), NumberStyles.Any, CultureInfo.InvariantCulture, out gRab);

                            var bemText = string.Empty;
                            if (!string.IsNullOrWhiteSpace(bemKz))
                            {
                                // An unknown or empty code gives an empty description.
                                bemText = rabMinder.AsEnumerable().FirstOrDefault(x => x.GetString("kkzkz") == bemKz)?.Field<string>("kkzbez") ?? string.Empty;
                            }

                            //add row
                            nSqlRes.Insert(("xSort", "2"), ("xSort2", i), ("xKz", bemKz), ("xBez", bemText), ("xProz", rabPro), ("xVkPreis", vk), ("xRabatt", tRab));
                        }
                    }
                    while (!string.IsNullOrWhiteSpace(cWurl));

                    //summenzeile
                    if (i > 0)
                    {
                        // The discount total row carries the price after discount and the total
                        // discount read from RabReturn.
                        nSqlRes.Insert(("xSort", "3"), ("xSort2", 0), ("xKz", ""), ("xBez", Resources._tsg_176), ("xProz", 0), ("xVkPreis", vkPreisNachRabatt), ("xRabatt", nHeDmeso));
                    }

                    #endregion
                }

                #region Einkaufspreis und Iteration

                //standardzeilen anlegen
                if (nPrice == decimal.Zero)
                {
                    // Without a price in the description, the passed price is used. Without a
                    // discounted price, the undiscounted price is used, so bonuses are computed on
                    // it.
                    nPrice = nVkNe;
                }
                if (vkPreisNachRabatt == decimal.Zero)
                {
                    vkPreisNachRabatt = nPrice;
                }
                if (string.IsNullOrWhiteSpace(cKdArtTxtNw))
                {
                    cKdArtTxtNw = Resources._tsg_2104; //Artikelanlage ohne Template;
                }

                // The base line is added last but sorts first via xSort 1.
                nSqlRes.Insert(("xSort", "1"), ("xSort2", 0), ("xKz", ""), ("xBez", cKdArtTxtNw), ("xProz", 0), ("xVkPreis", nPrice), ("xRabatt", 0));

                //änderungen der Bonuswerte festlegen
                int aNp = nSqlRes.Update((row) => row["xBonus"] = Math.Round(vkPreisNachRabatt * row.GetDec("xProz") / 100, 2, MidpointRounding.AwayFromZero), (whr) => whr.GetString("xSort") == "4" && whr.GetDec("xProz") != decimal.Zero);	//nicht ganz schön, aber liefert die anzahl updates
                // A fixed amount runs second, so a row carrying both a percentage and an amount
                // ends with the amount. aNp counts the rows updated by both passes.
                aNp += nSqlRes.Update((row) => row["xBonus"] = row.GetDec("xBetrag"), (whr) => whr.GetString("xSort") == "4" && whr.GetDec("xBetrag") != decimal.Zero);	//und das gleiche nochmal für die absolute Bonusvariante

                if (aNp == 0) //Fang für zwei mal leer [skip] bei UpDate-aktion
                {
                    // When no bonus row received a value, a placeholder bonus row with zero bonus
                    // is added.
                    nSqlRes.Insert(("xSort", "4"), ("xSort2", 0), ("xKz", ""), ("xBez", Resources._tsg_4096), ("xProz", 0), ("xVkPreis", 0), ("xBonus", 0));
                }

                //summenzeile einfügen
                decimal rwTotBon = 0;
                aNp = 0;
                // Sums the bonus of all section 4 rows, including any placeholder.
                foreach (DataRow row in nSqlRes.Rows)
                {
                    if (row.Field<string>("xSort") == "4")
                    {
                        rwTotBon += row.Field<decimal>("xBonus");
                        aNp++;
                    }
                }

                if (aNp >= 0)
                {
                    // The closing price is the discounted price minus all bonuses, e.g. 100.50 −
                    // 5.03 = 95.47.
                    decimal vkBz = (vkPreisNachRabatt - rwTotBon);
                    nSqlRes.Insert(("xSort", "5"), ("xSort2", 0), ("xKz", ""), ("xBez", Resources._tsg_4324), ("xProz", 0), ("xVkPreis", vkBz), ("xBonus", rwTotBon));

                    // The final order is by section, then by step number within a section.
                    erg.DataTable = nSqlRes.OrderBy("xSort, xSort2").ToDataTable();
                    #endregion
                }
            }

            return erg;
        }
    }
}
