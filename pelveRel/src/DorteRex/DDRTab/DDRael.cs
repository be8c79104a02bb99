/*
 * Reads the ael master data and resolves a typed entry such as "A 4711" to the internal id aridnr,
 * optionally restricting the whole table to one type code.
 */
using System;
using System.Data;
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using System.Linq;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // Artikel-, Lieferanten- und Kundenstammdaten
    internal sealed class DDRael : DDR000
    {
        public DDRael(string artyp) : this()
        {
            if (!string.IsNullOrWhiteSpace(artyp))
            {
                // Only the first character is used, so "AB" filters artyp on 'A'.
                this.ecZusatzFilterWhere = "artyp = " + SqlFuncString.CharExp(artyp.First());
            }
        }

        public DDRael()
            : base("")
        {
            // Meta-Laden (Read)
            this.ecDbTabName = "ael";    // Artikel-, Lieferanten- und Kundenstammdaten

            //Meta-Lesen (Eigenschaften von VD/WD)
            this.fInit(new DDWael());
        }

        // Artikelnummer mit Typkennung ermitteln
        public override DDretInt fEingKeyToPrimKey(string cEingabeWert)
        {
            DDretInt retVal = new DDretInt(0);
            string cArTyp = "";

            cEingabeWert = cEingabeWert.Trim();

            // A type prefix counts only as one letter, a space and at least one more character: "e
            // 4711" gives type E and number 4711, while "X 4711" or "4711" is searched as a whole.
            if (cEingabeWert.Length > 2 && cEingabeWert.Substring(1, 1) == " ")
            {
                string cArTypTemp = cEingabeWert.Substring(0, 1).ToUpper();
                if (cArTypTemp.In(new string[] { "A", "E", "L" }))
                {
                    cArTyp = cArTypTemp;
                    cEingabeWert = cEingabeWert.Substring(2).Trim();
                }
            }

            // The search is limited to the current mandant key; without a prefix every type
            // matches the number.
            string cWhere = "aranummer = " + SqlFuncString.CharExp(cEingabeWert, false) + " AND armankey = " + this.enManKeyWert;

            if (cArTyp != "")
            {
                cWhere += " AND artyp = " + SqlFuncString.CharExp(cArTyp, false);
            }

            string cSelect = @"
SELECT aridnr
FROM " + this.ecDbTabName + @" WITH(NOLOCK)
WHERE " + cWhere + @"
ORDER BY aridnr
";

            DDretDataTable retSelect = this.fSelect(cSelect, "");

            // Below zero the select error is converted; zero yields message 858; exactly one takes
            // aridnr from the first row; anything else yields message 1828.
            if (retSelect < 0)
            {
                retVal = retSelect.fErrToRetInt();
            }
            else if (retSelect == 0)
            {
                //Argumentfehler 858#Nummer nicht gefunden
                retVal = new DDretInt(0, dnI18n.Properties.Resources._t0858_nummer_nicht_gefunden, "", 858);
            }
            else if (retSelect == 1)
            {
                DataRow Row = retSelect.fGetDataTable().Rows[0];
                retVal.enIntValue = (int)Row[0];
            }
            else
            {
                retVal = new DDretInt(0, I18nNeu._t1828_mehrereeintraegevorhanden, "", 1828);
            }

            return retVal;
        }
    }
}
