/*
 * Builds the document lookup query from three search terms: term 1 is a number, term 2 is a type
 * letter followed by position digits, and term 3 is an id number. These go to
 * bfBelInfo.GetUrBelTypNrsAlsWhere, which returns a WHERE fragment over dokdbeltyp and dokdbelnr.
 * A failed result is stored in eBuildSqlSelectFehler, so fSelectRows returns it as an error table.
 * An empty fragment leaves the SQL empty, which sends fSelectRows down its virtual-table path.
 */
using System;
using System.Linq;
using pelveRel;
using pelveRel.DDFactory;

namespace pelveRel.DorteRex.DDRForView {
    internal class DDRVlibeldok : DDRV000 {
        public DDRVlibeldok() {
            aSqlTabellen = new[] { "DOKUMENT" };
        }
        protected override string fBuildSqlSelect() {
            int nBelnr = (ecSuchBegriffe.Count() >= 1) ? Convert.ToInt32(ecSuchBegriffe[0].PadLeft(1)) : 0;
            // Term 2 is split after its first character; for example "A12" gives type "A" and
            // position 12.
            string cBeltyp = (ecSuchBegriffe.Count() >= 2)  ? ecSuchBegriffe[1].Substring(0, 1) : string.Empty;
            int nPos = (ecSuchBegriffe.Count() >= 2)        ? Convert.ToInt32(ecSuchBegriffe[1].Substring(1)) : 0;
            string cIdnr = (ecSuchBegriffe.Count() >= 3)    ? ecSuchBegriffe[2] : string.Empty;
            var eBelInfoDok = new DDretString("", "", "", 0);
            string cSqlSelect = string.Empty;
            string cDokWhere = string.Empty;
            var ehDok = bfBelInfo.GetUrBelTypNrsAlsWhere("dokdbeltyp", "dokdbelnr", cIdnr, cBeltyp, nPos, nBelnr, true);
            if (!ehDok.elOk) {
                eBuildSqlSelectFehler = ehDok;
                return cSqlSelect;
            }
            cDokWhere = ehDok.ecString;
            if (!string.IsNullOrWhiteSpace(cDokWhere)) {
                // The customer number comes from ParameterDictionary, not from the search terms,
                // and a missing value yields null. When it is set, documents under that number are
                // ORed in; the parentheses around cDokWhere keep that OR inside the domankey
                // restriction.
                string cKuNr; fGetLookUpValueIfValid("xDokumentKundendNr", out cKuNr);
                if (!string.IsNullOrWhiteSpace(cKuNr)) cDokWhere += "  OR dokdnummer = " + SqlFuncString.CharExp(cKuNr);
                cSqlSelect = $@"
SELECT {DDconst.SelectionSqlColumnExpression},
dointnr, dopfad, dodatei,
CASE WHEN dodocval = '' THEN '' ELSE 'X' END AS dodocval
FROM dokument WITH(NOLOCK)
WHERE domankey = {ExeStart.DDman.cAktiverMandant}
AND ({cDokWhere})";
            }
            return cSqlSelect;
        }
    }
}
