/*
 * Reads one database table into DataTable results by building SELECT statements from the table
 * name, the Mandant key fields, the filter settings, join text and extra field lists, and running
 * them through fSelect. The settings come from the matching write object: fInit copies them in,
 * and the constructor does this whenever it gets a table name. fSelect gets a connection and runs
 * the query. On a full read it then merges the field definitions of joined tables into eFelder,
 * cuts eFelder down to the returned columns and stores it with the table name in the result's
 * extended properties. Name, key, count and number lookups pass a flag that skips this reshaping.
 * Subclasses hook in through fGetNameSpecial, fTableKalkulieren and overrides of the virtual
 * select methods.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Data;
using zaldeTra;
using zaldeTra.Services;
using pelveRel;
using static pelveRel.SqlFuncString;
using pelveRel.DDFactory;
using pelveRel.DDWrite.DDWTab;

namespace pelveRel.DorteRex.DDRTab
{
    /// <summary>
    /// **********************************************************************
    /// Read-Only Klasse, die das Lesen der Tabelle "Tmp" managed 
    /// **********************************************************************
    /// </summary>
    /// 

    internal class DDR000 : IDDReadInit, IDDRead
    {
        //**********************************************************************
        // Properties
        //**********************************************************************

        //*** Tabellenname ***
        //--------------------
        //-- kann öffentlich gesetzt werden
        public string ecDbTabName
        {
            get { return _cDbTabName; }
            // The setter turns null into "" and lowercases, so "Kunde" is stored as "kunde". The
            // initial "Tmp" goes straight to the backing field and keeps its capital. This value
            // feeds every FROM clause, the default alias in fSelect, the extended property and the
            // ecTabName tag that fInit puts on each field definition.
            set { _cDbTabName = value==null ? "" : value.ToLowerInvariant(); }
        } private string _cDbTabName = "Tmp";

        //*** Berechtigung ***
        //--------------------
        public bool elBerechtigungView { get; set; } = true;
        public bool elBerEditVorhanden { get; set; }
        public bool elBerNurUpdate { get; set; }

        /// <summary>
        /// Gates fSetNeueNaechsteNummerInRow and fGetNeueNaechsteNummer. While it is false, no MAX
        /// query runs and the row is left untouched.
        /// </summary>
        public bool elNeueNummerAutomatisch { get; set; }

        /// <summary>
        /// fSuchInitConnect replaces this reader on every fSelect, either with the shared GlobSuch
        /// instance or with a freshly connected reader. The instance created here matters only
        /// until the first read.
        /// </summary>
        private BfSqlRead oSuch { get; set; } = new BfSqlRead("oSuch");

        /// <summary>
        /// The first key name is the default ORDER BY for the list, row and lookup queries and is
        /// the column that fGetNeueNaechsteNummer numbers. Names 2 to 5 only feed the ordering in
        /// fSelectRefRows and fGetPrimKeyFeldNames, where empty names are skipped.
        /// </summary>
        public string ecPrimKeyFeldName1 { get; set; } = "";
        public string ecPrimKeyFeldName2 { get; set; } = "";
        public string ecPrimKeyFeldName3 { get; set; } = "";
        public string ecPrimKeyFeldName4 { get; set; } = "";
        public string ecPrimKeyFeldName5 { get; set; } = "";

        public string ecManKeyFeldName { get; set; } = "";              //-- Das MANDANTEN Feld (soll nur beim Select verwendet werden !)
        public string ecManKeyFeldName2 { get; set; } = "";             //-- Aus Kompatibilitätsgründen benötigen geg. Tabellen zwei Mandantenfelder
        /// <summary>
        /// Each value is compared with its Mandant field name in fSelectAll, fSelectCount and
        /// SelectWhere. The condition is added only when the field name is non-empty, so -1 has no
        /// effect while the name is "". fGetNeueNaechsteNummer puts enManKeyWert into the SQL as a
        /// plain number instead of passing it through CharExp.
        /// </summary>
        public int enManKeyWert { get; set; } = -1;
        public int enManKeyWert2 { get; set; } = -1;
        
        //--Filter Werte, die bei der Instanzierung der Klasse ggf. von der CLientklasse gesetzt wurden !
        public string ecParamFilterWert { get; set; } = "";

        /// <summary>
        /// Name and value become one equality condition in fSelectAll, fSelectCount and
        /// SelectWhere. The value goes through CharExp with false as its second argument, unlike
        /// the Mandant values.
        /// </summary>
        public string ecZusatzFilterFeldName { get; set; } = "";         //Ein weiter Filter der im Select gesetzt werden soll
        public string ecZusatzFilterFeldWert { get; set; } = "";         //Ein weiter Filter der im Select gesetzt werden soll
        /// <summary>
        /// When true, fSelect throws before any query if ecZusatzFilterFeldWert is blank. The check
        /// therefore covers every read here, including name, key and count lookups.
        /// </summary>
        protected bool elZusatzFilterPflichtEingabe { get; set; } = false;
        /// <summary>
        /// Raw SQL condition that is appended with AND in fSelectAll, fSelectCount and SelectWhere.
        /// Row, name, key and reference-row queries do not use it.
        /// </summary>
        protected string ecZusatzFilterWhere { get; set; } = ""; //  SQL-Where Filter der im Select gesetzt werden soll
        
        /// <summary>
        /// Unterschied zu ecZusatzFilterWhere: wird nur in Dialog-Instanzen angewandt!
        /// Wird von der Haupt-Klasse genutzt, um einen Filter nur für den Dialog zu verwenden.
        /// </summary>
        protected string ecZusatzFilterNurImDialogWhere { get; set; } = ""; //  SQL-Where Filter der nur im Dialog gesetzt werden soll


        //*** GetName - Felder ***
        //------------------------
        public string ecGetNameFeld { get; set; } = "";      //-- haupt Name der Tabelle z.B. kontoname, wennn nicht gesetzt, dann wird das erste C-Feld genommen
        /// <summary>
        /// Read only by fGetNamePlus, which returns "" without querying while this is empty.
        /// </summary>
        public string ecGetNameFeldPlus { get; set; } = "";  //-- Erweiterter Name, z.B kontoname+eusteridnr

        //*** Eingabe-Key ***
        //-------------------
        //-- muss nur gesetzt werden, wenn der Eingabe-Key vom Primary Key Abweicht
        //-- z.B. bei Kontostammtabelle ist PrimaryKey uid - Eingabe- und Anzeigekey soll aber nr sein
        //-- Wenn nicht gesetzt, dann wird der erste Primärkey genommen
        public string ecGetEingKeyFeld { get; set; } = "";

        //*** Interne Felder ***
        //----------------------

        public DDtabFelderDef eFelder { get; set; } = new DDtabFelderDef();
        /// <summary>
        /// Passed to DDsql.fRowToForKey in fRowToForKey_FromChildTabName to build a child table's
        /// key from a row of this table.
        /// </summary>
        public DDtabToTabKeysListe eTabToTabKeys { get; set; } = new DDtabToTabKeysListe();

        //*** SQL-Behelfsfelder ***
        //-------------------------
        public string ecArbeitsFelder { get; set; } = ""; // -- Felder direkt an die Sql-Query angehängt
        /// <summary>
        /// Inserted verbatim between the FROM line and the WHERE line of every query here except
        /// the MAX query in fGetNeueNaechsteNummer.
        /// </summary>
        protected string ecSelectZusJoin { get; set; } = ""; //"SELECT .. FROM [normale tabelle und alias] ecSelectZusJoin WHERE ..."
        /// <summary>
        /// Appended to every select list built here. The first use writes it back with a leading
        /// comma, so later appends do not add a second one; for example "k.name" becomes ",k.name".
        /// </summary>
        protected string ecSelectZusFields { get; set; } = ""; // -- Felder aus der Select-Zusatztabelle, die nur für die Anzeige wichtig sind und nicht in der Haupttabelle vorhanden sind
        /// <summary>
        /// Comma-separated table names whose field definitions fSelect merges into eFelder. Both ""
        /// and "-" mean no tables for that merge.
        /// </summary>
        protected string ecSelectZusTables { get; set; } = ""; // -- Zu Select-Zusatztabellen
        /// <summary>
        /// When not blank, replaces ecPrimKeyFeldName1 as the ORDER BY in fSelectAll and
        /// SelectWhere. fSelectRefRows appends it after the key names instead.
        /// </summary>
        protected string ecOrderByFelder { get; set; } = ""; // -- UniqueID

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pcDbTabName">der OberflächenName sollte gleich dem Berechtigungsschlüssel sein</param>
        /// <param name="cFilterWert">Parameter aus dem Formular</param>
        public DDR000(string pcDbTabName="", string cFilterWert = "", string cFilterWert2 = "")
        {
            // A blank name keeps every default and creates no write object, so fInit does not run
            // and eFelder stays empty until a caller sets things up.
            if (!string.IsNullOrWhiteSpace(pcDbTabName))
            {
                // Must come before fInit, because fInit tags each field definition with
                // ecDbTabName.
                this.ecDbTabName = pcDbTabName;
                this.ecParamFilterWert = cFilterWert;
                // The write object for the same table supplies key names, field definitions and
                // filters. The explicit cast throws InvalidCastException if the returned object
                // does not also implement IDDWriteInit.
                IDDWrite or = DDFactoryWrite.CreateWrite(pcDbTabName, cFilterWert, cFilterWert2);
                this.fInit((IDDWriteInit)or);
            }
        }

        public DDR000(string pcDbTabName, string filterWert) : this(pcDbTabName, filterWert, "") {}
        
        public DDR000(string pcDbTabName) : this(pcDbTabName, "", "") {}

        //***********************************************************
        // Statische Hilfsmethoden
        //-----------------------

        /// <summary>
        /// Findet die Feldlänge einer Tabellenspalte in der Abhängigkeit von Lektor und Datentyp
        /// von subclass_mdfte übernommen!!!!!!!!!!!!!!!
        /// </summary>
        /// <param name="cTabName"></param>
        /// <param name="cFeldName"></param>
        /// <returns></returns>
        /// 
        [Obsolete("noch nicht verwendet!", true)]
        private static int fGetFeldLen(string cTabName, string cFeldName)
        {
            int nLen = 0;

            DDR000 oDdr = (DDR000)DDFactoryRead.CreateRead(cTabName, "", "");

            if (oDdr == null)
            {
                throw new Exception("Parameter für Tabelle " + cTabName + " ist falsch !");
            }

            if (oDdr.eFelder.ContainsKey(cFeldName))
            {
                nLen = oDdr.eFelder[cFeldName].enLen;
            }
            else
            {
                throw new Exception("Das Feld " + cFeldName + " existiert in Tabelle " + cTabName + " nicht !");
            }

            return nLen;
        }

        /// <summary>
        /// die Feldlänge auf Lektor und Datentyp abhängige im sql-Wert
        /// </summary>
        /// <param name="cTabNameFeldName"></param>
        /// <returns></returns>
        /// 

        [Obsolete("noch nicht verwendet!", true)]
        private static int fGetFeldLen(string cTabNameFeldName)
        {
            int nLen = 0;
            if (cTabNameFeldName.Contains("."))
            {
                string cTxt1 = ("#" + cTabNameFeldName).Extract("#", ".");
                string cTxt2 = (cTabNameFeldName + "#").Extract(".", "#");
                nLen = fGetFeldLen(cTxt1, cTxt2);
            }
            else
            {
                throw new Exception("Parameter enthält kein . als Trennzeichen !");
            }
            return nLen;
        }

        //***********************************************************
        //   Interfaces neu definieren
        //-----------------------------
        /// <summary>
        /// Macht keinen Sinn !
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns></returns>
        /// 
        [Obsolete("nicht implementiert!", true)]
        public static new bool ReferenceEquals(Object obj1, Object obj2) { return false; }
        [Obsolete("nicht implementiert!", true)]
        public static new bool Equals(Object obj1, Object obj2) { return false; }
        [Obsolete("nicht implementiert!", true)]
        public new bool Equals(Object obj) { return false; }
        [Obsolete("nicht implementiert!", true)]
        public new int GetHashCode() { return 0; }
        [Obsolete("nicht implementiert!", true)]
        public new string ToString() { return ""; }

        //***********************************************************
        // Init der Klasse
        //-----------------
        public void fInit(IDDWriteInit pDDWtab)
        {
            // Felder aus der Instanz des DDWTab-Objekts in das Objekts nach aussen geben
            // damit die abgeleiteten Klassen darauf zugreifen können

            this.ecPrimKeyFeldName1 = pDDWtab.ecPrimKeyFeldName1;
            this.ecPrimKeyFeldName2 = pDDWtab.ecPrimKeyFeldName2;
            this.ecPrimKeyFeldName3 = pDDWtab.ecPrimKeyFeldName3;
            this.ecPrimKeyFeldName4 = pDDWtab.ecPrimKeyFeldName4;
            this.ecPrimKeyFeldName5 = pDDWtab.ecPrimKeyFeldName5;
            this.ecManKeyFeldName = pDDWtab.ecManKeyFeldName;                   //-- Mandanten Feld
            this.ecManKeyFeldName2 = pDDWtab.ecManKeyFeldName2;                 //-- Mandanten Feld 2   
            this.enManKeyWert = pDDWtab.enManKeyWert;                           //-- Mandanten Feld-Wert

            this.enManKeyWert2 = pDDWtab.enManKeyWert2;

            //-- Zusatz-Filter
            this.ecZusatzFilterFeldName = pDDWtab.ecZusatzFilterFeldName;
            this.ecZusatzFilterFeldWert = pDDWtab.ecZusatzFilterFeldWert;
            this.elZusatzFilterPflichtEingabe = pDDWtab.elZusatzFilterPflichtEingabe;

            // eFelder is replaced with the write object's definitions. The loop below relies on
            // ecDbTabName having been set already, or every field is tagged with the previous
            // name.
            this.eFelder = pDDWtab.eFelder;

            this.ecGetNameFeld = pDDWtab.ecGetNameFeld;                     //-- Feldname für die Rückgabe des eigentlichen "Namens" der Tabelle
            this.ecGetNameFeldPlus = pDDWtab.ecGetNameFeldPlus;             //-- "Namens"-Feld evtl. Erweitert, dann soll dieser beim GetName verwendet werden

            this.ecGetEingKeyFeld = pDDWtab.ecGetEingKeyFeld;               //-- Feldname für die Rückgabe des *Eingabe*-Keys

            this.eTabToTabKeys = pDDWtab.eTabToTabKeys;

            this.ecArbeitsFelder = pDDWtab.ecArbeitsFelder;                 // z.B. Zusätzliche Felder im Select verwenden

            this.elBerEditVorhanden = pDDWtab.elBerEditVorhanden;
            this.elBerNurUpdate = pDDWtab.elBerNurUpdate;

            //Jedes Feld in eFelder bekommt den Tabellennamen.
            foreach (var key in this.eFelder)
                key.Value.ecTabName = this.ecDbTabName;

        }

        internal void fSetFilterAusDDW(DDW000 pDDWtab)
        {
            // Refreshes only the filter field name and value. elZusatzFilterPflichtEingabe keeps
            // the value taken over in fInit.
            this.ecZusatzFilterFeldName = pDDWtab.ecZusatzFilterFeldName;
            this.ecZusatzFilterFeldWert = pDDWtab.ecZusatzFilterFeldWert;
        }

        //****************************************************************************
        // Sql Abfragen
        //--------------
        private DDretBool fSuchInitConnect()
        {
            Stopwatch oSw = new Stopwatch();
            
            oSw.Start();

            long lMsDbOpen1, lMsDbOpen2, lMsDbOpen3, lMsDbOpen4;
            DDretBool noConnect = new DDretBool(false);

            // If the shared GlobSuch instance exists and its connection is open, it is reused and
            // the result is set to success. Otherwise a new BfSqlRead is built and connected for
            // this object, and the result is whatever bConnect reports. fSelect turns a failed
            // result into an error table.
            GlobSuch oSuch = GlobSuch.Instance;

            oSw.Stop();
            lMsDbOpen1 = oSw.ElapsedMilliseconds;

            if (oSuch == null || oSuch.oConn == null || oSuch.oConn.State != ConnectionState.Open )
            {
                oSw.Restart();
                //Erster Aufruf der Connection
                this.oSuch = new BfSqlRead("oSuch");
                oSw.Stop();
                lMsDbOpen2 = oSw.ElapsedMilliseconds;

                oSw.Restart();
                noConnect = this.oSuch.bConnect();
                oSw.Stop();
                lMsDbOpen3 = oSw.ElapsedMilliseconds;
            }
            else
            {
                oSw.Restart();
                this.oSuch = oSuch;
                noConnect.elOk = true;
                oSw.Stop();
                lMsDbOpen4 = oSw.ElapsedMilliseconds;
            }

            return noConnect;
        }

        /// <summary>
        /// Die Daten der Klasse in den ExtendedProperties der DataTable speichern
        /// </summary>
        /// <param name="noTable"></param>
        internal void fSetExtendedProperties(DDretDataTable noTable)
        {
            // Consumers of the DataTable can read the table name and field definitions from these
            // keys without this object. ExtendedProperties.Add throws when a key already exists,
            // so the same DataTable can pass through here only once.
            DataTable oTable = noTable.fGetDataTable();

            oTable.ExtendedProperties.Add("EXTPROP_DbTabName", this.ecDbTabName);
            oTable.ExtendedProperties.Add("EXTPROP_FelderDef", this.eFelder);
        }

        public virtual void fRowKalkulieren(DataRow oRow)
        {
        }
        /// <summary>
        /// Empty hook that fSelect calls after setting captions on every successful read. This
        /// includes count, name, key and number lookups and the empty-structure read, so an
        /// override has to cope with one-column tables.
        /// </summary>
        public virtual void fTableKalkulieren(DataTable oTable)
        {
        }

        /// <summary>
        /// liefert einen Datatable aus einem beliebigen SQL-String
        /// </summary>
        /// <param name="cSqlString"></param>
        /// <param name="cTabAlias"></param>
        internal DDretDataTable fSelect(string cSqlString, string cTabAlias = "", bool lOhneExtendetProp = false)
        {
            // This check comes before the connection attempt, so an unset mandatory filter throws
            // even when the database cannot be reached.
            if (this.elZusatzFilterPflichtEingabe && String.IsNullOrWhiteSpace(this.ecZusatzFilterFeldWert))
                throw new Exception("Tabelle " + this.ecDbTabName + ", Klasse DDR000, Eigenschaft ecZusatzFilterFeldWert wurde nicht gesetzt!");

            DDretDataTable noTable = new DDretDataTable();

            DDretBool noConnect = fSuchInitConnect();


            // On a failed connection, the error is carried over into the returned table and no
            // query runs.
            if (!noConnect)
            {
                noTable = noConnect.fErrToRetDataTable();
            }
            else
            {
                // Default alias example: "kunde" gives "tabKunde". This needs a non-empty table
                // name, because Substring(0, 1) throws on "".
                if (cTabAlias=="")
                    cTabAlias = "tab" + this.ecDbTabName.Substring(0, 1).ToUpper() + this.ecDbTabName.Substring(1).ToLower();
                // The returned object compares like a number: >= 0 counts as a successful read and
                // negative as an error. That is why both blocks below test it before touching the
                // DataTable.
                noTable = this.oSuch.bSuchToDataTable(cSqlString, cTabAlias);

                // The field definitions and extended properties are reshaped only when the read
                // succeeded and the caller did not opt out. The name and key lookups and the count
                // pass true, so a one-column result does not shrink eFelder down to that single column.
                if (noTable>=0 && !lOhneExtendetProp)
                {
                    // Join definitions are merged before the pruning step, so it keeps columns
                    // that come from joined tables and drops join fields the result lacks. In the
                    // reverse order, every joined field would stay in eFelder whether returned or
                    // not.
                    fFelderDefAusJoinTabHinzufuegen();
                    fFelderDefNichtVorhandeneFelderEntfernen(noTable);
                    fSetExtendedProperties(noTable);
                }

                if (noTable >= 0)
                {
                    DataTable oTable = noTable.fGetDataTable();
                    // Captions are set before fTableKalkulieren, so the hook already sees them.
                    this.oSuch.bColumnCaptionSetzen(oTable, this.ecDbTabName);
                    fTableKalkulieren(oTable);
                }
            }

            return noTable;
        }

        private void fFelderDefAusJoinTabHinzufuegen()
        {
            if (this.ecSelectZusTables != "" && this.ecSelectZusTables != "-")
            { 
                // The list is trimmed per entry. Each full read builds one write object per listed
                // table to fetch its definitions, and AddRangeNewOnly decides how names already in
                // eFelder are treated.
                string[] aTabNames = this.ecSelectZusTables.SplitAndTrim(',').ToArray();

                foreach (string cTabName in aTabNames)
                {
                    DDtabFelderDef felder = DDFactoryWrite.CreateWrite(cTabName).fGetFelderDef();
                    this.eFelder.AddRangeNewOnly(felder); 
                }
            }
        }

        private void fFelderDefNichtVorhandeneFelderEntfernen(DDretDataTable noTable)
        {
            // Builds a new definition set in the column order of the result. Definitions without a
            // column are dropped, and columns without a definition, such as ecArbeitsFelder
            // expressions, get none. Example: eFelder {nr, name, ort} and result columns nr, name,
            // summe give {nr, name}. The new set replaces eFelder, so later key and name lookups
            // see only these fields.
            DataTable oTable = noTable.fGetDataTable();

            DDtabFelderDef eFelderNeu = new DDtabFelderDef();

            foreach (DataColumn col in oTable.Columns)
            {
                string cColName = col.ColumnName;

                if (this.eFelder.ContainsKey(cColName))
                {
                    eFelderNeu.Add(cColName, this.eFelder[cColName]);
                }
            }

            this.eFelder = eFelderNeu;
        }

        public virtual DDretDataTable fSelectAll(string cTabAlias = "", bool lIsDialog = false)
        {
            String cWhere = "";
            if (this.ecManKeyFeldName != "")
            {
                // Every condition starts with " AND ", five characters, so the clauses can be
                // joined without tracking which one comes first.
                cWhere = cWhere + " AND " + this.ecManKeyFeldName + " = " + SqlFuncString.CharExp(enManKeyWert);
            }

            if (this.ecManKeyFeldName2 != "")
            {
                cWhere = cWhere + " AND " + this.ecManKeyFeldName2 + " = " + SqlFuncString.CharExp(enManKeyWert2);
            }

            if (this.ecZusatzFilterFeldName != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterFeldName + " = " + SqlFuncString.CharExp(this.ecZusatzFilterFeldWert, false);
            }
            

            if (this.ecZusatzFilterWhere != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterWhere;
            }

            // The dialog-only condition applies only when the caller passes lIsDialog, so the same
            // instance filters differently for a dialog and for the main list.
            if (lIsDialog && this.ecZusatzFilterNurImDialogWhere != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterNurImDialogWhere;
            }

            if (cWhere != "")
            {
                // Trace: with ecManKeyFeldName "mandant" and ecZusatzFilterWhere "aktiv = 1",
                // cWhere is " AND mandant = X AND aktiv = 1", where X is the CharExp text.
                // Substring(5) strips the first " AND ", giving "WHERE mandant = X AND aktiv = 1".
                // With no conditions, the WHERE line stays empty.
                cWhere = "WHERE " + cWhere.Substring(5);
            }

            // The select list is the table's star column plus ecArbeitsFelder and
            // ecSelectZusFields, normalized by fGetAlleFelderFuerSelect.
            string cSelectFelder = fGetAlleFelderFuerSelect();

            String cSqlString = "\r\n" +
                                "SELECT "+ cSelectFelder + "\r\n"+
                                "FROM " + this.ecDbTabName + " WITH(NOLOCK)\r\n" +
                                this.ecSelectZusJoin + "\r\n" +
                                cWhere + "\r\n" +
                                "ORDER BY " + (string.IsNullOrWhiteSpace(this.ecOrderByFelder) ? ecPrimKeyFeldName1 : ecOrderByFelder) + "\r\n";

            DDretDataTable noTable = fSelect(cSqlString, cTabAlias);
            return noTable;
        }

        public virtual DDretDataTable fSelectCount(string cTabAlias = "")
        {
            // Uses the same conditions as fSelectAll except the dialog-only filter, and has no
            // ORDER BY. The result is a single row with a single count column.
            String cWhere = "";
            if (this.ecManKeyFeldName != "")
            {
                cWhere = cWhere + " AND " + this.ecManKeyFeldName + " = " + SqlFuncString.CharExp(enManKeyWert);
            }

            if (this.ecManKeyFeldName2 != "")
            {
                cWhere = cWhere + " AND " + this.ecManKeyFeldName2 + " = " + SqlFuncString.CharExp(enManKeyWert2);
            }

            if (this.ecZusatzFilterFeldName != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterFeldName + " = " + SqlFuncString.CharExp(this.ecZusatzFilterFeldWert, false);
            }

            if (this.ecZusatzFilterWhere != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterWhere;
            }
            
            if (cWhere != "")
            {
                cWhere = "WHERE " + cWhere.Substring(5);
            }

            String cSqlString = "\r\n" +
                    "SELECT COUNT(*)\r\n" +
                    "FROM " + this.ecDbTabName + " WITH(NOLOCK)\r\n" +
                    this.ecSelectZusJoin + "\r\n" +
                    cWhere;

            DDretDataTable noTable = fSelect(cSqlString, cTabAlias, true);

            return noTable;
        }

        public virtual DDretDataTable fSelectRow(DDprimKey oPrimKey, string cFelderListe = "")
        {
            // The WHERE clause comes only from the key values through DDsql.fFieldsToWhere. No
            // Mandant or filter condition is added here.
            string cWhere = DDsql.fFieldsToWhere(this.eFelder, oPrimKey);

            // A given cFelderListe replaces the whole select list, ecArbeitsFelder and extra
            // fields included. Because this read is not flagged, fSelect then cuts eFelder down to
            // the listed columns.
            string cSelectFelder = cFelderListe == "" ? fGetAlleFelderFuerSelect() : cFelderListe;

            String cSqlString = "\r\n" +
                                "SELECT "+ cSelectFelder + "\r\n"+
                                "FROM " + this.ecDbTabName + " WITH(NOLOCK) \r\n" +
                                this.ecSelectZusJoin + " \r\n" +
                                "WHERE " + cWhere + "\r\n" +
                                "ORDER BY " + ecPrimKeyFeldName1 + "\r\n";

            DDretDataTable noTable = fSelect(cSqlString);
            return noTable;
        }

        public virtual DDretDataTable fSelectRow(params Object[] aPrimKeyWerte)
        {
            // At least one key value is needed. DDprimKey maps the values onto the key fields of
            // eFelder.
            if (aPrimKeyWerte.GetLength(0) == 0)
            {
                throw new ArgumentException("kein Parameter für Primkey übergeben!");
            }
            DDprimKey oPrimKey = new DDprimKey(eFelder, aPrimKeyWerte);
            return fSelectRow(oPrimKey,"");
        }

        public virtual DDretDataTable SelectWhere(Dictionary<String, Object> fieldList, bool isDialog=false)
        {
            string cWhere = string.Empty;
            if (this.ecManKeyFeldName != "")
            {
                cWhere = cWhere + " AND " + this.ecManKeyFeldName + " = " + SqlFuncString.CharExp(enManKeyWert);
            }

            if (this.ecManKeyFeldName2 != "")
            {
                cWhere = cWhere + " AND " + this.ecManKeyFeldName2 + " = " + SqlFuncString.CharExp(enManKeyWert2);
            }

            if (this.ecZusatzFilterFeldName != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterFeldName + " = " + SqlFuncString.CharExp(this.ecZusatzFilterFeldWert, false);
            }

            if (this.ecZusatzFilterWhere != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterWhere;
            }

            if (isDialog && this.ecZusatzFilterNurImDialogWhere != "")
            {
                cWhere = cWhere + " AND " + this.ecZusatzFilterNurImDialogWhere;
            }

            // The dictionary conditions come last, after the Mandant and filter conditions, so
            // they narrow the usual list instead of replacing it.
            string additionalWhere = GetWhereFromDictionary(fieldList);
            
            if (!string.IsNullOrWhiteSpace(additionalWhere))
            {
                // No space follows "AND" because the dictionary string already starts with one,
                // which keeps the five-character prefix that Substring(5) removes.
                cWhere += " AND" + additionalWhere;
            }
            
            if (cWhere != "")
            {
                // Every clause, the dictionary part included, starts with " AND ", which
                // Substring(5) drops from the first.
                cWhere = "WHERE " + cWhere.Substring(5);
            }

            string cSelectFelder = fGetAlleFelderFuerSelect();

            string cSqlString = "\r\n" +
                                "SELECT "+ cSelectFelder + "\r\n"+
                                "FROM " + this.ecDbTabName + " WITH(NOLOCK)\r\n" +
                                this.ecSelectZusJoin + "\r\n" +
                                cWhere + "\r\n" + 
                                "ORDER BY " + (string.IsNullOrWhiteSpace(this.ecOrderByFelder) ? ecPrimKeyFeldName1 : ecOrderByFelder) + "\r\n";

            // A fixed alias per table separates search results from the "tab..." alias of normal
            // reads.
            return fSelect(cSqlString, "tmp_" + ecDbTabName + "_SearchResult");
        }

        private string GetWhereFromDictionary(Dictionary<String, Object> fieldList)
        {
            string where = string.Empty;
            // Entries whose value IsValueEmpty reports as empty are skipped. If every value is
            // empty the result is "", and the caller then adds no dictionary condition. Each
            // condition that is added starts with a space, so the string always begins with " "
            // followed by a field.
            foreach (var val in fieldList)
            {
                // The value is passed as object, so IsValueEmpty decides on the runtime value what
                // counts as empty.
                if (!ValueService.IsValueEmpty(val.Value))
                {
                    //Separator set if this is not the first field
                    if (!string.IsNullOrWhiteSpace(where))
                    {
                        where += " AND";
                    }
                    
                    //if the value is present in the dictionary and not the default value
                    if (val.Value is string fieldValue)
                    {
                        where += " " + SqlFuncString.SqlWhere(fieldValue, val.Key, lctrim: true);
                    }
                    else
                    {
                        where += " " + val.Key + " = " + SqlFuncString.CharExp(val.Value);
                    }
                }
            }

            return where;
        }
        
        /// <summary>
        /// A non-empty return is used as the whole SQL text of fGetName, bypassing the field
        /// choice. The first column of the first row becomes the name.
        /// </summary>
        protected virtual string fGetNameSpecial(DDprimKey oPrimKey) { return ""; }

        public virtual DDretString fGetName(params Object[] aPrimKeyWerte)
        {
            DDretString retKeyValue = new DDretString("");
            // Needs at least one value. The cast to dynamic makes the IsValueEmpty overload be
            // chosen by the runtime type. An empty first value returns "" without building a key
            // or querying.
            if (ValueService.IsValueEmpty((dynamic)aPrimKeyWerte[0]))
            {
                return retKeyValue;
            }

            DDprimKey oPrimKey = new DDprimKey(eFelder, aPrimKeyWerte);

            return fGetName(oPrimKey);
        }

        public virtual DDretString fGetName(DDprimKey oPrimKey)
        {
            DDretString retString = new DDretString("");
            // A key that is empty apart from its Mandant field returns "" without any query.
            bool lResult = oPrimKey.fEmptyOhneMandantenFeld(eFelder);

            if (!lResult)
            {
                String cSqlString = "";

                //-- besondere Behandlung
                string cSpecial = fGetNameSpecial(oPrimKey);
                if (cSpecial!="")
                {
                    cSqlString = cSpecial;
                }
                else
                {
                    string cWhere = DDsql.fFieldsToWhere(this.eFelder, oPrimKey);

                    string cFieldName = this.ecGetNameFeld;
                    //-- Suche das Feld aus der eFelder-Liste, das das große Textfeld ist und in der cSpalte1 geeignet ist
                    //-- es sei denn, es ist schon in den Settings festgelegt worden !
                    if (cFieldName == "")
                    {
                        // Example, in the order eFelder enumerates: nr (key, C, length 10), kurz
                        // (C, length 8), name (C, length 40). nr becomes the fallback, kurz is too
                        // short, and name is chosen. With no long non-key text field, the first
                        // key text field is used, and with neither, no query runs.
                        String cFieldNameFailBack = "";
                        foreach (KeyValuePair<String, DDfeldDef> entry in this.eFelder)
                        {
                            DDfeldDef eFeld = entry.Value;
                            if (cFieldNameFailBack == "" && eFeld.enPkId > 0 && eFeld.ecTyp == "C")
                            {
                                cFieldNameFailBack = entry.Key.ToLower();
                            }

                            if (eFeld.enPkId == 0 && eFeld.ecTyp == "C" && eFeld.enLen > 10)
                            {
                                cFieldName = entry.Key.ToLower();
                                break;
                            }
                        }

                        if (cFieldName == "")
                        {
                            cFieldName = cFieldNameFailBack;
                        }
                    }

                    if (cFieldName != "")
                    {
                        // The extra fields ride along in the select list, but only column 0 is
                        // read below. The comma-prefixed form is written back to
                        // ecSelectZusFields.
                        if(ecSelectZusFields!="")
                        {
                            if(!ecSelectZusFields.StartsWith(","))
                            {
                                ecSelectZusFields = "," + ecSelectZusFields;
                            }
                            cFieldName += ecSelectZusFields;
                        }

                        cSqlString = "\r\n" +
                                    "SELECT "+ cFieldName + "\r\n" +
                                    "FROM " + this.ecDbTabName + " WITH(NOLOCK) \r\n" +
                                    this.ecSelectZusJoin + " \r\n" +
                                    "WHERE " + cWhere + "\r\n" +
                                    "ORDER BY " + ecPrimKeyFeldName1;
                    }
                }

                if (cSqlString != "")
                {
                    // Flagged read: eFelder and the extended properties are left as they are, so a
                    // lookup does not cut the definitions down to one column.
                    DDretDataTable noTabResult = fSelect(cSqlString, "", true);

                    // With at least one row, the first column of the first row is read as a string
                    // and trimmed. Zero rows give "". A failed read copies message, extra text and
                    // message id into the returned DDretString.
                    if (noTabResult > 0)
                        retString.ecString = noTabResult.fGetDataTable().Rows[0].Field<String>(0).Trim();
                    else if (noTabResult < 0)
                        retString = new DDretString("", noTabResult.ecMessage, noTabResult.ecZusatzText, noTabResult.enMessageId);
                }
            }

            return retString;
        }


        public virtual DDretString fGetNamePlus(params Object[] aPrimKeyWerte)
        {
            DDretString retKeyValue = new DDretString("");
            if (ValueService.IsValueEmpty((dynamic)aPrimKeyWerte[0]))
            {
                return retKeyValue;
            }

            DDprimKey oPrimKey = new DDprimKey(eFelder, aPrimKeyWerte);

            return fGetNamePlus(oPrimKey);
        }

        public virtual DDretString fGetNamePlus(DDprimKey oPrimKey)
        {
            DDretString retString = new DDretString("");

            // Without ecGetNameFeldPlus nothing is queried and "" is returned. There is no
            // fallback field search as in fGetName.
            if (this.ecGetNameFeldPlus != "")
            {
                bool lResult = oPrimKey.fEmptyOhneMandantenFeld(this.eFelder);

                if (!lResult)
                {
                    String cWhere = DDsql.fFieldsToWhere(this.eFelder, oPrimKey);

                    string cFieldName = this.ecGetNameFeldPlus;
                    if(ecSelectZusFields!="")
                    {
                        if(!ecSelectZusFields.StartsWith(","))
                        {
                            ecSelectZusFields = "," + ecSelectZusFields;
                        }
                        cFieldName += ecSelectZusFields;
                    }

                    String cSqlString = "\r\n" +
                                        "SELECT "+ cFieldName + "\r\n" +
                                        "FROM " + this.ecDbTabName + " WITH(NOLOCK) \r\n" +
                                        this.ecSelectZusJoin + " \r\n" +
                                        "WHERE " + cWhere + "\r\n" +
                                        "ORDER BY " + ecPrimKeyFeldName1 + "\r\n";

                    DDretDataTable noTabResult = fSelect(cSqlString, "", true);

                    if (noTabResult > 0)
                        retString.ecString = noTabResult.fGetDataTable().Rows[0].Field<String>(0).Trim();
                    else if (noTabResult < 0)
                        retString = new DDretString("", noTabResult.ecMessage, noTabResult.ecZusatzText, noTabResult.enMessageId);
                }
            }

            return retString;
        }

        /// <summary>
        /// konvertiert Die Values des Primary-Keys zum Eingabe-Key
        /// </summary>
        /// <param name="aPrimKeyWerte"></param>
        /// <returns></returns>
        public virtual DDretString fPrimKeyToEingKey(params Object[] aPrimKeyWerte)
        {
            DDretString retKeyValue = new DDretString("");

            // Without a separate input key field, no query runs: the first value's ToString is the
            // input key, and the emptiness check below is skipped.
            if (this.ecGetEingKeyFeld=="") //-- Hier muss nur der Wert des ersten Primary-Keys zurück gegeben werden
            {
                retKeyValue.ecString = aPrimKeyWerte[0].ToString();
            }
            else
            {
                if (ValueService.IsValueEmpty((dynamic)aPrimKeyWerte[0]))
                {
                    return retKeyValue;
                }

                DDprimKey oPrimKey = new DDprimKey(this.eFelder, aPrimKeyWerte);

                retKeyValue = fPrimKeyToEingKey(oPrimKey);
            }

            return retKeyValue;
        }

        /// <summary>
        /// konvertiert Die Values des Primary-Keys zum Eingabe-Key
        /// </summary>
        /// <param name="oPrimKey"></param>
        /// <returns></returns>
        public virtual DDretString fPrimKeyToEingKey(DDprimKey oPrimKey)
        {
            DDretString retKeyValue = new DDretString("");

            if (this.ecGetEingKeyFeld=="") //-- Hier muss nur der Wert des ersten Primary-Keys zurück gegeben werden
            {
                // The first key value is taken from the key object through DDprimKey, again
                // without a query.
                retKeyValue.ecString = oPrimKey.fGetFirstPrimKeyValue(this.eFelder); 
            }
            else
            {
                // As in fGetName, a key that is empty apart from the Mandant field returns ""
                // without a query.
                bool lResult = oPrimKey.fEmptyOhneMandantenFeld(this.eFelder);
                if (!lResult)
                {
                    String cWhere = DDsql.fFieldsToWhere(this.eFelder, oPrimKey);
                    
                    string cFieldName = this.ecGetEingKeyFeld;
                    if(ecSelectZusFields!="")
                    {
                        if(!ecSelectZusFields.StartsWith(","))
                        {
                            ecSelectZusFields = "," + ecSelectZusFields;
                        }
                        cFieldName += ecSelectZusFields;
                    }

                    String cSqlString = "\r\n" +
                                        "SELECT " + cFieldName + "\r\n" +
                                        "FROM " + this.ecDbTabName + " WITH(NOLOCK) \r\n" +
                                        this.ecSelectZusJoin + " \r\n" +
                                        "WHERE " + cWhere + "\r\n" +
                                        "ORDER BY " + this.ecPrimKeyFeldName1 + "\r\n";

                    DDretDataTable noTabResult = fSelect(cSqlString, "", true);

                    if (noTabResult > 0)
                        retKeyValue.ecString = noTabResult.fGetDataTable().Rows[0].Field<String>(0).Trim();
                    else if (noTabResult < 0)
                        retKeyValue = new DDretString("", noTabResult.ecMessage, noTabResult.ecZusatzText, noTabResult.enMessageId);
                }
            }

            return retKeyValue;
        }

        /// <summary>
        /// konvertiert den Eingabe-Key in den Primary-Key evtl. benötigte zusätzliche Daten werden in das Datatable-Objekt gelegt 
        /// </summary>
        /// <param name="cEingabeWert"></param>
        /// <returns></returns>
        public virtual DDretInt fEingKeyToPrimKey(String cEingabeWert)
        {
            DDretInt nRetVal = new DDretInt(0);
            // Returns 0 when the input key is the primary key. With ecGetEingKeyFeld set, it
            // throws, so such a table needs an override.
            if (this.ecGetEingKeyFeld != "")
            {
                throw new Exception("Diese Mehode soll in der Klasse beim vorhandenen cGetEingKeyFeld überschrieben werden!");
            }
            return nRetVal;
        }

        internal virtual DDretDataTable fSelectRefRows(DDprimKey oPrimKey, string cTabAlias = "")
        {
            string cWhere = DDsql.fFieldsToWhere(this.eFelder, oPrimKey);
            // Ordering example: keys "nr" and "pos" plus ecOrderByFelder "datum" give "ORDER BY
            // nr, pos, datum". Empty key names are skipped.
            string cOrderBy = ecPrimKeyFeldName1;

            if (this.ecPrimKeyFeldName2 != "")
            { cOrderBy = cOrderBy + ", " + this.ecPrimKeyFeldName2; }
            if (this.ecPrimKeyFeldName3 != "")
            { cOrderBy = cOrderBy + ", " + this.ecPrimKeyFeldName3; }
            if (this.ecPrimKeyFeldName4 != "")
            { cOrderBy = cOrderBy + ", " + this.ecPrimKeyFeldName4; }
            if (this.ecPrimKeyFeldName5 != "")
            { cOrderBy = cOrderBy + ", " + this.ecPrimKeyFeldName5; }

            if (! string.IsNullOrWhiteSpace(ecOrderByFelder))
            {
                cOrderBy = cOrderBy + ", " + ecOrderByFelder;
            }
            string cSelectFelder = fGetAlleFelderFuerSelect();

            String cSqlString = "\r\n" +
                                "SELECT "+ cSelectFelder + "\r\n"+
                                "FROM " + this.ecDbTabName + " WITH(NOLOCK) \r\n" +
                                this.ecSelectZusJoin + " \r\n" +
                                "WHERE " + cWhere + "\r\n" +
                                "ORDER BY " + cOrderBy + "\r\n";

            DDretDataTable noTable = fSelect(cSqlString, cTabAlias);
            return noTable;
        }


        public virtual DDretDataTable fSelectLeer(string cTabAlias = "")
        {
            string cSelectFelder = fGetAlleFelderFuerSelect();

            // WHERE 1=0 returns no rows but the full column schema. fSelect therefore still cuts
            // eFelder down and sets the extended properties, which gives a structure for a new
            // row.
            String cSqlString = "\r\n" +
                                "SELECT " + cSelectFelder + "\r\n" +
                                "FROM " + this.ecDbTabName + " WITH(NOLOCK) \r\n" +
                                this.ecSelectZusJoin + " \r\n" +
                                "WHERE 1=0\r\n";

            DDretDataTable noTable = fSelect(cSqlString, cTabAlias);
            return noTable;
        }

        /// <summary>
        /// Einen DataTable Datensatz in einen DDprimKey konvertieren
        /// </summary>
        /// <param name="oRow"></param>
        public DDprimKey fRowToPrimKey(DataRow oRow)
        {
            // Builds the key from the row using the table name and the current eFelder, which
            // fSelect may have cut down.
            return DDsql.fRowToPrimKey(this.ecDbTabName, oRow, eFelder);
        }

        /// <summary>
        /// Aus einem DataTable Datensatz den Wert des ersten Primärkeys ermitteln
        /// </summary>
        /// <param name="oRow"></param>
        public object fRowToFirstPrimKeyWert(DataRow oRow)
        {
            return DDsql.fRowToFirstPrimKeyWert(oRow, eFelder);
        }

        //************************************************************************/
        // Hilfsmethoden
        //--------------
        private string fGetNeueNaechsteNummer()
        {
            string cNeueNummer = "";

            if (elNeueNummerAutomatisch == true)
            {
                // Only rows whose first key passes isnumeric take part, cast to decimal(15).
                // Example: keys "7", "12" and "A3" give MAX 12, so the next number is "13".
                String cSqlString = "\r\n" +
                        "SELECT MAX(CAST(" + ecPrimKeyFeldName1 + " AS decimal(15))) as xFeld\r\n" +
                        "FROM " + ecDbTabName + " WITH(NOLOCK)\r\n" +
                        "WHERE isnumeric(" + ecPrimKeyFeldName1 + ") = 1\r\n";

                if (ecManKeyFeldName != "")
                {
                    // Only the first Mandant field is added; ecManKeyFeldName2 is not checked
                    // here.
                    cSqlString = cSqlString + string.Format(" AND {0} = {1}", ecManKeyFeldName, enManKeyWert);
                }

                DDretDataTable noTable = fSelect(cSqlString, "", true);

                //wenn kein Fehler beim Lesen
                if (noTable.enCount >= 0)
                {
                    DataTable oTable = noTable.fGetDataTable();

                    // An empty table, or one with no numeric keys, makes MAX null, which counts as
                    // 0 and yields "1".
                    decimal nNeue = oTable.Rows[0].Field<decimal?>("xFeld") ?? 0;
                    cNeueNummer = (nNeue + 1).ToString();
                }
            }
            return cNeueNummer;
        }

        /// <summary>
        /// setzt eine neue nächste Nummer im Feld NR in oRow
        /// wenn die Instanz elNeueNummerAutomatisch auf true eingestellt wurde
        ///  </summary>
        public bool fSetNeueNaechsteNummerInRow(DataRow oRow)
        {
            bool lResult = false;

            // A null row or a false flag returns false without a query.
            if (oRow != null && elNeueNummerAutomatisch == true)
            {
                string cNeueNummer = fGetNeueNaechsteNummer();
                if (cNeueNummer != "")
                {
                    // The number is written as a string into the first key column. A failed read
                    // leaves the row unchanged and returns false.
                    oRow.SetField<String>(ecPrimKeyFeldName1, cNeueNummer);
                    lResult = true;
                }
            }
            return lResult;
        }

        private string fGetAlleFelderFuerSelect()
        {
            // Example: table "kunde" with ecArbeitsFelder "a.x" gives "kunde.*,a.x". Each list is
            // written back with its leading comma, so later calls produce the same text.
            string cSelectFelder = ecDbTabName + ".*";
            if (ecArbeitsFelder != "")
            {
                if (!ecArbeitsFelder.StartsWith(","))
                {
                    ecArbeitsFelder = "," + ecArbeitsFelder;
                }
                cSelectFelder = cSelectFelder + ecArbeitsFelder;
            }
            if (this.ecSelectZusFields != "")
            {
                if (!this.ecSelectZusFields.StartsWith(","))
                {
                    ecSelectZusFields = "," + ecSelectZusFields;
                }
                cSelectFelder = cSelectFelder + ecSelectZusFields;
            }
            return cSelectFelder;
        }

        internal virtual DDprimKey fRowToForKey_FromChildTabName(DataRow oRow, string cChildTabName)
        {
            // Builds the foreign key for the named child table from this row through the key
            // mappings in eTabToTabKeys.
            DDprimKey oKey = DDsql.fRowToForKey(oRow, this.eTabToTabKeys, cChildTabName);

            return oKey;
        }

        public String[] fGetPrimKeyFeldNames()
        {
            // The local list shadows the eFelder property. Names are lowercased and empty slots
            // skipped, so "Nr", "", "Pos" give ["nr", "pos"].
            List<String> eFelder = new List<String>();

            if (ecPrimKeyFeldName1 != "")
            {
                eFelder.Add(this.ecPrimKeyFeldName1.ToLower());
            }
            if (ecPrimKeyFeldName2 != "")
            {
                eFelder.Add(this.ecPrimKeyFeldName2.ToLower());
            }
            if (ecPrimKeyFeldName3 != "")
            {
                eFelder.Add(this.ecPrimKeyFeldName3.ToLower());
            }
            if (ecPrimKeyFeldName4 != "")
            {
                eFelder.Add(this.ecPrimKeyFeldName4.ToLower());
            }
            if (ecPrimKeyFeldName5 != "")
            {
                eFelder.Add(this.ecPrimKeyFeldName5.ToLower());
            }

            return eFelder.ToArray();
        }

        //******************************************************************************
        //Eigenschaften Zusatzobjekte prüfen
        //------------------------------------
        public bool fUnitTestZusatztTablePruefen()
        {
            // Returns false only when extra fields are set and ecSelectZusTables is "". Here "-"
            // counts as set, while the join merge in fSelect treats "-" as no tables and adds no
            // field definitions.
            return !(this.ecSelectZusFields != "" && this.ecSelectZusTables == "");  //Zusatzfelder ohne Zusatztabellen verursachen False
        }

    }
}
