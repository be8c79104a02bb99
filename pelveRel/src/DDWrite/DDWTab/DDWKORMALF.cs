/*
 * Defines the kormalf table for DDW000 and checks that its identifying columns are filled. Four
 * key names are set, slidnr, sllfnummer, sllfmankey and slherst, alongside the mandant key
 * slmankey; fRowPruefenPlus reports a problem with them on slidnr.
 */
using System.Data;
using zaldeTra;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkormalf : DDW000
    {        

        public DDWkormalf()
        {
            ecDbTabName = "kormalf";
            ecPrimKeyFeldName1 = "slidnr";
            ecPrimKeyFeldName2 = "sllfnummer";
            ecPrimKeyFeldName3 = "sllfmankey";
            ecPrimKeyFeldName4 = "slherst";
            ecManKeyFeldName = "slmankey";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            // In the ninth argument sllfmankey receives nLief and slmankey the active mandant;
            // slherst additionally passes koherst and UPPER, and slrmalf is tied to lief like
            // sllfnummer.
            eFelder = new DDtabFelderDef
            {
                {"slidnr", new DDfeldDef("I", 0, 0, 0,0,"", false, 1, -1, false,false,false,false, "ael")},
                {"sllfnummer", new DDfeldDef("I", 0, 0, 0,0,"", false, 2, -1, false,false,false,false, "lief")},
                {"sllfmankey", new DDfeldDef("I", 0, 0, 0,0,"", false, 3, ExeStart.DDman.nLief, false,false,false,false)},
                {"slmankey", new DDfeldDef("I", 0, 0, 0,0,"", false, 4, enManKeyWert, false,false,false,false)},
                {"slherst", new DDfeldDef("C", 6, 0, 0,0,"", false, 5, -1, false,false,false,false, "koherst", false, false, "UPPER")},
                {"slrmalf", new DDfeldDef("I", 0, 0, 0,0,"G0", false, 0, -1, false,false,false,false, "lief")}
            };

            elBerEdit_Main = ExeStart.DDvbkenn._vb_RmaLf;
            fInit();
        }

        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            var oPruef = new DDfehlerDef("", "", "", 0);
            var oPruefListe = new DDretPruefListe();
            var fe = "";

            fe = "slidnr";
            // The three-name overload of IsFieldEmpty decides over slidnr, sllfnummer and slherst
            // together, and the single resulting message is always filed under slidnr.
            if (oRow.IsFieldEmpty("slidnr", "sllfnummer", "slherst")) 
            {
                oPruefListe.fAddFeldFehlerText(ecDbTabName, fe, dnI18n.Properties.Resources._tsg_3416);
            }
            // An empty list means the row passed this check.
            return oPruefListe;
        }
    }
}
