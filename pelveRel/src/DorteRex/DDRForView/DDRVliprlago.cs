/*
 * Lists the prlago stock bookings for one article and fills the display columns afterwards.
 * fBuildSqlSelect filters by article id and, optionally, by storage and storage location. The
 * select creates empty xxHinweis, xArtypAranummer and zeit columns so that fTableKalkulieren can
 * fill them per row.
 */
using pelveRel.DDFactory;
using pelveRel.DorteRex;
using System.Data;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVliprlago : DDRV000
    {
        public DDRVliprlago()
        {
            aSqlTabellen = new string[] { "prlago" };
        }
        protected override string fBuildSqlSelect()
        {
            string filialLagerKey = string.Empty;
            string lagerOrtKey = string.Empty;
            // Parameter 2 packs both keys: characters 0-9 are the branch/storage key and
            // characters 10-34 are the storage location key. Text of length 20 gives only the
            // first key, and text shorter than 10 gives neither.
            string filialeUndLago = fGetParameterValue<string>(2);
            if (!string.IsNullOrWhiteSpace(filialeUndLago))
            {
                if (filialeUndLago.Length >= 10)       // Filial-/Lagerkey
                {
                    filialLagerKey = filialeUndLago.Truncate(10);
                }
                if (filialeUndLago.Length >= 35)       // Lagerortkey
                {
                    lagerOrtKey = filialeUndLago.Substring(10, 25);
                }
            }
            // A key that is all spaces adds no filter, so a 35-character value with a blank first
            // part filters only on the location.
            string filiale = string.IsNullOrWhiteSpace(filialLagerKey) ? "" : " and bllager= " + SqlFuncString.CharExp(filialLagerKey, false);
            string lagerort = string.IsNullOrWhiteSpace(lagerOrtKey) ? "" : " and bllago1= " + SqlFuncString.CharExp(lagerOrtKey, false);
            // Parameter 1 is the article id. The placeholder columns are sized as char(254), 30
            // and 10 spaces, and rows are sorted by descending xsatzid.
            string sql =
            $@"
 select blwsname, blwsdatum, blwszeit, bllager, bllago1, blmenge AS xMenge
 ,blbeltyp, blbelnr, blkey, cast(''as char(254))as xxHinweis, SPACE(30) AS xArtypAranummer, SPACE(10) AS zeit
 from prlago with(nolock)
 where blidnr= {SqlFuncString.CharExp(fGetParameterValue<string>(1), false)}
 {filiale}
 {lagerort}
 and blmankey = {SqlFuncString.CharExp(ExeStart.DDman.cAktiverMandant, false)}
 order by xsatzid desc";
            return sql;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            decimal menge;
            string hinweis;

            foreach (DataRow row in oTable.Rows)
            {
                // Example: xMenge 5 with blkey "kbu " is trimmed and upper-cased to KBU and stored
                // as -5. Only BDB and KBU are negated.
                menge = row.GetDec("xMenge");
                if (row.GetStringTrimmedInUpperCase("blkey").In("BDB", "KBU"))
                    menge *= -1;

                // This maps the trimmed, upper-cased booking key to its description. LOA and LOT
                // get the same text.
                switch (row.GetStringTrimmedInUpperCase("blkey"))
                {
                    case "BDB":
                        hinweis = "Verkauf - Sammelauftrag";
                        break;

                    case "BDS":
                        hinweis = "Verkauf - Sammelauftrag Storno";
                        break;

                    case "EIB":
                        hinweis = "Eigenbestand";
                        break;

                    case "EIV":
                        hinweis = "Eigenverbrauch";
                        break;

                    case "EKW":
                        hinweis = "Einkauf - Umbuchung WE";
                        break;

                    case "ESB":
                        hinweis = "Einkauf - Beleg Storno";
                        break;

                    case "GBS":
                        hinweis = "Verkauf - Beleg Storno";
                        break;

                    case "GST":
                        hinweis = "Verkauf - Gutschrift Storno";
                        break;

                    case "GUT":
                        hinweis = "Bestand -> Lagerort Gutschriften";
                        break;

                    case "KBU":
                        hinweis = "Verkauf - Kommissionierliste";
                        break;

                    case "KST":
                        hinweis = "Verkauf - Kommissionierliste Storno";
                        break;

                    case "LOA":
                        hinweis = "Lagerorte - man. Änderung";
                        break;

                    case "LOD":
                        hinweis = "Lagerorte - Löschen";
                        break;

                    case "LON":
                        hinweis = "Lagerorte - Neu";
                        break;

                    case "LOT":
                        hinweis = "Lagerorte - man. Änderung";
                        break;

                    case "LOZ":
                        hinweis = "Verkauf - man. Lagerortzuordnung";
                        break;

                    case "LUM":
                        hinweis = "LVS - Lagerumbuchung";
                        break;

                    case "MAN":
                        hinweis = "Man. Bestandsänderung";
                        break;
                    case "MUM":
                        hinweis = "APP Gruppe umbuchen";
                        break;

                    case "RST":
                        hinweis = "Verkauf - Rechnung Storno";
                        break;

                    case "SBL":
                        hinweis = "Verkauf - Lagerortorientiertes Kommissionieren";
                        break;

                    case "SSL":
                        hinweis = "Verkauf - Kommissionierung Storno (Lagerortorientiertes Kommissionieren)";
                        break;

                    case "UBU":
                        hinweis = "Umlagerungslieferschein";
                        break;

                    case "VBA":
                        hinweis = "Verkauf - zurückbuchen Lagerort";
                        break;

                    case "VBW":
                        hinweis = "Verkauf - Bestand -> Werkstattlagerort";
                        break;

                    case "VSB":
                        hinweis = "Verkauf - Beleg löschen";
                        break;
                    case "VSW":
                        hinweis = "Verkauf - Tausch Storno";
                        break;
                    case "UTR":
                        hinweis = "LVS - Buchung";
                        break;
                    case "UTS":
                        hinweis = "LVS - Buchung (Storno)";
                        break;

                    case "WEL":
                        hinweis = "WE erfassen - Wagen/Behälter";
                        break;

                    case "WER":
                        hinweis = "Einkauf - WE Rücksendung";
                        break;

                    case "WES":
                        hinweis = "Einkauf - WE Rücksendung Storno";
                        break;

                    case "WEU":
                        hinweis = "Umlagerung - Wareneingang";
                        break;

                    // Any key not listed gets an empty description.
                    default:
                        hinweis = "";
                        break;
                }

                row["xMenge"] = menge;
                row["xxHinweis"] = hinweis;
                // The zeit column gets blwszeit with colons added by AddColonToTime.
                row["zeit"] = row.Field<string>("blwszeit").AddColonToTime();
                // A positive document number gives the document type followed by blbelnr formatted
                // with FormatNumberToString(9, 0). Zero or a negative number gives a single space.
                row["xArtypAranummer"] = row.Field<int>("blbelnr") > 0 ?
                    row.Field<string>("blbeltyp") + row.Field<int>("blbelnr").FormatNumberToString(9, 0)
                    : " ";
            }
        }
    }
}
