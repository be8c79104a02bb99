using pelveRel.DorteRex.DDRTab;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Writer for the KOKASSE cash register table, keyed by register number and client key.
    /// </summary>
    internal sealed class DDWkokasse : DDW000
    {
        public DDWkokasse()
        {
            ecDbTabName = "KOKASSE";

            ecPrimKeyFeldName1 = "koknummer";
            ecManKeyFeldName = "komankey";
            //Initialisation ManKeyWert im Main-Programm

            //Div. Programme
            if (ExeStart.DDdspath._ds_Projekt == "DSMAIN")
            {
                //Der ManKeyWert muss im Hauptprogramm initialisiert werden, Unterprogramme schreiben in den eigenen Mandanten.
                enManKeyWert = ExeStart.DDman.nAktiverMandant;
            }
            else if (ExeStart.DDdspath._ds_Projekt == "DSFINA")
            {
                //Keine Änderungen beim DDWMandant
            }

            //DBFeldname, Typ, Länge, Nachkomma, Overflow, Maske, PrimKeyPflicht, PrimKeyNr, ManKeyWert, Autoinkrement, AutoTimestamp, Berechnet, 
            //                Obsolet, AlterName, GetNameFeld, NotSave, Oberbegriff, UpperStellen, indexNr
            DDtabFelderDef loFelder = new DDtabFelderDef {
                { "koknummer", new DDfeldDef( "I",   0,0,0,0, "G0",   false, 1, -1,             false,false,false,false,"",                 false,false, "999",       "", -1, false) },
                { "komankey" ,   new DDfeldDef( "I", 0,0,0,0, "GG0",  false, 2, enManKeyWert,   false,false,false,false,"",                 false,false, "",          "", -1, false) },
                { "kokname"  , new DDfeldDef( "C",  30,0,0,0, "NE",  false, 0, -1,             false,false,false,false,"",                 false,false, "",          "", -1, false) },
            };
            eFelder = loFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_veKasse;

            fInit();
        }
    }
}
