/*
 * Reads aelboni rows together with number, text and type of the matching ael entry, optionally for
 * one id.
 */
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // Vorbereitung für Bonitätsanzeige
    internal sealed class DDRaelboni : DDR000
    {

        public DDRaelboni(string filterWert1 = "")
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "aelboni";    // Abfrage Bonität

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWaelboni());

            int aboidnr;
            int.TryParse(filterWert1, out aboidnr);
            // Zero, negative or non-numeric input adds no id filter.
            if (aboidnr > 0)
            {
                this.ecZusatzFilterWhere = "aboidnr = " + SqlFuncString.CharExp(aboidnr);
            }

            this.ecSelectZusFields = "aranummer, arben, artyp";
            this.ecSelectZusTables = "ael";
            // The inner join matches both id and mandant key, so rows without an ael entry are
            // left out.
            this.ecSelectZusJoin = "inner join ael with(nolock)on aridnr=aboidnr and armankey=abomankey";
        }

        public DDRaelboni(): this("") { }
    }
}
