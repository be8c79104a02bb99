/*
 * Describes PROVGTAB with a two-column key, pggnummer plus pgbnummer, and pgmankey as its mankey
 * column. The mankey value is taken from ExeStart.DDman.nKunden into enManKeyWert before the
 * fields are built. The constructor then registers three fields, sets elBerEdit_Main and calls
 * fInit last.
 */
using System.ComponentModel.DataAnnotations;

using dnI18n;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWprovgtab : DDW000
    {
        // constructor
        public DDWprovgtab()
        {
            #region tabellen constanten
            this.ecDbTabName = "PROVGTAB";
            this.ecPrimKeyFeldName1 = "pggnummer";
            this.ecPrimKeyFeldName2 = "pgbnummer";
            this.ecManKeyFeldName = "pgmankey";
            // This must be assigned before the fields are built, because pgmankey below passes
            // enManKeyWert as manKeyWert. That argument is read when the DDfeldDef is created, so
            // assigning it afterwards would not reach the field.
            this.enManKeyWert = ExeStart.DDman.nKunden;

            // This is an SQL expression rather than a bare column name; it turns the integer key
            // pggnummer into text.
            this.ecGetNameFeld = "CAST(pggnummer as VARCHAR(10))";

            #endregion tabellen constanten

            #region felder definition (dictionary)
            DDtabFelderDef oDB = new DDtabFelderDef();

            oDB.Add("pggnummer", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                "G0",
                reihenfg: 1,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1));

            // pgbnummer is the only field here with a keycode (kobea) and valedit "9999". PROVKD's
            // pkdbea and PROVSTAB's psbea use the same pair.
            oDB.Add("pgbnummer", new DDfeldDef("I", //dbtyp
                0,	//dblen
                0,
                0,
                0,
                "G0",
                reihenfg: 2,
                zeigtext: false,
                caption: "",
                readOnly: false,
                topicid: -1,
                keycode: "kobea",
                valedit: "9999"));

            oDB.Add("pgmankey", new DDfeldDef("I", //dbtyp
                0, //dblen
                0,
                0,
                0,
                "",
                reihenfg: 3,
                zeigtext: false,
                caption: "",
                manKeyWert: enManKeyWert,
                readOnly: false,
                topicid: -1));

            // felder
            this.eFelder = oDB;
            // PROVGTAB and PROVSTAB assign _vb_eprov here, while PROVKD uses _vb_ekon.
            this.elBerEdit_Main = ExeStart.DDvbkenn._vb_eprov;
            #endregion felder definition (dictionary)

            this.fInit();

        }

    }
}
