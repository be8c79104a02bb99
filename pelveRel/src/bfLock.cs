/*
 * Tries to place update locks on table rows for a write transaction and, when that fails, finds
 * out who holds them and builds a user message. bLock builds a hinted SELECT and passes it to
 * bSqlLock. bSqlLock runs it on the transaction's connection with a short timeout. Meanwhile a
 * second bfLock instance on a background task waits almost that long, then reads blocked/blocking
 * session pairs over its own admin connection. bSqlLock matches those pairs to the transaction's
 * session id and returns a BlockInfo whose nSperreReturn code bLock turns into message 600, 648 or
 * 649.
 */
namespace pelveRel
{
    using dnI18n.Properties;
    using zaldeTra;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using VFPlib;

    internal class bfLock
    {
        /// <summary>
        /// Filled by ReadDataTask on a worker thread; each entry pairs a waiting session with the
        /// session blocking it and the blocker's login and host.
        /// </summary>
        internal List<BlockInfo> oBlockInfoListe { get; set; } = new List<BlockInfo>();
        /// <summary>
        /// Set to true only after every row has been read; bSqlLock checks it once bExec returns
        /// and treats false as no blocking information (outcome 2).
        /// </summary>
        internal bool lBlockInfoGespeichert = false;

        /// <summary>
        /// Starts ReadDataTask without waiting for it; the caller sees the result only through
        /// lBlockInfoGespeichert and oBlockInfoListe.
        /// </summary>
        internal void ReadDataInAsyncTask(int nTimeOutFuerSperre)
        {
            Task.Run(() => { ReadDataTask(nTimeOutFuerSperre); });
        }

        /// <summary>
        /// Uses its own admin connection so it can read the process list while the transaction's
        /// connection is stuck waiting for the lock.
        /// </summary>
        private void ReadDataTask(int nTimeOutFuerSperre)
        {
            string cSqlVerbindungsString;
            SqlConnection SqlConn;
            string cSelect;
            SqlCommand SqlComm;
            SqlDataReader reader;
            bfSql bfSql;
            string cZeilenPlusDaten = "";

            bfSql = new BfSqlWrite("oTran");
            cSqlVerbindungsString = bfSql.bGetConnStringSystemAdmin();
            SqlConn = new SqlConnection(cSqlVerbindungsString);
            // Waits one second less than the lock query's timeout so the snapshot is taken while
            // that query is still blocked: a 3-second timeout sleeps 2 seconds, a 1-second timeout
            // reads at once.
            Thread.Sleep((nTimeOutFuerSperre - 1) * 1000);

            SqlConn.Open();

            // Each blocked row (tmpBl) is joined to the process row of its blocker, so loginame
            // and hostname describe the blocking session, spid is the waiting session and blocked
            // is the blocker's id; hostname is cut to 12 characters.
            cSelect = @"
SELECT loginame as xLoginame,
substring(hostname, 1, 12) as xHostname,
tmpBl.spid, tmpBl.blocked
FROM sys.sysprocesses as tmpSys 
inner join
    (select spid, blocked from sys.sysprocesses where blocked <> 0) as tmpBl
    on tmpSys.spid = tmpBl.blocked
";
            SqlComm = new SqlCommand(cSelect, SqlConn);
            reader = SqlComm.ExecuteReader();
            while (reader.Read())
            {
                BlockInfo oNeu = new BlockInfo()
                {
                    cLoginame = reader["xLoginame"].ToString().Trim(),
                    cHostname = reader["xHostname"].ToString().Trim(),
                    nBlockierterSpid = Convert.ToInt32(reader["spid"]),
                    nBlockiererSpid = Convert.ToInt32(reader["blocked"])
                };
                oBlockInfoListe.Add(oNeu);
                cZeilenPlusDaten = cZeilenPlusDaten + $"xLoginame: {oNeu.cLoginame}, xHostname: {oNeu.cHostname}, spid: {oNeu.nBlockierterSpid}, blocked: {oNeu.nBlockiererSpid}" + "\r\n";
            }

            lBlockInfoGespeichert = true;
            SqlConn.Close();
        }

        /// <summary>
        /// Writes the given text to the SQL protocol with a row count, using it both as statement
        /// and as logged SQL, with no target, timing or error details.
        /// </summary>
        private void bLockInSqlProtSpeichern(string pcSqlProt, int pnTally = 0)
        {
            ClassSqlProt oAusfuehrung = new ClassSqlProt();
            oAusfuehrung.SqlProt("", pcSqlProt, 0, 0, "", "", pcSqlProt, false, false, pnTally, "", "", 0, "");
        }

        public DDretBool bLock(BfSqlWrite oTran, string cTabName, string cWhere, DDprimKey oPrimKey, bool lBeimNichtGefundenMeldung = false, bool lExclSperren = false)
        {
            DDretBool oRet = new DDretBool(false, "", "", 0);
            string cSelect, cWhere2, cRowId, cSqlWorkStation, cTopAfterDelete, cColForSelect, cPrg;
            BlockInfo oBi;
            int nRet;

            // Upper case is needed because bLockBlockFeldNameFuerSelect compares against
            // upper-case table names.
            cTabName = cTabName.ToUpper();
            // In exclusive mode one row is enough, since TABLOCK covers the whole table.
            cTopAfterDelete = lExclSperren ? " TOP 1 " : "";
            cSqlWorkStation = ExeStart.DDdspath._dWorkStation;

            // An empty condition selects every row; otherwise cWhere is replaced by the full WHERE
            // clause for reuse in the key lookup below.
            cWhere2 = cWhere == string.Empty ? "" : " WHERE " + cWhere;
            cWhere = cWhere2;


            // The query returns only a constant, the session id and the server time; the hint
            // takes the locks, which SQL Server keeps until the enclosing transaction ends.
            // Example: table kunden, condition kdnummer = 5, not exclusive gives SELECT 0 as xKey,
            // @@spid as xSpId, getdate() as xSqlDate FROM KUNDEN WITH(UPDLOCK)  WHERE kdnummer =
            // 5.
            cSelect = $@"SELECT {cTopAfterDelete}0 as xKey, @@spid as xSpId, getdate() as xSqlDate FROM {cTabName}{(lExclSperren ? " WITH(TABLOCK,UPDLOCK) " : " WITH(UPDLOCK) ")}" + cWhere2;
            cPrg = oTran.bPrgMitThreadInfo();
            // The caller-path comment lengthens the text, which counts toward the 500-character
            // limit bSqlLock uses to pick its timeout.
            cSelect = cSelect + " \r\n\r\n" + cPrg;
            oBi = bSqlLock(oTran, cSelect);
            nRet = oBi.nSperreReturn;

            // Outcomes 0 (locked) and 3 (no matching rows) both count as success; 1 (blocker
            // found) and 2 (blocker unknown) build a message.
            if (nRet != 0 && nRet != 3)
            {
                oRet.elOk = false;
                string cLoginame = oBi.cLoginame;
                string cHostname = oBi.cHostname;
                string cSysComputer = " [" + cHostname + " - " + cLoginame + "] ";
                cColForSelect = bLockBlockFeldNameFuerSelect(cTabName);
                string cDatensatzSperrung = "";
                // Only tables known to bLockBlockFeldNameFuerSelect get the locked record's key
                // shown; for others it stays empty.
                if (!string.IsNullOrWhiteSpace(cColForSelect))
                {
                    // SELECT Locked Key
                    string cSelectSperrkey = $@"
SELECT {cTopAfterDelete} {cColForSelect} as xKey, @@spid as xSpId, getdate() as xSqlDate
FROM {cTabName} WITH(NOLOCK)
{cWhere}";
                    // The key query uses NOLOCK so it reads past the held locks instead of waiting
                    // on the blocker; it runs through a separate read object.
                    BfSqlRead oBfSuchSqlRead = new BfSqlRead("oSuch");
                    DDretDataTable oRetDtSperrWort = oBfSuchSqlRead.bSuchToDataTable(cSelectSperrkey);
                    // Only a positive row count reads the key, and only the first row's key is
                    // shown.
                    if ((int)oRetDtSperrWort > 0)
                    {
                        DataTable oSuchTable = oRetDtSperrWort.fGetDataTable();
                        cDatensatzSperrung = oSuchTable.Rows[0]["xKey"].ToString();
                    }
                }

                string cMessage = "";
                int nMessageId = 0;

                // No login and host means no blocker was matched (outcome 2 or an empty
                // BlockInfo), so only the generic locked-record message 600 is shown.
                if (string.IsNullOrWhiteSpace(cLoginame) && string.IsNullOrWhiteSpace(cHostname))
                {
                    cMessage = Resources._t0600_datensatz_gesperrt + "\r\n" + cDatensatzSperrung;
                    nMessageId = 600;
                }
                else if (cLoginame.Trim() == ExeStart.DDdspath._dWorkStation)
                {
                    // The blocker logs in under this workstation's own name, so the user is
                    // blocking themselves from another function of the program: message 649.
                    cMessage =
                        Resources._t0649_1_die_daten_werden_von_ihnen_z_zt_in_einer +
                        "\r\n" +
                        Resources._t0649_2_anderen_funktion_des_systems_bearbeitet +
                        "\r\n" +
                        cDatensatzSperrung;
                    nMessageId = 649;
                }
                else
                {
                    // Another workstation holds the lock; message 648 names it in brackets as
                    // [HOST - LOGIN].
                    cMessage =
                        Resources._t0648_1_die_daten_werden_zzt +
                        "\r\n" +
                        Resources._t0648_2_von_arbeitsplatz + cSysComputer + Resources._t0648_3_bearbeitet +
                        "\r\n" +
                        cDatensatzSperrung;
                    nMessageId = 648;
                }

                // A run of question marks in the resource texts is filled with this workstation's
                // name.
                cMessage = cMessage.Replace("??????????", ExeStart.DDdspath._dWorkStation);

                oRet.ecMessage = cMessage;
                oRet.enMessageId = nMessageId;
                oRet.elOk = false;
            }
            else
            {
                oRet.elOk = true;
            }

            return oRet;
        }

        /// <summary>
        /// Maps a table name to the column or column expression that identifies its records in the
        /// locked-record message; unlisted tables yield an empty string and no key lookup.
        /// </summary>
        private string bLockBlockFeldNameFuerSelect(string cTabName)
        {
            string cFeldName = "";
            cTabName = cTabName.ToUpper();

            if (cTabName == "AEL")
                cFeldName = "artyp + aranummer";
            else if (cTabName == "KUNDEN")
                cFeldName = "kdnummer";
            else if (cTabName == "LIEF")
                cFeldName = "lfnummer";
            else if (cTabName == "WORKK")
                cFeldName = "wslock";
            else if (cTabName == "WORKP")
                cFeldName = "wpwsname";
            else if (cTabName == "AELMBEST")
                cFeldName = "wslock";
            else if (cTabName == "ADRESSEN")
                cFeldName = "adnummer";
            else if (cTabName == "BESTKK" || cTabName == "RECHKK")
                cFeldName = "bsbelnr";
            else if (cTabName == "BESTLK")
                cFeldName = "lbbelnr";
            else if (cTabName == "RECHLK")
                cFeldName = "lrbelegnr";

            return cFeldName;
        }

        /// <summary>
        /// Runs the lock query on oTran's connection and classifies the result: 0 locked, 1 blocked
        /// by a session found in the snapshot, 2 failed with no matching blocker, 3 ran but found
        /// no rows, -1 no connection. Always returns a BlockInfo, an empty one when no blocker
        /// matched.
        /// </summary>
        private BlockInfo bSqlLock(BfSqlWrite oTran, string cSelectLock)
        {
            List<BlockInfo> oGefunden = new List<BlockInfo>();
            int nSperreReturn = -1;
            DateTime dStart = DateTime.Now;
            bool lVerbunden;
            bool lProtErzwingen = false;
            BlockInfo oBi;
            string cProt, cErgebnis;

            // Reset so nTallyGesperrt never shows the count of an earlier lock.
            oTran.nTallyGesperrt = 0;

            // Zero settings fall back to 180 seconds for long queries and 3 seconds for lock
            // queries.
            int nQueryTimeOut = ExeStart.DDve._ve371SqlQueryTimeOut;
            if (nQueryTimeOut == 0)
            {
                nQueryTimeOut = 180;
            }
            int nLockTimeOut = ExeStart.DDve._ve372SqlLockQueryTimeOut;
            if (nLockTimeOut == 0)
            {
                nLockTimeOut = 3;
            }
            // Texts over 500 characters get the general query timeout instead of the short lock
            // timeout; the same value drives both the command timeout and the reader's sleep.
            int nTimeOut = cSelectLock.Length > 500 ? nQueryTimeOut : nLockTimeOut;

            // A missing or closed connection is reopened through bConnect; if that fails nothing
            // runs and the outcome stays -1.
            if (oTran.oConn == null || oTran.oConn.State == ConnectionState.Closed)
            {
                lVerbunden = (bool)oTran.bConnect();
            }
            else
            {
                lVerbunden = true;
            }

            if (lVerbunden)
            {
                bool lAusgefuehrt = false;
                bool lKeineDaten = false;
                // A fresh instance keeps the reader's list and flag apart from this object and
                // from earlier calls.
                bfLock oBlockLeser = new bfLock();
                oBlockLeser.ReadDataInAsyncTask(nTimeOut);
                DDretBool oRet = oTran.bExec(cSelectLock, "CURSOR", "tmpSperr", false, false, false, nTimeOut);
                if ((bool)oRet)
                {
                    if (oTran.nTally > 0)
                    {
                        oTran.nTallyGesperrt = oTran.nTally;
                        // Keeps the session id from the lock query itself, so a later failed lock
                        // can match it against the snapshot without asking the server.
                        oTran.nSpId = oTran.oReturnDataTable.Rows[0].GetInt("xSpId");
                    }
                    else if (oTran.nTally == 0)
                    {
                        lKeineDaten = true;
                    }
                    lAusgefuehrt = true;
                }
                else if (oRet.enMessageId != -2)
                {
                    // Unless the failure carries -2, the SqlClient timeout number, the protocol
                    // entry is forced.
                    oTran.cSql = cSelectLock;
                    lProtErzwingen = true;
                }

                if (lAusgefuehrt)
                {
                    nSperreReturn = lKeineDaten ? 3 : 0;
                }
                else if (!oBlockLeser.lBlockInfoGespeichert)
                {
                    nSperreReturn = 2;
                }
                else
                {
                    // Without a known session id it is queried from the server; this overwrites
                    // oReturnDataTable, nTally and cSql on oTran.
                    if (oTran.nSpId == 0)
                    {
                        oTran.nSpId = (int)oTran.bSelectSpId();
                    }
                    // Keeps the snapshot entries where this connection's session is the one
                    // waiting; several may match and only the first is reported.
                    oGefunden = oBlockLeser.oBlockInfoListe.Where(item => item.nBlockierterSpid == oTran.nSpId).ToList();
                    nSperreReturn = oGefunden.Count > 0 ? 1 : 2;
                }
            }

            // An empty BlockInfo keeps the result non-null, with empty login and host, which bLock
            // turns into message 600.
            if (oGefunden.Count == 0)
            {
                oGefunden.Add(new BlockInfo());
            }
            oBi = oGefunden[0];
            oBi.nSperreReturn = nSperreReturn;

            // Example protocol text for a block: 1~~~bSqlLock('SELECT
            // ...');block...LOGIN.HOST;ni=3.02 --> Blockiert von.
            cProt = $"{nSperreReturn}~~~bSqlLock('{cSelectLock}')";
            if (nSperreReturn == 1)
            {
                cProt = cProt + ";block..." + oBi.cLoginame + "." + oBi.cHostname;
            }
            oTran.nSec = dStart.GetPassedTimeSpan().TotalSeconds;
            cProt += $";ni={dStart.GetPassedTimeSpan().TotalSeconds}";

            switch (nSperreReturn)
            {
                case 0:
                    cErgebnis = "Erfolgreich gesperrt";
                    break;
                case 1:
                    cErgebnis = "Blockiert von";
                    break;
                case 2:
                    cErgebnis = "Nicht gesperrt, keine Blockierung gefunden";
                    break;
                case 3:
                    cErgebnis = "Nicht gesperrt, keine Daten gefunden";
                    break;
                default:
                    cErgebnis = "???";
                    break;
            }

            cProt = cProt + " --> " + cErgebnis;
            // cSql is replaced by the protocol text because bProtokoll logs whatever cSql holds.
            oTran.cSql = cProt;
            oTran.bProtokoll(0, lProtErzwingen);
            return oBi;
        }
    }
}
