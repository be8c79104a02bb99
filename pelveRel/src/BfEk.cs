/*
 * Reads a purchasing document into a set of DataTables and builds SQL text that writes its header,
 * VAT rows and positions back. Ek_BelegLesen opens the connection if needed and splits an extra
 * type character off the document code. For edit or transfer modes it locks the header row, then
 * builds the mode, header, VAT, currency, position, storage-location and goods-receipt tables in a
 * fixed order, where each step reads the tables made before it. The other methods only return SQL
 * strings with values inlined through CharExp and execute nothing themselves.
 */
using System.Data;
using priteTor;
using pelveRel.Linq;
using System.Linq;

namespace pelveRel
{
	internal static partial class BfEk
	{
		#region Ek_BelegLesen

		/// <summary>
		/// Returns a filled BelegLesen only when the connection succeeds and, for modes A and T,
		/// the lock does too; otherwise the default value is returned. cBearbArt selects the mode:
		/// A edits the document nBelId, T builds from source nBelIdAusBeleg, N starts a new one,
		/// and K fills only mode and type. Warnings from the build steps do not stop the read; they
		/// are joined and set as ecZusatzText on the flag that becomes lOk.
		/// </summary>
		internal static BelegLesen Ek_BelegLesen(BfSqlAelTran oTranSP, int nBelId, string cBeleg, string cBearbArt, int nBelIdAusBeleg, bool lOhneProtokoll, DDretDataTable dtBelPosWe = null, DataRow rowBelPosWe = null)
		{
			BelegLesen oReturn = default(BelegLesen);
			var oRetOpenMe = new DDretBool(true);

			// An open connection is reused, and only a closed one is connected; if connecting
			// fails, all work is skipped.
			if (!oTranSP.IsConnectionOpen())
				oRetOpenMe = oTranSP.Connect();

			if (oRetOpenMe)
			{
				var cBelTyp = cBeleg.GetBelTyp();

				// String COn GetBelTyp -> 1 Zeichen --> das ist aber gar nicht der eigentliche BelTyp, sondern wird bei C/D sogar ein zweites gebraucht --> daher extraaktion hier davor nötig!
				var cZusatzBeltypZeichen = string.Empty;

				// Example: cBeleg "HB…" gives cBelTyp "H"; the 'B' is kept in cZusatzBeltypZeichen
				// and cBeleg becomes just "H".
				if (cBelTyp == "H" && cBeleg.Length > 1 && "BG".Contains(cBeleg[1]))	// M-010311 -> Belegauftrag und Gutschriften in H
				{
					cZusatzBeltypZeichen = cBeleg[1].ToString();
					cBeleg = "H";
				}
				else if (cBelTyp == "F" && cBeleg.Length > 1 && cBeleg[1] != 'D' && !char.IsDigit(cBeleg[1]))	// Bei DS-Rechnungen wird das D nicht an den BelTyp gehängt; eine Ziffer beginnt die Belegnummer
				{
					cZusatzBeltypZeichen = cBeleg[1].ToString();
					cBeleg = "F";
				}
				else if (cBelTyp == "BF" && cBeleg.Length > 1 && cBeleg[1] != 'Q')				// Q nur für die Datenbank und nicht für das Programm
				{
					cZusatzBeltypZeichen = cBeleg[1].ToString();
					cBeleg = cBeleg[0].ToString();
				}

				// An edit locks the document's own bestlk row; a failed lock leaves oRetOpenMe
				// false, so nothing below runs and the default result is returned.
				if (cBearbArt == "A")
				{
					oRetOpenMe = oTranSP.Lock("bestlk", "lbbelid = " + nBelId.CharExp(), VFPlib.fameh._klNoFoundMeldung);
				}
				else if (cBearbArt == "T")
				{
					// A transfer without a source document (id 0) locks nothing and goes on with
					// the connect result.
					if (nBelIdAusBeleg != 0)
						oRetOpenMe = oTranSP.Lock("bestlk", "lbbelid = " + nBelIdAusBeleg.CharExp(), VFPlib.fameh._klNoFoundMeldung);
				}

				if (oRetOpenMe)
				{
					var dt_Abw = BfEk.DataTableAbwCreate();

					// The mode table records how the document is being handled; the later init and
					// calc steps receive it.
					if (cBearbArt == "A")
					{
						dt_Abw.ReplaceAll(oRow =>
						{
							oRow["yyBearbArt"] = cBearbArt;
							oRow["yyBelId"] = nBelId;
							oRow["yyBelTypNr"] = cBeleg;
							oRow["yyBelTyp"] = cBelTyp;
							oRow["yyBelNr"] = cBeleg.GetBelNr();
						});
					}
					else if (cBearbArt == "N")
					{
						dt_Abw.ReplaceAll(oRow =>
						{
							oRow["yyBearbArt"] = cBearbArt;
							oRow["yyBelTyp"] = cBelTyp;
							oRow["yyBelNeu"] = true;
						});

						// Resetting the id makes the copy below be requested for id 0 instead of
						// the caller's value.
						nBelId = 0;
					}
					else if (cBearbArt == "K")
					{
						dt_Abw.ReplaceAll(oRow =>
						{
							oRow["yyBearbArt"] = cBearbArt;
							oRow["yyBelTyp"] = cBelTyp;
						});
					}
					else if (cBearbArt == "T")
					{
						dt_Abw.ReplaceAll(oRow =>
						{
							oRow["yyBearbArt"] = cBearbArt;
							oRow["yyBelId"] = nBelIdAusBeleg;
							oRow["yyBelTypNr"] = cBeleg;
							oRow["yyBelTyp"] = cBelTyp;
							oRow["yyBelNr"] = cBeleg.GetBelNr();
							// A transfer counts as a new document only when no source id is given.
							oRow["yyBelNeu"] = (nBelIdAusBeleg == 0);
							oRow["yyBelModi"] = true;
						});
					}

					// The last argument is true only in transfer mode.
					var oBelegKopie = BfEk.Ek_HolenBelegKopie(nBelId, cBelTyp, false, cBearbArt == "T");
					// Each collected message ends in "|" as a separator; the final one is trimmed
					// before returning.
					var cMessage = !string.IsNullOrEmpty(oBelegKopie.Message) ? oBelegKopie.Message + "|" : "";

					// Only the header row of the copy receives the stripped second character, and
					// only when a header row exists; the header table is built from that row below.
					// New documents ("N") have no row here, so the extra character is lost for them.
					if (!string.IsNullOrWhiteSpace(cZusatzBeltypZeichen) && oBelegKopie.TmpBelKopf != null)
						oBelegKopie.TmpBelKopf["lbstatkz"] = cZusatzBeltypZeichen;

					// The header is built from the copy's header row and the mode table, and the
					// mode table is then completed from that header. Swapping these two calls
					// would hand each one tables the other has not yet filled.
					var dt_BelKopf = BfEk.Ek_DataTableBelKopfInit(oBelegKopie.TmpBelKopf, oTranSP.TmpStamm, dt_Abw);

					Ek_DataTableAbwInit(ref dt_Abw, dt_BelKopf, oTranSP.TmpStamm);

					// The VAT step returns both the VAT table and the tax-rate table; both are
					// placed in the result.
					var oReturnMwst = BfEk.Ek_DataTableMwstInit(dt_BelKopf, dt_Abw);
					cMessage += !string.IsNullOrEmpty(oReturnMwst.Message) ? oReturnMwst.Message + "|" : "";

					var oReturnWa = BfEk.Ek_DataTableWeWaeInit(dt_BelKopf);

					var dt_BelPos = BfEk.Ek_DataTableBelPosInit(oBelegKopie.TmpBelPos, oTranSP.TmpStamm, dt_Abw);
					var dt_BelLago = BfEk.Ek_DataTableBelLagoInit(oBelegKopie.TmpBelLago);
					// Die Versandwerte in der Tabelle bestlm sind NICHT mehr aktuell und müssen daher vor der Weiterverarbeitung immer neu ermittelt werden (Bestlm- > Bestlp, Bestlm-> Bestlk
					Ek_Versand_von_Ek_Berechnen(ref dt_BelPos);

					var dt_Mwst = oReturnMwst.TableMwst;
					// Shipping is applied to header and VAT first. Positions are calculated next,
					// so the header step receives the VAT table after the position step may have
					// updated it by ref.
					Ek_DataTableVersandCalc(ref dt_BelKopf, ref dt_Mwst, dt_BelPos);
					Ek_DataTableBelPosCalc(false, ref dt_Mwst, ref dt_BelPos, ref dt_Abw, ref dt_BelKopf, ref cMessage);
					Ek_DataTableBelKopfCalc(ref dt_BelKopf, ref dt_Mwst, oBelegKopie.TmpBelMwst, oTranSP.TmpStamm, dt_Abw);

					var dt_Weist = oReturnWa.TableWeWae;

					if ("FGHIP".Contains(cBelTyp))
					{
						// The import flag is true only when the calling form is named BELIMPORT.
						// dtBelPosWe is passed by ref, and its resulting value is what goes into
						// the result.
						var cMeld = Ek_DataTableWeInit(false, ref dt_Weist, oTranSP.TmpStamm, dt_BelPos, dt_Abw, dt_BelKopf, oTranSP.CallingFormName == "BELIMPORT", ref dtBelPosWe, rowBelPosWe);

						if (!string.IsNullOrWhiteSpace(cMeld))
							cMessage += cMeld + "|";
					}

					if (!string.IsNullOrWhiteSpace(cMessage))
					{
						// Drops the trailing separator, e.g. "A|B|" becomes "A|B".
						cMessage = cMessage.Substring(0, cMessage.Length - 1);
						oRetOpenMe.ecZusatzText = cMessage;
					}

					var dt_Prot = Ek_DataTableBestProtInit(false);

					// All tables built above travel together in one result along with the status
					// flag.
					oReturn = new BelegLesen
					{
						lOk = oRetOpenMe,
						TableAbw = dt_Abw,
						TablesBelegKopie = oBelegKopie,
						TableBelKopf = dt_BelKopf,
						TableMwst = dt_Mwst,
						TableStSatz = oReturnMwst.TmpStSatz,
						TableWeWae = dt_Weist,
						TableWeKurs = oReturnWa.TableWeKurs,
						TableBestProt = dt_Prot,
						TableBelPos = dt_BelPos,
						TableBelLago = dt_BelLago,
						TableBelPosWe = dtBelPosWe
					};
				}
			}

			return oReturn;
		}
		#endregion

		#region Ek_BelKopfdelete
		/// <summary>
		/// Builds the statement only; the id is inlined as a literal through CharExp.
		/// </summary>
		internal static string Ek_BelKopfDelete(int nBelId) => "DELETE from bestlk WHERE lbbelid = " + nBelId.CharExp();
		#endregion

		#region Ek_BelkopfReplace
		/// <summary>
		/// Liefert einen SQL Update für die bestlk zurück
		/// </summary>
		/// <param name="dt_BelKopf"></param>
		/// <param name="nBelId"></param>
		/// <param name="lDatumNichtAendern"></param>
		/// <returns></returns>
		internal static string Ek_BelkopfReplace(DataTable dt_BelKopf, int nBelId = 0, bool lDatumNichtAendern = false)
		{
			// Only the first row is written; an empty table throws IndexOutOfRangeException here.
			var rowBelKopf = dt_BelKopf.Rows[0];
			// A branch set for the running instance overrides the row's lbfil; the row value is
			// used only when that setting is blank.
			var cFilialeVEOderRow = (string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILIALE) ? rowBelKopf.GetString("lbfil") : ExeStart.DDfil.CFILIALE);

			// The comma for LBDATUM sits inside the conditional, so leaving the date out still
			// yields valid SQL; otherwise the server date is written. Workstation, time, currency,
			// the MwSt numbers for shipping, packaging and insurance, and LBPALFDNR (0 unless the
			// setting is on) come from settings or the system. A status mark of "R" is stored as
			// empty. With the default nBelId the WHERE clause targets id 0.
			return $@"
 UPDATE bestlk SET
 LBLIEFNR = {rowBelKopf.GetInt("lbliefnr").CharExp()},
 LBFIL = {cFilialeVEOderRow.CharExp(false)}
 {(lDatumNichtAendern ? "" : ", LBDATUM = " + DDsql.fSysDateC())},
 LBEDATUM = {rowBelKopf.GetDateTime("lbedatum").CharExp(false)},
 LBBEAKZ = {rowBelKopf.GetInt("lbbeakz").CharExp()},
 LBBEARB = {rowBelKopf.GetString("lbbearb").CharExp(false)},
 LBEKPREIS = {rowBelKopf.GetDec("lbekpreis").CharExp()},
 LBMWST = {rowBelKopf.GetDec("lbmwst").CharExp()},
 LBBETRAG = {rowBelKopf.GetDec("lbbetrag").CharExp()},
 LBWAEHRUNG = {rowBelKopf.GetString("lbwaehrung").CharExp(false)},
 LBUEINH = {rowBelKopf.GetDec("LBUEINH").CharExp()},
 LBUKURS = {rowBelKopf.GetDec("lbukurs").CharExp()},
 LBTEXT = {rowBelKopf.GetString("lbtext").CharExp(false)},
 LBBESTDAT = {rowBelKopf.GetDateTime("lbbestdat").CharExp(false)},
 LBEMENEIN = {rowBelKopf.GetInt("lbemenein").CharExp()},
 LBEMENAUS = {rowBelKopf.GetInt("lbemenaus").CharExp()},
 LBPREISLIM = {rowBelKopf.GetDec("lbpreislim").CharExp()},
 LBTERMLIM = {rowBelKopf.GetInt("lbtermlim").CharExp()},
 LBEMAUTO = {rowBelKopf.GetInt("lbemauto").CharExp()},
 LBTEIL = {rowBelKopf.GetBool("lbteil").CharExp()},
 LBSTATUS = {rowBelKopf.GetString("lbstatus").CharExp(false)},
 LBUBELTYP = {rowBelKopf.GetString("lbubeltyp").CharExp(false)},
 LBUBELNR = {rowBelKopf.GetInt("lbubelnr").CharExp()},
 LBUDATUM = {rowBelKopf.GetDateTime("lbudatum").CharExp(false)},
 LBWSNAME = {ExeStart.DDdspath._dWorkStation.CharExp(false)},
 LBWSZEIT = {DDsql.fSysTimeC()},
 LBZUSATZT = {rowBelKopf.GetString("lbzusatzt").CharExp(false)},
 lbvorsatzt = {rowBelKopf.GetString("lbvorsatzt").CharExp(false)},
 lbhinweis = {rowBelKopf.GetString("lbhinweis").CharExp(false)},
 LBKDNUMMER = {rowBelKopf.GetInt("lbkdnummer").CharExp()},
 LBKDMANKEY = {rowBelKopf.GetInt("lbkdmankey").CharExp()},
 LBVANUMMER = {rowBelKopf.GetInt("lbvanummer").CharExp()},
 lbkdapnr = {rowBelKopf.GetInt("lbkdapnr").CharExp()},
 lbvaapnr = {rowBelKopf.GetInt("lbvaapnr").CharExp()},
 LBSANUMMER = {rowBelKopf.GetInt("lbsanummer").CharExp()},
 LBPALFDNR = {(ExeStart.DDve._ve201EinkaufAnsprechpartneraufBelege ? rowBelKopf.GetInt("lbpalfdnr").CharExp() : 0.CharExp())},
 LBPROJEKT = {rowBelKopf.GetString("lbprojekt").CharExp(false)},
 LBMANDWAEH = {ExeStart.DDve._ve006Waehrungskuerzel.CharExp(false)},
 LBSTATKZ = {(rowBelKopf.GetString("lbstatkz") == "R" ? "" : rowBelKopf.GetString("lbstatkz")).CharExp(false)},
 LBSAMMSTAT= {rowBelKopf.GetString("lbsammstat").CharExp(false)},
 LBMWSTVERS = {ExeStart.DDve._ve327VersandMwStSatzNummer.CharExp()},
 LBMWSTVERP = {ExeStart.DDve._ve328VerpackungMwStSatzNummer.CharExp()},
 LBMWSTVRSI = {ExeStart.DDve._ve329VersicherungMwStSatzNummer.CharExp()},
 LBLIEFKOND = {(rowBelKopf.GetString("lbLiefKOnd")).CharExp(false)},
 lbweeenr = {rowBelKopf.GetString("lbweeenr").CharExp(false)},
 LBZB = {rowBelKopf.GetString("lbZb").CharExp(false)},
 LBLSNR = {rowBelKopf.GetString("lblsnr").CharExp(false)},
 lbtermin = {rowBelKopf.GetDateTime("lbtermin").CharExp(false)},
 lbantwort = {rowBelKopf.GetString("lbantwort").CharExp(false)},
 lbversand = {rowBelKopf.GetDec("lbversand").CharExp()},
 lbverpack = {rowBelKopf.GetDec("lbverpack").CharExp()},
 lbversich = {rowBelKopf.GetDec("lbversich").CharExp()},
 lbversint = {rowBelKopf.GetDec("lbversint").CharExp()},
 lbzoll = {rowBelKopf.GetDec("lbzoll").CharExp()},
 lbfracht = {rowBelKopf.GetDec("lbfracht").CharExp()},
 lbekvers = {rowBelKopf.GetInt("lbekvers").CharExp()},
 lbkodruck = {rowBelKopf.GetInt("lbkodruck").CharExp()},
 lberled = {rowBelKopf.GetDateTime("lberled").CharExp(false)},
 lbgewicht = {rowBelKopf.GetDec("lbgewicht").CharExp()},
 lbetd = {rowBelKopf.GetDateTime("lbetd").CharExp(false)},
 lbeta = {rowBelKopf.GetDateTime("lbeta").CharExp(false)},
 lbanzproz = {rowBelKopf.GetDec("lbanzproz").CharExp()},
 lbbem1 = {rowBelKopf.GetString("lbbem1").CharExp(false)},
 lbbem2 = {rowBelKopf.GetString("lbbem2").CharExp(false)},
 lbbem3 = {rowBelKopf.GetString("lbbem3").CharExp(false)},
 lbbem4 = {rowBelKopf.GetString("lbbem4").CharExp(false)},
 lbbem5 = {rowBelKopf.GetString("lbbem5").CharExp(false)},
 lbbem6 = {rowBelKopf.GetString("lbbem6").CharExp(false)},
 lbbem7 = {rowBelKopf.GetString("lbbem7").CharExp(false)},
 lbbem8 = {rowBelKopf.GetString("lbbem8").CharExp(false)},
 lbbem9 = {rowBelKopf.GetString("lbbem9").CharExp(false)},
 lbbem10 = {rowBelKopf.GetString("lbbem10").CharExp(false)},
 lbbem11 = {rowBelKopf.GetString("lbbem11").CharExp(false)},
 lbbem12 = {rowBelKopf.GetString("lbbem12").CharExp(false)},
 lbbem13 = {rowBelKopf.GetString("lbbem13").CharExp(false)},
 lbbem14 = {rowBelKopf.GetString("lbbem14").CharExp(false)},
 lbbem15 = {rowBelKopf.GetString("lbbem15").CharExp(false)},
 lbbem16 = {rowBelKopf.GetString("lbbem16").CharExp(false)},
 lbvartnr = {rowBelKopf.GetInt("lbvartnr").CharExp()},
 lbversart = {rowBelKopf.GetString("lbversart").CharExp(false)},
 lbpgffid = {rowBelKopf.GetInt("lbpgffid").CharExp()},
 lbpgcode = {rowBelKopf.GetString("lbpgcode").CharExp(false)},
 lbpgpoid = {rowBelKopf.GetInt("lbpgpoid").CharExp()},
 lbsrsnr = {rowBelKopf.GetInt("lbsrsnr").CharExp()},
 lbsrstime = {rowBelKopf.GetDateTime("lbsrstime").CharExp(false)},
 lbsrsuser = {rowBelKopf.GetString("lbsrsuser").CharExp(false)},
 lbsrsstat = {rowBelKopf.GetString("lbsrsstat").CharExp(false)},
 lbprojyy = {rowBelKopf.GetString("lbprojyy").CharExp(false)},
 lbsperr = {rowBelKopf.GetString("lbsperr").CharExp(false)},
 lbbelrab = {rowBelKopf.GetDec("lbbelrab").CharExp()}
 WHERE lbbelid = {nBelId.CharExp()}";
		}
		#endregion

		#region Ek_BelMwstDelete
		/// <summary>
		/// Returns the delete for all VAT rows of the document as text.
		/// </summary>
		internal static string Ek_BelMwstDelete(int nBelId) => "DELETE from bestlkmwst WHERE blbelid = " + nBelId.CharExp();
		#endregion


		#region Ek_DataTableAbwInit
		/// <summary>
		/// Liefert bereits einen SQL Command für den Einkauf zurück
		/// </summary>
		/// <param name="nBelId"></param>
		/// <param name="dt_Mwst"></param>
		/// <param name="cBelTypNr"></param>
		/// <returns></returns>
		internal static string Ek_DataTableAbwInit(int nBelId, DataTable dt_Mwst, string cBelTypNr = "")
		{
			// Unlike the overload that fills the mode table by ref, this one returns INSERT
			// statements for bestlkmwst.
			var cReturn = string.Empty;

			// Rows with zero blbetrag are skipped; e.g. three VAT rows with one zero amount
			// produce two INSERTs, all under nBelId.
			foreach (var rowMwst in dt_Mwst.AsEnumerable().Where(x => x.GetDec("blbetrag") != 0))
			{
				cReturn += $@"
 INSERT into bestlkmwst
 (blbelid,
 blmwstid,
 blekpreis,
 blversand,
 blbetrag,
 blmwst
 )VALUES(
 {nBelId.CharExp()},
 {rowMwst.GetInt("blmwstid").CharExp()},
 {rowMwst.GetDec("blekpreis").CharExp()},
 {rowMwst.GetDec("blversand").CharExp()},
 {rowMwst.GetDec("blbetrag").CharExp()},
 {rowMwst.GetDec("blmwst").CharExp()})
";
			}

			// With no non-zero rows the result is an empty string.
			return cReturn;
		}
		#endregion

		#region Ek_BelPosDelete
		internal static string Ek_BelPosDelete(int nBelId)
		{
			var cReturn = "DELETE from bestlp WHERE lpbelid = " + nBelId.CharExp();

			if (ExeStart.DDve._ve1596EKVKLagerorteZuordnen)
			{
				// When storage locations are assigned, the second DELETE is appended after a space
				// in the same string, so both run as one batch.
				cReturn += " DELETE from bestlplago WHERE bobelid = " + nBelId.CharExp();
			}

			return cReturn;
		}
		#endregion
	}
}
