/*
 * Defines the KOMAILTXT table keyed on mtkey and mtsprach, with mtmankey carrying
 * ExeStart.DDman.nEmailtexte, and runs the base row check with the STRLIST check of mtsprach
 * turned off.
 */
namespace pelveRel.DDWrite.DDWTab
{
    using dnI18n;
    using static dnI18n.DDlistCap;
    using System.Data;

    internal sealed class DDWkomailtxt : DDW000
    {
        public DDWkomailtxt()
        {
            ecDbTabName = "KOMAILTXT";
            ecPrimKeyFeldName1 = "mtkey";
            ecPrimKeyFeldName2 = "mtsprach";
            ecManKeyFeldName = "mtmankey";
            enManKeyWert = ExeStart.DDman.nEmailtexte;

            DDtabFelderDef oSo = new DDtabFelderDef();
            oSo.Add("mtkey", new DDfeldDef("C", 20, 0, 0, 0, "", false, 1, -1, false));
            oSo.Add("mtsprach", new DDfeldDef("C", 3, 0, 0, 0, "STRLIST", false, 2, -1, false));
            oSo.Add("mtmankey", new DDfeldDef("I", 0, 0, 0, 0, "GG0", false, 3, enManKeyWert));
            oSo.Add("mtbez", new DDfeldDef("C", 254, 0, 0, 0, ""));
            oSo.Add("mttext", new DDfeldDef("M", 0, 0, 0, 0, ""));
            oSo.Add("mtfilename", new DDfeldDef("C", 256, 0, 0, 0, ""));

            eFelder = oSo;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_TabMailTxt;

            fInit();
        }

        /// <summary>
        /// The ePruefKz of mtsprach is cleared only for the base call and then set back to
        /// "STRLIST". If the base call throws, it stays empty, because no finally block restores
        /// it.
        /// </summary>
        public override DDretBool fRowPruefen(DataRow oRow)
        {
            eFelder["mtsprach"].ePruefKz = "";
            DDretBool dRet = base.fRowPruefen(oRow);
            eFelder["mtsprach"].ePruefKz = "STRLIST";

            return dRet;
        }
    }
}
