/*
 * Describes RECHLK to the DDW000 table layer and does nothing beyond that. The constructor sets
 * the table name, the single key name lrbelid and the mankey name lrmankey. It registers more than
 * fifty column definitions in one DDtabFelderDef, assigns it to eFelder and calls fInit. No field
 * passes a keycode, a valedit or a sixth positional string, so the fields differ only in type,
 * length, scale and reihenfg. enManKeyWert and elBerEdit_Main are not set here.
 */
using System.ComponentModel.DataAnnotations;

using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// There is no fInitFilter or fRowPruefenPlus override, so RECHLK rows get whatever filtering
    /// and row checks DDW000 provides, unlike PROVKD and PROVSTAB.
    /// </summary>
    internal sealed class DDWrechlk : DDW000
    {
        // constructor
        public DDWrechlk()
        {
            #region tabellen constanten
            this.ecDbTabName = "RECHLK";
            // Only one key name is set. lrbelid is also the only field with reihenfg 1; every
            // other field passes 0.
            this.ecPrimKeyFeldName1 = "lrbelid";
            this.ecManKeyFeldName = "lrmankey";

            #endregion tabellen constanten

            #region felder definition (dictionary)
            // The dictionary is filled locally and handed to eFelder in a single assignment after
            // the last Add.
            DDtabFelderDef oDB = new DDtabFelderDef();

            // Every field in this table passes the same five named arguments: reihenfg, zeigtext:
            // false, caption: "", readOnly: false and topicid: -1. Only the reihenfg value
            // differs.
            oDB.Add("lrbelid", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 1,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrmankey is registered as an ordinary "I" field. Its mankey role rests only on the
            // name string set above, so the two spellings must stay identical.
            oDB.Add("lrmankey", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // Integer, date and memo fields carry a fixed dblen of 0 or -1. Only the "C" and "N"
            // fields choose a size.
            oDB.Add("lrliefnr", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrbelegtyp, lroffen and lrbnr are the three one-character text fields in this table.
            oDB.Add("lrbelegtyp", new DDfeldDef("C",	//dbtyp
                1, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrbelegnr is declared with dblen 36.
            oDB.Add("lrbelegnr", new DDfeldDef("C",	//dbtyp
                36, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
            // Every date column in this table is "D"; RECHLK has no "T" field.
            oDB.Add("lrdatum", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrbeakz", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrbrutto is "N" 15 with 2 decimals. lrversend, lrverpack, lrversich, lrskproz,
            // lrgezahlt, lrzahlbet, lrzahlung, lrmwst and lrnetto share the same shape.
            oDB.Add("lrbrutto", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrkversand", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0, 
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrversend", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrverpack", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrversich", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrsktage is "I", while lrskproz next to it is "N" with 2 decimals.
            oDB.Add("lrsktage", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrskproz", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrfaellig", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lroffen is stored as single-character text, not as an "L" field.
            oDB.Add("lroffen", new DDfeldDef("C",	//dbtyp
                1, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lreingabe", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrgezahlt", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
            oDB.Add("lrzahlbet", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
            // lrzahlkenn is "I"; lropk after it is text of 3 characters.
            oDB.Add("lrzahlkenn", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
            oDB.Add("lropk", new DDfeldDef("C",	//dbtyp
                3, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzahlung", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrbnummer, lrzanummer, lrintbelnr and lrdrnummer are further "I" columns. None of
            // them is part of the key, which is lrbelid alone.
            oDB.Add("lrbnummer", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrzahltext is 40 characters, lrzahlbel 15, lrtext 254 and lrhinweis 200. lrtext is
            // the widest non-memo column in the table.
            oDB.Add("lrzahltext", new DDfeldDef("C",	//dbtyp
                40, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzahlbel", new DDfeldDef("C",	//dbtyp
                15, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrtext", new DDfeldDef("C",	//dbtyp
                254, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrbnr", new DDfeldDef("C",	//dbtyp
                1, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrstbear is "I", and lrstdatum after it is "D".
            oDB.Add("lrstbear", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrstdatum", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));
            // lrbem is the only memo field in RECHLK and, like the memo fields in PROTDSGVO,
            // passes dblen -1.
            oDB.Add("lrbem", new DDfeldDef("M",	//dbtyp
                -1, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzanummer", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrwaehrung, lrmandwaeh and lrzbetwaeh are each text of 4 characters.
            oDB.Add("lrwaehrung", new DDfeldDef("C",	//dbtyp
                4, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrukurs and lrueinh, like lrzbetkurs and lrzbeteinh, use 6 decimals instead of 2.
            // These four are the only six-decimal fields in the table.
            oDB.Add("lrukurs", new DDfeldDef("N",	//dbtyp
                15, //dblen
                6,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrueinh", new DDfeldDef("N",	//dbtyp
                15, //dblen
                6,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrintbelnr", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrdrnummer", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrprojekt is declared with dblen 60.
            oDB.Add("lrprojekt", new DDfeldDef("C",	//dbtyp
                60, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrmandwaeh", new DDfeldDef("C",	//dbtyp
                4, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzbetwaeh", new DDfeldDef("C",	//dbtyp
                4, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzbetkurs", new DDfeldDef("N",	//dbtyp
                15, //dblen
                6,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzbeteinh", new DDfeldDef("N",	//dbtyp
                15, //dblen
                6,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrkversich", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrkverpack", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // wslock lacks the lr prefix. Any lookup by name has to use the exact string "wslock"
            // passed to Add.
            oDB.Add("wslock", new DDfeldDef("C",	//dbtyp
                10, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrmwst", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrnetto", new DDfeldDef("N",	//dbtyp
                15, //dblen
                2,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrexpdat", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrmwstvers, lrmwstverp and lrmwstvrsi are "I" fields, while lrmwst above is "N" with
            // 2 decimals.
            oDB.Add("lrmwstvers", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrmwstverp", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrmwstvrsi", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrexpdst is a second "D" field next to lrexpdat.
            oDB.Add("lrexpdst", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrhinweis", new DDfeldDef("C",	//dbtyp
                200, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrustdatum", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrzahldat", new DDfeldDef("D",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("lrkrekto", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrfil is text of 10 characters.
            oDB.Add("lrfil", new DDfeldDef("C",	//dbtyp
                10, //dblen
                0,
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // lrrevcharg is the last definition. New columns belong before eFelder is assigned,
            // since the dictionary is handed over in one step.
            oDB.Add("lrrevcharg", new DDfeldDef("I",	//dbtyp
                0, //dblen
                0,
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

            // Called last, after eFelder holds every field, so nothing it derives from the
            // dictionary misses a column added above.
            this.fInit();

        }

    }
}
