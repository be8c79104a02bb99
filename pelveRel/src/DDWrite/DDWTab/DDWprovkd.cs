/*
 * Describes PROVKD, keyed by pkdnummer and pkdbea, and adds a filter hook. The constructor sets
 * enManKeyWert before building the fields so that pkdmankey can take it as manKeyWert. It then
 * assigns eFelder, sets elBerEdit_Main and calls fInit. fInitFilter can afterwards restrict the
 * table to one pkdnummer when it is given a positive integer as text.
 */
using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprovkd : DDW000
    {
        // constructor
        public DDWprovkd()
        {
            #region tabellen constanten
            this.ecDbTabName = "PROVKD";
            this.ecPrimKeyFeldName1 = "pkdnummer";
            this.ecPrimKeyFeldName2 = "pkdbea";
            this.ecManKeyFeldName = "pkdmankey";
            this.enManKeyWert = ExeStart.DDman.nKunden;

            #endregion tabellen constanten

            #region felder definition (dictionary)
            DDtabFelderDef oDB = new DDtabFelderDef();

            // pkdnummer and pkdbea form the key and take reihenfg 1 and 2, with pkdmankey third.
            // Each of the two key fields carries a keycode.
            oDB.Add("pkdnummer", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                "NE",
                reihenfg: 1,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "kunden"));

            oDB.Add("pkdbea", new DDfeldDef("I", //dbtyp
                0,	//dblen
                0,
                0,
                0,
                "NE",
                reihenfg: 2,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "kobea",
                valedit: "9999"));

            oDB.Add("pkdmankey", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                valedit: "",
                reihenfg: 3,
                zeigtext: false,
                caption: "",
                manKeyWert: enManKeyWert,
                readOnly: false,
                topicid: -1));
            // pkdproz is "N" with dblen 6 and 2 decimals. It passes no reihenfg, zeigtext or
            // caption, so those take DDfeldDef's default values.
            oDB.Add("pkdproz", new DDfeldDef("N",
                6,
                2,
                0,
                0,
                "NE",
                readOnly: false,
                topicid: -1));

            // felder
            this.eFelder = oDB;
            this.elBerEdit_Main = ExeStart.DDvbkenn._vb_ekon;
            #endregion felder definition (dictionary)

            this.fInit();

        }

        /// <summary>
        /// Only a string that int.TryParse accepts with a value above 0 switches the filter on.
        /// Null, "", "0", "-3" or "abc" leave all filter fields exactly as they were.
        /// </summary>
        public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null)
        {
            // wennein zusatzfilter festgelegt worde 
            if (int.TryParse(cFilterWert, out int nForConvert) && nForConvert > 0)
            {
                // The name is set first because the next two lines use it as the key into eFelder.
                // It must match the "pkdnummer" key added in the constructor, or the lookup won't
                // find the field.
                this.ecZusatzFilterFeldName = "pkdnummer";
                // The raw string is stored, not nForConvert. For example, "042" passes the check
                // as 42 but is kept as "042".
                this.ecZusatzFilterFeldWert = cFilterWert;
                this.eFelder[this.ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                this.eFelder[this.ecZusatzFilterFeldName].ecZusatzFilterWert = this.ecZusatzFilterFeldWert;
            }
        }
    }
}
