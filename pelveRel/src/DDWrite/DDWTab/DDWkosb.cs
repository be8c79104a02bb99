/*
 * Defines write-side table descriptions for eight tables, each as a DDW000 subclass whose
 * constructor does all the work. Every constructor sets the table name and key field names,
 * sometimes a man key field with its value, and builds the DDtabFelderDef field dictionary into
 * eFelder. Where present, it builds a DDtabFeldListe of referencing table and field pairs into
 * eFremdKeys, sets the edit main id in elBerEdit_Main, and calls fInit last. DDWkosbvk and
 * DDWkostsatz also override fRowPruefenPlus to add their own row checks, collecting field errors
 * in a DDretPruefListe that they return.
 */
using System;
using System.Data;
using System.Linq;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
    /// <summary>
    /// Tabellendefinition KOSB - Kostenstellen - Besonderheiten
    /// </summary>
    internal class DDWkosb : DDW000
    {
        /// <summary>
        /// KOSB Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkosb()
        {
            // KOSB has the single key field ksbnummer. Its man key ksbmankey takes the active
            // mandant value, and that same value is passed into the ksbmankey field definition.
            ecDbTabName = "KOSB";
            ecPrimKeyFeldName1 = "ksbnummer";
            this.ecManKeyFeldName = "ksbmankey";
            this.enManKeyWert = ExeStart.DDman.nAktiverMandant;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "ksbnummer", new("I", 0, 0, 0, 0, "G0", false, 1) },
                { "ksbmankey", new("I", 0, 0, 0, 0, "GG0", false, 2, this.enManKeyWert) },
                { "ksbtext", new("C", 50, 0, 0, 0, "NE", false, 0) },
                { "ksbdoa", new("I", 0, 0, 0, 0, "GG0", false, 0) },
                { "ksbtausch", new("I", 0, 0, 0, 0, "GG0", false, 0) },
                { "ksbgsart", new("I", 0, 0, 0, 4, "LIST", false, 0) },
                { "ksbrueck", new("I", 0, 0, 0, 0, "BIT", false, 0) }
            };
            // Unlike most tables in this file, KOSB never assigns eFremdKeys, so no referencing
            // pairs are registered for it.
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            // Keine verwendbar

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_Sb;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }

    /// <summary>
    /// Tabellendefinition KOSBVK - Kostenstellen - Besonderheiten Versandkosten
    /// </summary>
    internal sealed class DDWkosbvk : DDW000
    {
        /// <summary>
        /// KOSBVK Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkosbvk()
        {
            // KOSBVK is keyed by the pair ksvkdkat and ksvarkat, together with the man key
            // ksvmankey.
            ecDbTabName = "KOSBVK";
            ecPrimKeyFeldName1 = "ksvkdkat";
            ecPrimKeyFeldName2 = "ksvarkat";
            this.ecManKeyFeldName = "ksvmankey";
            // The ksvmankey field definition receives ExeStart.DDman.nAktiverMandant directly
            // rather than enManKeyWert. Both hold the same value here, so changing the mandant
            // source means changing both places.
            this.enManKeyWert = ExeStart.DDman.nAktiverMandant;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "ksvkdkat", new("C", 15, 0, 0, 0, "NE", false, 1, -1, false, false, false, false, "kokatkd") },
                { "ksvarkat", new("C", 10, 0, 0, 0, "", false, 2, -1, false, false, false, false, "kokatar") },
                { "ksvmankey", new("I", 0, 0, 0, 0, "GG0", false, 3, ExeStart.DDman.nAktiverMandant) },
                { "ksvnummer", new("I", 0, 0, 0, 0, "", false, 0, -1, false, false, false, false, "kosb") },
                { "ksvdoa", new("I", 0, 0, 0, 0, "GG0", false, 0) },
                { "ksvtausch", new("I", 0, 0, 0, 0, "GG0", false, 0) },
                { "ksvgsart", new("I", 0, 0, 0, 4, "LIST", false, 0) },
                { "ksvrueck", new("I", 0, 0, 0, 0, "BIT", false, 0) }
            };
            // The definitions of ksvkdkat, ksvarkat and ksvnummer name kokatkd, kokatar and kosb
            // as their last argument, while eFremdKeys is never assigned for this table.
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            // keine -> DDkokatkd, DDkokatar
        
            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_SbVk;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }

        #region "Table-Funktionen"
        /// <summary>
        /// Adds a rule to the generic row checks: a value in ksvnummer excludes values in ksvdoa,
        /// ksvtausch, ksvgsart and ksvrueck. The four checks are independent, so a row with
        /// ksvnummer, ksvdoa and ksvrueck filled yields two errors, both attached to ksvnummer. An
        /// empty ksvnummer yields none, whatever the other fields hold.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            // Prüfung nach eigenen Routinen
            DDfehlerDef ofehler = new();
            DDretPruefListe retOK = new();

            // Feld ksvnummer prüfen
            string ecFeldName = "ksvnummer";
            // This is the message prefix shared by all four errors: the translated caption of
            // ksvnummer followed by the resource text _tsg_381, joined with a space. Each error
            // then appends the caption of the conflicting field.
            string myFld = string.Join(" ", [DDCap.fTsgInSprache(ecDbTabName, ecFeldName), dnI18n.Properties.Resources._tsg_381]);
            // A conflict needs both fields to be non-empty as judged by IsFieldEmpty.
            if (!oRow.IsFieldEmpty(ecFeldName) && !oRow.IsFieldEmpty("ksvdoa"))
            {
                string feld2 = string.Join(" ", [myFld, DDCap.fTsgInSprache(ecDbTabName, "ksvdoa")]);

                retOK.fAddFeldFehlerText(ecDbTabName, ecFeldName, feld2);
            }

            // The same test is repeated for ksvtausch.
            if (!oRow.IsFieldEmpty(ecFeldName) && !oRow.IsFieldEmpty("ksvtausch"))
            {
                string feld2 = string.Join(" ", [myFld, DDCap.fTsgInSprache(ecDbTabName, "ksvtausch")]);

                retOK.fAddFeldFehlerText(ecDbTabName, ecFeldName, feld2);
            }

            // The same test is repeated for ksvgsart.
            if (!oRow.IsFieldEmpty(ecFeldName) && !oRow.IsFieldEmpty("ksvgsart"))
            {
                string feld2 = string.Join(" ", [myFld, DDCap.fTsgInSprache(ecDbTabName, "ksvgsart")]);

                retOK.fAddFeldFehlerText(ecDbTabName, ecFeldName, feld2);
            }

            // The same test is repeated for ksvrueck.
            if (!oRow.IsFieldEmpty(ecFeldName) && !oRow.IsFieldEmpty("ksvrueck"))
            {
                string feld2 = string.Join(" ", [myFld, DDCap.fTsgInSprache(ecDbTabName, "ksvrueck")]);

                retOK.fAddFeldFehlerText(ecDbTabName, ecFeldName, feld2);
            }

            // The list is returned with no entries when ksvnummer is empty or none of the four
            // fields is filled.
            return retOK;
        }
        #endregion
    }

    /// <summary>
    /// Table definition for kososref, keyed only by lrsosrefid and with no man key field or value.
    /// The table ael refers to it through arsosrefid.
    /// </summary>
    internal sealed class DDWkososref : DDW000
    {
        /// <summary>
        /// KOSOSREF Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkososref()
        {
            ecDbTabName = "kososref";
            ecPrimKeyFeldName1 = "lrsosrefid";

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "lrsosrefid", new("C", 5, 0, 0, 0, "NE", false, 1) },
                { "lrsosdesc", new("C", 150, 0, 0, 0, "NE", false, 0) },
                { "lrsosid", new("I", 0, 0, 0, 5, "LIST", false, 0) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("ael", "arsosrefid"),
            };
            // The single reference pair names only the table and field, with no man key field or
            // value, unlike the pairs in the mandant-bound tables.
            eFremdKeys = list;
            //---------------------------------------- Initialisierungsroutine

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_tabsosref;
            // fInit is called only after eFelder, eFremdKeys and elBerEdit_Main have been
            // assigned, as in every constructor here.
            fInit();
        }
    }

    /// <summary>
    /// Tabellendefinition KOSPEZ - Kostenstellen - Spezialisierungen
    /// </summary>
    internal sealed class DDWkospez : DDW000
    {
        /// <summary>
        /// KOSpez Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkospez()
        {
            // KOSPEZ uses the shared komankey field with the value nMerkSpezialisierung instead of
            // the active mandant. Its table name doubles as the key field name. References from
            // kundssp and interssp are checked under nKunden.
            ecDbTabName = "kospez";
            ecPrimKeyFeldName1 = "kospez";
            this.ecManKeyFeldName = "komankey";
            this.enManKeyWert = ExeStart.DDman.nMerkSpezialisierung;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "kospez", new("C", 40, 0, 0, 0, "NE", false, 1) },
                { "komankey", new("I", 0, 0, 0, 0, "", false, 2, this.enManKeyWert) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("kundssp", "ksspez",  "ksmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("interssp", "ksspez",  "ksmankey", ExeStart.DDman.nKunden)
            };
            eFremdKeys = list;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_emmspez;

            // Cascade-Änderungen möglich?
            elIsCascade = true;

            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }

    /// <summary>
    /// Tabellendefinition KOSPRACH - Kostenstellen - Sprachtabellen
    /// </summary>
    internal sealed class DDWkosprach : DDW000
    {
        /// <summary>
        /// KOSPRACH Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkosprach()
        {
            // KOSPRACH has no man key field and is keyed by kospkz alone.
            ecDbTabName = "KOSPRACH";
            ecPrimKeyFeldName1 = "kospkz";

            // Cascade-Änderungen möglich?
            elIsCascade = true;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "kospkz", new("C", 3, 0, 0, 0, "NE", false, 1) },
                { "kospbez", new("C", 20, 0, 0, 0, "NE", false, 0) },
                { "kospid", new("I", 0, 0, 1, 30, "G0", false, 0) },
                { "kospdez", new("C", 1, 0, 0, 0) },
                { "kospgrup", new("C", 1, 0, 0, 0) },
                { "kospdatum", new("C", 10, 0, 0, 0) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("kunden", "kdsprach", "kdmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("lief", "lfsprach", "lfmankey", ExeStart.DDman.nLief),
                new DDtabFeldPaar("aelsprach", "aspsprach"),
                new DDtabFeldPaar("repben", "rbsprach", "rbmankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("vetexte", "vesprach", "vemankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("kokatsp1", "ks1sprach", "ks1mankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("kokatsp2", "ks2sprach", "ks2mankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("kokatsp3", "ks3sprach", "ks3mankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("komerksp", "ksmsprach")
            };
            // Two of the nine referencing pairs, aelsprach and komerksp, are given without a man
            // key field and value. The other seven bind each reference to nKunden, nLief or
            // nAktiverMandant.
            eFremdKeys = list;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_esprachen;
            elIsCascade = true;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }

    /// <summary>
    /// Tabellendefinition KOSTRUKT - Kostenstellen - Strukturen
    /// </summary>
    internal sealed class DDWkostrukt : DDW000
    {
        /// <summary>
        /// KOSTRUKT Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkostrukt()
        {
            ecDbTabName = "kostrukt";
            ecPrimKeyFeldName1 = "kostrukt";

            this.ecManKeyFeldName = "komankey";
            // Same layout as kospez and kosausr: the table name doubles as the key field name, and
            // komankey carries the fixed value nMerkStruktur. References from kunden and inter are
            // checked under nKunden.
            this.enManKeyWert = ExeStart.DDman.nMerkStruktur;

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "kostrukt", new("C", 40, 0, 0, 0, "NE", false, 1) },
                { "komankey", new("I", 0, 0, 0, 0, "", false, 2, this.enManKeyWert) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("kunden",  "kdstrukt", "kdmankey", ExeStart.DDman.nKunden),
                new DDtabFeldPaar("inter",  "kdstrukt", "kdmankey", ExeStart.DDman.nKunden)
            };
            eFremdKeys = list;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_emmstrukt;

            // Cascade-Änderungen möglich?
            elIsCascade = true;

            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }

    /// <summary>
    /// Tabellendefinition KOSTSATZ - Kostenstellen - Steuersätze
    /// </summary>
    internal sealed class DDWkostsatz : DDW000
    {
        /// <summary>
        /// KOSTSATZ Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkostsatz()
        {
            // KOSTSATZ is keyed by three fields, kossid, kossdat and kosslandkz, under the man key
            // value nMwst.
            ecDbTabName = "KOSTSATZ";
            ecPrimKeyFeldName1 = "kossid";
            ecPrimKeyFeldName2 = "kossdat";
            ecPrimKeyFeldName3 = "kosslandkz";
            this.ecManKeyFeldName = "kossmankey";
            this.enManKeyWert = ExeStart.DDman.nMwst;
            // ecGetNameFeld holds an SQL expression, not a field name: kosssatz cast to text of at
            // most 15 characters.
            this.ecGetNameFeld = "CAST(kosssatz as VARCHAR(15))";

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "kossid", new("I", 0, 0, 0, 0, "G0", false, 1, -1, false, false, false, false, "", false, false, "99") },  // Id dieser Tabelle
                { "kossdat", new("D", 0, 0, 0, 0, "NE", false, 2) },
                { "kosslandkz", new("C", 3, 0, 0, 0, "", false, 3, -1, false, false, false, false, "kolandkz", false, false, "UPPER") },
                { "kossmankey", new("I", 0, 0, 0, 0, "GG0", false, 4, this.enManKeyWert) },
                { "kosssatz", new("N", 15, 2, 0, 0, "GG0", false, 0, -1, false, false, false, false, "", false, false, "99.99") },
                { "xsatzid", new("I", 0, 0, 0, 0, "", false, 0, -1, true) },                // xsatzid ist AutoKey

                // EIGENE ÄNDERUNGSKENNZEICHNUNG
                { "updtime", new("T", 0, 0, 0, 0, "", false, 0, -1, false, true) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("ael", "armwstsatz"),
                new DDtabFeldPaar("bestkkmwst", "bmmwstid"),
                new DDtabFeldPaar("rechkkmwst", "bmmwstid"),
                new DDtabFeldPaar("bestlkmwst", "blmwstid"),
                new DDtabFeldPaar("rechlkmwst", "brmwstid"),
                new DDtabFeldPaar("kassemwst", "bkmwstid")
            };
            // Six referencing pairs, none with a man key field or value.
            eFremdKeys = list;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_emwst;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }

        #region "Table-Funktionen"
        /// <summary>
        /// Adds one rule to the generic row checks: kosslandkz, after trimming and uppercasing, may
        /// not equal ExeStart.DDfimand.ADLANDKZ. For example, with ADLANDKZ "DE", an entry " de "
        /// becomes "DE" and gets the error _t0912_ustland_fuer_mandantenland on kosslandkz. An
        /// empty code is not checked at all.
        /// </summary>
        protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
        {
            // Prüfung nach eigenen Routinen
            string ecFeldName;
            DDfehlerDef ofehler = new();
            DDretPruefListe retOK = new();

            ecFeldName = "kosslandkz";
            // The comparison below is exact, so trimming and uppercasing the row value makes its
            // case and surrounding spaces irrelevant.
            string cFeldwert = oRow.Field<string>(ecFeldName).Trim().ToUpper();

            if (cFeldwert != "")
            {
                if (cFeldwert == ExeStart.DDfimand.ADLANDKZ)
                {   // Mandatenland kann hier nicht eingegeben werden
                    retOK.fAddFeldFehlerText(ecDbTabName, ecFeldName, dnI18n.Properties.Resources._t0912_ustland_fuer_mandantenland);
                }
            }

            // The list holds at most one error.
            return retOK;
        }
        #endregion
    }

    /// <summary>
    /// Tabellendefinition KOSVK - Kostenträger - Verkauf Besonderheiten
    /// </summary>
    internal sealed class DDWkosvk : DDW000
    {
        /// <summary>
        /// KOSVK Konstruktor -> Tabellendefinition laden
        /// </summary>
        public DDWkosvk()
        {
            // KOSVK has the single text key koskey and no man key field. References from ael are
            // checked under nAel, and those from bestkp and rechkp under the active mandant.
            ecDbTabName = "KOSVK";
            ecPrimKeyFeldName1 = "koskey";

            //---------------------------------------- FELDER
            DDtabFelderDef table = new()
            {
                { "koskey", new("C", 10, 0, 0, 0, "NE", false, 1) },
                { "kostext", new("C", 100, 0, 0, 0, "NE", false, 0) },
                { "kosdatumv", new("D", 0, 0, 0, 0, "", false, 0) },
                { "kosdatumb", new("D", 0, 0, 0, 0, "", false, 0) },
                { "kosfarbe", new("I", 0, 0, 0, 0, "COLOR", false, 0) },
                { "koshinweis", new("I", 0, 0, 0, 0, "BIT", false, 0) },
                { "kosgesch", new("I", 0, 0, 0, 0, "BIT", false, 0) }
            };
            eFelder = table;

            //---------------------------------------- PK-FELDER
            // ecPrimKeyFeldName1 -> optional für Sonder-Abfragen
            //---------------------------------------- FREMD-FELDER
            // Prüfung erfolgt in DDSQLHelper.fGet_sqlCount
            DDtabFeldListe list = new()
            {
                new DDtabFeldPaar("ael", "arsverkauf", "armankey", ExeStart.DDman.nAel),
                new DDtabFeldPaar("bestkp", "bpsvkkz", "bpmankey", ExeStart.DDman.nAktiverMandant),
                new DDtabFeldPaar("rechkp", "bpsvkkz", "bpmankey", ExeStart.DDman.nAktiverMandant)
            };
            eFremdKeys = list;

            // Eigener Main (dnEdit)
            elBerEdit_Main = ExeStart.DDvbkenn._vb_SVk;
            //---------------------------------------- Initialisierungsroutine
            fInit();
        }
    }
}
