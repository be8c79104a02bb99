/*
 * Reads katppar rows with aapbez, aapbem and katext from veprpar and kokatar, optionally for one
 * category.
 */
using System;
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // Kategorie-Beschreibung Arbeitspläne  
    internal sealed class DDRkatppar : DDR000
    {
        public DDRkatppar() : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "katppar";


            //Spezielles Tab-Joinen
            this.ecSelectZusTables = "veprpar, kokatar";
            this.ecSelectZusFields = @"veprpar.aapbez, veprpar.aapbem, kokatar.katext";
            // kokatar is reached through veprpar, so the two joins keep this order, separated by a
            // line break.
            this.ecSelectZusJoin = DDTabJoin.InnerJoin_Katppar_Veprpar + Environment.NewLine + DDTabJoin.InnerJoin_Veprpar_Kokatar;

            this.fInit(new DDWkatppar());
        }

        public DDRkatppar(string kategorie)
            : this()
        {
            // A blank category leaves all rows; otherwise akkat must match.
            if (!string.IsNullOrWhiteSpace(kategorie))
            {
                this.ecZusatzFilterWhere = "akkat = " + SqlFuncString.CharExp(kategorie, false);
            }
        }

    }
}
