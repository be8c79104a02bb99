/*
 * Reads the adressb table, whose names are looked up by a two-part key: an optional numeric filter
 * value fixes the first part, and fGetName pairs it with a numeric entry to build the key before
 * calling the base lookup.
 */
using System;
using System.Collections.Generic;
using pelveRel.DDFactory;
using dnI18n;
using zaldeTra;
using zaldeTra.Services;
using pelveRel.DDWrite.DDWTab;
using pelveRel.DorteRex.DDRTab;

namespace pelveRel.DorteRex.DDRTab
{
    // adressbd universell, adressbd Kunden, adressb OrkPartner, adressb Lieferanten ..
    internal sealed class DDRadressb : DDR000
    {
        private int _abnummer;

        public DDRadressb(string filterWert = "")
            : base("")
        {
            // A blank or non-numeric filter leaves _abnummer at 0, which fGetName later replaces.
            int.TryParse(filterWert, out this._abnummer);
            this.ecDbTabName = "adressb";    // Adressen Bearbeitung

            IDDWriteInit oDDWrite = (IDDWriteInit)DDFactoryWrite.CreateWrite(this.ecDbTabName, "");
            this.fInit(oDDWrite);
        }

        public DDRadressb() : this("") { }

        public override DDretString fGetName(params object[] aPrimKeyWerte)
        {
            DDretString oRetVal = new DDretString();
            int anrNr;

            // An empty first key value returns an empty DDretString without any lookup.
            if (!ValueService.IsValueEmpty((dynamic)aPrimKeyWerte[0]))
            {
                DDprimKey oPrimKey;

                if (int.TryParse(Convert.ToString(aPrimKeyWerte[0]), out anrNr))
                {
                    if (this._abnummer == 0)
                    {
                        this._abnummer = ExeStart.DDfimand.FMADNUMMER;
                    }

                    // Example: no filter and key "17" become {FMADNUMMER, 17}; a non-numeric key
                    // is passed on unchanged as the only key value.
                    List<object> parameterListe = new List<Object> { this._abnummer, anrNr };
                    aPrimKeyWerte = parameterListe.ToArray();
                }

                oPrimKey = new DDprimKey(this.eFelder, aPrimKeyWerte);
                oRetVal = this.fGetName(oPrimKey);
            }

            return oRetVal;
        }
    }
}
