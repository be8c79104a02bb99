/*
 * Describes the PREDI table for DDW000. The constructor sets the table name, the key pedsatzid and
 * the company key field pedmankey, and copies DDman.nAktiverMandant into enManKeyWert. It then
 * builds twenty-three field definitions, assigns them to eFelder and calls fInit. The company key
 * value must be set before the field list is built, because the pedmankey definition reads it.
 */
using priteTor;
using ExeStart;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWpredi : DDW000
    {
        public DDWpredi()
        {
            ecDbTabName = "PREDI";
            ecPrimKeyFeldName1 = "pedsatzid";
            ecManKeyFeldName = "pedmankey";
            // Unlike LIEFAN, which takes DDman.nLief, this table takes DDman.nAktiverMandant; the
            // value is read here and passed to the pedmankey definition below.
            enManKeyWert = DDman.nAktiverMandant;
            DDtabFelderDef oFelder = new DDtabFelderDef();
            oFelder.Add("pedsatzid", new DDfeldDef("I", 0, 0, 0, 0, "", false, 1, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // pedmankey passes enManKeyWert as the ninth argument but 0 as the eighth. Since the
            // key string names only pedsatzid, this field is not part of the key, unlike lamankey
            // in LIEFAN.
            oFelder.Add("pedmankey", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, enManKeyWert, false, false, false, false, "", false, false, "", "", -1, false));
            // pedtime is the only field with type "T" in these tables.
            oFelder.Add("pedtime", new DDfeldDef("T", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedwsname", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            oFelder.Add("pednetwobe", new DDfeldDef("C", 100, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedapp", new DDfeldDef("C", 50, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedformat", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pednachr", new DDfeldDef("C", 10, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedio", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedart", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedstammnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedbelnr", new DDfeldDef("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // pedfileloc, pedfilerem, pederror and pedrefnr share width 254, the largest explicit
            // "C" width in these tables.
            oFelder.Add("pedfileloc", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedfilerem", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedfilekb", new DDfeldDef("N", 15, 3, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pederror", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // pedinhalt and pedresp are "M" fields with length -1, whereas kounotizen in KOWAEH is
            // "M" with length 0.
            oFelder.Add("pedinhalt", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedrefnr", new DDfeldDef("C", 254, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedresp", new DDfeldDef("M", -1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedfbeltyp", new DDfeldDef("C", 1, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            // pedfbelnr is a 20-character "C" field, while pedbelnr is an "I" field.
            oFelder.Add("pedfbelnr", new DDfeldDef("C", 20, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));
            oFelder.Add("pedabhdat", new DDfeldDef("D", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "", false, false, "", "", -1, false));

            eFelder = oFelder;
            // fInit runs after the complete list has been assigned to eFelder.
            fInit();
        }
    }
}
