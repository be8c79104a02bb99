/*
 * Describes the KOKOGEO table for writing, where rows are keyed by country, postal code, city and
 * area, and region names and two coordinates are plain fields. Every instance is locked to country
 * DE through a mandatory extra filter on gecountry. Editing falls under the _vb_Geo permission.
 * fInit is called once all of these settings are in place.
 */
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkogeo : DDW000
    {
        public DDWkogeo()
        {
            ecDbTabName = "KOGEO";
            // There are four key parts, and their order here matches the key numbers 1 to 4 given
            // to gecountry, gezip, gecity and gearea in the field list below.
            ecPrimKeyFeldName1 = "gecountry";
            ecPrimKeyFeldName2 = "gezip";
            ecPrimKeyFeldName3 = "gecity";
            ecPrimKeyFeldName4 = "gearea";

            //Für geGeschKeyName
            ecGetNameFeld = "gecity";

            //DBFeldname, Typ, Länge, Nachkomma, Overflow, Maske, PrimKeyPflicht, PrimKeyNr, ManKeyWert, Autoinkrement, AutoTimestamp, Berechnet, 
            //                Obsolet, AlterName, GetNameFeld, NotSave, Oberbegriff, UpperStellen, indexNr
            DDtabFelderDef loFelder = new DDtabFelderDef {
                //Schlüssel-Felder
                { "gecountry" , new DDfeldDef( "C",  2,0,0,0, "",   false, 1,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "gezip"     , new DDfeldDef( "C", 10,0,0,0, "NE", false, 2,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "gecity"    , new DDfeldDef( "C", 50,0,0,0, "NE", false, 3,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "gearea"    , new DDfeldDef( "C", 60,0,0,0, "",   false, 4,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },

                //sonstige Felder
                { "geregion1" , new DDfeldDef( "C", 50,0,0,0, "", false, 0,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "geregion2" , new DDfeldDef( "C", 50,0,0,0, "", false, 0,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "geregion3" , new DDfeldDef( "C", 50,0,0,0, "", false, 0,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "geregion4" , new DDfeldDef( "C", 50,0,0,0, "", false, 0,-1,false,false,   false,false,"",   false,false,"",    "", -1, false) },
                { "gelat"     , new DDfeldDef( "N",  9,5,0,0, "", false, 0,-1,false,false,   false,false,"",   false,false,"999.99999","", -1, false) },
                { "gelng"     , new DDfeldDef( "N",  9,5,0,0, "", false, 0,-1,false,false,   false,false,"",   false,false,"999.99999","", -1, false) },
            };

            eFelder = loFelder;


            //Es sollen nur Datensätze mit 'DE' zugelassen werden.
            //1. Filter sperren
            ecZusatzFilterFeldName                  = "gecountry";
            // This is set in the constructor rather than from a filter value passed in later, so
            // every instance of this class is restricted to DE rows.
            ecZusatzFilterFeldWert                  = "DE";

            //2. Zusatzfilter setzen
            eFelder[ecZusatzFilterFeldName].elZusatzFilterPflicht   = true;
            // The field lookup needs gecountry to be present in eFelder, which is why eFelder is
            // assigned before these two lines. The field keeps the same "DE" as the table-level
            // value.
            eFelder[ecZusatzFilterFeldName].ecZusatzFilterWert      = ecZusatzFilterFeldWert;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_Geo;

            // fInit is called last, after key names, fields, filter and permission have all been
            // assigned.
            fInit();
        }
    }
}
