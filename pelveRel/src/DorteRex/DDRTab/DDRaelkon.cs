/*
 * Reads aelkon contact rows; the second constructor takes a two-character flag string and an id,
 * builds joined fields and filters from them, and throws on a flag string of any other length.
 */
using System;
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // Versand Kontaktdaten
    internal sealed class DDRaelkon : DDR000
    {
        public DDRaelkon()
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "aelkon";    // Versand Kontaktdaten

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWaelkon());
        }

        public DDRaelkon(string boolParameters, string strIdNr) : this()
        {
            if (boolParameters.Length == 2)
            {
                bool fimand = boolParameters[0] == '1';
                bool alle = boolParameters[1] == '1';
                // True only for the first flag together with the ve1809 setting; it picks the
                // status filter below.
                bool skipSentVorgang = fimand && ExeStart.DDve._ve1809VkVersandSteuersatzAusPositionen;
                int idnr;

                int.TryParse(strIdNr, out idnr);
                // Versand Kontaktdaten Parameter Filter 2 Stellig (1) fimand, (2) Alle
                if (fimand)
                {
                    this.ecSelectZusTables = "fimand";
                    this.ecSelectZusJoin = DDTabJoin.LeftJoin_Aelkon_fimand;
                    this.ecSelectZusFields = DDTabIsnull.Fimand_fmmankey;
                    this.ecZusatzFilterWhere = "axversand <> SPACE(1) ";
                }
                else
                {
                    this.ecSelectZusTables = "ael";
                    this.ecSelectZusJoin = DDTabJoin.LeftJoin_Aelkon_Ael;
                    this.ecSelectZusFields = DDTabIsnull.Ael_Aranummer;
                    this.ecZusatzFilterWhere = "armankey = " + ExeStart.DDman.cAel + " AND axversand = '' ";
                }

                if(skipSentVorgang)
                {
                    // Excludes rows with axstatus 'V' whose axsts is blank or 'S'; the other
                    // branch instead allows only the listed axsts values.
                    this.ecZusatzFilterWhere += " AND NOT (axstatus = 'V' AND axsts = ' ' OR axstatus = 'V' AND axsts = 'S') ";
                }
                else
                {
                    this.ecZusatzFilterWhere += " AND axsts IN (' ', 'O', 'I', 'B', 'S', 'R') ";
                }

                // The id filter is appended when the id is non-zero or the second flag is '1'.
                if (idnr != 0 | alle) { this.ecZusatzFilterWhere += " AND axidnr = " + SqlFuncString.CharExp(idnr) + " "; }
            }
            else
            {
                throw new InvalidOperationException("DDRaelkon boolParametes fehlerhaft!");
            }
        }
    }
}
