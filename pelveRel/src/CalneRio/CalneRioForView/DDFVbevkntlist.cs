/*
 * Serves a notes list whose table, column prefix and client rule come from ControlNotizen, indexed
 * by a control number taken from the search terms. NameUndBezeichnungHolen stores that number in
 * _control, so it has to run before the private fSelect, fDelete, the writing branches of
 * fSpeichern and WhereMandant, which read it; GetDefaultTable runs the header lookup and the notes
 * load in that order. The other keyed selects look up document or partner numbers in bestlk,
 * rechkk or bestkk. The write paths delete a note, set the stamm mark or overwrite a note's text,
 * each in its own named transaction.
 */
using System;
using System.Data;
using System.Linq;

using pelveRel.DorteRex;
using pelveRel.Linq;
using static fenvoBex.Global;

namespace pelveRel.CalneRio.CalneRioForView
{
	internal sealed class DDFVbevkntlist : DDRFV000
	{
		/// <summary>
		/// Index into ControlNotizen.Value for every table and prefix lookup; it keeps the int
		/// default 0 until NameUndBezeichnungHolen parses ecSuchbegriffe[0].
		/// </summary>
		private int _control;
		private DataTable _notizTable;

		public DDFVbevkntlist()
		{
			aSqlTabellen = new string[] { "FFFELDER" };
		}

		#region Value

		/// <summary>
		/// Row-based selects ignore key and row and return the header data of the record together
		/// with its notes.
		/// </summary>
		public override DDretDataTable fSelect(string key, DataRow oRow)
		{
			return GetDefaultTable();
		}

		/// <summary>
		/// An unknown key leaves eret null, so callers get null rather than a failed result.
		/// </summary>
		public override DDretDataTable fSelect(string key, params string[] parameter)
		{
			DDretDataTable eret = null;

			switch (key)
			{
				case "NummerCheck":
					eret = GetNummer(parameter);
					break;

				case "RefreshTable":
					// Reloads the notes with the current _control, so it relies on an earlier
					// header lookup in the same instance.
					eret = fSelect();
					break;

				case "Rechkk":
					eret = GetRechkkName(parameter);
					break;

				case "bestlk":
					eret = GetBestlk(parameter);
					break;

				case "NameUndBezeichnungHolen":
					string caption;
					string address;
					string plz;
					string phone;
					string email;

					eret = NameUndBezeichnungHolen(out caption, out address, out plz, out phone, out email);
					if(eret != null && eret.elOk)
					{
						// The caption and the address, postal line, phone and email travel to the
						// caller as extended properties of the returned table.
						eret.DataTable.ExtendedProperties.Add("caption", caption);
						eret.DataTable.ExtendedProperties.Add("exptitel", new string[]{address, plz, phone, email});
					}
					break;

				default:
					break;
			}

			return eret;
		}

		private DDretDataTable GetBestlk(string[] parameter)
		{
			// parameter[0] is the document type and parameter[1] the document number; SqlNumber
			// turns a non-numeric number into an empty string.
			string type = parameter[0];
			string number = SqlNumber(parameter[1]);
			string bestlkSql = $@"
SELECT lbbelid, lbliefnr
FROM bestlk WITH(NOLOCK) 
WHERE lbbelnr = {number} 
and lbbeltyp = {type.CharExp(false)}
and lbmankey = {ExeStart.DDman.nAktiverMandant}";

			return DDRFreeSelect.bSuchToDataTable(bestlkSql, "");
		}

		/// <summary>
		/// Finds rechkk documents whose bsubeltyp and bsubelnr match the given type and number for
		/// the active client.
		/// </summary>
		private DDretDataTable GetRechkkName(string[] parameter)
		{
			string type = parameter[0];
			string number = SqlNumber(parameter[1]);
			string rechkkSql = $@"
SELECT bsbeltyp, bsbelnr
FROM rechkk WITH(NOLOCK)
WHERE bsubelnr = {number} 
and bsubeltyp = {type.CharExp(false)}
and bsmankey = {ExeStart.DDman.nAktiverMandant}";

			return DDRFreeSelect.bSuchToDataTable(rechkkSql, "");
		}
		/// <summary>
		/// Returns the customer or supplier number of a document in the NUM extended property, 0
		/// when no row matches; parameter[0] is not read, and the type and number come from
		/// parameter[1] and parameter[2].
		/// </summary>
		private DDretDataTable GetNummer(params string[] parameter)
		{
			var controlNummer = int.Parse(ecSuchbegriffe[0]);
			string bsBeltyp = parameter[1];
			string bsBelnr = SqlNumber(parameter[2]);

			string nummerSql;
			if(controlNummer == 2) //Kunden
			{
				// string.Contains is a substring test, so types such as K or J read bestkk while
				// for example F reads rechkk.
				nummerSql = $@"
SELECT bskundennr as nummer
FROM {("ABKLJ".Contains(bsBeltyp) ? "bestkk" : "rechkk")} WITH(NOLOCK)
WHERE bsbelnr = {bsBelnr}
and bsbeltyp = {bsBeltyp.CharExp(false)}
and bsmankey = {ExeStart.DDman.nAktiverMandant}
";
			}
			else //Lieferant
			{
				nummerSql = $@"
SELECT lbliefnr as nummer
FROM bestlk WITH(NOLOCK)
WHERE lbbelnr = {bsBelnr}
and lbbeltyp = {bsBeltyp.CharExp(false)}
and lbmankey = {ExeStart.DDman.nAktiverMandant}
";
			}

			DDretDataTable result = DDRFreeSelect.bSuchToDataTable(nummerSql, "");
			if(result.elOk)
			{
				DataRow numRow = result.fGetTopOne();
				if(numRow != null)
					result.DataTable.ExtendedProperties.Add("NUM", numRow.GetInt("nummer"));
				else
					result.DataTable.ExtendedProperties.Add("NUM", 0);
			}

			// aSqlTabellen is replaced by this control's notes table and kobea after the lookup,
			// whether or not the query succeeded.
			aSqlTabellen = new string[] { ControlNotizen.Value[controlNummer].Table, "kobea" };

			return result;
		}

		private DDretDataTable GetDefaultTable()
		{
			DDretDataTable eret;
			string caption;
			string address;
			string plz;
			string phone;
			string email;

			eret = NameUndBezeichnungHolen(out caption, out address, out plz, out phone, out email);
			// When no header query ran because the record number was 0 or less, or when it
			// succeeded, the notes are loaded; a failed header query is returned unchanged.
			if(eret == null || eret.elOk)
			{
				eret = fSelect();
			}

			if(eret != null && eret.elOk)
			{
				eret.DataTable.ExtendedProperties.Add("caption", caption);
				eret.DataTable.ExtendedProperties.Add("exptitel", new string[] { address, plz, phone, email });
			}
			return eret;
		}

		/// <summary>
		/// Returns null without querying when the record number is 0 or less; caption then holds
		/// the ControlNotizen caption with a leading space, and the address parts stay empty.
		/// </summary>
		private DDretDataTable NameUndBezeichnungHolen(out string caption, out string adresse, out string plz, out string telefon, out string email)
		{
			// Controlnummer, Satznummer
			_control = int.Parse(ecSuchbegriffe[0]);
			var satzNummer = int.Parse(ecSuchbegriffe[1]);
			caption = $" {ControlNotizen.Value[_control].Caption}";
			adresse = "";
			plz = "";
			telefon = "";
			email = "";
			DataRow oRow;

			DDretDataTable eret = null;

			if(satzNummer > 0)
			{
				string sqlRead = "";

				// Each control group reads a different table, but the columns are aliased to
				// aranummer and arben or to adname2, so the caption code below treats the groups
				// alike.
				if(InList(_control, 3, 4, 5, 6, 7, 8, 16))
				{
					sqlRead = $@"
SELECT aranummer, {DDTabIsnull.Ael_Arben_WsDatenInSprache}
FROM ael WITH(NOLOCK) 
WHERE aridnr = {satzNummer}
";
				}
				else if(_control == 12) // EAN-Nr.
				{
					sqlRead = $@"
SELECT prherstnr as aranummer, prben as arben
FROM prl WITH(NOLOCK)
WHERE prsatzid = {satzNummer}
";
				}
				else if (InList(_control, 1, 14))
				{
					sqlRead = $@"
SELECT adname2 
FROM lief WITH(NOLOCK)
{DDTabJoin.InnerJoin_Lief_Adressen}
WHERE lfnummer = {satzNummer} AND lfmankey = {ExeStart.DDman.nLief}
";
				}
				else if (InList(_control, 2, 13))
				{
					sqlRead = $@"
SELECT adname2, adstrasse, adplz, adort,
ISNULL(patelefon1, '') as patelefon1,
ISNULL(patelefon2, '') as patelefon2,
ISNULL(patelefon3, '') as patelefon3,
ISNULL(patelefon4, '') as patelefon4,
ISNULL(paemail, '') as paemail
FROM kunden WITH(NOLOCK)
{DDTabJoin.InnerJoin_Kunden_Adressen}
{DDTabJoin.LeftJoin_Adressen_Adresspa} and palfdnr = 1
WHERE kdnummer = {satzNummer} AND kdmankey = {ExeStart.DDman.nKunden}
";
				}
				else if (_control == 15)
				{
					sqlRead = $@"
SELECT adname2 
FROM inter WITH(NOLOCK)
{DDTabJoin.InnerJoin_Inter_Adressen}
WHERE kdnummer = {satzNummer} AND kdmankey = {ExeStart.DDman.nKunden}
";
				}
				else if (_control == 9)
				{
					sqlRead = $@"
SELECT adname2 
FROM adressen WITH(NOLOCK)
WHERE adnummer = {satzNummer}
";
				}
				else if (_control == 10) //Dokument GewebenrId, eine Nummer kommt nicht mit
				{
					sqlRead = $@"
SELECT '' as aranummer, donummer as arben
FROM dokument WITH(NOLOCK) 
WHERE dointnr = {satzNummer}
";
				}
				else if (_control == 11) //Mitarbeiter
				{
					sqlRead = $@"
SELECT maname as adname2 
FROM mitarb WITH(NOLOCK) 
WHERE manummer = {satzNummer} AND mamankey = {ExeStart.DDman.nMitarb}
";
				}

				eret = DDRFreeSelect.bSuchToDataTable(sqlRead, "");

				if(eret.elOk && (oRow = eret.fGetTopOne()) != null) // mind. ein Datensatz
				{
					// Article-like controls show number and text, for example A100 - Bolt;
					// address-like controls show the record number and name, for example 1234 -
					// Name.
					if(InList(_control, 3, 4, 5, 6, 7, 8, 16, 12, 10)) // Artikel
					{
						caption = $"{oRow.GetStringTrimmed("aranummer")} - {oRow.GetStringTrimmed("arben")}";
					}
					else if (InList(_control, 1, 14, 2, 13, 15, 9, 11))
					{
						caption = $"{satzNummer} - {oRow.GetStringTrimmed("adname2")}";
						if (InList(_control, 2, 13))
						{
							// Only controls 2 and 13 fill address, phone and email; plz joins
							// postal code and town, for example 12345 Town.
							adresse = oRow.GetString("adstrasse");
							plz = $"{oRow.GetStringAllTrimmed("adplz")} {oRow.GetString("adort")}";
							if (!oRow.IsFieldEmpty("patelefon1"))
								telefon += $" ;  {oRow.GetString("patelefon1")}";
							if (!oRow.IsFieldEmpty("patelefon2"))
								telefon += $" ;  {oRow.GetString("patelefon2")}";
							if (!oRow.IsFieldEmpty("patelefon3"))
								telefon += $" ;  {oRow.GetString("patelefon3")}";
							if (!oRow.IsFieldEmpty("patelefon4"))
								telefon += $" ;  {oRow.GetString("patelefon4")}";
							// Each number is prefixed with " ;  " (4 characters), so Substring(4)
							// drops the leading separator, e.g. " ;  0711" becomes "0711".
							telefon = !string.IsNullOrWhiteSpace(telefon) ? telefon.Substring(4) : "";
							email = oRow.GetString("paemail");
						}					
					}
				}

			}

			return eret;
		}

		/// <summary>
		/// Both ecSuchbegriffe[1] and ecSuchbegriffe[4] go through int.Parse and must be numeric.
		/// The columns are aliased to fixed nt and x names so the view works with any notes table.
		/// </summary>
		private DDretDataTable fSelect()
		{
			DDretDataTable eret = null;
			string selectSql;

			// Controlnummer, Id, Beltyp lief, Belnr lief, Belnr
			var prefix = ControlNotizen.Value[_control].Prefix;
			var id = int.Parse(ecSuchbegriffe[1]);
			var belTypLief = ecSuchbegriffe[2];
			var belNrLief = ecSuchbegriffe[3];
			var belNr = int.Parse(ecSuchbegriffe[4]);

			string where = "";
			// The OR sits inside the parentheses, and AND binds tighter than OR, so a note matches
			// either the pair of the first type and id or the pair of the second type and belNr.
			if(ControlNotizen.Value[_control].BelegNotiz)
			{
				where = $" AND ({prefix}BELTYP = {belTypLief.CharExp(false)} AND {prefix}BELNR = {id}";
				if (!string.IsNullOrWhiteSpace(belNrLief) && belNr > 0)
				{
					where += $" OR {prefix}BELTYP = {belNrLief.CharExp(false)} AND {prefix}BELNR = {belNr}";
				} 
				where += ")";
			}
			string sqlMandant = WhereMandant(prefix);
			selectSql = $@"
SELECT
{prefix}SATZID AS NTSATZID,
{prefix}MANKEY AS ntmankey,
{prefix}WSDATUM AS xDatum,
{prefix}UPDDAT AS ntupddat,
{prefix}WSZEIT AS xwsZeit,
{prefix}KAT AS ntkat,
{prefix}BNUMMER AS ntbnummer,
{prefix}ANSPRECH AS ntansprech,
{prefix}NUMMER AS ntnummer,
{prefix}STAMM AS ntstamm,
{prefix}NOTIZEN AS ntnotizen,
{prefix}NOTIZEN AS ntnotSave,
CAST(SUBSTRING({prefix}NOTIZEN, 1, 30) AS CHAR(10)) AS ntnotidx,
{prefix}WSNAME AS ntwsname,
{prefix}BELNR AS xBelnr,
CAST(0 AS bit) AS kennwortOk,
{(InList(_control, 2, 1, 13, 14) ? prefix + "BELTYP" : "''")} AS ntbeltyp,
cast(ISNULL(kobname + ', ' + kobvname + ', ' + LTRIM(cast(kobnummer as char(10))), '') as char(50)) AS xBearb
FROM {ControlNotizen.Value[_control].Table} WITH(NOLOCK)
LEFT JOIN kobea WITH(NOLOCK) ON {prefix}BNUMMER = kobea.kobnummer and kobea.kobmankey = {ExeStart.DDman.nBearbeiter}
where {prefix}NUMMER = {id}
{where}
{sqlMandant}
ORDER BY xDatum DESC, xwsZeit DESC, NTSATZID DESC
";
			eret = DDRFreeSelect.bSuchToDataTable(selectSql, "");
			// in Tabelle kontkats evtl. Demand berechtigte Zeilen entfernen
			if(_control == 13)
			{
				selectSql = @"SELECT * FROM kontkat WITH(NOLOCK)";
				DDretDataTable dsKat = DDRFreeSelect.bSuchToDataTable(selectSql, "");
				// Categories whose ntberecht is empty or lists this workstation are removed from
				// dsKat. The workstation is matched as a whole comma-separated entry, ignoring
				// case, so WS1,WS2 matches WS2 but not WS. The notes of the remaining restricted
				// categories are then deleted from the result.
				if(dsKat.elOk && dsKat.enCount > 0 && dsKat.DataTable.Columns.Contains("ntberecht"))
				{
					dsKat.DataTable.DeleteFor(x => string.IsNullOrWhiteSpace(x.Field<string>("ntberecht")) ||
					("," + (x.GetStringAllTrimmed("ntberecht") + ",")).ToLower().IndexOf(("," + ExeStart.DDdspath._dWorkStation.TrimAll()+",").ToLower()) + 1 > 0);

					foreach(DataRow oRow in dsKat.DataTable.AsEnumerable())
					{
						eret.DataTable.DeleteFor(x => x.GetString("ntkat") == oRow.GetString("ntkat"));
					}
				}

			}

			SetExtendedProp(eret);
			return eret;
		}

		#region Wrte

		/// <summary>
		/// Deletes the note whose SATZID is key in one transaction. On success the row is also
		/// removed from the passed table, so the view needs no reload. On failure the transaction
		/// is rolled back, and the connection is closed in both cases.
		/// </summary>
		public override DDretBool fDelete(string key, DataTable oTable)
		{
			var bRet = oTran.bConnect();
			if(bRet)
				bRet = oTran.bTranBegin("bevkntlist_del");
			if(bRet)
			{
				bRet = oTran.bSql(@"DELETE FROM " + ControlNotizen.Value[_control].Table + " WHERE " + ControlNotizen.Value[_control].Prefix + "SATZID = " + SqlNumber(key));
				if(bRet)
					bRet = oTran.bTranCommit("bevkntlist_del");
			}
			if(bRet)
			{
				oTable.DeleteFor(oRow => oRow.GetInt("NTSATZID") == int.Parse(key));
			}
			else
			{
				oTran.bTranRollback("bevkntlist_del");
			}
			oTran.bDisConnect();

			return bRet;
		}
		
		public override DDretBool fSpeichern(string key, params string[] parameter)
		{
			DDretBool bRet = new DDretBool(false);
			if (key == "CheckVorhanden")
			{
				string type = parameter[0];
				string typeLief = parameter[1];
				string number = SqlNumber(parameter[2]);
        // parameter[0] is the table passed to bSuchVorhanden, parameter[1] the document type and
        // parameter[2] the document number.
        bRet = DDRFreeSelect.bSuchVorhanden(type, $"bsbelnr = {number} and bsbeltyp = {typeLief.CharExp(false)} and bsmankey = {ExeStart.DDman.nAktiverMandant}");
			}
			else if(key == "BelDruck")
			{
				bRet = oTran.bConnect();
				string nameOw = "bevkntlist_beldruck";
				if(bRet)
					bRet = oTran.bTranBegin(nameOw);
				if(bRet)
				{
					string sqlW;
					// SqlName keeps only letters, digits and underscores before the value is used
					// as the column prefix.
					string typ = SqlName(parameter[0]);
					string numberLief = SqlNumber(parameter[1]);
					string sqlStr = "UPDATE " + ControlNotizen.Value[_control].Table + " SET";

					// With a third parameter, stamm becomes 1 on note numberLief and 0 on every
					// other note of the same NUMMER, leaving one marked note; with two parameters
					// only note numberLief is unmarked.
					if(parameter.Length > 2)
					{
						string numberLieferant = SqlNumber(parameter[2]);
						string sqlMandant = WhereMandant(typ);

						sqlStr += $@"
 {typ}stamm = (case 
 when {typ}satzid = {numberLief}
 then  1 else  0 end)
 WHERE {typ}NUMMER = {numberLieferant}
 {sqlMandant}";
					}
					else
					{
						sqlStr += $@"
 {typ}STAMM = 0
 WHERE {typ}satzid = {numberLief}";
					}

					bRet = oTran.bSql(sqlStr);
					if(bRet)
						bRet = oTran.bTranCommit(nameOw);
					if(!bRet)
						oTran.bTranRollback(nameOw);

					oTran.bDisConnect();
				}
			}
			else
			{
				bRet = oTran.bConnect();
				if(bRet)
					bRet = oTran.bTranBegin("bevkntlist");
				if(bRet)
				{
					// parameter[0] is written to NOTIZEN and parameter[1] is the note's SATZID;
					// the update also stamps the user, date and time.
					var kategorie = parameter[0];
					var index = int.Parse(parameter[1]);
					var controlNot = ControlNotizen.Value[_control];
					var sqlStr = $@"
UPDATE {controlNot.Table} SET 
{controlNot.Prefix}UPDBEA = {ExeStart.DDwsglob._wsglobbnummer},
{controlNot.Prefix}UPDDAT = {DDsql.fSysDateC(false)},
{controlNot.Prefix}UPDZEIT = {DDsql.fSysTimeC(false)},
{controlNot.Prefix}NOTIZEN = {kategorie.CharExp(false)}
WHERE {controlNot.Prefix}SATZID = {index}
";
					bRet = oTran.bSql(sqlStr);
					if(bRet)
						bRet = oTran.bTranCommit("bevkntlist");
				}
				if(!bRet)
					oTran.bTranRollback("bevkntlist");
				oTran.bDisConnect();
			}
			return bRet;
		}
		#endregion
		#region private methods

		/// <summary>
		/// A client-bound control gets the active client as its condition, except AELNT, which gets
		/// none; a control that is not client-bound is limited to MANKEY 0.
		/// </summary>
		private string WhereMandant(string prefix)
		{
			var controlNot = ControlNotizen.Value[_control];

			if (controlNot.Mandant)
			{
				if(controlNot.Table != "AELNT")
					return $" AND {prefix}MANKEY = {ExeStart.DDman.nAktiverMandant}";
			}
			else
			{
				return " AND " + prefix + "MANKEY = 0";
			}
			return "";
		}

        private bool InList(int control, params int[] controls) => controls.Contains(control);

		/// <summary>
		/// For example, " 042" gives "42" and "12a" gives an empty string.
		/// </summary>
		private static string SqlNumber(string value)
		{
			long number;
			return long.TryParse(value, out number) ? number.ToString() : "";
		}

		private static string SqlName(string value) => new string((value ?? "").Where(ch => char.IsLetterOrDigit(ch) || ch == '_').ToArray());

		#endregion
		#endregion
	}
}
