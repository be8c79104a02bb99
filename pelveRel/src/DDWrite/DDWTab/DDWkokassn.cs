/*
 * Describes the KOKASSN register table for writing, keyed by register number within the active
 * mandant, with a currency, several numeric columns and device text fields. Editing falls under
 * the _vb_veKasse permission. fRowPruefenPlus adds a row check: when an existing row's koknwaeh
 * currency has changed, the register status is looked up through DDRkassprot. The change is
 * reported as an error unless the register is closed.
 */
using pelveRel.DorteRex.DDRTab;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    internal sealed class DDWkokassn : DDW000
    {
        public DDWkokassn()
        {
            ecDbTabName = "KOKASSN";

            ecPrimKeyFeldName1 = "koknnummer";
            ecManKeyFeldName = "komankey";

            // This must be assigned before the field list is built, because its current value is
            // passed into the komankey definition. If it were moved below, that field would get
            // whatever enManKeyWert held before.
            enManKeyWert = ExeStart.DDman.nAktiverMandant;

            //DBFeldname, Typ, Länge, Nachkomma, Overflow, Maske, PrimKeyPflicht, PrimKeyNr, ManKeyWert, Autoinkrement, AutoTimestamp, Berechnet, 
            //                Obsolet, AlterName, GetNameFeld, NotSave, Oberbegriff, UpperStellen, indexNr
            DDtabFelderDef loFelder = new DDtabFelderDef {
                { "koknnummer",     new DDfeldDef( "I",  0,0,0,0, "NE",   false, 1, -1,           false,false,false,false,"",           false,false, "999",   "", -1, false) },
                { "komankey"    ,     new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 2, enManKeyWert, false,false,false,false,"",           false,false, "",      "", -1, false) },
                { "koknname",   new DDfeldDef( "C", 30,0,0,0, "",     false, 0, -1,           false,false,false,false,"",           false,false, "",      "", -1, false) },
                { "koknuebung", new DDfeldDef( "L",  0,0,0,0, "",     false, 0, -1,           false,false,false,false,"",           true ,false, "",    "", -1, false) },
                { "koknwaeh",  new DDfeldDef( "C",  4,0,0,0, "NE",   false, 0, -1,           false,false,false,false,"kowaeh",     false,false,"UPPER", "", -1, false) },
                { "koknkbar", new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 0, -1,           false,false,false,false,"",           false,false, "9999999", "", -1, false) },
                { "koknkkk1", new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 0, -1,           false,false,false,false,"",           false,false, "9999999", "", -1, false) },
                { "koknkkk2", new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 0, -1,           false,false,false,false,"",           false,false, "9999999", "", -1, false) },
                { "koknkkk3", new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 0, -1,           false,false,false,false,"",           false,false, "9999999", "", -1, false) },
                { "koknkkk4", new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 0, -1,           false,false,false,false,"",           false,false, "9999999", "", -1, false) },
                { "koknkkk5", new DDfeldDef( "I",  0,0,0,0, "GG0",  false, 0, -1,           false,false,false,false,"",           false,false, "9999999", "", -1, false) },
                { "kokfilkz",             new DDfeldDef( "C", 10,0,0,0, "",     false, 0, -1,           false,false,false,false,"kofil",      false,false, "",      "", -1, false) },
                { "koktsesernr", new DDfeldDef( "C",254,0,0,0, "",     false, 0, -1,           false,false,false,false,"",    false,false, "",      "", -1, false) },
                { "koktseeascode", new DDfeldDef( "C",254,0,0,0, "",     false, 0, -1,           false,false,false,false,"",    false,false, "",      "", -1, false) },
                { "koktseportnr", new DDfeldDef( "I",0,0,0,0, "",     false, 0, -1,           false,false,false,false,"",    false,false, "9999",      "", -1, false) },
            
            };
            eFelder = loFelder;

            elBerEdit_Main = ExeStart.DDvbkenn._vb_veKasse;

            fInit();
        }

        //Prüfungen
        //Wurde die Währung geändert, muss die Kasse geschlossen sein.
        protected override DDretPruefListe fRowPruefenPlus(System.Data.DataRow oRow)
        {
            DDfehlerDef loFeh = new DDfehlerDef("", "", "", 0);
            DDretPruefListe loRetPL = new DDretPruefListe();
            
            string  lcFeldName = "koknwaeh";
            

            // New rows that have not yet been accepted have no Original version and are skipped.
            // The check therefore only applies to changes made to an existing register.
            if (oRow.HasVersion(System.Data.DataRowVersion.Original))
            {
                // Both versions are cast to string, so != compares the text values. For example,
                // Original "EUR" with Current "CHF" triggers the status check, while an unchanged
                // value goes straight to returning the empty list.
                if ((string) oRow[lcFeldName, System.Data.DataRowVersion.Current] != 
                    (string) oRow[lcFeldName, System.Data.DataRowVersion.Original])
                {
                    int nKOknnummer = (int)oRow["koknnummer"];

                    DDRkassprot     loDDRKassprot = new DDRkassprot();
                    // This asks whether register nKOknnummer is in the closed state. The DDretBool
                    // result converts to false when it is not, and the same object is then used as
                    // the error entry.
                    DDretBool       loRbKSG       = loDDRKassprot.fKassenStatusPruefen(nKOknnummer, DDRkassprot.KassenStatus.KasseGeschlossen);

                    if (!(bool) loRbKSG)
                    {
                        // The error is attached to koknwaeh, so it is reported against the
                        // currency field rather than the register number.
                        loRetPL.fAddFehler(loRbKSG, lcFeldName);
                    }
                }
            }
            // An empty list means the row passed this check.
            return loRetPL;
        }
    }       
}
