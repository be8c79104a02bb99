/*
 * Defines the KOMARKER table keyed on komakey. When a row is calculated, it rebuilds the komafunc
 * bit field from the row's komafunc_0 to komafunc_5 columns, one per KomafuncValue member.
 */
namespace pelveRel.DDWrite.DDWTab
{
    using System.Data;
    using dnI18n;
    using static dnI18n.DDlistCap;
    using System.Data.OleDb;
    using System;

    internal sealed class DDWkomarker : DDW000
    {
        public enum KomafuncValue
        {
            // Hinweis: Enum für gesetzte Bits in Spalte 'komafunc'; Wert bitte _nicht_ verändern 
            Stammdaten = 0,
            Bedarfsliste = 1,
            VKRechnungen = 2,  // Rechnungen
            VKAndereBelege = 3,  // Verkauf nicht-Rechnungen  Q BLT WLL AW RW
            VKStapelarbeit = 4,
            Einkauf = 5,
        }

        public DDWkomarker()
        {
            ecDbTabName = "KOMARKER";
            ecPrimKeyFeldName1 = "komakey";

            DDtabFelderDef oSo = new DDtabFelderDef();
            oSo.Add("komakey", new DDfeldDef("C", 10, 0, 0, 0, "NE", false, 1, -1, false));
            oSo.Add("komatext", new DDfeldDef("C", 100, 0, 0, 0, "NE"));
            oSo.Add("komadatv", new DDfeldDef("D", 0, 0, 0, 0));
            oSo.Add("komadatb", new DDfeldDef("D", 0, 0, 0, 0));
            oSo.Add("komafarbe", new DDfeldDef("I", 0, 0, 0, 0, "COLOR"));
            oSo.Add("komafunc", new DDfeldDef("I", 0, 0, 0, 0));
            oSo.Add("komafarfo", new DDfeldDef("I", 0, 0, 0, 0, "COLOR"));
            eFelder = oSo;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_marker;

            fInit();
        }

        protected override void fRowKalkulieren(DataRow oRow)
        {
            int iWert = 0;
            // The six enum members give iLen 6, so adding a member makes the loop also read a
            // komafunc_6 column.
            int iLen = Enum.GetValues(typeof(KomafuncValue)).Length;
            for (int i = 0; i < iLen; i++)
            {
                if (!oRow.IsFieldEmpty("komafunc_" + i.ToString()))
                {
                    // Each non-empty column i sets bit i; for example, komafunc_1 and komafunc_3
                    // filled give bits 1 and 3, a value of 10.
                    iWert = iWert.BitSet(i);
                }
            }
            // The old komafunc value is replaced rather than merged, so with every komafunc_i
            // empty it becomes 0.
            oRow["komafunc"] = iWert;
        }
    }
}
