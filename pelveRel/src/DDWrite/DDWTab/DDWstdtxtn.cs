/*
 * Describes the STDTXTN table, keyed by txtitel alone and bound to the mandant value
 * nKatKurzNotizen, and makes the additional filter on txkattable mandatory.
 */
using fenvoBex;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWstdtxtn : DDW000
    {
        public DDWstdtxtn() : base() // -> ecDbTabName = "STDTXTN"
        {
            #region 
            ecDbTabName = "STDTXTN";

            ecPrimKeyFeldName1 = "txtitel";

            ecManKeyFeldName = "txmankey";
            enManKeyWert = ExeStart.DDman.nKatKurzNotizen;
            // Felder
            var oneTabFelder = new DDtabFelderDef();
            oneTabFelder.Add("txtitel", new DDfeldDef("C", 40, 0, 0, 0, "NE", false, 1));
            oneTabFelder.Add("tx", new DDfeldDef("M", -1, 0, 0, 0));
            oneTabFelder.Add("txtyp", new DDfeldDef("C", 30, 0, 0, 0));
            oneTabFelder.Add("txkz", new DDfeldDef("C", 5, 0, 0, 0));
            oneTabFelder.Add("txmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, enManKeyWert));
            oneTabFelder.Add("txkattable", new DDfeldDef("C", 16, 0, 0, 0));
            eFelder = oneTabFelder;
            #endregion 

            // Zusatzfilter ist Pflichteingabe
            elZusatzFilterPflichtEingabe = true;

            elBerNichtDefiniert = true;
            // initialisieren           
            fInit();
        }
        /// <summary>
        /// Only cFilterWert is used; cFilterWert2 is ignored. The filter field name is set first
        /// because the eFelder lookups below index by it. A null cFilterWert is stored as the
        /// filter value unchanged.
        /// </summary>
        public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null)
        {
            ecZusatzFilterFeldName = "txkattable";
            ecZusatzFilterFeldWert = cFilterWert;
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
        }
    }
}
