/*
 * Defines the KOOPK table and, when a row is calculated, packs the option columns of kokeinleifsp
 * into one integer. fRowKalkulieren walks the KokeinleifspValue members in declaration order and
 * applies BitSet for every option whose helper column is filled, then writes the result back to
 * kokeinleifsp.
 */
using System;
using System.Data;
using System.Linq;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkoopk : DDW000
    {
        #region Enumerationen

        /// <summary>
        /// Member values 0 and 1 serve both as the positions passed to BitSet and as the suffixes
        /// of the helper columns read in fRowKalkulieren; reordering or inserting members changes
        /// both.
        /// </summary>
        public enum KokeinleifspValue
        {
            OhneLiefersperre,
            OhneZielUeberschreitung
        }        

        #endregion

        public DDWkoopk()
        {
            ecDbTabName = "KOOPK";
            ecPrimKeyFeldName1 = "kookey";
            eFelder = new DDtabFelderDef
            {
                {"kookey", new DDfeldDef("C", 3, 0, 0, 0, "NE", false, 1, -1, false, false, false, false)},
                {"kotext", new DDfeldDef("C", 100, 0, 0, 0, "NE", false, 0, -1, false, false, false, false)},
                {"komahn", new DDfeldDef("I", 0, 0, 0, 0, "BIT", false, 0, -1, false, false, false, false)},
                {"kokeinleifsp", new DDfeldDef("I", 0, 0, 0, 3, "", false, 0, -1, false, false, false, false)} 
            };
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Koop;
            fInit();
        }

        protected override void fRowKalkulieren(System.Data.DataRow oRow)
        {
            var binary = 0;
            foreach (var kokeinleifsp in Enum.GetValues(typeof(KokeinleifspValue)).Cast<KokeinleifspValue>())
            {
                // nameof yields the loop variable's own name, so the columns checked are
                // kokeinleifsp_0 and kokeinleifsp_1; renaming the variable would silently change
                // the column names.
                if (!oRow.IsFieldEmpty($"{nameof(kokeinleifsp)}_{(int)kokeinleifsp}")) 
                { 
                    binary = binary.BitSet(((int)kokeinleifsp));
                }
            }
            // The value is rebuilt from zero on every call, so an option whose helper column is
            // empty ends up unset whatever kokeinleifsp held before.
            oRow["kokeinleifsp"] = binary;
        }
    }
}
