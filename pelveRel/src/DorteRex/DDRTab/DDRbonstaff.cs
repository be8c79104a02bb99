/*
 * Reads bonstaff rows filtered on one bsbstaffkey value.
 */
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // Bonitätsgruppen
    internal class DDRbonstaff : DDR000
    {
        public DDRbonstaff(string filterWert1 = "")
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "bonstaff";    // Bonitätsgruppen

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWbonstaff());
            // Appended on every construction, also with the empty value of the parameterless
            // constructor, after fInit has run.
            this.ecZusatzFilterWhere += " bsbstaffkey = " + SqlFuncString.CharExp(filterWert1, false);
        }

        public DDRbonstaff() : this("") { }

    }
}
