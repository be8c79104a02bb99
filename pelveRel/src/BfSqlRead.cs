/*
 * Runs read-only SELECT statements and returns either a row count or a filled DataTable, together
 * with any error details. bSuchSelect is the single path the other methods use. It opens a
 * connection only when none is open, sends the statement through bSelect and bExec, reads the row
 * tally, and closes only a connection it opened itself. bSuchVorhanden and bSuchCount build their
 * SELECT text from a table name and an optional filter, and bSuchToDataTable returns the count
 * together with the result table.
 */
using System.Data;
using System.Data.SqlClient;

namespace pelveRel
{
	internal class BfSqlRead : bfSql
	{
		internal BfSqlRead(string cZielKz = "oSuch")
		{
			this.cZielKz = cZielKz;
		}

		public DDretBool bConnectRead(int nMitTransaktion = 0) => bConnect();

		// ******************************* Suche liefert Zahlenwert + DataTable ********************************************
		internal DDretInt bSuchSelect(string cSql,
									 string cIntoKey = "", // cIntoKey = DATATABLE|DATASET|CURSOR
									 string cIntoName = "",
									 string cUseAlias = "",
									 bool lAsyn = false,
									 object oIntoSuch = null,
									 SqlParameter[] parameter = null) {
			// Starts at -1, so a result that never reaches the select step still reads as
			// negative; a failed connect sets it to -2.
			var oRetErrSucheAnzahl = new DDretInt(-1);
			var oRetOk = new DDretBool(false);
			var loConnOpen = false;

			// --- Connect, falls nicht vorhanden
			if (oConn == null || oConn.State == ConnectionState.Closed) {
				oRetOk = bConnect();
				if (oRetOk)
					loConnOpen = true;
				else {
					oRetErrSucheAnzahl = oRetOk.fErrToRetInt();
					oRetErrSucheAnzahl.enIntValue = -2;
				}
			} else oRetOk.elOk = true;

			// --- Suche
			if (oRetOk) {
				// For ARRAY and SLIST no query runs here, so the count stays at its starting
				// value.
				if (cIntoKey == "ARRAY" || cIntoKey == "SLIST") {
				} else {
					oRetOk = bSelect(cSql, cIntoKey, cIntoName, parameter: parameter);
				}
				if (oRetOk)
					oRetErrSucheAnzahl.enIntValue = nTally;
				else {
					oRetErrSucheAnzahl = oRetOk.fErrToRetInt();
				}
			}
			// Only a connection opened by this call is closed, so the caller's connection state is
			// unchanged afterwards.
			if (loConnOpen) {
				var oRetLocalClose = bDisConnect();
			}

			return oRetErrSucheAnzahl;
		} //bSuchSelect

		internal DDretBool bSuchVorhanden(string cTabName, string cWhere = "") {
			var oRetVorhanden = new DDretBool(false);
			// TOP 1 limits the probe to at most one row, so the tally is either 0 or 1.
			var cSql = $"SELECT TOP 1 0 FROM {cTabName} WITH(NOLOCK)";

			if (cWhere != "")
				cSql += $" WHERE {cWhere}";

			var oRetSucheRows = bSuchSelect(cSql, "DATATABLE");
			// A negative result carries the connect or select error; otherwise the row exists when
			// at least one row came back.
			if (oRetSucheRows < 0) {
				oRetVorhanden = oRetSucheRows.fErrToRetBool();
			}
			else oRetVorhanden.elOk = (int)oRetSucheRows > 0;

			return oRetVorhanden;
		} //bSuchenVorhanden

		internal DDretInt bSuchCount(string cTabName, string cWhere = "") {
			var oRetCount = new DDretInt(0);
			var cSql = $"SELECT COUNT(*) as xCount FROM {cTabName} WITH(NOLOCK)";

			if (cWhere != "")
				cSql += $" WHERE {cWhere}";

			var oRetSucheRows = bSuchSelect(cSql, "DATATABLE");
			// COUNT(*) returns one row, so the tally is normally 1 and the number is read from
			// xCount: 37 matching rows give one row with xCount 37, and the result is 37.
			if (oRetSucheRows < 0) {
				oRetCount = oRetSucheRows;
			}
			else if ((int)oRetSucheRows == 0) {
				oRetCount.enIntValue = 0;
			}
			else
				oRetCount.enIntValue = oReturnDataTable.Rows[0].GetInt("xCount");

			return oRetCount;
		} //bSuchenCount

		private DDretBool bSelect(string cSql, string cIntoKey = "", string cIntoName = "", object oIntoSuch = null, SqlParameter[] parameter = null) {
			var oRetOk = new DDretBool(false);
			// Reset before the exec, so a failed or skipped select leaves the tally at 0.
			nTally = 0;

			cIntoKey = cIntoKey == "CURSOR" ? "DATATABLE" : cIntoKey; // VFP-Cursor einheitlich in C# auf DataTable mappen

			// Keys other than DATATABLE and DATASET run nothing and return the initial false; the
			// DATASET branch passes no parameters.
			switch (cIntoKey) {
				case "DATATABLE":
					if (cIntoName == "") cIntoName = "tmpResult";
					oRetOk = bExec(cSql, cIntoKey, cIntoName, parameter: parameter);
					break; // DATATABLE
				case "DATASET":
					if (cIntoName == "") cIntoName = "tmpResult";
					oRetOk = bExec(cSql, cIntoKey, cIntoName);
					break; // DATASET
			}

			this.cIntoKey = cIntoKey;
			this.cIntoName = this.cIntoName == "ARRAY" ? "" : this.cIntoName;

			this.cIntoKey = "";
			this.cIntoName = "";

			return oRetOk;
		}

		internal DDretDataTable bSuchToDataTable(string cSql, string cIntoName = "", params SqlParameter[] parameter) {
			var oRetSuchen = bSuchSelect(cSql, "DATATABLE", cIntoName, parameter: parameter);
			// Zero rows still counts as success and returns count 0 with oReturnDataTable.
			if (oRetSuchen >= 0)
				return new DDretDataTable((int)oRetSuchen, oReturnDataTable);
			else
				return new DDretDataTable((int)oRetSuchen, oRetSuchen.ecMessage, oRetSuchen.ecZusatzText, oRetSuchen.enMessageId);
		} // bSuchenToDataTable
	} //class
} //namespace
