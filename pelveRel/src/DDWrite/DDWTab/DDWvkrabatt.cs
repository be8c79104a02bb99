/*
 * Writes rows of the VKRABATT table through the DDW000 base and adds behaviour for two project
 * modes that fInitFilter selects. fInitFilter stores the mode in _behaviorMode (for Infestpreis
 * also an article id in _vridnr), changes field settings and reruns fInit. In Infestpreis mode,
 * fInsert stamps fixed values into each row before the base insert and restores the caller's
 * values if the insert fails. In Invkrabpr mode, fRowPruefenPlus checks required fields, the
 * amount and the date range, then counts rows with the same key to reject duplicates and writes
 * normalised values back.
 */
using System;
using System.Data;
using pelveRel.DorteRex;
using pelveRel.DorteRex.DDRTab;
using fenvoBex;
using dnI18n;

namespace pelveRel.DDWrite.DDWTab
{
	/// <summary>
	///    Write Tabelle VKRABATT
	/// </summary>
	internal sealed class DDWvkrabatt : DDW000
	{
		/// <summary>
		/// Article id parsed from the filter value in Infestpreis mode; TryParse leaves it at 0
		/// when the text is not an integer.
		/// </summary>
		private int _vridnr;
		/// <summary>
		/// Stays None unless fInitFilter receives a recognised mode; with None, fInsert is a plain
		/// base insert and fRowPruefenPlus returns an empty list.
		/// </summary>
		private VkRabattMode _behaviorMode = VkRabattMode.None;

		public DDWvkrabatt()
		{
			ecDbTabName = "VKRABATT";
			//	Tabellen-Primary-Keys
			ecPrimKeyFeldName1 = "vrsatzid";
			//	ManKeyFeldName
			ecManKeyFeldName = "vrmankey";
			// Second mandant key for the customer key column; fInitFilter blanks ecManKeyFeldName2
			// whenever it receives either project mode.
			ecManKeyFeldName2 = "vrkdmankey";
			enManKeyWert = ExeStart.DDman.nRabatt;
			enManKeyWert2 = ExeStart.DDman.nKunden;

			// The vrmankey and vrkdmankey definitions read enManKeyWert and enManKeyWert2 while
			// this initializer runs, so those assignments must stay above it.
			eFelder = new DDtabFelderDef
			{
				{"vrsatzid",   new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 1, -1           ,true , false, false, false, ""          , false, false, ""        , "", -1,false)},
				{"vrmankey"  ,  new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 2, enManKeyWert ,false, false, false, false, ""          , false, false, ""        , "", -1, false)},
				{"vrkdmankey",  new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 3, enManKeyWert2,false, false, false, false, ""          , false, false, ""        , "", -1, false)},

				{"vrkdnummer", new DDfeldDef("I",  0, 0, 0, 0,"NE"    ,false, 0, -1           ,false, false, false, false, "kunden"    , false, false, ""      , "", -1,false)},
				{"vrkdkat"   , new DDfeldDef("C", 15, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, "kokatkd"   , false, false, ""      , "", -1,false)},
				{"vrarkat"   , new DDfeldDef("C", 10, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrwaehrung", new DDfeldDef("C",  4, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrproz"    , new DDfeldDef("N", 15, 2, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrbetrag"  , new DDfeldDef("N", 15, 2, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false,"9999999.99",""  ,-1, false)},
				{"vrabsolut" , new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrnotizen" , new DDfeldDef("M", -1, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrtyp"     , new DDfeldDef("C",  1, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrdatumv"  , new DDfeldDef("D",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrdatumb"  , new DDfeldDef("D",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrpreiskz" , new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrkzselekt", new DDfeldDef("C",  6, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""	  , "", -1,false)},
				{"vrkrabatt" , new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrbrutto"  , new DDfeldDef("L",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vridnr"    , new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, "ael"       , false, false, ""      , "", -1,false)},
				{"vrprkzneu" , new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrstueck"  , new DDfeldDef("N", 15, 3, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrkoopkz"  , new DDfeldDef("C",  4, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, "XXXX"  , "", -1,false)},
				{"vrvkproz"  , new DDfeldDef("N", 15, 2, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrektyp"   , new DDfeldDef("C",  1, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrlandkz"  , new DDfeldDef("C",  3, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrprojekt" , new DDfeldDef("C", 60, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrek2betr", new DDfeldDef("N", 15, 2, 0, 0,""		  ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrek2proz", new DDfeldDef("N", 15, 2, 0, 0,""		  ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrek2typ" , new DDfeldDef("C",  1, 0, 0, 0,""		  ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrabrbasis", new DDfeldDef("N", 15, 2, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vruser"    , new DDfeldDef("C", 20, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"updtime"   , new DDfeldDef("T",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrkz"      , new DDfeldDef("C", 50, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrsource"  , new DDfeldDef("C",  1, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrvanummer", new DDfeldDef("I",  0, 0, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrapvers", new DDfeldDef("I",  0, 0, 0, 0,""		  ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)},
				{"vrbewstk" , new DDfeldDef("N", 15, 3, 0, 0,""      ,false, 0, -1           ,false, false, false, false, ""          , false, false, ""      , "", -1,false)}
			};

			//	init
			fInit();
		}

		public override DDretBool fInsert(DataRow oRow)
		{
			// Keep the caller's values of the four columns that Infestpreis mode overwrites, so
			// they can be put back if the insert fails.
			int? nvridnr = oRow.Field<int?>("vridnr");
			string cvrsource = oRow.Field<string>("vrsource");
			string cvrtyp = oRow.Field<string>("vrtyp");
			int? nvrabsolut = oRow.Field<int?>("vrabsolut");

			//	InfestPreis - > vridnr
			if (_behaviorMode == VkRabattMode.Infestpreis)
			{
				// Example: after fInitFilter("4711", "infestpreis"), every inserted row gets
				// vridnr 4711, vrsource F, vrtyp A and vrabsolut 1, whatever the caller set.
				oRow["vridnr"] = _vridnr;
				oRow["vrsource"] = "F";
				oRow["vrtyp"] = "A";     //Artikel
				oRow["vrabsolut"] = 1;
			}

			var behaviorResult = base.fInsert(oRow);

			// On failure the row gets back its prior values, so a caller who edits and retries
			// does not see the forced ones; on success the forced values stay.
			if (!behaviorResult && _behaviorMode == VkRabattMode.Infestpreis)
			{
				oRow.SetField("vridnr", nvridnr);
				oRow.SetField("vrsource", cvrsource);
				oRow.SetField("vrtyp", cvrtyp);
				oRow.SetField("vrabsolut", nvrabsolut);
			}

			return behaviorResult;
		}

		/// <summary>
		/// Picks the mode from cFilterWert2 and reconfigures fields for it; any other value, or
		/// null, leaves the mode and settings as they were and only reruns fInit.
		/// </summary>
		public override void fInitFilter(string cFilterWert = null, string cFilterWert2 = null)
		{
			if (cFilterWert2 != null && cFilterWert2.In("infestpreis", "invkrabpr"))
			{
				// Infestpreis needs a non-blank cFilterWert. With "infestpreis" and a blank value,
				// neither branch matches and the mode is unchanged, but the second mandant key is
				// still cleared below.
				if (!string.IsNullOrWhiteSpace(cFilterWert) && cFilterWert2 == "infestpreis")
				{
					//	Projekt-Infestpreiserfassung
					_behaviorMode = VkRabattMode.Infestpreis;
					int.TryParse(cFilterWert, out _vridnr);

					// vrkz gets a mandatory extra filter with the text #FIXPREIS#, and its enPkId
					// comes from the rabatt mandant key.
					eFelder["vrkz"].enPkId = ExeStart.DDman.nRabatt;
					eFelder["vrkz"].ecZusatzFilterWert = "#FIXPREIS#"; //auf PK setzen
					eFelder["vrkz"].elZusatzFilterPflicht = true;

					// Here vruser and updtime get elDefaultInsert, while Invkrabpr sets elDefault
					// on the same fields.
					eFelder["vruser"].elDefaultInsert = true;
					eFelder["updtime"].elDefaultInsert = true;

					elBerEdit_Main = ExeStart.DDvbkenn._vb_Aendern_Sonderpreise;
				}
				else if (cFilterWert2 == "invkrabpr")
				{
					//	neue Projektpreiserfassung
					_behaviorMode = VkRabattMode.Invkrabpr;
					eFelder["vruser"].elDefault = true;
					eFelder["updtime"].elDefault = true;

					// Invkrabpr limits the table to rows with vrabsolut 1 and vrprojekt equal to
					// cFilterWert, both as mandatory filters; cFilterWert is not checked for blank
					// in this branch.
					eFelder["vrabsolut"].ecZusatzFilterWert = "1"; //auf PK setzen
					eFelder["vrabsolut"].elZusatzFilterPflicht = true;

					eFelder["vrprojekt"].ecZusatzFilterWert = cFilterWert; //auf PK setzen
					eFelder["vrprojekt"].elZusatzFilterPflicht = true;

					elBerEdit_Main = ExeStart.DDvbkenn._vb_Aendern_Projektpreise;
				}

				ecManKeyFeldName2 = string.Empty;
			}

			fInit();
		}

		/// <summary>
		/// The else-if chain reports at most one error per call, the first that applies; only a row
		/// that passes every check reaches the duplicate count.
		/// </summary>
		protected override DDretPruefListe fRowPruefenPlus(DataRow oRow)
		{
			var oRetPrfList = new DDretPruefListe();

			//	nur bei invkrabpr eine Prüfung
			if (_behaviorMode == VkRabattMode.Invkrabpr)
			{
				// A row must name at least one of customer number, customer category or article;
				// if all three are empty, the error goes to vrkdnummer.
				if (oRow.IsFieldEmpty("vrkdnummer")
					&& oRow.IsFieldEmpty("vrkdkat")
					&& oRow.IsFieldEmpty("vridnr"))
				{
					oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vrkdnummer", dnI18n.Properties.Resources._tsg_167);
				}
				else
				if (oRow.IsFieldEmpty("vrkdnummer")
					&& !oRow.IsFieldEmpty("vrkdkat"))
				{
					oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vrkdkat", dnI18n.Properties.Resources._tsg_37);
				}
				else
				if (oRow.IsFieldEmpty("vrkdnummer")
					&& !oRow.IsFieldEmpty("vrvanummer"))
				{
					oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vrvanummer", dnI18n.Properties.Resources._tsg_2016 + "(" + dnI18n.Properties.Resources._tsg_167 + " > 0!)");
				}
				else
				if (oRow.IsFieldEmpty("vridnr"))
				{
					// An empty vridnr here implies that a customer number is set, because the
					// first branch already caught rows with all three fields empty.
					oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vridnr", dnI18n.Properties.Resources._tsg_67);
				}
				else
				if (oRow.Field<decimal>("vrbetrag") <= 0)
				{
					oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vrbetrag", dnI18n.Properties.Resources._tsg_176);
				}
				else
				if (!oRow.IsFieldEmpty("vrdatumv")
					&& !oRow.IsFieldEmpty("vrdatumb")
					&& oRow.GetDateTime("vrdatumv") > oRow.GetDateTime("vrdatumb"))
				{
					// A from date later than the to date is rejected; if either bound is empty,
					// the comparison is skipped.
					oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vrdatumv", mellaVio.Properties.Resources._tsg_884);
				}
				else
				{
					//	Prüfen
					var cartyp = string.Empty;

					if (!oRow.IsFieldEmpty("vridnr"))
					{
						// cartyp stays empty when the article lookup fails or finds nothing, and
						// that empty value is still used in the query and written to vrtyp.
						var oRetTab = new DDRael().fSelectRow(oRow["vridnr"]);

						if (oRetTab.elOk && oRetTab.enCount > 0)
						{
							cartyp = oRetTab.fGetTopOne().Field<string>("artyp");
						}
					}

					// These fixed values serve as query criteria and, on success, are written to
					// the row, so the query matches what this check stores.
					var ckoopkz = " ";
					var carart = " ";

					var ckzselekt = " ";

					var nvrpreiskz = 0;
					var nvrstueck = 0;

					// Counts rows of this mandant with the same customer, category, article, type,
					// dates and vrvanummer; vrkoopkz and vrpreiskz are compared only when a
					// customer number is set.
					var cSql = $@"
SELECT vrkdnummer FROM vkrabatt WITH(NOLOCK)
WHERE vrmankey = {enManKeyWert}
AND vrkdnummer = {SqlFuncString.CharExp(oRow, "vrkdnummer")}
AND {DDTabIsnull._kcVkRabattKdWhere}
AND vkrabatt.vrkdkat = {SqlFuncString.CharExp(oRow, "vrkdkat")}
{(!oRow.IsFieldEmpty("vrkdnummer") ? "AND vkrabatt.vrkoopkz = " + SqlFuncString.CharExp(ckoopkz,false) : string.Empty)}
AND vkrabatt.vridnr = {SqlFuncString.CharExp(oRow, "vridnr")}
AND vkrabatt.vrtyp = {SqlFuncString.CharExp(cartyp,false)}
AND vkrabatt.vrarkat = {SqlFuncString.CharExp(carart,false)}
{(!oRow.IsFieldEmpty("vrkdnummer") ? "AND vkrabatt.vrpreiskz = " + SqlFuncString.CharExp(nvrpreiskz) : string.Empty)}
AND vkrabatt.vrkzselekt = {SqlFuncString.CharExp(ckzselekt,false)}
AND vkrabatt.vrstueck = {SqlFuncString.CharExp(nvrstueck)}
AND vkrabatt.vrdatumv = {SqlFuncString.CharExp(oRow.Field<DateTime?>("vrdatumv"),false)}
AND vkrabatt.vrdatumb = {SqlFuncString.CharExp(oRow.Field<DateTime?>("vrdatumb"),false)}
AND vkrabatt.vrvanummer = {SqlFuncString.CharExp(oRow, "vrvanummer")}";

					var nist = DDRFreeSelect.bSuchCount(cSql);
					if (!nist.elOk)
					{
						// A failed count records its error on vridnr and skips both the duplicate
						// decision and the write-back.
						oRetPrfList.fAddFehler(nist.fErrToRetBool(), "vridnr");
					}
					else if ((oRow.RowState == DataRowState.Modified && (!object.Equals(oRow["vrkdnummer", DataRowVersion.Original], oRow["vrkdnummer", DataRowVersion.Current]) ||
													!object.Equals(oRow["vrkdkat", DataRowVersion.Original], oRow["vrkdkat", DataRowVersion.Current]) ||
													!object.Equals(oRow["vridnr", DataRowVersion.Original], oRow["vridnr", DataRowVersion.Current]) ||
													(string)oRow["vrtyp", DataRowVersion.Original] != cartyp ||
													(string)oRow["vrarkat", DataRowVersion.Original] != carart ||
													!object.Equals(oRow["vrdatumv", DataRowVersion.Original], oRow["vrdatumv", DataRowVersion.Current]) ||
													!object.Equals(oRow["vrdatumb", DataRowVersion.Original], oRow["vrdatumb", DataRowVersion.Current]) ||
													!object.Equals(oRow["vrvanummer", DataRowVersion.Original], oRow["vrvanummer", DataRowVersion.Current]))
													&& nist >= 1)
											|| (oRow.RowState != DataRowState.Modified && nist >= 1))
					{
						// For example, a Modified row where only vrbetrag changed counts itself
						// (1), but no compared key differs from its original, so no error is
						// raised. A new row fails on any count of 1 or more. The original vrtyp
						// and vrarkat are compared with the values about to be written.
						oRetPrfList.fAddFeldFehlerText(ecDbTabName, "vridnr", dnI18n.Properties.Resources._t0029_eintrag_bereits_vorhanden);
					}
					else
					{
						//	ok

						oRow.SetField("vrkoopkz", ckoopkz);
						oRow.SetField("vrtyp", cartyp);
						oRow.SetField("vrarkat", carart);
						oRow.SetField("vrkzselekt", ckzselekt);

						if (oRow.RowState == DataRowState.Modified)
						{
							if (!oRow.IsFieldEmpty("vrek2betr"))
							{
								// When vrek2betr holds a value, vrek2proz is zeroed on edited rows
								// so that only the amount remains.
								oRow.SetField("vrek2proz", 0m);
							}

							if (!oRow.IsFieldEmpty("vrkdnummer"))
							{
								// vrpreiskz is reset to 0 only when a customer number is set,
								// which matches the query, since it compares vrpreiskz only in
								// that case.
								oRow.SetField("vrpreiskz", nvrpreiskz);
							}
						}
					}
				}
			}

			return oRetPrfList;
		}
	}
}
