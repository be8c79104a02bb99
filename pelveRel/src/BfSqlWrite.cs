/*
 * Runs data-changing statements on SQL Server and manages explicit transactions on the instance's
 * connection. bSql, bTranBegin, bTranCommit, bTranRollback, bSetPunkt and fInsertUndGetIdentity
 * expect the caller to have connected first. bTranConnExecCommit,
 * bTranConnExecRollback_ForUnitTest and fTranConnectInsertUndGetIdentityCommit each connect,
 * begin, execute, commit or roll back, and disconnect in one call. Begin has to come before commit
 * or rollback on the same instance, because the transaction belongs to that connection's session.
 * Row locking is handed to bfLock, which receives this writer.
 */
using System.Data;

namespace pelveRel
{
	internal class BfSqlWrite : bfSql
	{
		internal BfSqlWrite(string cZielKz = "oTran")
		{
			this.cZielKz = cZielKz;
		}

		internal DDretBool bSql(string cSql, bool lAsyn = false) {
			var loRet = new DDretBool(true);
			this.lAsyn = lAsyn;
			//SQL-Connection muss geöffnet sein
			nTally = 0;
			// An empty statement is skipped and counts as success.
			if (cSql != string.Empty) loRet = bExec(cSql);
			return loRet;
		}

		internal DDretBool bTranBegin(string cTranName = "") {
			// With the default empty name this sends BEGIN TRANSACTION followed only by blanks,
			// which is an unnamed transaction.
			var cSql = $"BEGIN TRANSACTION {cTranName + new string(' ', 20)}";
			var oRet = bExec(cSql);
			if (oRet) {
				// The session id is read only after the transaction has started.
				nSpId = (int)bSelectSpId();
			}

			return oRet;
		}

		internal DDretBool bTranCommit(string cTranName = "") {
			var cSql = $"COMMIT TRANSACTION {cTranName + new string(' ', 20)}";
			return bExec(cSql);
		}

		internal DDretBool bTranRollback(string cPunktName = "") {
			// Passing a savepoint name set by bSetPunkt rolls back only to that savepoint; the
			// default empty name rolls back the whole transaction.
			var cSql = $"ROLLBACK TRANSACTION {cPunktName}";
			return bExec(cSql);
		}

		/// <summary>
		///  Kürzeste SQL-Transaktion: Connect, Begin, Exec, Commit (bei Fehler Rollback), Disconnect
		/// </summary>
		internal DDretBool bTranConnExecCommit(string cExecSql, string cTranName = "ANONYMOUS") {
			var loRet = bConnect();
			if (loRet) {
				loRet = bTranBegin(cTranName);
				if (loRet) {
					loRet = bExec(cExecSql);
					if (loRet)
						loRet = bTranCommit(cTranName);
					else {
						// The rollback result is discarded, so the caller receives the exec error
						// rather than the rollback outcome.
						var oRetOk = bTranRollback(cTranName);
					}
				}

				// Runs after either commit or rollback; when the connect fails, nothing after it
				// runs.
				bDisConnect();
			}

			return loRet;
		}

		/// <summary>
		///  Kürzeste SQL-Transaktion für Unit-Testing mit Rollback
		/// </summary>
		internal DDretBool bTranConnExecRollback_ForUnitTest(string cExecSql) {
			var loRet = bConnect();
			if (loRet) {
				loRet = bTranBegin();
				if (loRet) {
					loRet = bExec(cExecSql);
					// The rollback runs even after a successful exec, so the statement's work is
					// undone while the method still returns the exec result.
					var unused = bTranRollback();
				}

				bDisConnect();
			}

			return loRet;
		}

		internal DDretBool bLock(string cTabName, string cWhere, DDprimKey oPrimKey = null, bool lBeimNichtGefundenMeldung = false, bool lExclSperren = false) {
			var bfLock = new bfLock();

			var oRetLock = bfLock.bLock(this, cTabName, cWhere, oPrimKey, lBeimNichtGefundenMeldung, lExclSperren);
			return oRetLock;
		} //bLock

		internal bool bConnPruefen() {
			var loRet = false;
			if (oConn != null)
				if (oConn.State == ConnectionState.Open) {
					// Requires a live round trip that returns at least one row; an Open state
					// alone does not make this true.
					var oRetGetDate = bSuchSelectInternToTable("SELECT getdate() as xDate");
					if (oRetGetDate > 0) {
						loRet = true;
					}
				}

			return loRet;
		} //bConnPruefen

		internal bool bSetPunkt(string cPunktName) {
			// Outside a transaction the statement does nothing, but the exec result is still
			// returned.
			var cSql = $"IF @@trancount > 0 SAVE TRANSACTION {cPunktName}";
			var oRetExec = bExec(cSql);
			return oRetExec;
		}

		#region Insert

		/// <summary>
		/// Ausführung von SQL-Statement für einen INSERT und Rückgabe des Identity-Spalteninhalts des neuen Datensatzes (NoCount muss auf aus gestellt sein)
		/// </summary>
		internal DDretInt fInsertUndGetIdentity(string cSqlInsert) {
			var oRetIdentity = new DDretInt(0);
			// Appended to the same batch so that SCOPE_IDENTITY sees the identity value created by
			// this insert.
			cSqlInsert += " SELECT SCOPE_IDENTITY() as xNeuID";

			var oRetExec = bSuchSelectInternToTable(cSqlInsert);
			if (oRetExec > 0) {
				var nNeuId = oReturnDataTable.Rows[0].GetInt("xNeuID");
					oRetIdentity.enIntValue = nNeuId;
			}
			else
				oRetIdentity = oRetExec.fErrToRetBool().fErrToRetInt();

			return oRetIdentity;
		}//fInsertUndGetIdentity

		/// <summary>
		///		kombinierte DB-Methode von Connect //	Tran-begin //	insert	//	Tran-commit //	Primärschlüsselinhalt des neuen Datensatzes
		/// </summary>
		internal DDretInt fTranConnectInsertUndGetIdentityCommit(string cSqlInsert, string cSqlInsertPlus = "") {
			var oRetSpeichernNeuerDS = new DDretInt(0);
			cSqlInsert += " SELECT SCOPE_IDENTITY() as xNeuID ";
			// The extra SQL runs after the identity select, still inside the same transaction.
			if (!string.IsNullOrWhiteSpace(cSqlInsertPlus))
				cSqlInsert += " " + cSqlInsertPlus;

			var oRetConnect = bConnect();
			if (oRetConnect) {
				oRetConnect = bTranBegin();
				if (oRetConnect) {
					var oRetExec = bSuchSelectInternToTable(cSqlInsert);
					if (oRetExec > 0) {
						var nNeuId = oReturnDataTable.Rows[0].GetInt("xNeuID");
						oRetSpeichernNeuerDS.enIntValue = nNeuId;
						oRetConnect = bTranCommit();
					}
					else {
						// No row back means the batch failed, so the transaction is rolled back
						// and the exec error is kept.
						var oRetLocalRollback = bTranRollback();
						oRetConnect = oRetExec.fErrToRetBool();
					}
				}

				bDisConnect();
			}

			// A failed connect, begin or commit replaces the new ID with the error, so an ID is
			// returned only after a successful commit.
			if (!oRetConnect)
				oRetSpeichernNeuerDS = oRetConnect.fErrToRetInt();

			return oRetSpeichernNeuerDS;
		} //fTranConnectInsertUndGetIdentityCommit


		#endregion
	} //class
} //namespace
