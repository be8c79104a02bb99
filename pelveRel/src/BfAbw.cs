/*
 * Static helpers for sales Belege: look up a Beleg id, rewrite an invoice's payment terms, move
 * reserved-position dates, snapshot a Beleg into the xbel tables, compute cooperation amounts,
 * reserve positions with stock bookings, build an article's availability timeline and check store
 * permissions. Vk_Rechnung_Zb_Aendern, Vk_Vorb_Terminaendern and Vorbestellung_Bearbeiten call
 * Vk_BelegHistorie before they write, and Vk_Vorb_Terminaendern can take its date from
 * Vk_Verfuegbarkeit. The static _tmpStammWKoop links Vk_Koop_Weitere_DataTable_Init to
 * Vk_Koop_Weitere_Berechnen, so the init call must come first. Vk_Vorbestellen holds one
 * transaction open from InitVorbestellen until Vorbestellung_Bearbeiten commits or rolls it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using pelveRel.DDFactory;
using pelveRel.DorteRex;
using pelveRel.Linq;
using fenvoBex;
using zaldeTra.Services;
using dnI18n;

namespace pelveRel
{
    internal static class BfAbw
	{
/// <summary>
/// One table for the whole process, set by Vk_Koop_Weitere_DataTable_Init and read by
/// Vk_Koop_Weitere_Berechnen. Each init call replaces what an earlier call loaded. After a failed
/// select it is null, which makes the calculation skip the cooperation lookup.
/// </summary>
private static DataTable _tmpStammWKoop;
		/// <summary>Verkauf beleg holen Id</summary>
		/// <param name="belegTyp"> ABKLJRXMO</param>
		public static int Vk_GetBelId(string belegTyp, int belegNr, int manKey)
		{
			int nKeyId;

			// Beleg types whose letter is in "ABKLJ" live in bestkk and all others in rechkk, the
			// same split Vk_BelegHistorie uses. string.Contains tests for a substring, so an empty
			// belegTyp also selects bestkk.
			string fromTab = "ABKLJ".Contains(belegTyp) ? "bestkk" : "rechkk";
			// A manKey of 0 stands for the currently active Mandant.
			if (manKey == 0) manKey = ExeStart.DDman.nAktiverMandant;
			string cSql = $"\r\n SELECT bsbelid\r\n FROM {fromTab} WITH(NOLOCK)\r\n WHERE bsbelnr = {SqlFuncString.CharExp(belegNr)}\r\n and bsbeltyp = {SqlFuncString.CharExp(belegTyp)}\r\n and bsmankey = {SqlFuncString.CharExp(manKey)}";
			DDretDataTable oSelect = DDRFreeSelect.bSuchToDataTable(cSql);
			// 0 is returned both when the select fails and when no row matches number, type and
			// Mandant.
			if (oSelect.elOk)
			{
				DataRow row = oSelect.fGetTopOne();
				nKeyId = row != null ? row.GetInt("bsbelid") : 0;
			}
			else nKeyId = 0;

			return nKeyId;
		}

		internal class VerkaufStammTables
		{
			public DataTable StammAn { get; set; }
			public DataTable Zentrale { get; set; }
			public DataTable Kunden2 { get; set; }
			public DataTable StammBefe { get; set; }
			public DataRow Stamm { get; set; }
			public DDretBool Result { get; set; }
		}

		#region Methode Vk_Koop_Weitere_DataTable_Init
		/// <summary>
		/// Holt bei KunFrPataehltWeitere tmpStammWKoop für die berechnung per Funktion Vk_Koop_Weitere_Berechnen
		/// </summary>
		/// <param name="nKdNummer">tmpStamm.kdnummer</param>
		/// <param name="nKdMankey">tmpStamm.kdmankey</param>
		internal static DDretBool Vk_Koop_Weitere_DataTable_Init(int nKdNummer = 0, int nKdMankey = 0)
		{
			// Unlike the other methods here, a Mandant of 0 falls back to DDman.nKunden, not to
			// the active Mandant.
			if (nKdMankey == 0) nKdMankey = ExeStart.DDman.nKunden;
			// With nKdNummer 0 the query has no customer filter and loads the cooperation rows of
			// every customer of that Mandant; Vk_Koop_Weitere_Berechnen then filters by customer
			// itself.
			string cAndKuoKdNummer = nKdNummer == 0 ? string.Empty : "AND kuokdnummer = " + SqlFuncString.CharExp(nKdNummer);
			string cSql = $"\r\nSELECT *\r\nFROM kundkoop WITH(NOLOCK)\r\n{DDTabJoin.InnerJoin_Kundkoop_Kokoop}\r\nWHERE kuokdmankey = {SqlFuncString.CharExp(nKdMankey)}\r\n{cAndKuoKdNummer}\r\nORDER BY kuokoopkz";
			DDretDataTable stammWKoop = DDRFreeSelect.bSuchToDataTable(cSql, "tmpStammWKoop");
			// A failed select leaves the static table null rather than empty.
			_tmpStammWKoop = stammWKoop.elOk ? stammWKoop.fGetDataTable() : null;
			// The caller gets the select result itself and can test elOk to learn whether the
			// table was loaded.
			return stammWKoop;
		}
		#endregion
		#region Methode Vk_Rechnung_Zb_Aendern
		/// <summary>
		/// Zahlung: Beleg->Infos->ZB-Ändern
		/// </summary>
		internal static DDretBool Vk_Rechnung_Zb_Aendern(int belId, string belTyp, int belNr, int zbNeu)
		{
			// Stays false, and nothing is written, unless the Beleg type is "F" and a payment term
			// number remains after the fallback below.
			var ret = new DDretBool(false);
			// ValueService.EVL supplies the _ve2226 setting as the term when zbNeu is empty; if
			// the result is still 0 the method does nothing.
			zbNeu = ValueService.EVL(zbNeu, ExeStart.DDve._ve2226VkParProFreigabeZb);
			DateTime? bsFaellig = null;
			string bsOffen;
			DDretDataTable vgStammData = new DDretDataTable();
			if (belTyp == "F" && zbNeu != 0)
			{
				string whereBelId = "bsbelid = " + SqlFuncString.CharExp(belId);
				// All later reads and the final UPDATE happen while the rechkk row is locked
				// inside the transaction named after this method; the paths below end in commit or
				// rollback followed by disconnect.
				BfSqlWrite oWrite = new BfSqlWrite("oTran");
				DDretBool connect = oWrite.bConnect();

				if (connect)
				{
					connect = oWrite.bTranBegin("Vk_Rechnung_Zb_Aendern");
					// The lock covers the single invoice row selected by bsbelid.
					connect = oWrite.bLock("rechkk", whereBelId, null, false, false);
				}

				if (connect)
				{
					string cSql =
						"SELECT bsfaellig, bsoffen\r\n" +
						"FROM rechkk WITH(NOLOCK)\r\n" + $"WHERE  {whereBelId}";
					DDretDataTable gfaData = DDRFreeSelect.bSuchToDataTable(cSql);
					// The current due date is needed below to decide whether the new term may move
					// it; a missing invoice row sets elOk false, which leads to rollback.
					if (gfaData.DataTable.Rows.Count > 0)
					{
						bsFaellig = gfaData.fGetTopOne().GetDateTime("bsfaellig");
						bsOffen = gfaData.fGetTopOne().GetString("bsoffen");
					}
					else connect.elOk = false;
				}

				if (connect)
				{
					// ZB Kopfdaten lesen
					string cSql = $"SELECT *\r\nFROM kozb WITH(NOLOCK)\r\nWHERE kzzb = {SqlFuncString.CharExp(zbNeu)}\r\nand kzmankey =  {ExeStart.DDman.cAktiverMandant}";
					vgStammData = DDRFreeSelect.bSuchToDataTable(cSql);
					if (vgStammData.DataTable.Rows.Count <= 0)
						connect.elOk = false;
				}
				// bszb is always written; the due-date columns are added only when the new due
				// date does not fall after the current one. Example: today 1 March with kztgreal
				// 30 gives 31 March; if bsfaellig is 15 March only bszb changes. A null bsfaellig
				// also leaves only bszb, because a comparison with null is false.
				string UpdDaten = $"bszb = {SqlFuncString.CharExp(zbNeu)}";
				if (connect)
				{
					DateTime gdTagHeute = DateTime.Now;
					// RestDatum receives 1 or 0 to count holidays into the skonto period or not,
					// according to setting _ve696.
					int sfeiertage = ExeStart.DDve._ve696FeiertagefuerSkonto ? 1 : 0;
					DateTime gdTgZb = gdTagHeute;
					DateTime? skdatum = null;
					System.Data.DataRow row = vgStammData.fGetTopOne();

					// A kzctrl1 of 0 or 1 selects plain calendar days; higher values go through
					// Bf.Get_Tage_Real in the else branch.
					if ((!(row?.Field<byte>("kzctrl1") > 1)))
					{
						// real day calculation
						if (row?.Field<decimal>("kzskproz") > 0)
						{
							skdatum = new Bf.Get_Termin().RestDatum(gdTagHeute, row.Field<int>("kzsktage"), sfeiertage);
						}
						else
						{
							skdatum = null;
						}

						// Example: kztgreal 30 on 1 March gives a new due date of 31 March.
						gdTgZb = gdTagHeute.AddDays(row?.Field<int>("kztgreal") ?? 0);

						if ((gdTgZb <= bsFaellig) && row != null)
						{
							// Internal and stop dates are today plus kztgintern and kztgstop, and
							// bsoffen is set to 'R' together with the new dates.
							UpdDaten = UpdDaten +
									   " , bsfaellig = " + SqlFuncString.CharExp(gdTgZb, false) +
									   "\r\n, bsfaelint = " + SqlFuncString.CharExp(gdTagHeute.AddDays(row.Field<int>("kztgintern")), false) +
									   "\r\n, bsfaelsp =  " + SqlFuncString.CharExp(gdTagHeute.AddDays(row.Field<int>("kztgstop")), false) +
									   "\r\n, bsskproz =  " + SqlFuncString.CharExp(row.Field<decimal>("kzskproz")) +
									   "\r\n, bsskdatum = " + SqlFuncString.CharExp(skdatum, false) +
									   "\r\n, bsoffen = 'R'";
						}
					}
					else
					{
						if ((row?.Field<byte>("kzctrl1") > 1))
						{
							// Get_Tage_Real turns the nominal kztgreal into an actual day count
							// using kzctrl1, and every date of this branch builds on that count.
							var nTage = Bf.Get_Tage_Real(gdTagHeute, row.Field<int>("kztgreal"), row.Field<byte>("kzctrl1"));
							if (row.Field<decimal>("kzskproz") > 0)
							{
								int nSkTage;
								DateTime dDatumSk;
								// With kzsktageabfael 0 the skonto period starts today and is
								// capped at the payment days; otherwise it starts at the due date.
								// Example: kzsktage 14 and nTage 10 give RestDatum(today, 10) in
								// the first case and RestDatum(today + 10, 14) in the second.
								if (row.Field<int>("kzsktageabfael") == 0)
								{
									dDatumSk = gdTagHeute;
									nSkTage = Math.Min(row.Field<int>("kzsktage"), nTage);
								}
								else
								{
									dDatumSk = gdTagHeute.AddDays(nTage);
									nSkTage = row.Field<int>("kzsktage");
								}
								skdatum = new Bf.Get_Termin().RestDatum(dDatumSk, nSkTage, sfeiertage);
							}
							else
							{
								skdatum = null;
							}

							gdTgZb = gdTagHeute.AddDays(nTage);
							if ((gdTgZb <= bsFaellig))
							{
								UpdDaten = UpdDaten +
										   " , bsfaellig = " + SqlFuncString.CharExp(gdTgZb, false) +
										   "\r\n, bsfaelint = " + SqlFuncString.CharExp(gdTagHeute.AddDays(nTage - row.Field<int>("kztgreal") + row.Field<int>("kztgintern")), false) +
										   "\r\n, bsfaelsp = " + SqlFuncString.CharExp(gdTagHeute.AddDays(nTage - row.Field<int>("kztgreal") + row.Field<int>("kztgstop")), false) +
										   "\r\n, bsskproz = " + SqlFuncString.CharExp(row.Field<decimal>("kzskproz")) +
										   " \r\n, bsskdatum = " + SqlFuncString.CharExp(skdatum, false) +
										   "\r\n, bsoffen = 'R'";
							}
						}
					}
				}
				// The invoice snapshot is taken before the UPDATE, so xbel keeps the state before
				// the change; its return value does not feed into connect.
				if (connect)
					Vk_BelegHistorie(belTyp + belNr, belId);
				if (connect)
				{
					string cSql = $"UPDATE rechkk SET {UpdDaten} WHERE {whereBelId}";
					connect = oWrite.bSql(cSql, false);
				}
				if (connect)
					oWrite.bTranCommit("Vk_Rechnung_Zb_Aendern");
				else
					oWrite.bTranRollback("Vk_Rechnung_Zb_Aendern");
				oWrite.bDisConnect();
				// The result carries the outcome of the last step that ran.
				ret = connect;
			}
			return ret;
		}
		#endregion
		#region Methode Vk_Vorb_Terminaendern
		internal static DDretBool Vk_Vorb_Terminaendern(int nKdBelNr, int nKdPosNr, int nArIdNr, DateTime dTerminNeu)
		{
			// Finds reserved ('V') positions of B Belege in the active Mandant for the article. A
			// Beleg or position number of 0 drops that filter, so with both 0 every reserved B
			// position of the article is changed.
			string cSql =
				"\r\n SELECT bpbelnr, bpbelid, bpposnr\r\n FROM bestkp WITH(NOLOCK)\r\n WHERE bpidnr = " + SqlFuncString.CharExp(nArIdNr) +
				"\r\n and bpreserv = 'V'\r\n and bpmankey = " + ExeStart.DDman.cAktiverMandant +
				"\r\n and bpbeltyp = " + SqlFuncString.CharExp("B") +
				"\r\n " + (nKdBelNr == 0 ? string.Empty : " and bpbelnr = " + SqlFuncString.CharExp(nKdBelNr)) +
				"\r\n " + (nKdPosNr == 0 ? string.Empty : " and bpposnr = " + SqlFuncString.CharExp(nKdPosNr)) +
				"\r\n";

			DDretDataTable retTable = DDRFreeSelect.bSuchToDataTable(cSql);
			DDretBool ret;
			// A failed or empty select returns fErrToRetBool without opening a connection.
			if (retTable.elOk && retTable.enCount > 0)
			{
				BfSqlWrite oWrite = new BfSqlWrite("oTran");
				ret = oWrite.bConnect();
				if (ret)
					ret = oWrite.bTranBegin("Vk_Vorb_Terminaendern");
				if (ret)
				{
					foreach (var row in retTable.DataTable.AsEnumerable())
					{
						int nBelNr = row.GetInt("bpbelnr");
						int nBelId = row.GetInt("bpbelid");
						int posNr = row.GetInt("bpposnr");

						// Each Beleg header is locked before its position is updated; once ret
						// turns false, the remaining rows are neither locked nor updated.
						if (ret)
							ret = oWrite.bLock("bestkk", "bsbelid = " + SqlFuncString.CharExp(nBelId));
						// A position is updated only when the lock counter reports a locked row.
						if (ret && oWrite.nTallyGesperrt != 0)
						{
							// The history snapshot is taken per position, before its date changes.
							ret = Vk_BelegHistorie("B" + nBelNr, nBelId);
							DateTime? dDatumNeu = dTerminNeu;

							// With setting _ve1860 the requested date is replaced by the
							// availability date Vk_Verfuegbarkeit computes for this position
							// ("GESP" makes it read the position from bestkp); that date can be
							// null.
							if (ExeStart.DDve._ve1860EKinVkLiefTermineAendernFifo)
							{
								(DDretDataTable dt, DateTime? ek) = Vk_Verfuegbarkeit(nBelNr, "B", posNr, "GESP");
								dDatumNeu = ek;
							}

							// A valid date gets the configured lead time added, e.g. 10 May with
							// _ve050 set to 3 becomes 13 May; an invalid or null date is written
							// unchanged.
							if (!dDatumNeu.IsInvalidDateTime())
							{
								dDatumNeu = dDatumNeu.Value.AddDays(ExeStart.DDve._ve050AnzTageVorschlLieferterminNormal);
							}

							cSql =
								"\r\n UPDATE bestkp\r\n" +
								$"SET bptermin = {SqlFuncString.CharExp(dDatumNeu, false)}\r\n" +
								$"WHERE bpbelid = {SqlFuncString.CharExp(nBelId)}\r\n" +
								$"and bpidnr = {SqlFuncString.CharExp(nArIdNr)}\r\n" +
								$"and bpposnr = {SqlFuncString.CharExp(posNr)}";
							// The update touches only the one position identified by Beleg id,
							// article and position number.
							ret = oWrite.bSql(cSql, false);

							if (ret)
								ret = oWrite.bTranCommit("Vk_Vorb_Terminaendern");
							else
								oWrite.bTranRollback("Vk_Vorb_Terminaendern");
							oWrite.bDisConnect();
						}
					}
				}
			}
			else ret = retTable.fErrToRetBool();

			return ret;
		}
		#endregion
    #region Methode Vk_BelegHistorie
		/// <summary>
		/// Erzeugt eine Historie des gesamten Beleg in den xbel Tabellen
		/// </summary>
    internal static DDretBool Vk_BelegHistorie(string belTypNr, int belId, int belManKey = 0, string oper = "")
    {
			// An empty oper becomes "SAVE"; it is written to xOper, with the workstation in xUser.
			oper = ValueService.EVL(oper, "SAVE");
			// belTypNr combines type and number, as in "B" + nBelNr; GetBelTyp takes the type part
			// and GetBelNr below the number.
			string belTyp = belTypNr.GetBelTyp();

			string fromBestKk, fromBestKp, fromBestKMwSt, fromBestw;
			// Same split as Vk_GetBelId: types in "ABKLJ" read from the bestk tables and bestw,
			// all others from the rechk tables and rechw, and both are copied into the same xbel
			// tables.
			if ("ABKLJ".Contains(belTyp))
			{
				fromBestKk = "bestkk";
				fromBestKp = "bestkp";
				fromBestKMwSt = "bestkkmwst";
				fromBestw = "bestw";
			}
			else
			{
				fromBestKk = "rechkk";
				fromBestKp = "rechkp";
				fromBestKMwSt = "rechkkmwst";
				fromBestw = "rechw";
			}

			if (belManKey == 0) belManKey = ExeStart.DDman.nAktiverMandant;

			// The bestkk list also serves rechkk because Vk_felder returns one list for both;
			// bpposid is added only for positions.
			string kFelder = Vk_felder("bestkk");
			string pFelder = Vk_felder("bestkp") + ",bpposid";
			string mFelder = "bmmwstid,bmvkpreis,bmversand,bmbrutto,bmmwst,bmustproz,bmustlkz,bmrabattb";
			string wFelder = @"
bwbeltyp,bwbelnr,bwtext1,bwtext2,bwtext3,bwtext4,bwtext5,bwtext6,bwtext7,bwedat,
bweuhr,bwausr,bweingang,bweingnr,bwstat,bwtech,bwtken,bwterm,bwtuhr,bwduhr,bwhist,
bwgara,bwwsname,bwwszeit,bwdatum,bwmankey,bwkztext1,bwkztext2,bwkztext3,bwkztext4,
bwkztext5,bwkztext6,bwkztext7,bwzub1,bwzub2,bwzub3,bwtext8,bwkztext8,bwauswetyp,bwauswenr,
bwausweman,bwbeschaed,bwpaketnr,bwekddatum,bwtestdatum,bwsammrmanr,bwausrtyp";
			string xFelder = @"
bjvkpreis,bjproz,bjbetrag,bjsumme,bjzyklus,bjfaeltyp,bjfaeltag,bjfaelmon,
bjvon,bjbis,bjbem,bjausrg,bjtobeltyp,bjaufl,bjsamm,bjhinweis";

			// The whole snapshot is one T-SQL batch run in a single call, with variables for the
			// old and new Beleg ids.
			string cSql = "DECLARE @nBelIdAlt int, @nBelIdNeu int ";

			// With belId 0 the id is looked up by number, type and Mandant; if none exists,
			// @nBelIdAlt stays NULL and the IF below skips every insert, so nothing is written and
			// no error results.
			if (belId == 0)
			{
				cSql += $"\r\nSET @nBelIdAlt = (SELECT TOP 1 bsbelid FROM {fromBestKk} WITH(NOLOCK)\r\n" +
						$"WHERE bsbelnr = {belTypNr.GetBelNr()}\r\n" +
						$"AND bsbeltyp = '{belTyp}'\r\n" +
						$"AND bsmankey = {SqlFuncString.CharExp(belManKey)})";
			}
			else
				cSql += $"SET @nBelIdAlt = {SqlFuncString.CharExp(belId)}";

			// The header goes first because @@IDENTITY after its insert is the new xbelkk id that
			// every later insert uses as its Beleg id; positions and VAT rows are then copied
			// under that id.
			cSql += "\r\n" +
					// letzten Beleg retten
					"IF @nBelIdAlt IS NOT NULL\r\n" +
					"BEGIN\r\n" +

					// Sicher. Kopfdaten speichern
					$"INSERT INTO xbelkk (xOper, xUser, {kFelder})\r\n" +
					$"SELECT {SqlFuncString.CharExp(oper, false)} AS xOper, {SqlFuncString.CharExp(ExeStart.DDdspath._dWorkStation, false)} AS xUser, {kFelder}\r\n" +
					$"FROM {fromBestKk} WITH(NOLOCK)\r\n" +
					"WHERE bsbelid = @nBelIdAlt\r\n\r\n" +
					"SET @nBelIdNeu = @@IDENTITY\r\n\r\n" +

					// Positionsdaten speichern
					$"INSERT INTO xbelkp (bpbelid, {pFelder})\r\n" +
					$"SELECT @nBelIdNeu, {pFelder}\r\n" +
					$"FROM {fromBestKp} WITH(NOLOCK)\r\n" +
					"WHERE bpbelid = @nBelIdAlt\r\n\r\n" +

					// MwSt Daten
					$"INSERT INTO xbelkkmwst (bmbelid, {mFelder})\r\n" +
					$"SELECT @nBelIdNeu, {mFelder}\r\n" +
					$"FROM {fromBestKMwSt} WITH(NOLOCK)\r\n" +
					"WHERE bmbelid = @nBelIdAlt";


			// Wartungsdaten speichern ? Nur Verkauf kann die Zusatztabellen sein
			if ("KLMNO".Contains(belTyp))
				cSql += $"\r\nINSERT INTO xbelkw (bwbelid, {wFelder})\r\n" + 
						$"SELECT @nBelIdNeu, {wFelder}\r\n" +
						$"FROM {fromBestw} WITH(NOLOCK)\r\n" +
						"WHERE bwbelid = @nBelIdAlt";
			else if (belTyp == "J") // Auflösung
				cSql += $"\r\nINSERT INTO xbelkwart (bjbelid, {xFelder})\r\n" + 
						$"SELECT @nBelIdNeu, {xFelder}\r\n" +
						$"FROM bestwart WITH(NOLOCK)\r\n" + 
						$"WHERE bjbelid = @nBelIdAlt";

			// Fields from bestkbenfel are copied only when setting _ve1966 is on.
			if (ExeStart.DDve._ve1966BenFelWerkstattAktiv)
			{
				string bsxFelder = @"
bsxbeltyp,bsxbelnr,bsxmankey,bsxCHAR1,bsxCHAR2,bsxCHAR3,bsxCHAR4,bsxCHAR5,bsxCHAR6,bsxCHAR7,bsxCHAR8,bsxCHAR9,bsxCHAR10,
bsxNUM1,bsxNUM2,bsxNUM3,bsxNUM4,bsxNUM5,bsxNUM6,bsxNUM7,bsxNUM8,bsxNUM9,bsxNUM10,
bsxDATE1,bsxDATE2,bsxDATE3,bsxDATE4,bsxDATE5,bsxDATE6,bsxDATE7,bsxDATE8,bsxDATE9,bsxDATE10,
bsxBIT1,bsxBIT2,bsxBIT3,bsxBIT4,bsxBIT5,bsxBIT6,bsxBIT7,bsxBIT8,bsxBIT9,bsxBIT10";
				cSql += $"\r\nINSERT INTO xbelkbenfel (bsxbelid, {bsxFelder})\r\n" +
						$"SELECT @nBelIdNeu, {bsxFelder}\r\n" +
						$"FROM bestkbenfel WITH(NOLOCK)\r\n" + "WHERE bsxbelid = @nBelIdAlt";
			}

			// Closes the IF block, so every insert depends on the old id existing.
			cSql += "\r\nEND";

			// Runs through its own BfSqlWrite named "oTranHist", which connects, executes and
			// commits in one call, apart from any write object of the caller.
			return new BfSqlWrite("oTranHist").bTranConnExecCommit(cSql, "ANONYMOUS");
    }
    #endregion
    #region Methode Vk_felder
		public static string Vk_felder(string cAlias = "")
		{
			// An empty or blank alias means bestkk.
			if (string.IsNullOrWhiteSpace(cAlias)) cAlias = "bestkk";
			string cFelder = string.Empty;
			// The comparison is on the lower-cased alias, and the bestk and rechk tables share
			// column lists, so "RECHKK" gets the same header list as "bestkk".
			if (cAlias.ToLower().In("bestkk", "rechkk"))
      {
				cFelder = @"
bsbeltyp,bsbelnr,bskundennr,bsbeakz,bsbearb,bswsname,bswszeit,bsubeltyp,bsubelnr,
bsdatum,bsekpreis,bsekpreis2,bsrabatt,bsudatum,bstext,bsbestdat,bsbestzeit,bsversend,bsverpack,bsversich,bszb,
bsteil,bslief,bssammls,bsvartnr,bsversart,bsvanummer,bsranummer,bsstatkz,bsgara,bswaehrung,bsukurs,
bsueinh,bsmwstkz,bspalfdnr,bstextkund,bsohnesum,bsohnepr,bsrabdruck,bsrabatt2,bslangfr,
bsprojekt,bsabnummer,bskoeink,bskohand,bskotest,bskokost,bsmandwaeh,bsbrbeleg,bskodruck,
bsmankey,bsonline,bsprov,bsmwstvers,bsmwstverp,bsmwstvrsi,bsbrutto,bsmwst,bsvkpreis,
bsapvers,bsaprech,bsapab,bsapdruck,bsedatum,bsbelvers,bsgezahlt,bsoffen,bsvorkasse,bsforcast,
bsauto,bsprio,bssammstat,bsfaellig,bsfaelint,bsfaelsp,bsbnr,bsopk,bsmah1,bsmah2,bsmah3,
bsmah4,bsmhgez1,bsmhgez2,bsmhgez3,bsmhgez4,bsmahnsp,bsstbear,bsstdatum,bsdrnummer,bsanz,
bsanznr,bsbar,bsgegeben,bsgutnr,bsgutschr,bskarte1,bskarte2,bskarte3,bskarte4,bskarte5,
bsknnummer,bsverknr,bsexpdat,bskasbeleg,bswartzykl,bswartjahr,bswartper,bswartbel,
bszusatzt,bshinweis,bsvorsatzt,bsstorntxt,bsbestnr,bsskdatum,bsskproz,bskassbem,bssammpr,
bsemenein,bsemenaus,bsustid,bspgffid,bspgpoid,bspgcode,bssammkont,bsanznum,bsanzbetr,bssperr,
bsebeltyp,bsebelnr,bskdtermin,bskdtermzt,bsbank,bsgema,bsfrfrei,bskoop,bsendekd,bsendelf,
bsgewicht,bsenders,bsfremdfin,bsversman,bskoopkz,bsratzins,bszahldat,bslimitdat,bskoopnr,
bskdmankey,bsendelfmn,bsinco,bsincodet,bsekrein,bsliefdat,bsdirekt,bscardnr,bscarddat,bsfil,bszahlref,
bsmnustid,bsmnustlkz,bsabhol,bselweg,bsrabattb,bsmaut,bsumwelt,bsmwstmaut,bsmwstumw,bsabrsoll,bsabrhaben,
bsrabtyp,bsrabproz,bswerbkost,bsextref1,bsextref2,bsextref3,bskoopproz,bskoopnurek,bszollwert,
bsimptext,bsimptyp,bsgs,bsgsnr,bskdustid,bsvaustid,bskeinigl,bselrgtyp,bselrgdat,bselrgstat,bsforckz,
bsrgdatum,bsustfrkalk,bsustfrcode,bsustfrman,bsustfrbem,bsustfrei,bssondmwstid,bsausgherstnr,
bsstatlvs,bsleasing,bsleasgeb,bsleasmon,bsleasproz,bscoupon,bswartvon,bswartbis,bswmkat,bsbelkz,bsangstat,
bszusatzxml,bsbrversand,bsfreigok,bsrabbetr,bstanssid,bslifekz,bslifetermin,bsintkostv,bsintkostp,bsintkosts,
bsintkostm,bsintkostu,bsstornkz,bssalestaxkz,bsusmwstsatz";
			}
			else if (cAlias.ToLower().In("bestkp", "rechkp"))
			{
				cFelder = @"
bpbeltyp,bpbelnr,bpposnr,bpekpreis,bpekpreis2,bpvkpreis,bpstueck,bpprod,bprabatt,bpreserv,
bpgrund,bpmwst,bpmanummer,bptermin,bpptext,bpwaehrung,bpukurs,bpueinh,bpbestand,bprepbest,
bprabatt2,bpkoeink,bpkohand,bpkotest,bpkokost,bpmandwaeh,bplager,bpeklager,bpvkbrutt,
bpidnr,bpgrtyp,bpmankey,bpzusben,bptermindr,bpgrundgr,bpmgut,bpubeltyp,bpubelnr,bpustatkz,
bpaltern,bpbdatum,bpbzeit,bptermlim,bpvklim,bpgema,bpzuspos,bppvortext,bppueber,
bpvlager,bpvmankey,bpvumbid,bpdistrib,bpbestnr,bpsammstat,bpkoop,bpgara,bpzusatzrs,bpkundennr,
bptime,bpptxtndr,bpurland,bpekrein,bpaabelnr,bpfillager,bpfiltrst,bparsuffix,bprabtyp,bprabproz,bprabattb,
bplangfr,bpprojprkz,bpprojekt,bpabrbasis,bpabrsoll,bpabrhaben,bpgridnr,bpgrposnr,bpbasisvk,bpbasispr,
bpzollwert,bpzollproz,bpimptext,bphinweis,bpgrekproz,bpgemafrei,bprabkz,bpsvkkz,bpbestnl,bpuposnr,
bphonsatz,bphonabr,bpgsbrtyp,bpkz1,bpkz2,bpkz3,bpkz4,bpvkzuroh,bpvkzuleg,bptauidnr,bphdnummer,bphinwfek,bpcoupdat,
bpprojyy,bpzwsumtyp,bpzwsumbez,bpzusatzxml,bpfreigok,bprabbetr,bpustfrei,bplifergnr,bplifergpos,bpwkoopkz";
			}

			// Any other alias returns an empty string.
			return cFelder;
		}
		#endregion
		#region Methode Vk_koop_berechnen
		/// <summary>
		/// Berechnet den Kooperationsbetrag je nach Kooperationstyp
		/// </summary>
		internal static decimal Vk_koop_berechnen(byte nKoopTyp, decimal nVKPreis, decimal nKoopProz)
		{
			// Type 1 is a percentage of the sale price, type 2 a margin on cost, price * p / (100
			// - p). Example with price 100 and p 20: type 1 gives 20, type 2 gives 25. Type 2 with
			// p 100, which would divide by zero, and every other type give 0.
			return nKoopTyp switch
			{
				1 => nVKPreis * nKoopProz / 100,
				2 when nKoopProz != 100 => nVKPreis * nKoopProz / (100 - nKoopProz),
				_ => 0m
			};
		}
		#endregion
		#region Methode Vk_Koop_Weitere_Berechnen
		/// <summary>
		/// Berechnet die weitere Kooperation anhand von tmpStammWKoop (siehe Vk_Koop_Weitere_DataTable_Init)
		/// </summary>
		internal static (decimal wKoop, string koopKz, decimal koopProz) Vk_Koop_Weitere_Berechnen(string wKoopVorh, decimal vKPreis, int kdNummer, string arKat, bool arBit_Oder_keinKoop, DataTable updateDataTable = null, int updateDataTableIndex = -1, bool wKoop_Typ_1_2 = false)
		{
			// Without a matching cooperation row these defaults make the amount 0 whatever the
			// price.
			string koopKz = "";
			decimal koopProz = 0;
			int koopTyp = 0;

			// The lookup needs a cooperation marker, an article category, the blocking flag off
			// and a loaded table; otherwise the defaults remain.
			if (!string.IsNullOrWhiteSpace(wKoopVorh) && !string.IsNullOrWhiteSpace(arKat) && !arBit_Oder_keinKoop && _tmpStammWKoop != null)
			{
				// zuerst passend zur Artikelkategorie, sonst ohne Kategorie
				DataRow koopRow = _tmpStammWKoop.AsEnumerable().SingleOrDefault(x => x.Field<int>("kuokdnummer") == kdNummer &&
																					 x.GetStringAllTrimmed("kooarkat").ToUpper() == arKat.TrimAll().ToUpper());
				// A category-specific row wins; only without one is the row with empty kooarkat
				// used. SingleOrDefault throws InvalidOperationException when more than one row
				// matches, so each customer may have at most one row per category and one without.
				if (koopRow == null)
					koopRow = _tmpStammWKoop.AsEnumerable().SingleOrDefault(x => x.Field<int>("kuokdnummer") == kdNummer &&
																				 x.IsFieldEmpty("kooarkat"));
				if (koopRow != null)
				{
					// kookz, koonurek and kooproz become code, type and percentage for the formula
					// below.
					koopKz = koopRow.Field<string>("kookz");
					koopTyp = koopRow.Field<byte>("koonurek");
					koopProz = koopRow.Field<decimal>("kooproz");
				}
			}

			decimal wKoop = 0;
			// Since && binds tighter than ||, a missing code, or type 0 without wKoop_Typ_1_2,
			// gives a plain percentage; with wKoop_Typ_1_2 only type 1 does; type 2 always uses
			// the margin formula. Example price 200, p 10: percentage 20, margin 200 * 10 / 90 =
			// 22.22. Type 1 without the flag, and type 0 with the flag and a code, give 0.
			if (string.IsNullOrWhiteSpace(koopKz) || koopTyp == 0 && !wKoop_Typ_1_2)
				wKoop = vKPreis * koopProz / 100;
			else if (koopTyp == 1 && wKoop_Typ_1_2)
				wKoop = vKPreis * koopProz / 100;
			else if (koopTyp == 2)
				wKoop = vKPreis * koopProz / (100 - koopProz);

			if (updateDataTable != null)
			{
				// An index is required whenever a table is passed; -1 throws an
				// ArgumentNullException.
				if (updateDataTableIndex == -1)
					throw new ArgumentNullException("Für die DataTable in Vk_Koop_Weitere_Berechnen wurde updateDataTableIndex nicht übergeben");

				// The XML of the indexed row is the template: its FFWKoopKz, FFWKoopNurEk and
				// FFWKoopProz elements get the new values wherever they occur. XDocument.Parse
				// throws when the column is null or not well-formed XML.
				string zusatzXmlNeu = updateDataTable.Rows[updateDataTableIndex].Field<string>("bpzusatzxml");
				XDocument zusatzXml = XDocument.Parse(zusatzXmlNeu);
				zusatzXml.Descendants("FFWKoopKz").ForEach(x => x.SetValue(koopKz));
				zusatzXml.Descendants("FFWKoopNurEk").ForEach(x => x.SetValue(koopTyp));
				zusatzXml.Descendants("FFWKoopProz").ForEach(x => x.SetValue(koopProz));
				zusatzXmlNeu = zusatzXml.ToString();

				// ReplaceAll writes the same values, and the same XML built from the one indexed
				// row, into the table's rows. With wKoop_Typ_1_2 this happens only for types 1 and
				// 2 and also sets bpkoop; otherwise bpkoop is left alone and only code and XML
				// change.
				if (wKoop_Typ_1_2)
				{
					if (koopTyp.In(1, 2))
						updateDataTable.ReplaceAll(oRow =>
						{
							oRow.SetField("bpkoop", wKoop);
							oRow.SetField("bpwkoopkz", koopKz);
							oRow.SetField("bpzusatzxml", zusatzXmlNeu);
						});
				}
				else
				{
					updateDataTable.ReplaceAll(oRow =>
					{
						oRow.SetField("bpwkoopkz", koopKz);
						oRow.SetField("bpzusatzxml", zusatzXmlNeu);
					});
				}
			}

			return (wKoop, koopKz, koopProz);
		}
		#endregion

		/// <summary>
		/// Used in two steps on one instance: InitVorbestellen opens a transaction, locks the Beleg
		/// header and the articles and keeps the positions; Vorbestellung_Bearbeiten then books
		/// stock, marks the positions 'V' and commits or rolls back. The fields carry state from
		/// the first call to the second, so an instance serves one Beleg.
		/// </summary>
		internal sealed class Vk_Vorbestellen : IDDVk_Vorbestellen
		{
			private const string _transName = "VK_VORBESTELLEN_BESTKK";
			/// <summary>
			/// Decides whether Vorbestellung_Bearbeiten does any work and whether DisposeAel
			/// commits or rolls back.
			/// </summary>
			private DDretBool _lSpeichernOk;
			/// <summary>
			/// Number of eligible positions found by InitVorbestellen, returned unchanged by
			/// Vorbestellung_Bearbeiten.
			/// </summary>
			private int _nVorbest = 0;
			/// <summary>
			/// Short code of the step that failed, handed back to the caller as text code.
			/// </summary>
			private string _gcTextCode = string.Empty;
			private DDretDataTable _tmpVorb;
			private string _belegTyp;

      /// <summary>
      /// Holds connection, transaction and locks across both calls.
      /// </summary>
      BfSqlAelTran _aelTransaction = new BfSqlAelTran();

			#region Methode InitVorbestellen
			public DDretString InitVorbestellen(int nBelId, string cBelegNr, int nPosNr, bool lAusAutomatik, bool lOhneSperrMeldung)
			{
				// Lock
				DDretBool lNoError = _aelTransaction.Connect();
				int nNoVorb = 0;
				if (lNoError)
					lNoError = _aelTransaction.BeginnTransaction(_transName);

				_belegTyp = cBelegNr.GetBelTyp();
				int nKdBelNr = cBelegNr.GetBelNr();

				// With nBelId 0 the id is looked up, and only a single match is taken; otherwise
				// the id stays 0 and the lock below is taken on bsbelid = 0.
				if (nBelId == 0)
				{
					string cSql = "\r\nSELECT bsbelid \r\nFROM bestkk WITH(NOLOCK)\r\n" +
								  $"WHERE bsbelnr = {SqlFuncString.CharExp(nKdBelNr)}\r\n" +
								  $"AND bsbeltyp = {SqlFuncString.CharExp(_belegTyp)}\r\n" +
								  $"AND bsmankey = {ExeStart.DDman.cAktiverMandant}";
					DDretDataTable aSelect = DDRFreeSelect.bSuchToDataTable(cSql, "aSelect");
					if (aSelect.enCount == 1)
						nBelId = aSelect.fGetTopOne().GetInt("bsbelid");
				}
				// lOhneSperrMeldung is passed on to Lock for this lock and for the article lock.
				if (lNoError)
					lNoError = _aelTransaction.Lock("bestkk", $"bsbelid = {SqlFuncString.CharExp(nBelId)}", lOhneSperrMeldung);
				if (!lNoError)
				{
					_gcTextCode = "BelegSperren";
				}
				else
				{
					string where_bpposnr = string.Empty;
					// A position number of 0 takes all positions.
					if (nPosNr != 0)
						where_bpposnr = $" AND bpposnr = {SqlFuncString.CharExp(nPosNr)}";
					// Automatic runs skip positions with bplangfr set and positions dated after
					// today minus _ve1186 days; a null bpdatum counts as 1 January 1990 and so
					// always qualifies. Example: with 7 days on 20 March only positions dated up
					// to 13 March are taken.
					if (lAusAutomatik)
						where_bpposnr += $" AND bplangfr = 0 AND ISNULL(bpdatum, '19900101') <= {SqlFuncString.CharExp(DateTime.Now.AddDays(-ExeStart.DDve._ve1186VkAutomatikVorbestellenTage), false)}";

					// The subquery leaves out positions that already have serial entries of type K
					// that are not cancelled.
					var cSql = "\r\n" +
							   "SELECT bpposnr, bpgrund, bpgrundgr, bpreserv, bpidnr, bplager, bpstueck,\r\n" +
							   "bpeklager, bpekpreis, bskundennr, bsstatkz, bpprod, bpvlager, bpvmankey,\r\n" +
							   "ISNULL(arohnebest, CAST(0 AS BIT)) AS arohnebest,\r\n" +
							   "ISNULL(artyp, ' ') AS artyp\r\n" +
							   "FROM bestkp WITH(NOLOCK)\r\n" +
							   $"{DDTabJoin.LeftJoin_Bestkp_Bestkk}\r\n" +
							   $"{DDTabJoin.LeftJoin_Bestkp_Ael}\r\n" +
							   $"WHERE bpbelid = {SqlFuncString.CharExp(nBelId)}\r\n" +
							   where_bpposnr + "\r\n" +
							   "AND (SELECT COUNT(*)\r\n" +
							   "    FROM serien WITH(NOLOCK)\r\n" +
							   "    WHERE sebelnr = bpbelnr AND sebeltyp = bpbeltyp AND semankey = bpmankey\r\n" +
							   "    AND seposnr = bpposnr AND sekltyp = 'K' AND sestorno = ''\r\n" +
							   "    ) = 0\r\n" +
							   "ORDER BY bpposnr";

					DDretDataTable tmpVorb = DDRFreeSelect.bSuchToDataTable(cSql, "tmpVorb");
					// lNoError stays true in this branch, so a missing position shows up through
					// nNoVorb being 0 in the message below.
					if (tmpVorb == 0 || !tmpVorb.elOk)
					{
						_gcTextCode = "KeinPos";
					}
					else
					{
						// Only L Belege, and B Belege whose header status (joined into every row,
						// read from the first) is one of the listed letters, may be reserved; any
						// other Beleg fails without a text code.
						if (!(_belegTyp == "L" ||
							  (_belegTyp == "B" && " AWRIXFP".Contains(tmpVorb.fGetTopOne().GetString("bsstatkz")))))
							lNoError.elOk = false;
						else
						{
							List<string> idnrList = new();
							// Eligible means bpgrund blank or '+', bpreserv a single blank, bpprod
							// not 'P', artyp 'A' or 'E' and arohnebest empty;
							// Vorbestellung_Bearbeiten repeats this filter, so both must change
							// together.
							foreach (var oRow in tmpVorb.fGetDataTable().Where(oRow => " +".Contains(oRow.GetString("bpgrund")) &&
																					 oRow.GetString("bpreserv") == " " &&
																					 oRow.GetString("bpprod") != "P" &&
																					 "AE".Contains(oRow.GetString("artyp")) &&
																					 oRow.IsFieldEmpty("arohnebest")
													 ))
								idnrList.Add(oRow.GetInt("bpidnr").ToString());

							nNoVorb = idnrList.Count;
							if (!idnrList.Any())
								_gcTextCode = "PosNichtGefunden";
							else
							{
								// All article rows are locked through one IN list; an article on
								// several positions appears in it several times.
								lNoError = _aelTransaction.Lock("ael", $"aridnr IN ({string.Join(",", idnrList)})", lOhneSperrMeldung);
								if (!lNoError)
									_gcTextCode = "ArtikelSperren";
							}
						}

						// The positions are kept even when the article lock failed;
						// Vorbestellung_Bearbeiten then stops early because _lSpeichernOk is
						// false.
						_tmpVorb = tmpVorb;
					}
				}

				DDretString ret = new DDretString(string.Empty);
				// An error or zero eligible positions yields the localized message with the Beleg
				// number and, on error, the lock or select message; success returns an empty
				// string.
				if (!lNoError || nNoVorb == 0)
					ret = new DDretString(dnI18n.Properties.Resources._t0084_status_vorbestellt_setzen_nicht_moeglich + " [" + nKdBelNr + "]" + (!lNoError ? "\r\n" + lNoError.ecMessage : string.Empty), _gcTextCode);

				// The transaction stays open here in every case, so callers must follow with
				// Vorbestellung_Bearbeiten, which also rolls back after a failed init.
				_lSpeichernOk = lNoError;
				_nVorbest = nNoVorb;
				return ret;
			}
			#endregion
			#region Methode Vorbestellung_Bearbeiten
			public DDretInt Vorbestellung_Bearbeiten(string cBelegNr, int nBelId, bool lAusAutomatik)
			{
				// After a failed init only the rollback runs and 0 is returned.
				if (!_lSpeichernOk)
				{
					DisposeAel();
					return new(0);
				}

				// Snapshot before any position changes; its result is not checked.
				BfAbw.Vk_BelegHistorie(cBelegNr, nBelId);

				// bskundennr comes from the joined header and is the same on every row, so the
				// first row supplies it.
				DataRow row = _tmpVorb.fGetTopOne();
				int bsKundenNr = row.GetInt("bskundennr");
				bool lBelegLocked = false;
				foreach (DataRow oRow in _tmpVorb.fGetDataTable().Where(oRow => " +".Contains(oRow.GetString("bpgrund")) &&
													   oRow.GetString("bpreserv") == " " &&
													   oRow.GetString("bpprod") != "P" &&
													   "AE".Contains(oRow.GetString("artyp")) &&
													   oRow.IsFieldEmpty("arohnebest")
						 ))
				{
					// With Global.ExtraRgaBestand, rows with negative quantity and reason '+' are
					// left out, though they were counted in _nVorbest.
					bool lRueckGutschr = fenvoBex.Global.ExtraRgaBestand && oRow.GetInt("bpstueck") < 0 && oRow.GetString("bpgrund") == "+";
					if (lRueckGutschr)
						continue;

					decimal nStueck = oRow.GetDec("bpstueck");

					// These values are set on the shared transaction object before each booking.
					// For 5 pieces: Bestand 5, InAbwick -5, KundBest 5, with the row's bpeklager
					// and bpekpreis.
					_aelTransaction.StammNr = bsKundenNr;
					_aelTransaction.Bestand = nStueck;
					_aelTransaction.InAbwick = -nStueck;
					_aelTransaction.KundBest = nStueck;
					_aelTransaction.EkLager = oRow.Field<decimal>("bpeklager");
					_aelTransaction.EkPreis = oRow.Field<decimal>("bpekpreis");

					// Booked with code "VBB" in area "VK", the Beleg number serving as reference.
					_lSpeichernOk = _aelTransaction.BestandBuchen(
						oRow.Field<int>("bpidnr"),
						oRow.Field<string>("bplager"),
						"VBB", cBelegNr, "VK", false, false);

					// Only after a successful booking is the quantity moved to store bpvlager of
					// Mandant bpvmankey.
					if (_lSpeichernOk)
						_lSpeichernOk = _aelTransaction.Bestand_ZuFremdLager(
							oRow.Field<int>("bpidnr"),
							oRow.Field<string>("bplager"),
							oRow.Field<string>("bpvlager"),
							oRow.Field<int>("bpvmankey"),
							nStueck, cBelegNr, 0, false, string.Empty);

					// The first failing row ends the loop, and DisposeAel then rolls back every
					// earlier row as well.
					if (!_lSpeichernOk)
					{
						_gcTextCode = "BestandBuchen";
						break;
					}

					// One batch sets the position to 'V' and marks its uncancelled type-K serial
					// entries with 'S'.
					string cSql =
							"\r\nUPDATE bestkp\r\n" +
							"SET bpreserv = 'V'\r\n" +
							$"WHERE bpbelid = {SqlFuncString.CharExp(nBelId)}\r\n" +
							$"AND bpposnr = {SqlFuncString.CharExp(oRow, "bpposnr")}\r\n" +
							$"AND bpidnr = {SqlFuncString.CharExp(oRow, "bpidnr")}\r\n" +
							$"AND bplager = {SqlFuncString.CharExp(oRow, "bplager")}" +

							"\r\nUPDATE serien\r\n" +
							"SET sestorno = 'S'\r\n" +
							$"WHERE sebelid = {SqlFuncString.CharExp(nBelId)}\r\n" +
							$"AND sebeltyp = {SqlFuncString.CharExp(_belegTyp)}\r\n" +
							$"AND seposnr = {SqlFuncString.CharExp(oRow, "bpposnr")}\r\n" +
							$"AND seidnr = {SqlFuncString.CharExp(oRow, "bpidnr")}\r\n" +
							"AND sekltyp = 'K' AND sestorno <> 'S'";
					_lSpeichernOk = _aelTransaction.ExecuteQuery(cSql);

					if (!_lSpeichernOk)
					{
						_gcTextCode = "BelegUpdate";
						break;
					}

					// Set once at least one position went through booking and update.
					lBelegLocked = true;
				}

				// In automatic runs bsauto is reset only when at least one position was reserved
				// and nothing failed.
				if (lBelegLocked && lAusAutomatik && _lSpeichernOk)
				{
					string bsUpdate =
						"\r\nUPDATE bestkk\r\n" +
						"SET bsauto = 0\r\n" +
						$"WHERE bsbelid = {SqlFuncString.CharExp(nBelId)}";
					_lSpeichernOk = _aelTransaction.ExecuteQuery(bsUpdate);
					if (!_lSpeichernOk)
						_gcTextCode = "BelegUpdate";
				}

				// Commit when every step succeeded, otherwise rollback.
				DisposeAel();
				// The count is the number of eligible positions from InitVorbestellen, not the
				// number actually reserved.
				return new DDretInt(_nVorbest, _lSpeichernOk.ecMessage, _gcTextCode, _lSpeichernOk.enMessageId);
			}
			#endregion
			public void FehlerProtokollieren(string fehlerCode, string cText)
			{
				// Logs only when _ve374 equals 1; line breaks in the text become " - " so the
				// entry stays on one line.
				if (ExeStart.DDve._ve374SqlProtokoll == 1)
				{
					VFPlib.ClassSqlProt vgSqlProt = new VFPlib.ClassSqlProt();
					vgSqlProt.SqlProt("Vk_Vorbestellen", fehlerCode + "='" + cText.Replace("\r\n", " - "), 0);
				}
			}
			#region Methode DisposeAel
			private void DisposeAel()
			{
				// Called at the end of Vorbestellung_Bearbeiten on every path, including the early
				// return.
				if (_lSpeichernOk)
					_aelTransaction.CommitTransaction();
				else
					_aelTransaction.RollbackTransaction();
			}
			#endregion
		}

		#region Methode Vk_Verfuegbarkeit
		/// <summary>
		/// Prüft die Lager-Verfügbarkeit von Artikeln im Verkauf, ermittelt interne und externe Bewegungen,
		/// berechnet ein voraussichtliches Verfügbarkeitsdatum aus dem Lagerbestand, Abwicklungsmenge,
		/// anstehenden Bestellungen und bestehenden Verkaufsvorgängen (FIFO) und gibt das Datumsübersichtsarray zurück.
		/// </summary>
		/// <param name="nAktBelNr">- Referenzierte Beleg-Nummer (oder zukünftige Nummer bei Neuanlage)</param>
		/// <param name="cAktBelTyp">- Belegtyp im Format "A"…"O" (Einzelzeichen)</param>
		/// <param name="nAktPosNr">- Positionsnummer in der Bestellung</param>
		/// <param name="xPosIstNeu">- "GESP": Position aus dem Beleg lesen, sonst bool ob die Position neu ist</param>
		/// <param name="lBestTermine">- Optional: Auswertung von Bestelleingängen aus der Verkaufssicht verzögert anzeigen (Lageranzeige)</param>
		/// <param name="nArIdNr">- Optional: ART IdNr</param>
		/// <param name="cLager">- Optional: Lagern aus Bestand berücksichtigt werden sollen</param>
		/// <param name="nAktMenge">- Optional: Menge der aktuellen Position</param>
		/// <param name="dAktErfDatum">- Optional: positions-bezogen wird Beleg-Erfassungsdatum bzgl. Datumsangebotsgruppe angegeben (default ist System-Datum)</param>
		/// <param name="cAktErfZeit">- Optional: positions-bezogen wird Beleg-Erfassungszeit bzgl. Datumsangebotsgruppe angegeben (default ist 00:00:00h)</param>
		/// <param name="cReserv">- Optional: Wird angegeben, wenn die Weiterverarbeitung des identifizierten Beleges schon erfolgt ist</param>
		/// <param name="lAlleMandanten">- Optional: Bestände und Belege aller Mandanten berücksichtigen</param>
		public static (DDretDataTable dt, DateTime? ek) Vk_Verfuegbarkeit(int nAktBelNr, string cAktBelTyp, int nAktPosNr, object xPosIstNeu, bool lBestTermine = false, int nArIdNr = 0, string cLager = "", decimal nAktMenge = 0, DateTime? dAktErfDatum = default, string cAktErfZeit = "", string cReserv = "", bool lAlleMandanten = false)
		{
			// dDatumVerf - Datumsangebotsgruppe
			DateTime? dDatumVerf = null;
			// Holds the adjusted date of the order being processed; it becomes the availability
			// date when that order covers the current position.
			DateTime? dVkTermin = null;
			DateTime dDatumHeute;
			// nKumInAbw is the running total written to xStKum; nZuReservierung is the quantity
			// still to be reserved.
			decimal nBestMenge = 0, nInAbwickl = 0, nKumInAbw = 0, nZuReservierung;

			// A given cReserv treats nAktMenge as already reserved, otherwise as still to reserve;
			// negative quantities become 0 either way. Example: 4 with cReserv set gives nAktMenge
			// 4 and nZuReservierung 0, without it 0 and 4.
			if (!string.IsNullOrWhiteSpace(cReserv))
			{
				nAktMenge = nAktMenge > 0 ? nAktMenge : 0;
				nZuReservierung = 0;
			}
			else
			{
				nZuReservierung = nAktMenge > 0 ? nAktMenge : 0;
				nAktMenge = 0;
			}

			bool lPosIstNeu;
			// "GESP" reads article, store, entry date, time and quantity from the stored position,
			// overriding the parameters; with several matching rows the last one wins. Any other
			// value must be a bool, or the cast in the else branch throws InvalidCastException.
			if (xPosIstNeu is string cPosTyp && cPosTyp == "GESP")
			{
				lPosIstNeu = false;
				string cSql =
					"\r\n SELECT bpidnr, bplager, bpstueck, \r\n" +
					" bpbdatum, bpbzeit, bpreserv, bptermin\r\n" +
					" FROM bestkp WITH(NOLOCK)\r\n" +
					" WHERE bpbelnr = " + SqlFuncString.CharExp(nAktBelNr) +
					"\r\n and bpbeltyp = " + SqlFuncString.CharExp(cAktBelTyp) +
					"\r\n and bpposnr = " + SqlFuncString.CharExp(nAktPosNr);
				DDretDataTable itemData = DDRFreeSelect.bSuchToDataTable(cSql, "nCount");
				// A failed read returns the failed table with no date.
				if (!itemData.elOk) return (itemData, null);

				foreach (DataRow row in itemData.fGetDataTable().AsEnumerable())
				{
					nArIdNr = row.Field<int>("bpidnr");
					cLager = row.Field<string>("bplager");
					dAktErfDatum = row.Field<DateTime?>("bpbdatum");
					cAktErfZeit = row.Field<string>("bpbzeit");
					// Der Vertrieb arbeitet haeufig auch alte Auftraege ab, welche nicht ueber Online angelegt wurden.
					// Die beleg datum bzw zeit sind dabei natuerlich auch alt und müssen durch den Termin von diesen ersetzt werden.
					if (ExeStart.DDdspath.LizLeft("pellevan") || ExeStart.DDdspath.LizLeft("IXTELOR"))
						dAktErfDatum = row.Field<DateTime?>("bptermin");
					// A filled bpreserv counts the quantity as reserved, a blank one as still to
					// reserve.
					if (!string.IsNullOrWhiteSpace(row.Field<string>("bpreserv")))
					{
						nAktMenge = row.Field<decimal>("bpstueck");
						nZuReservierung = 0;
					}
					else
					{
						nAktMenge = 0;
						nZuReservierung = row.Field<decimal>("bpstueck");
					}
				}
			}
			else
				lPosIstNeu = (bool)xPosIstNeu;

			// Times shorter than five characters are padded with '0' to four, e.g. "93" becomes
			// "9300", and null becomes "0000"; only the first four characters are parsed below.
			if (string.IsNullOrWhiteSpace(cAktErfZeit) || !(cAktErfZeit.Length > 4))
			{
				cAktErfZeit = cAktErfZeit?.PadRight(4, '0') ?? "0000";
			}

			string cWHireLPos = string.Empty;
			// An existing position is kept out of the sales query so it is not counted twice; it
			// is added back below as the current position if stock does not cover it. A new
			// position clears the identifiers it would be matched by.
			if (!lPosIstNeu)
				cWHireLPos = "\r\n and not(bpbelnr = " + SqlFuncString.CharExp(nAktBelNr) +
							 "\r\n and bpbeltyp = " + SqlFuncString.CharExp(cAktBelTyp) +
							 "\r\n and bpposnr = " + SqlFuncString.CharExp(nAktPosNr) + ")";
			else
			{
				nAktBelNr = 0;
				cAktBelTyp = string.Empty;
				nAktPosNr = 0;
				cWHireLPos = string.Empty;
			}

			// lBestTermine keeps only orders whose term type has tabest = 1 in koterm.
			string cTermArtOk = lBestTermine ? "and (SELECT tabest FROM koterm WITH(NOLOCK) WHERE tatast = lptermart) = 1" : string.Empty;

			// A new position is dated now; an existing one at its entry date with hour and minute
			// from the first four characters of the time, e.g. "1430" gives 14:30. Without a date,
			// 1 January 1990 is used.
			if (lPosIstNeu)
			{
				dDatumHeute = DateTime.Now;
				dAktErfDatum = DateTime.Now.Date;
				cAktErfZeit = DateTime.Now.GetSmallTime(false);
			}
			else
			{
				if (dAktErfDatum == null)
				{
					dDatumHeute = new DateTime(1990, 1, 1);
				}
				else
					dDatumHeute = new DateTime(dAktErfDatum.Value.Year, dAktErfDatum.Value.Month, dAktErfDatum.Value.Day, int.Parse(cAktErfZeit.Substring(0, 2), NumberStyles.Any), int.Parse(cAktErfZeit.Substring(2, 2), NumberStyles.Any), 0);
			}

			// Total stock
			bool lFinished = false;
			// Under a further licence key, mlbest2 adds to the stock figure.
			string mlBestand = "mlbestand + mlresbest " + (ExeStart.DDdspath.LizLeft("SYLETRO") ? "+ mlbest2" : string.Empty);
			string cSql2 =
				"\r\n SELECT ardez,\r\n" +
				$" {mlBestand} as xBestand,\r\n" +
				" mlinabwick\r\n" +
				" FROM aellager WITH(NOLOCK)\r\n" +
				$" {DDTabJoin.InnerJoin_Aellager_Ael}\r\n" +
				" WHERE mlidnr = " + SqlFuncString.CharExp(nArIdNr) +
				"\r\n and mllager = " + SqlFuncString.CharExp(cLager) +
				"\r\n " + (lAlleMandanten ? string.Empty : "and mlmankey = " + ExeStart.DDman.cAktiverMandant);

			DDretDataTable tmpLager = DDRFreeSelect.bSuchToDataTable(cSql2, "tmpLager");
			if (tmpLager.elOk)
			{
				// With several rows, possible when lAlleMandanten drops the Mandant filter, the
				// last row's values are used, not a sum; no row leaves both at 0.
				foreach (DataRow row in tmpLager.fGetDataTable().AsEnumerable())
				{
					nBestMenge = row.Field<decimal>("xBestand");
					nInAbwickl = row.Field<decimal>("mlinabwick");
				}
			}
			else return (tmpLager, null);

			// EK Bestellungen
			string cSql3 =
				"\r\n SELECT lpidnr, lplager, lpmankey,\r\n" +
				" lpstueck, lptermin, lptermart, lpkdposnr,\r\n" +
				" lpkdbelnr, lpkdbeltyp, lpkdbelman, lbliefnr,\r\n" +
				" adname2, lpbeltyp, lpbelnr, lpbelid,\r\n" +
				" lpstueck - (lpteilst + lpbest2 + lpbestwe + lpresbst + lpfakbst) as xBestellt\r\n" +
				" FROM bestlp WITH(NOLOCK)\r\n" +
				$" {DDTabJoin.InnerJoin_Bestlp_Bestlk}\r\n" +
				$" {DDTabJoin.LeftJoin_Bestlk_Lief}\r\n" +
				$" {DDTabJoin.LeftJoin_Lief_Adressen}\r\n" +
				" WHERE lpidnr = " + SqlFuncString.CharExp(nArIdNr) +
				"\r\n " + (lAlleMandanten ? string.Empty : "and lpmankey = " + ExeStart.DDman.cAktiverMandant) +
				"\r\n and lpbeltyp = 'B'\r\n" +
				" and lbstbear = 0\r\n" +
				" and (lpstueck - (lpteilst + lpbest2 + lpbestwe + lpresbst + lpfakbst) > 0)" + "\r\n" +
				" and lplager = " + SqlFuncString.CharExp(cLager) +
				"\r\n " + cTermArtOk + "\r\n" +
				" ORDER by lptermin";

			DDretDataTable tmpEk = DDRFreeSelect.bSuchToDataTable(cSql3, "tmpEk");

			if (!tmpEk.elOk) return (tmpEk, null);

			//  VK Belege
			string xKzAktPos = (ExeStart.DDdspath.LizLeft("pellevan") || ExeStart.DDdspath.LizLeft("IXTELOR")) ? string.Empty : "and bpreserv = 'V'";
			// Sales positions of type B for the same article and store, sorted by entry date and
			// time so earlier Belege are served first.
			string cSql4 =
				"\r\n SELECT bpidnr, bpbeltyp, bpbelnr,\r\n" +
				" bpbelid, bpmankey, bpposnr, bpstueck,\r\n" +
				" bpreserv, bpbdatum, bpbzeit, bptermin,\r\n" +
				" bsbestnr, bstext, bskundennr, adname2,\r\n" +
				" ' ' as xKzAktPos\r\n" +
				" FROM bestkp WITH(NOLOCK)\r\n" +
				$" {DDTabJoin.InnerJoin_Bestkp_Bestkk}\r\n" +
				$" {DDTabJoin.LeftJoin_Bestkk_Kunden}\r\n" +
				$" {DDTabJoin.LeftJoin_Kunden_Adressen}\r\n" +
				" WHERE bpidnr = " + SqlFuncString.CharExp(nArIdNr) +
				"\r\n " + (lAlleMandanten ? string.Empty : "and bpmankey = " + ExeStart.DDman.cAktiverMandant) +
				"\r\n and bpbeltyp = 'B'" + "\r\n " +
				xKzAktPos + "\r\n" +
				" and bplager = " + SqlFuncString.CharExp(cLager) +
				"\r\n " + cWHireLPos + "\r\n" +
				" ORDER by bpidnr, bpbdatum, bpbzeit";

			DDretDataTable tmpVk = DDRFreeSelect.bSuchToDataTable(cSql4, "tmpVk");
			if (tmpVk.elOk)
			{
				if (ExeStart.DDdspath.LizLeft("pellevan") || ExeStart.DDdspath.LizLeft("IXTELOR"))
				{
					foreach (DataRow row in tmpVk.fGetDataTable().AsEnumerable())
					{
						// Under the two licence keys the entry date is replaced by bptermin, or by
						// 1 January 2049 when that is invalid.
						row["bpbdatum"] = row.Field<DateTime?>("bptermin").IsInvalidDateTime() ? new DateTime(2049, 1, 1) : row.Field<DateTime?>("bptermin");
					}
				}
			}
			else return (tmpVk, null);

			// xZeilenTyp marks each row: "B" for stock, "A" for the current position, "EK" for a
			// purchase order and "VK" for another sales position.
			DataTable DTausgabWert = new DataTable();
			DTausgabWert.Columns.Add("xZeilenTyp", typeof(string));
			DTausgabWert.Columns.Add("xStamm", typeof(int));
			DTausgabWert.Columns.Add("xName", typeof(string));
			DTausgabWert.Columns.Add("xBelTyp", typeof(string));
			DTausgabWert.Columns.Add("xBelNr", typeof(int));
			DTausgabWert.Columns.Add("xBelDatum", typeof(DateTime));
			DTausgabWert.Columns.Add("xDatum", typeof(DateTime));
			DTausgabWert.Columns.Add("xStueck", typeof(decimal));
			DTausgabWert.Columns.Add("xInAbw", typeof(decimal));
			DTausgabWert.Columns.Add("xStKum", typeof(decimal));
			DTausgabWert.Columns.Add("xDez", typeof(int));
			DTausgabWert.Columns.Add("xKdBelNr", typeof(int));
			DTausgabWert.Columns.Add("xText", typeof(string));
			DTausgabWert.Columns.Add("xTermArt", typeof(string));

			// The opening row counts stock, plus the in-process quantity only under the "pellevan"
			// or "IXTELOR" licences. It also seeds the running total xStKum that every later row
			// adds to. Example: stock 10 and in-process 3 start the total at 13 under those
			// licences and at 10 otherwise.
			nKumInAbw = nBestMenge + (ExeStart.DDdspath.LizLeft("pellevan") || ExeStart.DDdspath.LizLeft("IXTELOR") ? nInAbwickl : 0);
			DTausgabWert.Insert("xZeilenTyp, xName, xBelTyp, xBelDatum, xDatum, xStueck, xInAbw, xStKum", "B", dnI18n.Properties.Resources._tsg_184, string.Empty, null, DateTime.Now.Date, nBestMenge, nInAbwickl, nKumInAbw);

			// 1. Der aktuelle Bestand reicht für die aktuelle Position
			if ((lFinished == false) && nBestMenge + nInAbwickl >= nAktMenge + nZuReservierung)
			{
				nBestMenge = -nAktMenge;
				nInAbwickl = -nZuReservierung;
				nKumInAbw += (nBestMenge + nInAbwickl);
				dDatumVerf = DateTime.Now.Date;
				DTausgabWert.Insert("xZeilenTyp, xName, xBelTyp, xBelDatum, xDatum, xStueck, xInAbw, xStKum",
					"A", dnI18n.Properties.Resources._tsg_3070, string.Empty, dDatumHeute.Date, dDatumVerf, nBestMenge, nInAbwickl, nKumInAbw);
				lFinished = true;
			}

			// 2. Sonst die aktuelle Position in die VK-Belege aufnehmen
			if (!lFinished)
				tmpVk.DataTable.Insert("adname2, bpbdatum, bpbzeit, bpstueck, xKzAktPos, bpbeltyp, bpbelnr, bpposnr",
					dnI18n.Properties.Resources._tsg_3070, dAktErfDatum, cAktErfZeit, nAktMenge, "X", cAktBelTyp, nAktBelNr, nAktPosNr);

			// 3. Bestellungen nach Termin abarbeiten und die VK-Belege davon abziehen
			string cKzTyp = string.Empty;
			// Each order raises the running total by its open quantity before sales positions are
			// taken from it.
			foreach (DataRow row in tmpEk.fGetDataTable().AsEnumerable())
			{
				// Menge der Bestellung
				nBestMenge = row.Field<decimal>("xBestellt");
				nKumInAbw += nBestMenge;

				dVkTermin = row.Field<DateTime?>("lptermin");
				int nKdNr = row.Field<int>("lbliefnr");
				string cKunde = row.Field<string>("adname2");

				// Order dates within the last five days count as now, older ones become null and
				// future ones stay. Example on the 10th: the 7th becomes now, the 1st becomes
				// null.
				if (dVkTermin is { } vkTerminVal && vkTerminVal <= DateTime.Now && vkTerminVal >= DateTime.Now.AddDays(-5))
				{
					dVkTermin = DateTime.Now;
				}
				else if (dVkTermin is { } vkTermin && vkTermin < DateTime.Now)
				{
					dVkTermin = null;
				}

				DTausgabWert.Insert("xZeilenTyp, xStamm, xName, xBelTyp, xBelNr, xKdBelNr, xBelDatum, xDatum, xStueck, xStKum, xTermArt",
					"EK", row.Field<int>("lbliefnr"), row.Field<string>("adname2"), row.Field<string>("lpbeltyp"), row.Field<int>("lpbelnr"),
					row.Field<int>("lpkdbelnr"), row.Field<DateTime?>("lptermin"), dVkTermin, nBestMenge, nKumInAbw, row.Field<string>("lptermart"));

				bool xIstLierung = false;
				// An order tied to a customer position serves only the matching sales row, and
				// that row is listed only if the total stays at or above 0.
				if (row.Field<int>("lpkdbelnr") > 0)
				{
					foreach (var VkRow in tmpVk.fGetDataTable().AsEnumerable())
					{
						if (VkRow.Field<string>("bpbeltyp") == row.Field<string>("lpkdbeltyp")
							&& VkRow.Field<int>("bpbelnr") == row.Field<int>("lpkdbelnr")
							&& VkRow.Field<int>("bpposnr") == row.Field<int>("lpkdposnr"))
						{
							xIstLierung = true;
							if (VkRow.Field<string>("bpreserv") == "V")
							{
								nBestMenge = -VkRow.Field<decimal>("bpstueck");
								nInAbwickl = 0;
							}
							else
							{
								nBestMenge = 0;
								nInAbwickl = -VkRow.Field<decimal>("bpstueck");
							}
							if ((nKumInAbw + nBestMenge + nInAbwickl) >= 0)
							{
								// When the matched row is the current position, the order's
								// adjusted date becomes the availability date.
								if (VkRow.Field<string>("xKzAktPos") == "X")
								{
									cKzTyp = "A";
									dDatumVerf = dVkTermin;
								}
								else
									cKzTyp = "VK";

								nKumInAbw += nBestMenge + nInAbwickl;
								DTausgabWert.Insert("xZeilenTyp, xStamm, xName, xBelTyp, xBelNr, xBelDatum, xDatum, xStueck, xInAbw, xStKum, xText",
									cKzTyp, VkRow.Field<int>("bskundennr"), VkRow.Field<string>("adname2"), VkRow.Field<string>("bpbeltyp"), VkRow.Field<int>("bpbelnr"),
									VkRow.Field<DateTime?>("bpbdatum"), dVkTermin, nBestMenge, nInAbwickl, nKumInAbw, (VkRow.Field<string>("bstext") + " " + VkRow.Field<string>("bsbestnr")).Trim());
							}
						}
					}
					// The sales table is emptied after every order, so later orders only raise the
					// running total and sales rows that did not fit are dropped.
					tmpVk.DataTable.Clear();
				}

				// Also reached when an order names a customer position that is not among the sales
				// rows.
				if (!xIstLierung)
				{
					foreach (var VkRow in tmpVk.fGetDataTable().AsEnumerable())
					{
						if (VkRow.Field<string>("bpreserv") == "V")
						{
							nBestMenge = -VkRow.Field<decimal>("bpstueck");
							nInAbwickl = 0;
						}
						else
						{
							nBestMenge = 0;
							nInAbwickl = -VkRow.Field<decimal>("bpstueck");
						}
						// Rows that would push the total below 0 are skipped. Example: stock and
						// in-process 0, an order of 6 and sales rows of 4 and 3: the 4 is listed
						// at total 2, the 3 is skipped.
						if ((nKumInAbw + nBestMenge + nInAbwickl) >= 0)
						{
							if (VkRow.Field<string>("xKzAktPos") == "X")
							{
								cKzTyp = "A";
								dDatumVerf = dVkTermin;
							}
							else
								cKzTyp = "VK";

							nKumInAbw += nBestMenge + nInAbwickl;
							DTausgabWert.Insert("xZeilenTyp, xStamm, xName, xBelTyp, xBelNr, xBelDatum, xDatum, xStueck, xInAbw, xStKum, xText",
								cKzTyp, VkRow.Field<int>("bskundennr"), VkRow.Field<string>("adname2"), VkRow.Field<string>("bpbeltyp"), VkRow.Field<int>("bpbelnr"),
								VkRow.Field<DateTime?>("bpbdatum"), dVkTermin, nBestMenge, nInAbwickl, nKumInAbw, (VkRow.Field<string>("bstext") + " " + VkRow.Field<string>("bsbestnr")).Trim());
						}
					}
					tmpVk.DataTable.Clear();
				}
			}

			// Restliche VK-Belege ohne Verfügbarkeitstermin
			foreach (DataRow VkRow in tmpVk.fGetDataTable().AsEnumerable())
			{
				// Rows reach this loop only when there were no open orders, since each order
				// empties the table; they are listed without a date and may push the total
				// negative.
				cKzTyp = VkRow.Field<string>("xKzAktPos") == "X" ? "A" : "VK";
				if (VkRow.Field<string>("bpreserv") == "V")
				{
					nBestMenge = -VkRow.Field<decimal>("bpstueck");
					nInAbwickl = 0;
				}
				else
				{
					nBestMenge = 0;
					nInAbwickl = -VkRow.Field<decimal>("bpstueck");
				}

				nKumInAbw += nBestMenge + nInAbwickl;
				DTausgabWert.Insert("xZeilenTyp, xStamm, xName, xBelTyp, xBelNr, xBelDatum, xDatum, xStueck, xInAbw, xStKum, xText",
					cKzTyp, VkRow.Field<int>("bskundennr"), VkRow.Field<string>("adname2"), VkRow.Field<string>("bpbeltyp"), VkRow.Field<int>("bpbelnr"),
					VkRow.Field<DateTime?>("bpbdatum"), null, nBestMenge, nInAbwickl, nKumInAbw, (VkRow.Field<string>("bstext") + " " + VkRow.Field<string>("bsbestnr")).Trim());
			}

			// 4. Dezimalstellen des Artikels übernehmen
			foreach (DataRow rowLager in tmpLager.fGetDataTable().AsEnumerable())
			{
				// The article's decimal places go into every output row; with several store rows
				// the last one wins.
				DTausgabWert.ReplaceAll(row => row["xDez"] = rowLager.Field<int>("ardez"));
			}

			// An availability date of today or earlier is raised to the current time.
			if (dDatumVerf != null && dDatumVerf <= DateTime.Now) dDatumVerf = DateTime.Now;

			if (ExeStart.DDdspath.LizLeft("pellevan") || ExeStart.DDdspath.LizLeft("IXTELOR"))
			{
				// Under the two licence keys xBelDatum is cleared in every row.
				DTausgabWert.Rows.OfType<DataRow>().ToList().ForEach(r => r["xBelDatum"] = DBNull.Value);
			}

			// The date stays null when neither stock nor any order covered the current position.
			return (new DDretDataTable(DTausgabWert.Rows.Count, DTausgabWert), dDatumVerf);
		}
		#endregion

		#region LagerPruefen
		internal sealed class LagerPruefen : IDDLagerPruefen
		{
			/// <summary>
			/// Prüft in der übergebenen Tabelle auf alle eindeutigen Lagerbezeichner die Berechtigung auf diese
			/// </summary>
			/// <param name="table">Tabelle in der das zu prüfende Feld steht</param>
			/// <param name="feldName">Feld der Tabelle in dem das Lager steht</param>
			/// <param name="filter">Filer um nur bestimmte Zeilen für den Select zu verwenden</param>
			/// <param name="userAktManLager">Wenn true, wird die Berechtigung in Bf.LagerBerechtigungPruefen so geprüft, als ob der aktuelle Benutzer im ersten aktiven Mandanten wäre</param>
			/// <returns>Gibt das erste nicht berechtigte Lager zurück, wenn berechtigung nicht besteht, ansonsten ""</returns>
			public string Pruefen(DataTable table, string feldName, Func<DataRow, bool> filter, bool userAktManLager)
			{
				// Groups the filtered rows by the store field and keeps one row per distinct
				// value, so each store is checked once; null stores form their own group.
				var grps = table.AsEnumerable().Where(filter).GroupBy(r => r.Field<string>(feldName)).Select(g => g.First());
				string lager = "";
				foreach (var row in grps)
				{
					// Mandant 0 is passed to LagerBerechtigungPruefen; the first store without
					// permission is returned, and "" when all pass or no row matches the filter.
					if (!bfBelKalk.LagerBerechtigungPruefen(row.Field<string>(feldName), 0, userAktManLager))
					{
						lager = row.Field<string>(feldName);
						break;
					}
				}

				return lager;
			}
		}
		#endregion
	}
}
