namespace pelveRel.CalneRio.CalneRioForView
{
	#region using

	using dnI18n;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Entity.Core;
	using System.Linq;
	using static pelveRel.DDRFreeSelect;
	using fenvoBex;
	using priteTor;
	using garraTro;
	using zaldeTra;
	using System.ComponentModel.Design;
	#endregion

	/// <summary>
	/// vePrintGr - Klasse für Verarbeitung
	/// gesamt
	/// </summary>
	internal sealed class DDFVveprintgr : DDRFV000
	{
		#region *** Variablen ****
		/// <summary>
		/// Transaction name shared by the lock in BlockVeprint, the rollback in DiscardBlock and
		/// CompleteTransaction, so all of them act on the same named transaction.
		/// </summary>
		private const string _transname = "veprintg";
		#endregion

		#region ** Klasse DdfVveprintgr() **
		public DDFVveprintgr()
		{
			// Printer groups, their assignments and the registered users or workstations all live
			// in the one veprint table and are told apart by vpwskey: 'G' is a group, 'Z' an
			// assignment, 'A' or 'N' a user.
			aSqlTabellen = new string[1] { "veprint" };
		}
		#endregion ** Klasse DdfVveprintgr() **


		#region fSelect() **
		/// <summary>
		/// Führt Select(){}
		/// </summary>
		/// <param name="key">Kriterium</param>
		/// <param name="parameter">Parameter</param>
		/// <returns>DdRetTable</returns>
		public override DDretDataTable fSelect(string key, params string[] parameter)
		{

			// Datenbank sperren
			var ok = BlockVeprint();
			// Stays null when the lock fails; the error result is then built further down from ok.
			DDretDataTable ret = null;
			if (ok)
			{
				// Benutzer bzw. Arbeitsplätze holen
				var sqlText = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk
				? $@"
SELECT vpwsname as wsname, 0 as wsbnummer,
'' as kobname, '' as xGruppe
FROM veprint WITH(NOLOCK)
WHERE vpwskey = 'N' and vpmankey = {ExeStart.DDman.nPrinter}
and not exists(SELECT vpwskey FROM veprint as xPr WITH(NOLOCK)
WHERE xPr.vpwskey = 'G' and xPr.vpwsname = veprint.vpwsname
and xPr.vpmankey = {ExeStart.DDman.nPrinter})
GROUP by vpwsname
ORDER BY vpwsname
" : $@"
SELECT wsname, case WHEN wsvalue = '' then 0 else cast(isnull(wsvalue, 0) as decimal(13,0)) end as wsbnummer,
isnull(kobname, space(20)) as kobname,
'' as xGruppe
FROM vews WITH(NOLOCK)
LEFT JOIN kobea WITH(NOLOCK) on kobnummer = case WHEN wsvalue = '' then 0 else cast(isnull(wsvalue, 0) as decimal(13,0)) end
and kobmankey = {ExeStart.DDman.nBearbeiter}
WHERE wsid = {ExeStart.DDws._wsbnummer}
ORDER BY wsname
";
				// In network mode the list holds 'N' names from veprint that have no 'G' row of
				// the same name, with wsbnummer 0 and empty kobname; otherwise it holds the
				// workstations from vews with their employee name.
				ret = DDRFreeSelect.bSuchToDataTable(sqlText, "");
				if (ret.elOk)
				{
					// Gruppen holen
					sqlText = $@"
SELECT vpwskey, vpwsname, vpprinter
FROM veprint WITH(NOLOCK)
WHERE vpwskey in('G', 'Z') and vpprkey = 'GGG' and vpmankey = {ExeStart.DDman.nPrinter}
ORDER BY vpwsname
";
					// Loads groups ('G') and assignments ('Z') in one query and splits them in
					// memory; this filter uses nPrinter as the client key, like the writes.
					var retGruppen = DDRFreeSelect.bSuchToDataTable(sqlText, "");
					if (retGruppen.elOk)
					{
						// aGrp is never filled or read.
						var aGrp = new List<string>();
						// With no group rows the "GRP" extended property is not added at all, so
						// callers must handle it being absent.
						if (retGruppen.enCount > 0)
						{
							// Gruppen
							// Listen Array der vorhandenen Gruppen
							var tabGrp = (from x in retGruppen.DataTable.AsEnumerable()
							              where x.Field<string>("vpwskey").Trim() == "G"
							              select x.Field<string>("vpwsname").Trim()).ToList();
							// Group names for the view's selection list, attached to the returned
							// table instead of being sent as extra rows.
							ret.DataTable.ExtendedProperties.Add("GRP", tabGrp);

							// zugeordnete Gruppen im Datatable entsprechend setzen
							var findRows = from x in retGruppen.DataTable.AsEnumerable()
							               where x.Field<string>("vpwskey").Trim() == "Z"
							               select x;
							string bea;
							string grp;
							foreach (var rowGru in findRows)
							{
								// For a 'Z' row vpwsname holds the user or workstation and
								// vpprinter holds the group name.
								bea = rowGru.Field<string>("vpwsname").Trim();
								grp = rowGru.Field<string>("vpprinter").Trim();
								var findBea = from x in ret.DataTable.AsEnumerable()
								              where x.Field<string>("wsname").Trim() == bea
								              select x;
								// Only the first matching row gets the group; the break stops
								// after one assignment per name.
								foreach (var rowBea in findBea)
								{
									rowBea["xGruppe"] = grp;
									break;
								}
							}
						}
					}
					else
					{
						// A failed group query replaces the user list so that the caller sees the
						// error.
						ret = retGruppen;
					}
				}
			}
			// The veprint lock from BlockVeprint stays open after a successful select; fDelete and
			// fSpeichern release it through DiscardBlock before they write.
			if (!(bool)ok)
			{
				// Rückgabe
				ret = ok.fErrToRetDataTable();
			}
			// Runs on every path, including the error result built from ok.
			SetExtendedProp(ret);
			return ret;
		}
		#endregion ** fSelect() **

		#region fDelete() **
		/// <summary>
		/// fDelete()	
		/// löscht die angegebenen Datensätze
		/// </summary>
		/// <param name="key">Kriterium</param>
		/// <param name="parameter">Parameter</param>
		/// <returns>DdRetBool</returns>
		public override DDretBool fDelete(string key, params string[] parameter)
		{
			// offene Datenbankverbindung beenden
			DiscardBlock();

			// das ist das Ergebnis
			var ok = oTran.bConnect();
			if (ok.elOk)
			{

				// die Transaktion starten
				ok = oTran.bTranBegin(_transname);

				// Statement erzeugen
				string sqlText;

				// key chooses what is deleted: "GRP" a group definition ('G'), "USR" a user row
				// ('N' or 'A'), anything else the group assignment ('Z') of the name in
				// parameter[0].
				if (key == "GRP")
				{
					/// Von der Zentrale aus wird eine Gruppe gelöscht
					/// Hier wird der der Name als Parameter übergeben
					if (ok)
					{
						// With no parameter this is null, which is passed into the WHERE clause.
						var trans = parameter.FirstOrDefault();
						sqlText = $@"
DELETE FROM veprint
WHERE vpwsname = {SqlFuncString.CharExp(trans, false)}
and vpprkey = 'GGG' 
and vpwskey = 'G' 
and vpmankey = {ExeStart.DDman.nPrinter}
";
						// Deleting a group leaves its 'Z' assignments in place; only the 'G' row
						// is removed.
						ok = oTran.bSql(sqlText, false);
					}

				}
				else if (key == "USR")
				{
					/// Von der Zentrale aus wird ein User gelöscht
					/// Hier wird der der Name als Parameter übergeben

					if (ok)
					{
						var trans = parameter.FirstOrDefault();
						// The user key has to match the one written by "ok_1" and tested by
						// "UserExists", or the row is not found.
						var ww = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk
							? SqlFuncString.CharExp("N", false)
							: SqlFuncString.CharExp("A", false);
						sqlText = $@"
DELETE FROM veprint
WHERE vpwsname = {SqlFuncString.CharExp(trans, false)}
and vpwskey = {ww}
and vpmankey = {ExeStart.DDman.nPrinter}
";
						ok = oTran.bSql(sqlText, false);
					}


				}
				else
				{
					/// Von einem ARBEITSPLATZ aus wird die jeweilige Gruppe entfernt
					/// Hier wird der der Name als Parameter übergeben
					if (ok)
					{
						var trans = parameter.FirstOrDefault();
						sqlText = $@"
DELETE FROM veprint
WHERE vpwsname = {SqlFuncString.CharExp(trans, false)}
and vpprkey = 'GGG'
and vpwskey = 'Z'
and vpmankey = {ExeStart.DDman.nPrinter}
";
						ok = oTran.bSql(sqlText, false);
					}
				}
				// Commits on success, otherwise rolls back; either way it disconnects.
				ok = CompleteTransaction(ok);
			}
			// das Ergebnis zurück-liefern
			return ok;
		}
		#endregion ** fDelete() **

		#region fSpeichern() **
		/// <summary>
		/// fSpeichern()	
		/// Aktualisiert/Insert Datensätze
		/// </summary>
		/// <param name="key">Kriterium</param>
		/// <param name="parameter">Parameter</param>
		/// <returns>DdRetBool</returns>
		public override DDretBool fSpeichern(string key, params string[] parameter)
		{
			// offene Datenbankverbindung entsperren
			DiscardBlock();

			// The lock transaction was rolled back just above, so this opens a new connection and
			// transaction for the write.
			var ok = oTran.bConnect();
			if (ok)
			{
				ok = oTran.bTranBegin(_transname);

				// Statement erzeugen
				string sqlText;

				// Delete and insert are sent as one batch, so each name keeps at most one 'Z'
				// assignment: any earlier group is replaced.
				if (key == "zuordnen")
				{
					/// Die erste Gruppe wird gelöscht und dieser Eintrag kommt dazu
					/// Hier nicht abändern
					if (ok)
					{
						// Expects parameter[0] = workstation or user name and parameter[last] =
						// group name; with one parameter both are the same value.
						string wsName = parameter.First();
						string grp = parameter.Last();
						sqlText = $@"
DELETE FROM veprint 
WHERE vpwsname = {SqlFuncString.CharExp(wsName, false)}
and vpwskey = 'Z' and vpmankey = {ExeStart.DDman.nPrinter}
INSERT INTO veprint
(vpwsname,
vpprinter,
vpprkey,
vpmankey,
vpwskey)
VALUES
({SqlFuncString.CharExp(wsName, false)},
{SqlFuncString.CharExp(grp, false)},
'GGG',
{ExeStart.DDman.nPrinter},
'Z')
";
						ok = oTran.bSql(sqlText, false);
					}
					ok = CompleteTransaction(ok);


				}
				else if (key == "ok_1") /// Hier werden die User angelegt, welche mit dem vpwskey = A angemeldet werden
				{
					/// Außerdem User aus dem Netzwerk, wenn die Einrichtungsarbeit so aktiv ist(ve481DruckeransteuerungueberNetzwerk)
					/// werden hier angelegt, die Antwort = N
					if (ok)
					{
						string wsName = parameter.First();

						var ww = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk
							? SqlFuncString.CharExp("N", false)
							: SqlFuncString.CharExp("A", false);
						// vpprinter is not set for user rows; only 'Z' rows carry a group name in
						// it.
						sqlText = $@"
INSERT INTO veprint
(vpwsname,
vpprkey,
vpmankey,
vpwskey)
VALUES
({SqlFuncString.CharExp(wsName, false)},
'AAA',
{ExeStart.DDman.nPrinter},
{ww})
";
						ok = oTran.bSql(sqlText, false);
					}
					ok = CompleteTransaction(ok);
				}
				else if (key == "NEW")
				{
					/// Die Postitionsbezeichnung wird neu angelegt. vpwskey = G
					/// Hier nicht abändern
					if (ok)
					{
						string neu = parameter.First();

						sqlText = $@"
INSERT INTO veprint
(vpwsname,
vpprkey,
vpmankey,
vpwskey)
VALUES
({SqlFuncString.CharExp(neu, false)},
'GGG',
{ExeStart.DDman.nPrinter},
'G')
";
						ok = oTran.bSql(sqlText, false);
					}
					ok = CompleteTransaction(ok);
				}
				else if (key == "UPDATE")
				{
					/// Hier werden die Gruppen geändert
					/// Hier nicht abändern und vpwskey = G
					if (ok)
					{
						// Renames the 'G' row only; the existing 'Z' rows that name the old group
						// are changed separately through "UPDATE_Assignedkey".
						string neu = parameter.First(); // Neuer Positionsname
						string old = parameter.Last(); // Alter Positionsname

						sqlText = $@"
UPDATE veprint
SET vpwsname = {SqlFuncString.CharExp(neu, false)}
WHERE vpwsname = {SqlFuncString.CharExp(old, false)}
and vpprkey = 'GGG' 
and vpwskey = 'G' 
and vpmankey = {ExeStart.DDman.nPrinter} 
";
						ok = oTran.bSql(sqlText, false);
					}
					ok = CompleteTransaction(ok);
				}
				else if (key == "UPDATE_Assignedkey")
				{
					/// Hier werden die Gruppen geändert
					/// Hier nicht abändern und vpwskey = Z
					if (ok)
					{
						string neu = parameter.First(); // Neuer Positionsname
						string old = parameter.Last(); // Alter Positionsname

						// Moves every assignment of the old group to the new name, across all
						// users.
						sqlText = $@"
UPDATE veprint
SET vpprinter = {SqlFuncString.CharExp(neu, false)}
WHERE vpprinter = {SqlFuncString.CharExp(old, false)}
and vpwskey = 'Z' 
and vpmankey = {ExeStart.DDman.nPrinter} 
";
						ok = oTran.bSql(sqlText, false);
					}
					ok = CompleteTransaction(ok);
				}
				else if (key == "GroupExists") /// Hier kommt die Rückgabe für prüfe, ob Name bereits vorhanden
				{
					string prob = parameter.First();
					// parameter[last] must be "True" or "False"; any other text makes
					// Convert.ToBoolean throw FormatException.
					bool isGrp = Convert.ToBoolean(parameter.Last());
					// true checks for a group definition of that name; false checks whether any
					// assignment still refers to the group.
					string where = isGrp
						? $@"
vpwsname = {SqlFuncString.CharExp(prob, false)}
and vpprkey = 'GGG'
and vpwskey = 'G'
and vpmankey = {ExeStart.DDman.nPrinter}
"
						: $@"
vpprinter = {SqlFuncString.CharExp(prob, false)}
and vpwskey = 'Z' 
and vpmankey = {ExeStart.DDman.nPrinter}
";
					ok = DDRFreeSelect.bSuchVorhanden("veprint", where);
				}
				else if (key == "UserExists") /// Hier kommt die Rückgabe für prüfe, ob User bereits vorhanden
				{
					var name = parameter.First();

					var ww = ExeStart.DDve._ve481DruckeransteuerungueberNetzwerk
							? SqlFuncString.CharExp("N", false)
							: SqlFuncString.CharExp("A", false);
					var where = $@"
vpwsname = {SqlFuncString.CharExp(name, false)}
and vpwskey = {ww}
and vpmankey =  {ExeStart.DDman.nPrinter}
";
					ok = DDRFreeSelect.bSuchVorhanden("veprint", where);
				}
			}
			return ok;
		}
		#endregion ** fSpeichern() **

		#region private methods ***
		/// <summary>
		/// Always disconnects, whatever the result; a failed commit is followed by a rollback.
		/// </summary>
		private DDretBool CompleteTransaction(DDretBool changeOk)
		{
			// die TransAktion abschließen commit
			if ((bool)changeOk)
			{
				changeOk = oTran.bTranCommit(_transname);
			}

			// die Transaction abbrechen rollback
			if (!(bool)changeOk)
			{
				oTran.bTranRollback(_transname);
			}
			// die DB Connection beenden
			oTran.bDisConnect();
			return changeOk;

		}

		/// <summary>
		/// Connects, opens the _transname transaction and locks every veprint row (1=1); the
		/// connection stays open so the lock lasts until DiscardBlock or CompleteTransaction.
		/// </summary>
		public DDretBool BlockVeprint()
		{
			DDretBool ok = oTran.bConnect();
			if (ok)
			{
				// Transaktion beginnen
				ok = oTran.bTranBegin(_transname);
			}
			if (ok)
			{
				// prüfen ob Blockiert werden kann
				ok = oTran.bLock("veprint", "1=1", null, false, false);
			}
			return ok;
		}

		/// <summary>
		/// Releases the lock from BlockVeprint by rolling back; no changes are made inside that
		/// transaction.
		/// </summary>
		public void DiscardBlock()
		{
			// Transaktion und DB Verbindung beenden
			oTran.bTranRollback(_transname);
			oTran.bDisConnect();
		}

		#endregion	

		/// <summary>
		/// Main Abbrechen	
		/// </summary>
		/// <returns>ddRetBool</returns>
		public override DDretBool fAbbrechen(string key = "")
		{
			// "Lock" takes the table lock again, for example after a cancel; any other key only
			// reconnects.
			if (key == "Lock")
			{
				return BlockVeprint();
			}
			else
			{
				var ok = oTran.bConnect();
				return ok;
			}
		}
	}
}
