/*
 * Checks, for the active client, whether any cash register's latest protocol date is still
 * unclosed, and returns a failed result listing those register numbers. The file also declares two
 * enums.
 */
using System;
using System.Data;
using System.Linq;

using static pelveRel.Extensions;
using ExeStart;

namespace pelveRel
{
    internal static partial class Bf
    {

        internal sealed class KassenPruefung : DDFactory.IDDKassenPruefung
        {
            public DDretBool WoechentlicherKassenAbschlussPruefen()
            {
                // The subquery finds each register's latest kpdatum, excluding register 0. The
                // outer query joins back to every protocol row on that date and keeps only
                // registers present in kokassn for the same client. HAVING MAX(kpclose) = 0 keeps
                // a register only when none of those rows is closed. For example, register 3 with
                // rows kpclose 0 and 0 is listed, but with 0 and 1 it is not.
                string cSql = $@"
SELECT kassprot.kpknnummer
FROM 
(SELECT max(kpdatum) AS kpdatum, kpknnummer FROM kassprot WITH(NOLOCK)
WHERE kpmankey = {DDman.nAktiverMandant}
AND kpknnummer <> 0 GROUP BY kpknnummer) AS aa
LEFT JOIN kassprot WITH(NOLOCK) ON aa.kpdatum = kassprot.kpdatum AND aa.kpknnummer = kassprot.kpknnummer
INNER JOIN kokassn WITH(NOLOCK) ON kassprot.kpknnummer = kokassn.koknnummer AND komankey = {DDman.nAktiverMandant}
WHERE kassprot.kpmankey = {DDman.nAktiverMandant}
GROUP BY kassprot.kpknnummer, aa.kpdatum
HAVING MAX(kpclose) = 0
ORDER BY kassprot.kpknnummer";
                DDretDataTable dtRes = DDRFreeSelect.bSuchToDataTable(cSql, "WoechentlicherKassenAbschlussPruefen");

                // Starts as success, so a successful query with no rows yields true.
                DDretBool ret = new DDretBool(true);
                if (dtRes.elOk)
                {
                    var ienumerableKasse = dtRes.fGetDataTable().AsEnumerable().Select(x => x.Field<Int32>("kpknnummer")).AsEnumerable();
                    // The message lists the open registers comma-joined, for example "3, 7".
                    if (ienumerableKasse.Any())
                    {
                        ret.elOk = false;
                        ret.ecMessage = dnI18n.Properties.Resources._t1070_1_kein_wochenabschluss +
                            Environment.NewLine +
                            "(" + dnI18n.Properties.Resources._tsg_388 + " " + string.Join(", ", ienumerableKasse) + ")";
                    }
                }
                else
                {
                    // A query failure is passed on as the returned error result.
                    ret = dtRes.fErrToRetBool();
                }

                return ret;
            }
        }

        public enum ColumnsType
        {
            COLUMNS = 0,
            NURBEDARF_COLUMNS = 1,
            FILTER = 2,
            SUMME = 3,
            BEDDIREKT = 4,
            BEDSPERR = 5,
            BEDWMOFF = 6,
            BEDRSOFF = 7,
            BEDWEOFF = 8,
            BEDVKSTK = 9,
            ZUSATZSPALTEN = 10,
            BESTAND = 11,
            BESTELLT = 12,
            DISPMEN = 13,
            KUNDEN = 14,
            REPBEST = 15,
            SQLSTRING = 16,
            NURBEDARF_SQLSTRING = 17,
        }

        public enum Kategorie
        {
            Artikel = 0,
            Lieferanten = 1,
            KundenVErsand = 2,
            Kunden = 3,
        }
    }
}
