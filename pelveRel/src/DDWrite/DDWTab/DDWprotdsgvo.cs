/*
 * Describes the PROTDSGVO table to the DDW000 table layer. The constructor sets the table name,
 * the key column xsatzid and the mankey column name. It then fills a DDtabFelderDef with one
 * DDfeldDef per column and assigns it to eFelder. It calls fInit last, after eFelder holds the
 * full dictionary. No methods are overridden, so whatever filtering or row checking DDW000 defines
 * applies unchanged.
 */
using System.ComponentModel.DataAnnotations;

using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Sets no second key name and no enManKeyWert, so both keep whatever value DDW000 gives them,
    /// unlike the PROV tables.
    /// </summary>
    internal sealed class DDWprotdsgvo : DDW000
    {
        // constructor
        public DDWprotdsgvo()
        {
            #region tabellen constanten
            this.ecDbTabName = "PROTDSGVO";
            // This string must equal the dictionary key of the field marked primkey: true below.
            // They are separate literals, so renaming one without the other splits them apart.
            this.ecPrimKeyFeldName1 = "xsatzid";
            this.ecManKeyFeldName = "dsvmankey";
            #endregion tabellen constanten

            #region felder definition (dictionary)
            // The dictionary is built in a local variable and assigned to eFelder only after the
            // last Add, so eFelder receives it with all columns already in place.
            DDtabFelderDef oDB = new DDtabFelderDef();

            // The positional arguments follow the //dbtyp, //dblen and //dbdez labels, and the
            // fourth and fifth are 0 for every field in this table. xsatzid is the only field with
            // primkey: true and the only one with reihenfg 1; all other fields pass 0.
            oDB.Add("xsatzid", new DDfeldDef("I", //dbtyp
                0, //dblen
                0, //dbdez
                0,
                0,
                primkey: true,
                reihenfg: 1,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // Fields of type "I", "D" and "T" carry dblen 0. Only the "C" and "M" fields in this
            // table set a length.
            oDB.Add("dsvmankey", new DDfeldDef("I", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                manKeyFeld: false,
                topicid: -1));

            // dsvwsname is text of 10 characters, the same width that wslock has in RECHLK.
            oDB.Add("dsvwsname", new DDfeldDef("C",	//dbtyp
                10, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvbea", new DDfeldDef("I", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // dsvdate is a "D" field, while updtime further down is "T"; both pass dblen 0.
            oDB.Add("dsvdate", new DDfeldDef("D", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvkat", new DDfeldDef("C", //dbtyp
                30, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // updtime is the only field in PROTDSGVO with readOnly: true. Every other field either
            // passes false or, like dsvmankey, leaves the argument out.
            oDB.Add("updtime", new DDfeldDef("T", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: true,
                topicid: -1));

            // dsvuser and dsvapp share the widest text size in this table, 100 characters.
            oDB.Add("dsvuser", new DDfeldDef("C", //dbtyp
                100, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvapp", new DDfeldDef("C", //dbtyp
                100, //dblen
                0, //dbdez
                0,
                0, 
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // Memo ("M") fields pass dblen -1, as the inline note on dsvxmlcrypt states. Five such
            // fields are defined here: dsvnotiz, dsvxmlcrypt, dsvxmlhist, dsauswinh and
            // dsauswzusi.
            oDB.Add("dsvnotiz", new DDfeldDef("M", //dbtyp
                -1, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvxmlcrypt", new DDfeldDef("M", //dbtyp
                -1, //dblen <- wenn "M"
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // dsvkz is the shortest text column in this table, 3 characters.
            oDB.Add("dsvkz", new DDfeldDef("C", //dbtyp
                3, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvadnum", new DDfeldDef("I", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvnum", new DDfeldDef("I", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvdecrypt", new DDfeldDef("I", //dbtyp
                0, //dblen 
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsvxmlhist", new DDfeldDef("M", //dbtyp
                -1, //dblen <- wenn "M"
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // dsauswinh and dsauswzusi lack the dsv prefix the other columns use. Any lookup by
            // name has to use the exact string passed to Add.
            oDB.Add("dsauswinh", new DDfeldDef("M", //dbtyp
                -1, //dblen <- wenn "M"
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            oDB.Add("dsauswzusi", new DDfeldDef("M", //dbtyp
                -1, //dblen <- wenn "M"
                0, //dbdez
                0,
                0,
                reihenfg: 0,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // dsvlfdnr is the last definition. New columns belong before the dictionary is
            // assigned to eFelder.
            oDB.Add("dsvlfdnr", new DDfeldDef("I", //dbtyp
                0, //dblen
                0, //dbdez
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

            // Called after every table constant and eFelder have been set, so anything it derives
            // from them sees this table's values. Moving it above those assignments would run it
            // against the state the object starts with.
            fInit();
        }

    }
}
