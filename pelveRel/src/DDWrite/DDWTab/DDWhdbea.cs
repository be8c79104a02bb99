/*
 * Defines the write-side description of table HDBEA. Rows are keyed by the number hbbnummer within
 * the active mandant and carry a hbbarchiv flag. No permission check is done. A caller can narrow
 * the rows to unarchived ones through fInitFilter.
 */
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWhdbea : DDW000
    {
        public DDWhdbea()
        {
            ecDbTabName = "HDBEA";
            ecPrimKeyFeldName1 = "hbbnummer";
            ecGetNameFeld = "kobname";
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            //DBFeldname, Typ, Länge, Nachkomma, Overflow, Maske, PrimKeyPflicht, PrimKeyNr, ManKeyWert, Autoinkrement, AutoTimestamp, Berechnet, 
            //                Obsolet, AlterName, GetNameFeld, NotSave, Oberbegriff, UpperStellen, indexNr
            DDtabFelderDef loFelder = new DDtabFelderDef {
                { "hbbnummer"   , new DDfeldDef( "I",0,0,0,0, "G0"     , false,  1,    -1,false,false,false,false,"kobea", false,false,"",    "", -1, false) },
                { "hbbarchiv"   , new DDfeldDef( "I",0,0,0,0, "BIT"    , false,  0,    -1,false,false,false,false,"", false,false,"",    "", -1, false) },
            };
            eFelder = loFelder;

            elBerNichtDefiniert = true;         //Berechtigung soll nicht geprüft werden

            fInit();
        }

        //Filterwert 1: nur Datensätze ohne Archiv-Markierung
        public override void fInitFilter(string cFilterWert, string cFilterWert2)
        {
            // The filter is set only when the first filter value parses as the integer 1. Null,
            // text or any other number leave the filter settings as they were.
            if (int.TryParse(cFilterWert, out int filterFunktion) && filterFunktion == 1)
            {
                ecZusatzFilterFeldName = "hbbarchiv";
                ecZusatzFilterFeldWert = "0";

                // The filter is set both on the table and on the hbbarchiv field definition, with
                // the same value "0". The indexer lookup works because hbbarchiv is one of the two
                // fields defined above.
                eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht = true;
                eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert = ecZusatzFilterFeldWert;
            }

        }
    }
}
