/*
 * Reads and writes the prefix and suffix settings in veserbar, copying them one field at a time
 * between the table and a caller's DataRow. fSelect connects, begins a transaction, locks all
 * veserbar rows and copies the first row into oRow. It ends neither the transaction nor the
 * connection. fSpeichern opens its own connection and transaction, locks again and writes oRow's
 * eleven fields back. It then commits or rolls back, and disconnects.
 */
using System.Linq;
using System.Data;
using VFPlib;
using static pelveRel.DDRFreeSelect;
using fenvoBex;
using priteTor;
using garraTro;
using dnI18n;
using zaldeTra;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVveserbar : DDRFV000
    {

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public DDFVveserbar()
		{
			aSqlTabellen = new string[1] { "veserbar" };
		}

		/// <summary>
		/// Main Select {} 
		/// </summary>
		public override DDretDataTable fSelect(string key, DataRow oRow)
		{
			var tableAlias = "veserbar";
			var ret = new DDretDataTable();

			var ok = oTran.bConnect();
			if (ok) {
                ok = oTran.bTranBegin(tableAlias);
            }

			if (ok)
			{
				// The lock covers every row ("1 = 1"); if it fails, ret stays the empty
				// DDretDataTable created above and oRow is left unchanged.
				DDretBool locked = oTran.bLock("veserbar", "1 = 1", null, fameh._klNoFoundMeldung, false); // prüft, ob Datensätze blockiert werden können
				if (locked)
				{
					// Datensätze holen
					var sqlText = "SELECT * from veserbar with(nolock)";
					ret = bSuchToDataTable(sqlText, "");
					// Only the first returned row is used; it is copied into the same eleven
					// fields that fSpeichern writes back.
					DataRow rowSerbar = ret.fGetTopOne();

					oRow?.SetField("sbbelpref", rowSerbar.Field<string>("sbbelpref"));
					oRow?.SetField("sbbelsuff", rowSerbar.Field<string>("sbbelsuff"));
					oRow?.SetField("sbdatpref", rowSerbar.Field<string>("sbdatpref"));
					oRow?.SetField("sbdatsuff", rowSerbar.Field<string>("sbdatsuff"));
					oRow?.SetField("sbarpref", rowSerbar.Field<string>("sbarpref"));
					oRow?.SetField("sbarsuff", rowSerbar.Field<string>("sbarsuff"));
					oRow?.SetField("sbserpref", rowSerbar.Field<string>("sbserpref"));
					oRow?.SetField("sbsersuff", rowSerbar.Field<string>("sbsersuff"));
					oRow?.SetField("sbohne1", rowSerbar.Field<string>("sbohne1"));
					oRow?.SetField("sbohne2", rowSerbar.Field<string>("sbohne2"));
					oRow?.SetField("sbohne3", rowSerbar.Field<string>("sbohne3"));
				} else {
					ok.elOk = false;
				}
			}

			return ret;
		}

		/// <summary>
		/// Main Speichern {} 
		/// </summary>
		public override DDretBool fSpeichern(string key, DataRow oRow)
		{
			var tableAlias = "updateVeserbar";
			DDretBool ok = oTran.bConnect();
			if (ok) {
                ok = oTran.bTranBegin(tableAlias);
            }

			DDretBool locked = oTran.bLock("veserbar", "1 = 1", null, fameh._klNoFoundMeldung, false); // prüft, ob Datensätze blockiert werden können
			if (locked)
			{
				// The UPDATE has no WHERE clause, so every row in veserbar is set to these eleven
				// values from oRow.
				string sqlText = $@"UPDATE veserbar 
SET sbbelpref =  {oRow.Field<string>("sbbelpref").CharExp(false)}
, sbbelsuff = {oRow.Field<string>("sbbelsuff").CharExp(false)} 
, sbdatpref = {oRow.Field<string>("sbdatpref").CharExp(false)}
, sbdatsuff = {oRow.Field<string>("sbdatsuff").CharExp(false)}
, sbarpref  = {oRow.Field<string>("sbarpref").CharExp(false)}
, sbarsuff =  {oRow.Field<string>("sbarsuff").CharExp(false)}
, sbserpref = {oRow.Field<string>("sbserpref").CharExp(false)}
, sbsersuff = {oRow.Field<string>("sbsersuff").CharExp(false)}
, sbohne1 =   {oRow.Field<string>("sbohne1").CharExp(false)}
, sbohne2 =   {oRow.Field<string>("sbohne2").CharExp(false)}
, sbohne3 =   {oRow.Field<string>("sbohne3").CharExp(false)}";
				ok = oTran.bSql(sqlText, false);
			}
			// When the lock fails the UPDATE is skipped and ok still holds the begin result;
			// either way the connection is closed afterwards.
			if (ok) {
                ok = oTran.bTranCommit(tableAlias);
            } else {
                oTran.bTranRollback(tableAlias);
            }

            // die DB Connection beenden
            oTran.bDisConnect();

			return ok;
		}

	}
}
