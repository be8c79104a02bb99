/*
 * Describes PRPREISLIST. The constructor sets the table name, the key name pplsatzid and the
 * mankey name pplkdmankey, then registers six column definitions and calls fInit. It overrides no
 * method and sets neither elBerEdit_Main nor enManKeyWert, so those keep whatever value DDW000
 * leaves them with.
 */
using System.ComponentModel.DataAnnotations;

using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprpreislist : DDW000
    {
        // constructor
        public DDWprpreislist()
        {
            #region tabellen constanten
            this.ecDbTabName = "PRPREISLIST";
            this.ecPrimKeyFeldName1 = "pplsatzid";
            this.ecManKeyFeldName = "pplkdmankey";

            #endregion tabellen constanten

            #region felder definition (dictionary)
            DDtabFelderDef oDB = new DDtabFelderDef();

            // pplschema and ppluser are ordered first and second through reihenfg; the remaining
            // four fields pass 0.
            oDB.Add("pplschema", new DDfeldDef("C", //dbtyp
                20, //dblen
                0,
                0,
                0,
                "NE",
                reihenfg: 1,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // ppluser is text of 40 characters and passes "GG0" as its sixth positional string,
            // the same as pplkdnr.
            oDB.Add("ppluser", new DDfeldDef("C", //dbtyp
                40,	//dblen
                0,
                0,
                0,
                "GG0",
                reihenfg: 2,
                zeigtext: false,
                caption: "",
                manKeyWert: enManKeyWert,
                readOnly: false,
                topicid: -1));

            oDB.Add("ppltime", new DDfeldDef("D", //dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
                    
            // pplkdnr passes manKeyFeld: false and takes ExeStart.DDman.nKunden directly as
            // manKeyWert, rather than through enManKeyWert as PROVGTAB and PROVKD do.
            oDB.Add("pplkdnr", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                "GG0",
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                manKeyFeld: false,
                manKeyWert: ExeStart.DDman.nKunden,
                readOnly: false,
                topicid: -1));

            // Both price fields are "N" 15 with 2 decimals. Only pplvkpreis passes a sixth
            // positional string, "G0".
            oDB.Add("pplvkpreis", new DDfeldDef("N",	//dbtyp
                15,	//dblen
                2,
                0,
                0,
                "G0",
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("pplvkohnekoop", new DDfeldDef("N",	//dbtyp
                15,	//dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // felder
            this.eFelder = oDB;
            #endregion felder definition (dictionary)

            // Runs last, after eFelder has been assigned the six definitions.
            this.fInit();

        }

    }
}
