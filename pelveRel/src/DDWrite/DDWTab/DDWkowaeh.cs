/*
 * Describes the KOWAEH table to the shared DDW000 base. The constructor sets the table name and
 * the single key field koukey, then builds a DDtabFelderDef with fifteen field definitions and
 * stores it in eFelder. It also sets elBerEdit_Main and calls fInit last. The class has no other
 * members, so its only job is to fill these inherited settings in that order.
 */
using priteTor;
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkowaeh : DDW000
    {
        public DDWkowaeh()
        {
            ecDbTabName = "KOWAEH";
            ecPrimKeyFeldName1 = "koukey";
            DDtabFelderDef oFelder = new DDtabFelderDef();
            // koukey is the only field here whose eighth argument is 1, matching its role as
            // ecPrimKeyFeldName1; every other field passes 0 there. It and koutext are also the
            // only fields that pass "NE" as the sixth argument.
            oFelder.Add("koukey", new DDfeldDef("C", 4, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koutext", new DDfeldDef("C", 25, 0, 0, 0, "NE", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koucode", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koudcode", new DDfeldDef("C", 3, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kouewu", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koudrucken", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kouletztaen", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koueingabe", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kouwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kouwszeit", new DDfeldDef("C", 4, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("wslock", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // kounotizen uses type code "M" with a length of 0, while the "C" fields give explicit
            // widths such as 4, 10 or 25.
            oFelder.Add("kounotizen", new DDfeldDef("M", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koraprun", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("kounoaktiv", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("koutagkurs", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            // Unlike the other table constructors alongside it, this one also assigns
            // elBerEdit_Main, taking the value from ExeStart.DDvbkenn.
            elBerEdit_Main = ExeStart.DDvbkenn._vb_EkWaehKursAendern;
            // fInit comes after the table name, key name, eFelder and elBerEdit_Main are assigned,
            // so anything it reads from them already holds its final value.
            fInit();
        }

    }
}
