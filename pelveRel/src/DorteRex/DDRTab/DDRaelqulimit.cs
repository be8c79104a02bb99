/*
 * Reads aelqulimit rows with article number, article text, type and address name from joined
 * tables, optionally restricted to one aiidnr.
 */
using pelveRel.DDFactory;
using dnI18n;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    //Grenzen für direuktverbrauchern und Rabatte Übersicht
    internal sealed class DDRaelqulimit : DDR000
    {
        public DDRaelqulimit(string filterValue) : this()
        {

            int aiidnr;
            // Any parsable integer, including zero, sets the filter; other input leaves rows
            // unfiltered by id.
            if (int.TryParse(filterValue, out aiidnr)){
                this.ecZusatzFilterWhere = "aiidnr = " + SqlFuncString.CharExp(aiidnr);
            }
        }

        public DDRaelqulimit()
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "aelqulimit";

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWaelqulimit());

            this.ecSelectZusTables = "ael, kunden, adressen";
            this.ecSelectZusFields = "aranummer, " + DDTabIsnull.Ael_Arben_WsDatenInSprache + ", artyp, adname2";
            // The join chain reaches adressen through kunden, so the kunden join must come before
            // it.
            this.ecSelectZusJoin = DDTabJoin.InnerJoin_Aelqulimit_Ael + " " + DDTabJoin.LeftJoin_Aelqulimit_Kunden + " " + DDTabJoin.LeftJoin_Kunden_Adressen;
        }
    }
}
