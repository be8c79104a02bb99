/*
 * Describes the koereig table and validates its rows. The constructor keys rows by xsatzid and
 * ties them to ExeStart.DDman.nAktiverMandant through the kermankey field. It builds a long field
 * list in groups, registers two kunden fields in eFremdKeys, attaches the operator list to
 * keroper, reads the edit flag and calls fInit. fRowPruefenPlus then adds two conditional checks,
 * so kervalue and keridnr become required only when keroper or kertyp call for them.
 */
using System.Data;
using System.Text;
using dnI18n;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Infrastructure;
using dnI18n.Properties;
#pragma warning disable

namespace pelveRel.DDWrite.DDWTab
{
    /*+-------------------------------------------------------------------------------------------------+
      |                                                                                      DDWkoereig  |
      +-------------------------------------------------------------------------------------------------+*/
    internal sealed class DDWkoereig : DDW000
    {

        public DDWkoereig() : base()
        {
            // enManKeyWert must be assigned before the field list is built, because kermankey's
            // definition passes it as its ninth argument.
            ecDbTabName = "koereig"; ecPrimKeyFeldName1 = "xsatzid"; ecManKeyFeldName = "kermankey"; enManKeyWert = ExeStart.DDman.nAktiverMandant;
            var _lFelder = new DDtabFelderDef();
            // xsatzid is the only field in this folder whose tenth argument is true.
            _lFelder.Add("xsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, true, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kermankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbez", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // fRowPruefenPlus reads kertyp as an int; the value 1 makes keridnr required.
            _lFelder.Add("kertyp", new DDfeldDef("I", 0, 0, 0, 5, "LIST,G0", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kerstammnr and keridnr name kunden and ael in the fourteenth argument. Both tables
            // also appear in eFremdKeys lists in this folder.
            _lFelder.Add("kerstammnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kunden", false, false, "", "", -1, false));
            _lFelder.Add("keridnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "ael", false, false, "", "", -1, false));
            _lFelder.Add("kerlager", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kervalue", new DDfeldDef("N", 15, 2, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "99999999.99", "", -1, false));
            // keroper carries LIST and gets its allowed values later, from the _aEreigOper entry
            // of DDlistCap.ListStringKeysForListCaption.
            _lFelder.Add("keroper", new DDfeldDef("C", 2, 0, 0, 0, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            _lFelder.Add("kerbeltyp", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbelstatkz", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbelsammstat", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbelvartnr", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbelzb", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbellkz", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kerbeakz here and kererbeakz below both name kobea.
            _lFelder.Add("kerbeakz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false));
            _lFelder.Add("kerbetreff", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kertext and keremtext use type M with no length, the same form kofil uses for
            // kflsignat.
            _lFelder.Add("kertext", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            _lFelder.Add("kerprio", new DDfeldDef("I", 0, 0, 0, 4, "LIST", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("keremadr", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerembetr", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("keremtext", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kererbeakz", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kobea", false, false, "", "", -1, false));

            _lFelder.Add("kererstdat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kernoaktiv", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            _lFelder.Add("kerbeaw", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            eFelder = _lFelder;

            // Both entries point at kunden, one for kdnummer and one for kdmankey, and neither
            // gives a third field or value.
            var _lFremdLief = new DDtabFeldListe();
            _lFremdLief.Add(new DDtabFeldPaar("kunden", "kdnummer", "", 0));
            _lFremdLief.Add(new DDtabFeldPaar("kunden", "kdmankey", "", 0));
            eFremdKeys = _lFremdLief;
            // This line has to come after eFelder is assigned, since it looks up keroper by name
            // in eFelder. It sets the list on the definition already stored there.
            eFelder["keroper"].eInListStringArray = DDlistCap.ListStringKeysForListCaption["_aEreigOper"];

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabEreig;

            // fInit runs last, so keroper's list is already set when it runs.
            fInit();
        }

        /// <summary>
        /// Returns an empty list when neither rule applies. The two checks are independent, so one
        /// row can yield errors on both kervalue and keridnr.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            var oPrLis = new DDretPruefListe();
            // A blank or whitespace-only keroper skips this check. Any other operator needs
            // kervalue, so an operator with an empty kervalue gives an error on kervalue.
            if (!string.IsNullOrWhiteSpace(oRow.GetString("keroper")))
            {if (oRow.IsFieldEmpty("kervalue")) { oPrLis.fAddFeldFehlerText(ecDbTabName, "kervalue", dnI18n.Properties.Resources._tsg_291); } }
            // Only kertyp 1 demands keridnr; other values, such as 0 or 2, add nothing.
            if (oRow.GetInt("kertyp") == 1)
            {if(oRow.IsFieldEmpty("keridnr"))
            {oPrLis.fAddFeldFehlerText(ecDbTabName, "keridnr", dnI18n.Properties.Resources._tsg_134);}}
            return oPrLis;
        }


    }
}
