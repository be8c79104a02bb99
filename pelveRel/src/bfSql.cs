/*
 * Wraps one SqlConnection with connect, disconnect and statement execution, keeping the last
 * statement, row count, error details and timings in instance properties that callers read after
 * each call. bConnect must open oConn before bExec, which uses the connection as it is. bExec runs
 * a statement as a non-query or fills a DataSet or DataTable, then normalises the result columns
 * and keeps an XML copy of up to 100 rows. Each of bConnect, bDisConnect and bExec first clears
 * the error state with bKeinFehler and ends by passing its state to bProtokoll, which writes a
 * protocol entry when protocol writing is enabled or forced. Connection strings are built from one
 * template with user and password placeholders.
 */
namespace pelveRel
{
    using dnI18n;
    using dnI18n.Properties;
    using zaldeTra;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using VFPlib;
    using static System.Convert;

    internal class bfSql
    {
        public string cZielKz { get; set; } = "";         // Ziel für SQLPROT
        /// <summary>
        /// Row count of the last fill; -1 after a failed DataSet or DataTable fill.
        /// </summary>
        internal int nTally { get; set; } = 0;         // aus ExecCommand
        /// <summary>
        /// Rows locked by the last bSqlLock call; reset to 0 before each lock attempt.
        /// </summary>
        internal int nTallyGesperrt { get; set; } = 0;         // aus ExecCommand
        internal bool lAsyn { get; set; } = false;        // aus ExecCommand
        internal string cSql { get; set; } = "";             // aus ExecCommand
        internal string cIntoKey { get; set; } = "";         // aus ExecCommand
        internal string cIntoName { get; set; } = "";        // aus ExecCommand
        internal SqlConnection oConn { get; set; }           // aus ExecCommand
        internal DataSet oReturnDataSet { get; set; }        // aus ExecCommand
        internal DataTable oReturnDataTable { get; set; }    // aus ExecCommand
        internal string cXmlResult { get; set; } = "";       // von Table und ResultSet
        internal bool lFehler { get; set; }         // aus dnBase Specific
        internal bool lKeineFehlerMeldung { get; set; } = false;        // aus dnBase Specific
        internal int nErrNummer { get; set; }            // aus dnBase Specific
        internal string cErrText { get; set; }              // aus dnBase Specific
        internal string cErrOdbc { get; set; }              // aus dnBase Specific
        internal string cErrOdbcStatus { get; set; }        // aus dnBase Specific
        internal int nErrOdbcQuelle { get; set; }        // aus dnBase Specific
        internal int nErrOdbcHandle { get; set; }        // aus dnBase Specific
        internal int nErr7 { get; set; }        // aus dnBase Specific
        internal bool lFehler601 { get; set; }            // aus dnBase Specific
        internal bool lFehler601Ignorieren { get; set; }            // aus dnBase Specific
        internal bool lFehlerConn { get; set; }            // aus dnBase Specific
        internal bool lFehlerConnIgnorieren { get; set; }            // aus dnBase Specific
        internal bool lFehlerTimeOut { get; set; }            // aus dnBase Specific
        internal bool lFehlerTimeOutAnzeigen { get; set; }            // aus dnBase Specific
        internal bool aFehlerAsyn { get; set; }            // aus dnBase Specific
        internal bool lFehlerPrimaryKeyNichtAnzeigen { get; set; } = false;           // aus dnBase Specific
        internal string ecUser { get; set; } = "";           // aus dnBase Specific
        internal string ecKennwort { get; set; } = "";       // aus dnBase Specific
        /// <summary>
        /// Server session id of oConn, set by bSqlLock or bSelectSpId; 0 while unknown.
        /// </summary>
        internal int nSpId { get; set; } = 0;       // aus dnBase Specific
        /// <summary>
        /// Seconds for the whole last call, as written to the protocol.
        /// </summary>
        internal double nSec { get; set; } = 0;           // Sekunden für Connect(), DisConnect()
        /// <summary>
        /// Seconds spent only in the last server round trip.
        /// </summary>
        internal double nSecExec { get; set; } = 0;     // Sekunden für Befehle
        /// <summary>
        /// A positive value overrides the configured query timeouts in bExec, ranking just below
        /// the lock and one-second timeouts.
        /// </summary>
        internal int nAbwQueryTimeOut { get; set; } = 0;     // TimeOut abweichend
        internal int nQueryTimeOut { get; set; } = 0;     // Zu verwendendet
        /// <summary>
        /// Marks a large command so bExec uses the separate large-query timeout, if one is
        /// configured.
        /// </summary>
        internal bool lBefehlGross { get; set; } = false;     // TimeOut abweichend

        /// <summary>
        /// Reflection handle to SqlConnection's non-public InnerConnection property, looked up once
        /// for the type.
        /// </summary>
        private static readonly PropertyInfo ConnectionInfo = typeof(SqlConnection).GetProperty("InnerConnection", BindingFlags.Instance | BindingFlags.NonPublic);

        public bfSql()
        {
        }

        /// <summary>
        /// Clears all error details before a new call; lFehlerTimeOutAnzeigen is set to true rather
        /// than false, and lFehlerPrimaryKeyNichtAnzeigen and lKeineFehlerMeldung are not touched,
        /// so they persist across calls.
        /// </summary>
        internal void bKeinFehler()
        {
            lFehler = false;
            nErrNummer = 0;
            cErrText = "";
            cErrOdbc = "";
            cErrOdbcStatus = "";
            nErrOdbcQuelle = 0;
            nErrOdbcHandle = 0;
            nErr7 = 0;
            lFehler601 = false;
            lFehler601Ignorieren = false;
            lFehlerConn = false;
            lFehlerConnIgnorieren = false;
            lFehlerTimeOut = false;
            lFehlerTimeOutAnzeigen = true;
            aFehlerAsyn = false;
        }
        /// <summary>
        /// Appends placeholders to the configured server/database string, for example
        /// Server=X;Database=Y; becomes Server=X;Database=Y; UID=#UID#; PWD=#PWD#; APP=mention;.
        /// </summary>
        private string bGetConnStringSchablone()
        {
            string cDsn = ExeStart.AppGlob.ConnectionServerDb;
            string cApp = "mention";
            string cSchablone = cDsn + " UID=#UID#; PWD=#PWD#; APP=" + cApp + ";";
            return cSchablone;
        }
        /// <summary>
        /// Throws when the XML settings are not loaded, since the credentials below come from them.
        /// </summary>
        private string bGetConnStringUser(bool lFuerSqlProtOhneKennwort = false)
        {
            if (ExeStart.AppGlob.VfpDotNetXml_Dspath == null)
            {
                throw new NullReferenceException("Die XML-Einstellungen der AppGlob-Klasse wurden nicht initalisiert. " +
                    "Siehe \"UnitTestTabellen.Test(string name, object parameter = null)\" für eine ordnungsgemäße Initialisierung.");
            }

            string cUser, cKennwort;
            // Admin credentials are used for the Azure setting, for the alternative authentication
            // setting, or when no workstation name exists; otherwise the workstation name itself
            // is the login.
            if (ExeStart.DDdspath.DSP_AZURE == "1" || ExeStart.DDdspath._gnAuthentMention == "1" || ExeStart.DDdspath._dWorkStation == "")
            {
                cUser = ExeStart.DDdspath._SA_USER;
                cKennwort = ExeStart.DDdspath._SA_KENNWORT;
            }
            else
            {
                cUser = ExeStart.DDdspath._dWorkStation;
                cKennwort = ExeStart.DDdspath._Kennwort;
            }

            cUser = cUser.Trim();
            cKennwort = cKennwort.Trim();
            // Stored even when the string is built only for logging, so ecUser and ecKennwort
            // always hold the real values.
            ecUser = cUser;
            ecKennwort = cKennwort;

            string cSchablone = bGetConnStringSchablone();
            cSchablone = cSchablone.Replace("#UID#", cUser);
            // The logging variant shows xxx in place of the password.
            if (lFuerSqlProtOhneKennwort)
            {
                cSchablone = cSchablone.Replace("#PWD#", "xxx");
            }
            else
            {
                cSchablone = cSchablone.Replace("#PWD#", cKennwort);
            }

            return cSchablone;
        }
        /// <summary>
        /// Builds the admin-login string regardless of workstation settings; the background block
        /// reader in bfLock uses it.
        /// </summary>
        internal string bGetConnStringSystemAdmin()
        {
            string cUser = ExeStart.DDdspath._SA_USER.Trim();
            string cKennwort = ExeStart.DDdspath._SA_KENNWORT.Trim();
            string cSchablone = bGetConnStringSchablone();
            cSchablone = cSchablone.Replace("#UID#", cUser);
            cSchablone = cSchablone.Replace("#PWD#", cKennwort);
            return cSchablone;
        }
        public DDretBool bConnect()
        {
            DDretBool ol = new DDretBool(false, "", "", 0);

            int nTries;

            bKeinFehler();
            nTally = 0;
            cXmlResult = "";

            // Both strings are built up front: the real one to connect, the masked one for error
            // messages and the protocol.
            string cConnect = this.bGetConnStringUser();
            string cConnectOhneKennwort = this.bGetConnStringUser(true);

            // An open connection is closed first, and a new SqlConnection object always replaces
            // it.
            if (this.oConn != null && this.oConn.State == ConnectionState.Open)
            {
                this.oConn.Close();
            }

            DateTime olTimeSpan = DateTime.Now;

            try
            {
                oConn = new SqlConnection(cConnect);
                oConn.Open();

                ol.elOk = true;
            }
            catch (System.Exception poException)
            {
                ol.elOk = false;
                // Failure yields message 679 with the masked connection string and, for
                // SqlException, its number and state before the exception text.
                ol.ecMessage = $"{Resources._t0679_keine_verbindung_zum_sqlserver}\r\rSQL-String: {cConnectOhneKennwort}\r";
                var sError = poException as System.Data.SqlClient.SqlException;
                if (sError != null)
                {
                    ol.ecMessage += $"ErrNumber: {sError.Number}\rErrStatus: {sError.State}\r";
                }

                ol.ecMessage += $"ErrText: {poException.Message}";

                ol.enMessageId = 679;
                ol.eExeption = poException;
                ol.ecExceptionSource = "SQL";
                ol.elLogNecessary = false;
            }

            nSec = olTimeSpan.GetPassedTimeSpan().TotalSeconds;
            nSecExec = nSec;

            // One attempt only; the count appears in the protocol text.
            nTries = 1;
            string cSql = "--->SqlStringConnect('" + cConnectOhneKennwort + "'), Versuch=" + Convert.ToString(nTries);
            this.cSql = cSql;
            this.bProtokoll();
            return ol;
        }
        /// <summary>
        /// Closes oConn and clears it only when closing succeeds; with no open connection the
        /// result stays false and oConn is left as it was.
        /// </summary>
        public DDretBool bDisConnect()
        {
            DDretBool ol = new DDretBool(false, "", "", 0);

            cSql = "<---SqlDisconnect()";
            cXmlResult = "";
            int prevHandle = 0;

            bKeinFehler();
            nTally = 0;

            DateTime olTimeSpan = DateTime.Now;

            if (oConn != null && oConn.State == ConnectionState.Open)
            {
                // The first byte of the client connection id, 0 to 255, is kept before closing so
                // the protocol can still show a handle once oConn is null.
                var aByteArray = this.oConn.ClientConnectionId.ToByteArray();
                prevHandle = aByteArray[0];
                try
                {
                    oConn.Close();
                    ol.elOk = true;
                }
                catch (SqlException poException2)
                {
                    ol.elOk = false;
                    ol.ecMessage = "W0000: Verbindung vom SQL-Server kann man nicht trennen\r" +
                        $"ErrNumber: {poException2.Number}\r" +
                        $"ErrStatus: {poException2.State}\r" +
                        $"ErrText: {poException2.Message}";

                    ol.enMessageId = 0;
                    ol.eExeption = poException2;
                    ol.ecExceptionSource = "SQL";
                    ol.elLogNecessary = false;
                }
            }
            nSec = olTimeSpan.GetPassedTimeSpan().TotalSeconds;
            nSecExec = nSec;

            if ((bool)ol)
            {
                this.oConn = null;
            }

            this.bProtokoll(prevHandle);

            return ol;
        }
        /// <summary>
        /// Runs cSqlExec on oConn in the mode chosen by cIntoKey: "" for a non-query, DATASET or
        /// DATATABLE (also CURSOR) to fill oReturnDataSet or oReturnDataTable; any other key runs
        /// nothing and returns success. Fill modes set nTally and cXmlResult; nTally keeps its
        /// previous value in non-query mode.
        /// </summary>
        internal DDretBool bExec(string cSqlExec, string cIntoKey = "", string cCursorname = "", bool lMitPrepare = false, bool lBlockiertePruefen = false, bool lNur1Sekunde = false, int nSperreTimeOutSekunden = 0, SqlParameter[] parameter = null)
        {
            DDretBool ol = new DDretBool(false, "", "", 0);
            SqlDataAdapter SqlAdap;
            int result = 0;

            DateTime olTimeSpan = DateTime.Now;

            // Timeout precedence: one second when asked, then the caller's lock timeout, then
            // nAbwQueryTimeOut, then the large-query setting for large commands, then the general
            // setting, else 180 seconds. Example: bSqlLock passes 3, so the command gives up after
            // 3 seconds.
            int nTimeOut = 0;
            if (lNur1Sekunde)
                nTimeOut = 1;
            else if (nSperreTimeOutSekunden > 0)
                nTimeOut = nSperreTimeOutSekunden;
            else if (nAbwQueryTimeOut > 0)
                nTimeOut = nAbwQueryTimeOut;
            else if (lBefehlGross && ExeStart.DDve._ve790SqlQueryTimeOutGross > 0)
                nTimeOut = (ExeStart.DDve._ve790SqlQueryTimeOutGross);
            else if (ExeStart.DDve._ve371SqlQueryTimeOut > 0)
                nTimeOut = (ExeStart.DDve._ve371SqlQueryTimeOut);
            else
                nTimeOut = 180;

            bKeinFehler();
            cXmlResult = "";

            // The caller path and thread id are appended as SQL comments, so they travel to the
            // server without changing what the statement does.
            if (cSqlExec != "")
            {
                string cPrg = this.bPrgMitThreadInfo();
                cSqlExec += "\r\n" + cPrg;
            }

            cSql = cSqlExec;

            DateTime oLog = DateTime.Now;

            // CURSOR is an alias for DATATABLE.
            cIntoKey = cIntoKey == "CURSOR" ? "DATATABLE" : cIntoKey;

            ol.elOk = true;
            switch (cIntoKey)
            {
                //-----------------------------
                case "":

                    // The affected-row count from ExecuteNonQuery stays in the local result and is
                    // not copied to nTally.
                    using (var sqlComm = new SqlCommand(cSqlExec, oConn))
                    {
                        sqlComm.CommandTimeout = nTimeOut;

                        olTimeSpan = DateTime.Now;

                        try
                        {
                            result = sqlComm.ExecuteNonQuery();
                        }
                        // Stored procedure etc
                        catch (SqlException poException)
                        {
                            // With a lock timeout requested, a timeout (number -2) yields a plain
                            // failure carrying that number, without filling the error fields or
                            // logging; bSqlLock checks for this number.
                            if(nSperreTimeOutSekunden > 0 && poException.Number == -2)
                            {
                                ol = new DDretBool(false, poException.Message, "", poException.Number);
                            }
                            else
                            {
                                nErrNummer = poException.Number;
                                cErrText = poException.Message;

                                ol.elOk = false;
                                // Duplicate-key errors 2601 and 2627 can be shown as the unlogged
                                // message 29 instead of the logged fatal message 551.
                                if (this.lFehlerPrimaryKeyNichtAnzeigen && (poException.Number == 2601 || poException.Number == 2627))
                                {
                                    ol.ecMessage = Resources._t0029_eintrag_bereits_vorhanden;
                                    ol.enMessageId = 29;
                                    ol.eExeption = poException;
                                    ol.ecExceptionSource = "SQL";
                                    ol.elLogNecessary = false;
                                }
                                else
                                {
                                    ol.ecMessage = $"{Resources._t0551_1_schwerer_fehler} {poException.Number}\r{poException.Message}\r{Resources._t0551_3_protokolldatei_wird_gespeichert}";

                                    ol.enMessageId = 551;
                                    ol.eExeption = poException;
                                    ol.ecExceptionSource = "SQL";
                                    ol.elLogNecessary = true;
                                    Logger<bfSql>.Error(poException);
                                }
                            }
                        }

                        nSecExec = olTimeSpan.GetPassedTimeSpan().TotalSeconds;
                    }

                    break;

                //-----------------------------
                case "DATASET":

                    SqlAdap = new SqlDataAdapter(cSqlExec, oConn);
                    SqlAdap.SelectCommand.CommandTimeout = nTimeOut;
                    oReturnDataSet = new DataSet();

                    olTimeSpan = DateTime.Now;
                    //----------------
                    try
                    {
                        // Fills the table named cCursorname inside the new DataSet; the same name
                        // is used below to find it.
                        nTally = SqlAdap.Fill(oReturnDataSet, cCursorname);
                    }
                    catch (SqlException poException9)
                    {
                        nErrNummer = poException9.Number;
                        cErrText = poException9.Message;

                        ol.elOk = false;
                        ol.ecMessage = $"{Resources._t0551_1_schwerer_fehler} {poException9.Number}\r{poException9.Message}\r{Resources._t0551_3_protokolldatei_wird_gespeichert}";

                        ol.enMessageId = 551;
                        ol.eExeption = poException9;
                        ol.ecExceptionSource = "SQL";
                        ol.elLogNecessary = true;
                        Logger<bfSql>.Error(poException9);
                    }

                    //----------------

                    nSecExec = olTimeSpan.GetPassedTimeSpan().TotalSeconds;

                    // A failure sets nTally to -1 so callers can tell it from an empty result (0).
                    if (!(bool)ol)
                    {
                        nTally = -1;
                    }
                    else if (nTally >= 0)
                    {
                        bColumnDefSetzen(oReturnDataSet.Tables[cCursorname]);
                        cXmlResult = bTableToString(oReturnDataSet.Tables[cCursorname]);
                    }

                    break;

                //-----------------------------
                case "DATATABLE":

                    SqlAdap = new SqlDataAdapter(cSqlExec, oConn);
                    SqlAdap.SelectCommand.CommandTimeout = nTimeOut;
                    // Parameters go only to this mode; the other modes ignore them.
                    if (parameter != null) SqlAdap.SelectCommand.Parameters.AddRange(parameter);
                    // The table takes the cursor name, such as tmpSperr for lock queries.
                    oReturnDataTable = new DataTable(cCursorname);

                    olTimeSpan = DateTime.Now;

                    //----------------
                    try
                    {
                        nTally = SqlAdap.Fill(oReturnDataTable);
                    }
                    catch (SqlException poException99)
                    {
                        nErrNummer = poException99.Number;
                        cErrText = poException99.Message;

                        ol.elOk = false;
                        ol.ecMessage = $"{Resources._t0551_1_schwerer_fehler} {poException99.Number}\r{poException99.Message}\r{Resources._t0551_3_protokolldatei_wird_gespeichert}";

                        ol.enMessageId = 551;
                        ol.eExeption = poException99;
                        ol.ecExceptionSource = "SQL";
                        ol.elLogNecessary = true;
                        Logger<bfSql>.Error(poException99);
                    }

                    nSecExec = olTimeSpan.GetPassedTimeSpan().TotalSeconds;

                    if (!(bool)ol)
                    {
                        nTally = -1;
                    }
                    else if (nTally >= 0)
                    {
                        bColumnDefSetzen(oReturnDataTable);
                        cXmlResult = bTableToString(oReturnDataTable);
                    }

                    //----------------
                    break;

                //-----------------------------
                default:
                    break;
            }

            // nSec covers the whole call, including preparation and the column setup; nSecExec
            // covers only the server round trip.
            nSec = oLog.GetPassedTimeSpan().TotalSeconds;
            // Errors marked as needing a log force the protocol entry even when protocol writing
            // is switched off.
            this.bProtokoll(0, ol.elLogNecessary);
            return ol;
        }
        /// <summary>
        /// Normalises result columns in place: nullability, default values by type, lower-case
        /// names and translated captions.
        /// </summary>
        private void bColumnDefSetzen(DataTable oTable)
        {
            DataColumnCollection oCol = oTable.Columns;
            foreach (DataColumn oDtCol in oCol)
            {
                // Date columns always allow nulls; other columns allow them only if some row
                // already holds one. Example: an int column with no null in the result becomes
                // non-nullable, so adding a row with a null there later throws.
                if (oDtCol.DataType == Type.GetType("System.DateTime"))
                {
                    oDtCol.AllowDBNull = true;
                }
                else
                {
                    oDtCol.AllowDBNull = oTable.AsEnumerable().Any(oRow => oRow.IsNull(oDtCol));
                }
                if (oDtCol.DataType.Name == "String")
                {
                    oDtCol.DefaultValue = "";
                }
                else if (oDtCol.DataType.Name == "Int32" || oDtCol.DataType.Name == "Decimal")
                {
                    oDtCol.DefaultValue = 0;
                }
                else if (oDtCol.DataType.Name == "Byte")
                {
                    oDtCol.DefaultValue = 0;
                }
                else if (oDtCol.DataType.Name == "Byte[]")
                {
                    oDtCol.DefaultValue = new byte[1];
                }
                else if (oDtCol.DataType.Name == "Boolean")
                {
                    oDtCol.DefaultValue = false;
                }
                // Lower-case names let callers address columns the same way whatever case the
                // server returned.
                oDtCol.ColumnName = oDtCol.ColumnName.ToLowerInvariant();
                oDtCol.Caption = DDCap.fTsgInSprache(oDtCol.ColumnName, false);
            }
        }
        /// <summary>
        /// DataColumn.Caption falls back to ColumnName when never set, so this touches only columns
        /// whose caption was explicitly set to an empty string.
        /// </summary>
        internal void bColumnCaptionSetzen(DataTable oTable, string cOrigTabName)
        {
            DataColumnCollection oCol = oTable.Columns;
            foreach (DataColumn oDtCol in oCol)
            {
                if (oDtCol.Caption == "")
                {
                    oDtCol.ColumnName = oDtCol.ColumnName.ToLowerInvariant();
                    oDtCol.Caption = DDCap.fTsgInSprache(cOrigTabName, oDtCol.ColumnName);
                }
            }
        }
        /// <summary>
        /// Writes an entry when forced, when setting 374 is 1, or when global SQL protocol writing
        /// is on; otherwise it does nothing.
        /// </summary>
        internal void bProtokoll(int nHandleAltVorDisconnect = 0, bool forceProt = false)
        {
            if (forceProt || ExeStart.DDve._ve374SqlProtokoll == 1 || ExeStart.AppGlob.SqlProtokollieren)
            {
                this.SqlProt(nHandleAltVorDisconnect);
            }
        }
        /// <summary>
        /// Builds a call path from stack frames, outermost first, as File.cs-&gt;Method/ pairs.
        /// Only frames that have file information count, so it depends on available debug symbols;
        /// with none, the fixed text mention is returned.
        /// </summary>
        internal string bPrg(bool lAusConnect = false)
        {
            string cPrg = "";
            bool llLogForce = true;
            if (llLogForce)
            {
                var oStackTrace = new System.Diagnostics.StackTrace(true);
                // Walking from the highest frame index down puts the entry point first and the
                // innermost call last.
                for (int i = oStackTrace.FrameCount - 1; i >= 0; --i)
                {
                    var oStackFrame = oStackTrace.GetFrame(i);
                    string cFile = oStackFrame.GetFileName();
                    if (cFile != null)
                    {
                        int nAnzahl = "\\".Occurence(cFile);
                        if (nAnzahl > 0)
                        {
                            cFile = Path.GetFileName(cFile);
                        }
                        string cMethod = oStackFrame.GetMethod().ToString();
                        cMethod = cMethod.Extract(" ", "(");
                        cPrg = cPrg + cFile + "->" + cMethod + "/";
                    }
                }
                if (cPrg == "")
                {
                    cPrg = "mention";
                }
            }
            return cPrg;
        }
        internal string bPrgMitThreadInfo(bool lAusConnect = false)
        {
            string cPrg = this.bPrg(lAusConnect);
            if (cPrg != "")
            {
                cPrg = "/*" + cPrg.Truncate(400) + " */";

                string cThreadInfo = "/* Thread = " + Thread.CurrentThread.ManagedThreadId + " */";
                cPrg = cPrg + "\r\n" + cThreadInfo;
            }

            return cPrg;
        }
        /// <summary>
        /// Collects the current statement, counts, error and result XML into one protocol entry.
        /// </summary>
        private void SqlProt(int nHandleAltVorDisconnect = 0)
        {
            string cSql = this.cSql;
            string pcSqlProt = cSql;
            int nTally2 = this.nTally;
            int nErrNummer = this.nErrNummer;
            string pcErrText = this.cErrText;
            string cErrOdbc = "";
            string pcIntoKey = this.cIntoKey;
            string pcIntoName = this.cIntoName;
            int pnHandle = 0;
            string pcZielKz = this.cZielKz;
            string pcXmlResult = this.cXmlResult;

            // The handle is the first byte of the client connection id; after a disconnect, the
            // value saved by bDisConnect is used instead, and 0 means none.
            if (this.oConn != null)
            {
                var aByteArray = this.oConn.ClientConnectionId.ToByteArray();
                pnHandle = aByteArray[0];
            }
            else if (nHandleAltVorDisconnect > 0)
            {
                pnHandle = nHandleAltVorDisconnect;
            }

            var oSqlProt = new ClassSqlProt();
            oSqlProt.SqlProt(pcZielKz, pcSqlProt, nSec, nErrNummer, pcErrText, cErrOdbc, this.cSql, false, false, nTally2, pcIntoKey, pcIntoName, pnHandle, pcXmlResult);
        }

        /// <summary>
        /// Serialises the table to XML, keeping at most the first 100 rows: with 250 rows, rows 0
        /// to 99 are written. Clone copies only the schema, so rows are added one by one.
        /// </summary>
        private string bTableToString(DataTable oTable)
        {
            var oStringWriter = new StringWriter();
            string cXml;

            if (oTable.Rows.Count > 100)
            {
                var oOhne = oTable.Clone();

                int nZaehl = 0;
                while (nZaehl < 100)
                {
                    oOhne.Rows.Add(oTable.Rows[nZaehl].ItemArray);
                    ++nZaehl;
                }

                oOhne.WriteXml(oStringWriter);   // nur 100
            }
            else
            {
                oTable.WriteXml(oStringWriter);  // alles
            }

            cXml = oStringWriter.ToString();

            return cXml;
        }

        /// <summary>
        /// Runs a SELECT into the DataTable tmpResult and returns its row count, or the error
        /// converted from the failed result.
        /// </summary>
        internal DDretInt bSuchSelectInternToTable(string cSqlSelect)
        {
            DDretInt nTally2 = new DDretInt(-1, "", "", 0);

            this.nTally = 0;
            DDretBool ol = this.bExec(cSqlSelect, "DATATABLE", "tmpResult");

            if ((bool)ol)
            {
                nTally2.enIntValue = this.nTally;
            }
            else
            {
                nTally2 = ol.fErrToRetInt();
            }

            return nTally2;
        }
        /// <summary>
        /// Reads this connection's session id and the server's time in one query, passing the time
        /// to DDServerDateTime. Returns 0 when the query fails or returns no row, and overwrites
        /// oReturnDataTable, nTally and cSql.
        /// </summary>
        internal DDretInt bSelectSpId()
        {
            var o = new DDretInt(0, "", "", 0);
            DDretBool oRet = new DDretBool(false, "", "", 0);

            string cSelect = "";

            cSelect = "SELECT @@spid as xSpId, getdate() as xSqlDate ";

            DDretInt olReturn = bSuchSelectInternToTable(cSelect);

            if ((int)olReturn > 0)
            {
                var oCursor = oReturnDataTable;
                DataRow oRow = oCursor.Rows[0];
                int pnSpId = oRow.GetInt("xSpId");
                o = new DDretInt(pnSpId, "", "", 0);
                DDServerDateTime.SetSysDateTime(oRow.Field<DateTime>("xSqlDate"), false);

            }
            return o;
        }
    }
}
