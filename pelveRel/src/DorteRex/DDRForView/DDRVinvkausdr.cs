/*
 * Builds the query for the print-log rows of one document in prbeldruck, then fills a computed
 * column with a display label for each row. The first search term holds a type letter followed by
 * the document number, and the second holds the kind. Both values are kept in fields because the
 * row pass reuses them to mark extra rows. fBuildSqlSelect must run before fTableKalkulieren,
 * since the label step reads the fields that the query step sets.
 */
#region using directives

using System;
using System.Linq;
using System.Data;
using dnI18n.Properties;
using zaldeTra;
using pelveRel.DorteRex.DDRForView;
using ExeStart;


#endregion

namespace pelveRel.DorteRex.DDRForView {
    internal sealed class DDRVinvkausdr: DDRV000 {

        /// <summary>
        /// Document type letter taken from the first search term; it stays '\0' when that term has
        /// fewer than two characters.
        /// </summary>
        char _belTyp = '\0';
        string _art = string.Empty;


        public DDRVinvkausdr() {
            aSqlTabellen = new string[] { "PRBELDRUCK" };
        }

        protected override string fBuildSqlSelect() {
            // The kind defaults to "V" when no second search term is given.
            string ceSuchB  = (ecSuchBegriffe.Count() >= 1) ? ecSuchBegriffe[0] : String.Empty,
                   ceArlastgv = (ecSuchBegriffe.Count() >= 2) ? ecSuchBegriffe[1] : "V";


            int elSuchNr = 0;

	        // Example: "F1234" gives type 'F' and number 1234. A one-character term leaves the
	        // number at 0, and non-digits after the letter make Convert.ToInt32 throw.
	        if (ceSuchB.Length >= 2) {
                _belTyp = ceSuchB[0];
                elSuchNr = Convert.ToInt32(ceSuchB.Substring(1, ceSuchB.Length - 1));
            }


	        this._art = ceArlastgv;
	        string ceANDBelartFD;
	        // For kind "V" with type 'F', rows of type 'D' are also selected.
	        if (ceArlastgv == "V" && _belTyp == 'F') {
                ceANDBelartFD = "AND pdrbeltyp IN('F', 'D')";
            }
            else {
                ceANDBelartFD = "AND pdrbeltyp = " + SqlFuncString.CharExp(_belTyp.ToString(), false);
            }
	
	        string ceSel = @"
SELECT *, SPACE(30) AS xDrArt
FROM prbeldruck WITH(NOLOCK)
WHERE pdrmankey = " + ExeStart.DDman.cAktiverMandant + @"
AND pdrart = " + SqlFuncString.CharExp((string.IsNullOrWhiteSpace(_art) ? "V" : _art), false) + @"
" + ceANDBelartFD + @"
AND pdrbelnr = " + SqlFuncString.CharExp(elSuchNr) + @"
ORDER BY pdrsatzid";


            return ceSel;
        }
        protected override void fTableKalkulieren(ref DataTable oTable) {
	        if (oTable.Rows.Count > 0) {
		        foreach (DataRow oRow in oTable.Rows) {
			        string ceAufSeiten = string.Empty;
			        switch (oRow.Field<string>("pdrdrart"))
			        {
				        case "P":
					        ceAufSeiten = dnI18n.Properties.Resources._tsg_2100;
					        // Adds a suffix to the rows of type 'D' that only the widened filter
					        // in the query brought in.
					        if (_art == "V" && _belTyp == 'F' && oRow.Field<string>("pdrbeltyp") == "D") {
						        ceAufSeiten += "( " + dnI18n.Properties.Resources._tsg_28 + " )";
					        }
					        break;
				        case "E":
					        ceAufSeiten = dnI18n.Properties.Resources._tsg_35;
					        break;
				        case "I":
					        ceAufSeiten = "PDF" + dnI18n.Properties.Resources._tsg_116;
					        break;
				        case "O":
					        ceAufSeiten = dnI18n.Properties.Resources._tmnekeloarchiv.Replace(".", string.Empty);
					        break;
				        // Code "X" and any unknown code get the same label.
				        case "X":
				        default:
					        ceAufSeiten = dnI18n.Properties.Resources._tsg_330;
					        break;
			        }
			

			        oRow["xDrArt"] = ceAufSeiten;
		        }
	        }
        }

    }
}
#nullable  disable
