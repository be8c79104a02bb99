/*
 * Supplies two queries for one view. The parameterless variant lists order positions of types B
 * and L for the active client, together with header, article, customer and address data. Positions
 * qualify if they have an order number, or if ardummy is set and arohnebed is 0. For each position
 * it also pulls the first matching price-list values and a supplier article number. The DataRow
 * variant looks up one article from a combined type-and-number string. Both variants hand their
 * SQL and a query name to DDRFreeSelect.bSuchToDataTable.
 */
using System.Data;
using static pelveRel.DorteRex.DDTabIsnull;
using static pelveRel.DorteRex.DDTabJoin;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVinekdvorb : DDRFV000
    {
        public DDFVinekdvorb() => aSqlTabellen = new[]
        {
            "bestkp",
            "bestkk",
            "ael",
            "adressen"
        };

        /// <summary>
        /// key and parameter are not read; the result depends only on the active client settings.
        /// SetExtendedProp is applied to the result before it is returned.
        /// </summary>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            // The price-list columns use correlated TOP 1 subqueries on prl, keyed by bpbestnr and
            // bpdistrib, and only when both are non-empty. If no prl row exists, prsatzid becomes
            // -1, while it is 0 when the keys are blank, so the two cases can be told apart. AND
            // binds before OR in the filter. bpekpreis2 is shown as 0.00 for positions without a
            // project. xArtNr joins artyp and aranummer of a matching supplier article, or is 20
            // blanks.
            var sql =
                $"SELECT bpbelid, bpbeltyp, bpbelnr, bpposnr, bpidnr, bpstueck,\r\n" +
                $"bpekpreis, bpwaehrung, bptermin, bpptext, bpdistrib, bpbestnr, bplager, bphinweis, bphinwfek,\r\n" +
                $"bpprojekt,\r\n" +
                $"CASE WHEN bpprojekt = '' THEN 0.00 ELSE bpekpreis2 END AS bpekpreis2,\r\n" +
                $"bskdmankey, bskundennr, bsmankey,\r\n" +
                $"{Bestkp_Ael_Artyp},\r\n" +
                $"{Bestkp_Ael_Aranummer},\r\n" +
                $"{Ael_Ardez},\r\n" +
                $"{Ael_Arekdez},\r\n" +
                $"{Ael_Arohnebest},\r\n" +
                $"{Bestkp_Ael_Arben},\r\nadname2,\r\n" +
                $"CAST(0 AS INT) AS xNeuIdNr,\r\n" +
                $"CASE WHEN bpdistrib <> '' AND bpbestnr <> ''\r\n" +
                $"     THEN ISNULL((SELECT TOP 1 prekpreis FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr AND prdistrib = bpdistrib), 0)\r\n     ELSE 0 END AS prekpreis,\r\n" +
                $"CASE WHEN bpdistrib <> '' AND bpbestnr <> ''\r\n" +
                $"     THEN ISNULL((SELECT TOP 1 prbestand FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr AND prdistrib = bpdistrib), 0)\r\n     ELSE 0 END AS prbestand,\r\n" +
                $"CASE WHEN bpdistrib <> '' AND bpbestnr <> ''\r\n" +
                $"     THEN ISNULL((SELECT TOP 1 preingabe FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr AND prdistrib = bpdistrib), CAST(NULL AS DATETIME))\r\n     ELSE CAST(NULL AS DATETIME) END AS preingabe,\r\n" +
                $"CASE WHEN bpdistrib <> '' AND bpbestnr <> ''\r\n" +
                $"     THEN ISNULL((SELECT TOP 1 prwszeit FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr AND prdistrib = bpdistrib), '')\r\n     ELSE '' END AS prwszeit,\r\n" +
                $"CASE WHEN bpdistrib <> '' AND bpbestnr <> ''\r\n" +
                $"     THEN ISNULL((SELECT TOP 1 prsatzid FROM prl WITH(NOLOCK) WHERE prbestnr = bpbestnr AND prdistrib = bpdistrib), -1)\r\n     ELSE 0 END AS prsatzid,\r\n" +
                $"ISNULL((SELECT TOP 1 artyp + aranummer\r\n    FROM ael WITH(NOLOCK)\r\n" +
                $"    INNER JOIN aellief WITH(NOLOCK) ON alidnr = aridnr\r\n" +
                $"    INNER JOIN lief WITH(NOLOCK) ON allnummer = lfnummer AND lfmankey = {ExeStart.DDman.cLief}\r\n" +
                $"    INNER JOIN prl WITH(NOLOCK) ON prbestnr = albestnr AND prdistrib = lfdistrib\r\n" +
                $"    WHERE albestnr = bpbestnr AND lfdistrib = bpdistrib AND arherstnr = prherstnr\r\n" +
                $"    AND armankey = {ExeStart.DDman.cAel}),\r\n    SPACE(20)) AS xArtNr\r\n" +
                $"FROM bestkp WITH(NOLOCK)\r\n" +
                $"{InnerJoin_Bestkp_Bestkk}\r\n" +
                $"{LeftJoin_Bestkp_Ael}\r\n" +
                $"{LeftJoin_Ael_Aelsprach}\r\n" +
                $"{LeftJoin_Bestkk_Kunden}\r\n" +
                $"{LeftJoin_Kunden_Adressen}\r\n" +
                $"WHERE bpbeltyp IN('B', 'L')\r\n" +
                $"AND bpmankey = {ExeStart.DDman.cAktiverMandant}\r\n" +
                $"AND (bpbestnr != '' OR ardummy != 0 AND arohnebed = 0)\r\n" +
                $"{Where_Bestkk_BelSperrenKeinBedarf}\r\n" +
                $"ORDER BY bptermin, bpbelnr, artyp, aranummer";

            var ddr = DDRFreeSelect.bSuchToDataTable(sql, "inekdvorb_select");
            SetExtendedProp(ddr);
            return ddr;
        }

        /// <summary>
        /// xartnr holds a type and a number in one string, like the xArtNr column of the list
        /// query. GetBelNr and GetBelTyp split it, and the match is limited to the article client
        /// nAel. The query returns aridnr and ararchiv.
        /// </summary>
        public override DDretDataTable fSelect(string key, DataRow oRow)
        {
            var sql =
                $"\r\nSELECT aridnr, ararchiv\r\n" +
                $"FROM ael WITH(NOLOCK)\r\n" +
                $"WHERE aranummer = {SqlFuncString.CharExp(oRow.Field<string>("xartnr").GetBelNr())}\r\n" +
                $"AND artyp = {SqlFuncString.CharExp(oRow.Field<string>("xartnr").GetBelTyp(), false)}\r\n" +
                $"AND armankey = {ExeStart.DDman.nAel}";
            return DDRFreeSelect.bSuchToDataTable(sql, "inekdvorb_lookup_artikel_gespeichert");
        }
    }
}
