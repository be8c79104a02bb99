/*
 * Builds and prepares the data tables for a document: its position rows, a stock protocol schema,
 * a tax rate table, and the header's shipping costs spread over the positions.
 * Ek_DataTableBelPosInit adds working columns to the position table and seeds them. It also fills
 * albestnr from aellief and links + and - rows to a preceding G row. Ek_DataTableMwstInit loads
 * the latest rate per kossid that is valid by the header date into TableMwst.
 * Ek_DataTableVersandCalc then writes header costs into TableMwst's blversand column and per-piece
 * shares into positions carrying the xEkVersand column that Ek_DataTableBelPosInit adds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.Linq;
using dnI18n.Properties;
using zaldeTra;

namespace pelveRel
{
	internal static partial class BfEk
	{
		/// <summary>
		/// Returns a schema copy of tmpBelPos's table with every row imported, after changing that
		/// table in place. When tmpBelPos is not ok or has no top row, it returns a new DataTable
		/// with no columns. dt_Abw needs at least one row.
		/// </summary>
		internal static DataTable Ek_DataTableBelPosInit(DDretDataTable tmpBelPos, DataRow tmpStamm, DataTable dt_Abw)
		{
			DataTable dt = new DataTable();
			DDretDataTable dDretDataTable = new DDretDataTable();
			DataRow oRowTopOneLief;

			if (tmpBelPos.elOk && (oRowTopOneLief = tmpBelPos.fGetTopOne()) != null)
			{
				int int_Rec, int_Lop;
				string str_Alp = "", str_Lf;
				string str_Almanlnum;
				DDretDataTable dDretQueryResult;
				DataRow oRowTopOneLieferanten;

				// From here on all columns are added to, and all values are written into,
				// tmpBelPos's own table, not a copy made here.
				dDretDataTable = tmpBelPos;
                
				// Columns.Add throws DuplicateNameException when a name already exists, so the
				// table must not have been through this method before.
				dDretDataTable.DataTable.Columns.Add("xWeMenge", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEkPreis0", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("lpGRecno", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xDispmen", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xDispmax", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEkVersand", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEkVersBas", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEk2Alt", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEk2Neu", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEkOhneVs", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xEkAusWe", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xVSandFix", typeof(bool));
				dDretDataTable.DataTable.Columns.Add("xVPackFix", typeof(bool));
				dDretDataTable.DataTable.Columns.Add("xVSichFix", typeof(bool));
				dDretDataTable.DataTable.Columns.Add("xWaNummer", typeof(int));
				dDretDataTable.DataTable.Columns.Add("posmark", typeof(bool));
				dDretDataTable.DataTable.Columns.Add("xposnrNeu", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xposnrTmp", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xSernMark", typeof(bool));
				dDretDataTable.DataTable.Columns.Add("xNeuBeleg", typeof(string));
				dDretDataTable.DataTable.Columns.Add("xSort", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xSortNeu", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xSortGr", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xSortGrNeu", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xSortGu", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xSortGuNeu", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xLfdNr", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xMwstKoef", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xUBelId", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xStueckAlt", typeof(decimal));
				dDretDataTable.DataTable.Columns.Add("xRecno", typeof(int));
				dDretDataTable.DataTable.AddNewColumnWithDefault("lptermin1", typeof(DateTime));
				dDretDataTable.DataTable.AddNewColumnWithDefault("lpterminX", typeof(DateTime));
				dDretDataTable.DataTable.Columns.Add("lptermArtX", typeof(string));
				dDretDataTable.DataTable.Columns.Add("albestnr", typeof(string));
				dDretDataTable.DataTable.Columns.Add("alliefzeit", typeof(int));
				dDretDataTable.DataTable.Columns.Add("xPosAusWe", typeof(bool));

				// These lists hold one value per row, by row index, and are filled only for the
				// types below; when they stay empty, later steps read the row's own fields
				// instead.
				List<decimal> decZNeu = new List<decimal>();
				List<decimal> decZAlt = new List<decimal>();
				// This is a substring test on "ABCDE", so a single letter from A to E passes.
				if ("ABCDE".Contains(dt_Abw.Rows[0].GetString("yyBelTyp")))
				{
					foreach (DataRow xpRow in dDretDataTable.DataTable.AsEnumerable())
					{
						// For example, lpstueck 10 with lpteilst 3 and lpbestwe 2 stores 5 in
						// decZNeu and 10 in decZAlt, then leaves lpstueck at 5.
						decZNeu.Add(xpRow.GetDec("lpteilst") + xpRow.GetDec("lpbest2") + xpRow.GetDec("lpresbst") +
						            xpRow.GetDec("lpfakbst") +
						            xpRow.GetDec("lpbestwe") + xpRow.GetDec("lprepbest") + xpRow.GetDec("lperled"));
						decZAlt.Add(xpRow.GetDec("lpstueck"));
						xpRow["lpstueck"] = xpRow.GetDec("lpstueck") - (xpRow.GetDec("lpteilst") + xpRow.GetDec("lpbest2") + xpRow.GetDec("lpresbst") + xpRow.GetDec("lpfakbst") +
						                                                  xpRow.GetDec("lpbestwe") + xpRow.GetDec("lprepbest") + xpRow.GetDec("lperled"));
						// The seven quantities are now counted in decZNeu and taken out of
						// lpstueck, so they are zeroed to avoid subtracting them twice.
						xpRow["lpteilst"] = (decimal)0.000;
						xpRow["lpbest2"] = (decimal)0.000;
						xpRow["lpresbst"] = (decimal)0.000;
						xpRow["lpfakbst"] = (decimal)0.000;
						xpRow["lpbestwe"] = (decimal)0.000;
						xpRow["lprepbest"] = (decimal)0.000;
						xpRow["lperled"] = (decimal)0.000;
					}
				}


				int_Rec = 1;
				foreach (DataRow oRow in dDretDataTable.DataTable.AsEnumerable())
				{
					// For the A to E types this reads the sum saved before zeroing, because the
					// fields themselves are 0 now; for other types it adds them here.
					oRow["xWeMenge"] = decZNeu.Count == 0 ? oRow.GetDec("lpteilst") + oRow.GetDec("lpbest2") + oRow.GetDec("lpresbst") +
					                                        oRow.GetDec("lpfakbst") +
					                                        oRow.GetDec("lpbestwe") + oRow.GetDec("lprepbest") + oRow.GetDec("lperled") 
						: decZNeu[dDretDataTable.DataTable.Rows.IndexOf(oRow)];
					oRow["xEkPreis0"] = oRow.GetDec("lpekpreis");
					oRow["lpGRecno"] = 0;
					oRow["xDispmen"] = (decimal)0.000;
					oRow["xDispmax"] = (decimal)0.000;
					oRow["xEkVersand"] = (decimal)0.000;
					oRow["xEkVersBas"] = (decimal)0.000;
					oRow["xEk2Alt"] = oRow.GetDec("aeekpreis2");
					oRow["xEk2Neu"] = oRow.GetDec("aeekpreis2");
					oRow["xEkOhneVs"] = 0.00m;
					oRow["xEkAusWe"] = 0.00m;
					oRow["xVSandFix"] = false;
					oRow["xVPackFix"] = false;
					oRow["xVSichFix"] = false;
					oRow["xWaNummer"] = 0;
					oRow["posmark"] = false;
					oRow["xposnrNeu"] = oRow.GetInt("lpposnr");
					oRow["xposnrTmp"] = oRow.GetInt("lpposnr");
					oRow["xSernMark"] = false;
					// The sort keys start half-way past the position number, for example lpposnr 3
					// gives xSort 3.1 and xSortNeu 3.
					oRow["xSort"] = oRow.GetInt("lpposnr") + (decimal).1;
					oRow["xSortNeu"] = oRow.GetInt("lpposnr");
					oRow["xSortGr"] = oRow.GetInt("lpposnr") + (decimal).1;
					oRow["xSortGrNeu"] = oRow.GetInt("lpposnr");
					oRow["xSortGu"] = oRow.GetInt("lpposnr") + (decimal).1;
					oRow["xSortGuNeu"] = oRow.GetInt("lpposnr");
					oRow["xLfdNr"] = oRow.GetInt("lpposnr");
					oRow["xMwstKoef"] = (decimal)0.000000;
					oRow["xUBelId"] = 0;
					// Keeps the quantity as it was before the subtraction above, or the current
					// lpstueck when no subtraction ran.
					oRow["xStueckAlt"] = decZAlt.Count == 0 ? oRow.GetDec("lpstueck") : decZAlt[dDretDataTable.DataTable.Rows.IndexOf(oRow)];
					// xRecno is a running count starting at 1, in table order.
					oRow["xRecno"] = int_Rec;
					oRow["lptermin1"] = oRow["lptermin"];
					oRow["alliefzeit"] = 0;
					oRow["xPosAusWe"] = false;
					int_Rec++;
				} //end foreach

				// Clone copies only the columns, including the ones just added, so the rows are
				// imported one by one below.
				dt = dDretDataTable.DataTable.Clone();
				str_Alp = "";
				int_Lop = 0;
				int_Rec = 0;

				foreach (DataRow xRowX in dDretDataTable.DataTable.AsEnumerable())
				{
					int_Rec++;
					int_Lop = xRowX.GetInt("lpposnr");
					if (int_Rec < int_Lop)
					{
						while (int_Rec < int_Lop)
						{
							int_Rec++;
						}
					}
					// ImportRow copies values and row state; AcceptChanges then marks the imported
					// rows as unchanged.
					dt.ImportRow(xRowX);
					dt.AcceptChanges();
					// Builds a list such as ",12,15", whose leading comma Substring(1) removes in
					// the query.
					str_Alp = str_Alp + "," + SqlFuncString.CharExp(xRowX.GetInt("lpidnr"));
				}

				//Post: lade für benötigte tmpBelPos Felder Daten aus DB nach (verwendet aellief)


				if (!string.IsNullOrWhiteSpace(str_Alp))
				{
					str_Almanlnum = "";
					if (tmpStamm != null)
					{
						str_Almanlnum = SqlFuncString.CharExp(tmpStamm.GetInt("lfnummer"));
					}

					// Reads albestnr for every position's lpidnr from aellief, narrowed to the
					// number from tmpStamm and the DDman key.
					str_Lf =
						$@"
 SELECT albestnr, alidnr
 FROM aellief WITH(NOLOCK)
 WHERE alidnr IN ( {str_Alp.Substring(1)})
 AND allnummer = {str_Almanlnum}
 and almankey = {ExeStart.DDman.cLief}
 ORDER BY alidnr
";
					dDretQueryResult = DDRFreeSelect.bSuchToDataTable(str_Lf);
					// Only when the query returned at least one row is albestnr written at all.
					if (dDretQueryResult.elOk && (oRowTopOneLieferanten = dDretQueryResult.fGetTopOne()) != null)
					{
						foreach (DataRow oRow in dt.AsEnumerable())
						{
							// Takes the first aellief row whose alidnr equals the position's
							// lpidnr; a position with no match gets no number.
							oRow["albestnr"] = dDretQueryResult.DataTable.AsEnumerable().Where(x => x.GetInt("alidnr") == oRow.GetInt("lpidnr")).Select(x => x.GetString("albestnr")).FirstOrDefault();
						}
					}

				}

				int_Rec = 1;

				for (int z = 0; z < dt.Rows.Count; z++)
				{
					// A position with a nonzero lpbestnr takes it into aranummer and is typed "P".
					if (dt.Rows[z].GetInt("lpbestnr") != 0)
					{
						dt.Rows[z]["aranummer"] = dt.Rows[z].GetInt("lpbestnr");
						dt.Rows[z]["artyp"] = "P";
					}
					// hier sollen immer nur + und -tzeile zusammen sein, H,A Kosten, haben kein arenaender = 1
					if (dt.Rows[z].GetString("lpgrund") == "G" && dt.Rows[z].GetInt("arenaender") == 1)
					{
						int_Rec = 1;
						// Marks every directly following + or - row; for example G (arenaender 1),
						// +, -, X, + marks the + and - after G and stops at X, leaving the last +
						// unmarked.
						while (z + int_Rec < dt.Rows.Count && (dt.Rows[z + int_Rec].GetString("lpgrund") == "+" || dt.Rows[z + int_Rec].GetString("lpgrund") == "-"))
						{
							dt.Rows[z + int_Rec]["arenaender"] = 1;
							int_Rec++;
						}
					}
				}
			} //end wenn
			// Holds the imported rows, or stays the empty, column-less table when the first check
			// failed.
			return dt;
		}

		/// <summary>
		/// Builds a fixed column schema for the stock protocol and returns it without rows unless
		/// lTrans is set.
		/// </summary>
		internal static DataTable Ek_DataTableBestProtInit(bool lTrans = false, DataTable tmpBestProt = null)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("mlidnr", typeof(Int32));
			dt.Columns.Add("mlmankey", typeof(Int32));
			dt.Columns.Add("mllager", typeof(string));
			dt.Columns.Add("zulager", typeof(string));
			dt.Columns.Add("mlbestand", typeof(decimal));
			dt.Columns.Add("mlinabwick", typeof(decimal));
			dt.Columns.Add("mlkundbest", typeof(decimal));
			dt.Columns.Add("mlonlvor", typeof(decimal));
			dt.Columns.Add("mllvorbest", typeof(decimal));
			dt.Columns.Add("mllbestand", typeof(decimal));
			dt.Columns.Add("mlresbest", typeof(decimal));
			dt.Columns.Add("mldirbest", typeof(decimal));
			dt.Columns.Add("mlonlres", typeof(decimal));
			dt.Columns.Add("mlfvorfakt", typeof(decimal));
			dt.Columns.Add("mlvorfakt", typeof(decimal));
			dt.Columns.Add("mlzurfremd", typeof(decimal));
			dt.Columns.Add("mlbestwe", typeof(decimal));
			dt.Columns.Add("mlekpreis", typeof(decimal));
			dt.Columns.Add("mlekprep", typeof(decimal));
			dt.Columns.Add("aeekpreis", typeof(decimal));
			dt.Columns.Add("aeekprep", typeof(decimal));
			dt.Columns.Add("arohnebest", typeof(bool));
			dt.Columns.Add("xxVkUmb", typeof(decimal));
			dt.Columns.Add("mltransp", typeof(decimal));
			dt.Columns.Add("xxaolago1", typeof(string));
			dt.Columns.Add("xxlagobest", typeof(decimal));
			dt.Columns.Add("xTime", typeof(DateTime));
			dt.Columns.Add("xApp", typeof(string));
			if (lTrans)
			{
				// Merge adds tmpBestProt's rows, and by its default missing-schema action also any
				// columns that the fixed schema lacks.
				dt.Merge(tmpBestProt);
			}

			return dt;
		}

		/// <summary>
		/// Loads tax rates valid by the header date and returns them as TmpStSatz plus a TableMwst
		/// with one row per rate id; Message is set only when no rates were found.
		/// </summary>
		internal static Ek_DataTableMwst Ek_DataTableMwstInit(DataTable dtBelkopf, DataTable dtAbw)
		{
			Ek_DataTableMwst Ek_DataTableMwstObj;

			//Initialisiere Ek_DataTableMwstObj
			Ek_DataTableMwstObj = new Ek_DataTableMwst();

			// With more than one header row the second row is used, otherwise the first; dtBelkopf
			// must have at least one row.
			DataRow dr = dtBelkopf.Rows.Count > 1 ? dtBelkopf.Rows[1] : dtBelkopf.Rows[0];
			// The date comes from lbtermin, or lbdatum when lbtermin is invalid, and falls back to
			// today below when both are invalid.
			DateTime? dt = dr.GetDateTime("lbtermin").IsInvalidDateTime() ? dr.GetDateTime("lbdatum") : dr.GetDateTime("lbtermin");
			if (dt.IsInvalidDateTime())
			{
				dt = DateTime.Now.Date;
			}

			// Sorting by kossid then kossdat puts the newest date that is not after the chosen
			// date last in each id's rows.
			string str_sql = $@"
 SELECT kossid, kosssatz, kossdat
 FROM kostsatz WITH(NOLOCK)
 WHERE kossdat <= {SqlFuncString.CharExp(dt.Value)}
 and kossmankey = {ExeStart.DDman.cMwst}
 and kosslandkz = ''
 ORDER BY kossid, kossdat
";
			DDretDataTable db = DDRFreeSelect.bSuchToDataTable(str_sql);

			// Only a successful query with zero rows leads here; a failed query skips this and
			// leaves TmpStSatz unset.
			if (db.elOk && db.enCount == 0)
			{
				string message = Resources._t1617_keine_umsatzsteuersaetze_gefunden.Replace("XXX", dt.Value.ToString());
				// In edit mode the message gets a note added and the lookup runs again with
				// today's date; otherwise the empty result stands.
				if (dtAbw.Rows[0].GetBool("yyEdit"))
				{
					message += "\r\n" + Resources._t1617_2_aktuelle_steuersaetze_werden_verwendet;
					dt = DateTime.Now.Date;
					str_sql = $@"
 SELECT kossid, kosssatz, kossdat
 FROM kostsatz WITH(NOLOCK)
 WHERE kossdat <= {SqlFuncString.CharExp(dt.Value.ToString("yyyMMdd"))}
 and kossmankey = {ExeStart.DDman.cMwst}
 and kosslandkz = ''
 ORDER BY kossid, kossdat
";
					db = DDRFreeSelect.bSuchToDataTable(str_sql);
				}
				// Message is set in both cases, whether or not a second lookup ran.
				Ek_DataTableMwstObj.Message = message;
			}

			if (db.elOk)
			{
				if (db.enCount >= 0)
				{
					// Groups by kossid and keeps the last row, which is the newest date; for
					// example rates 16 then 19 for one id give xSsSatz 0.19.
					Ek_DataTableMwstObj.TmpStSatz = db.DataTable.AsEnumerable()
						.GroupBy(row => row.Field<int>("kossid"))
						.Select(groups => new
						{
							groups,
							row = groups.Last()
						})
						.Select(c => new
						{
							kossid = c.groups.Key,
							xSsSatz = c.row.Field<decimal>("kosssatz") * .01m
						})
						.ToDataTable();
				}
			}

			//initialisiere Tabelle für die weitere Verarbeitung mtableMwSt
			Ek_DataTableMwstObj.TableMwst = new System.Data.DataTable();
			// blversand is the column that Ek_DataTableVersandCalc resets and fills later.
			Ek_DataTableMwstObj.TableMwst.AddNewColumnWithDefault("blmwstid", typeof(int));
			Ek_DataTableMwstObj.TableMwst.AddNewColumnWithDefault("xSsSatz", typeof(decimal));
			Ek_DataTableMwstObj.TableMwst.AddNewColumnWithDefault("blEkPreis", typeof(decimal));
			Ek_DataTableMwstObj.TableMwst.AddNewColumnWithDefault("blVersand", typeof(decimal));
			Ek_DataTableMwstObj.TableMwst.AddNewColumnWithDefault("blMwst", typeof(decimal));
			Ek_DataTableMwstObj.TableMwst.AddNewColumnWithDefault("blBetrag", typeof(decimal));

			// With no rates, TableMwst keeps its columns but has no rows.
			if (Ek_DataTableMwstObj.TmpStSatz != null)
			{
				foreach (DataRow dr1 in Ek_DataTableMwstObj.TmpStSatz.AsEnumerable())
				{
					// Adds one row per rate id, filling only blmwstid and xSsSatz.
					Ek_DataTableMwstObj.TableMwst.Insert("blmwstid, xSsSatz", dr1.GetInt("kossid"), dr1.GetDec("xSsSatz"));
				}
			}

			return Ek_DataTableMwstObj;
		}

		/// <summary>
		///      bekommt dtBelPos und dtBelKopf und liefert tablesMwst zurück
		/// </summary>
		internal static void Ek_DataTableVersandCalc(ref DataTable dtBelKopf, ref DataTable tablesMwst, DataTable dtBelPos)
		{
			// Works in two parts: it puts header shipping, packing and insurance on the tax rows
			// named by the DDve settings, then splits header costs over the positions by weight,
			// volume, count or value. dtBelKopf and tablesMwst are changed in place.
			DataRow oRowTopOnePos = default;

			if (dtBelKopf.IsNotNull())
			{
				//setze lokal als Variablen
				decimal decVersand = dtBelKopf.Rows[0].GetDec("lbversand");
				decimal decVerpack = dtBelKopf.Rows[0].GetDec("lbverpack");
				decimal decVersich = dtBelKopf.Rows[0].GetDec("lbversich");
				decimal decVersint = dtBelKopf.Rows[0].GetDec("lbversint");
				decimal decZoll = dtBelKopf.Rows[0].GetDec("lbzoll");
				decimal decFracht = dtBelKopf.Rows[0].GetDec("lbfracht");
				decimal decBelrab = dtBelKopf.Rows[0].GetDec("lbbelrab");
			}

			if (tablesMwst.IsNotNull())
			{
				//Ersetze in tablesMwst, wo ve327VersandMwStSatzNummer=blmwstid blversand=Postversand
				tablesMwst.ReplaceAll(x => x["blversand"] = 0.00m);

				// blversand was just reset to 0, so amounts add up when several settings name one
				// id; for example versand 5 and verpack 2 both on id 1 give 7.
				foreach (DataRow xTablesMwst in tablesMwst.AsEnumerable())
				{
					if (ExeStart.DDve._ve327VersandMwStSatzNummer == xTablesMwst.GetInt("blmwstid"))
					{
						xTablesMwst["blversand"] = xTablesMwst.GetDec("blversand") + dtBelKopf.Rows[0].GetDec("lbversand");
					}

					if (ExeStart.DDve._ve328VerpackungMwStSatzNummer == xTablesMwst.GetInt("blmwstid"))
					{
						xTablesMwst["blversand"] = xTablesMwst.GetDec("blversand") + dtBelKopf.Rows[0].GetDec("lbverpack");
					}

					if (ExeStart.DDve._ve329VersicherungMwStSatzNummer == xTablesMwst.GetInt("blmwstid"))
					{
						xTablesMwst["blversand"] = xTablesMwst.GetDec("blversand") + dtBelKopf.Rows[0].GetDec("lbversich");
					}
				} //end foreach
			}

			if (dtBelKopf.IsNotNull())
			{
				//berechnen zoll und fracht, wenn gewählt
				if (dtBelPos.IsNotNull())
				{
					//initialisiere grp: Berechnung zoll-, frachtEinstellung
					var grp = dtBelPos.AsEnumerable()
						.Where(xRow => (xRow.GetInt("arkeinvers") == 0 || !(xRow.GetDec("lpekpreis") < 0))
						               && !xRow.GetBool("arkeinekvers")
						               && !(xRow.GetString("lpgrund") == "G")
						)
						.GroupBy(xRow => 1)
						.Select(groups => new
						{
							aSelect1 = groups.Sum(x => x.GetDec("lpstueck") * x.GetDec("lpekpreis")),
							aSelect2 = groups.Sum(x => x.GetDec("lpstueck") * x.GetDec("argewicht")),
							aSelect3 = groups.Sum(x => x.GetDec("lpstueck")),
							aSelect4 = groups.Sum(x => x.GetDec("lpstueck") * x.GetDec("lpzoll")),
							aSelect5 = groups.Sum(x => x.GetDec("lpstueck") * x.GetDec("lpfracht")),
							aSelect6 = groups.Sum(x => x.GetDec("lpstueck") * x.GetDec("arvolum"))
						});

					// Grouping by the constant 1 yields one row of totals when any position passes
					// the filter, and no row when none does; excluded are G rows, rows flagged
					// arkeinekvers, and rows with arkeinvers set and a negative price.
					DDretDataTable dtMemF = new DDretDataTable(grp.Count(), grp.ToDataTable());


					if (dtMemF.elOk)
					{
						oRowTopOnePos = dtMemF.fGetTopOne();
					}

					if (oRowTopOnePos != null)
					{
						// With this setting on, the header's duty and freight are replaced by the
						// position sums of quantity times lpzoll and lpfracht.
						if (ExeStart.DDve._ve922EKZollFrachtManuell)
						{
							dtBelKopf.Rows[0]["lbzoll"] = oRowTopOnePos.GetDec("aSelect4");
							dtBelKopf.Rows[0]["lbfracht"] = oRowTopOnePos.GetDec("aSelect5");
						}

						// decVolum holds the sum of quantity times price, while decVolumQuantity
						// holds the sum of quantity times arvolum.
						decimal decVolum = oRowTopOnePos.GetDec("aSelect1");
						decimal decGewicht = oRowTopOnePos.GetDec("aSelect2");
						decimal decEinheit = oRowTopOnePos.GetDec("aSelect3");

						decimal decVolumQuantity = oRowTopOnePos.GetDec("aSelect6");
						decimal decIvers = 0.00m;
						decimal decIver = 0.00m;

						int int_tempZaehlung = 0;

						int int_nummerDezimal;

						// When this LizLeft check passes, no per-position costs are written.
						if (ExeStart.DDdspath.LizLeft("ZALVIREL AG"))
						{
						}
						else if (ExeStart.DDve._ve523EKVersandNachGewichtTeilen && decGewicht == 0.0m && decEinheit == 0.0m || ExeStart.DDve._ve523EKVersandNachGewichtTeilen == false && decVolum == 0.00m
						         || ExeStart.DDve._ve1941EKVersandNachVolumenTeilen && decVolumQuantity == 0.00m)
						{ //schnellerPfad wenn die Gewichte 0 sind
							// Any of these zero totals would make the share a division by zero, so
							// nothing is distributed in these cases.
							int_tempZaehlung = dtBelPos.Rows.Count;
						}
						else
						{
							// Every position gets a share computed, but only those passing the
							// same filter as the totals are written below.
							foreach (DataRow xRowBelPos in dtBelPos.AsEnumerable())
							{
								if (ExeStart.DDve._ve523EKVersandNachGewichtTeilen && decGewicht == 0.0m)
								{
									// Reached only when the weight total is 0 and the piece total
									// is not, since both at 0 take the fast path above.
									decIvers = xRowBelPos.GetDec("lpstueck") / decEinheit; // Artikelanzahl
								}
								else if (ExeStart.DDve._ve523EKVersandNachGewichtTeilen && decGewicht != 0.0m)
								{
									// The share is the line weight over the total weight.
									decIvers = xRowBelPos.GetDec("lpstueck") * xRowBelPos.GetDec("argewicht") / decGewicht;
								}
								else if (ExeStart.DDve._ve1941EKVersandNachVolumenTeilen && decVolumQuantity != 0.0m)
								{
									// For example, 2 pieces at volume 3 over a volume total of 12
									// give a share of 0.5.
									decIvers = xRowBelPos.GetDec("lpstueck") * xRowBelPos.GetDec("arvolum") / decVolumQuantity; // Artikelanzahl*Artikelvolumen/Volumen insgesamt
								}
								else
								{
									// The value share is reached only with weight splitting off,
									// and then decVolum is nonzero because 0 took the fast path.
									decIvers = xRowBelPos.GetDec("lpstueck") * xRowBelPos.GetDec("lpekpreis") / decVolum; // lpstueck*lpekpreis/tmpVolumen.aSelect1
								}

								if (decIver < decIvers || int_tempZaehlung == 0)
								{
									decIver = decIvers;
									int_tempZaehlung = dtBelPos.Rows.Count; // max Anzahl
								}

								// Requiring a nonzero lpstueck keeps the per-piece division below
								// from dividing by zero.
								if (xRowBelPos.GetDec("lpstueck") != 0.0m && (xRowBelPos.GetInt("arkeinvers") == 0 || !(xRowBelPos.GetDec("lpekpreis") < 0.0m)) && !xRowBelPos.GetBool("arkeinekvers")
								    && !(xRowBelPos.GetString("lpgrund") == "G"))
								{
									// Rounds to the position's arekdez decimal places, or to 2
									// when that is 0.
									int_nummerDezimal = xRowBelPos.GetInt("arekdez") != 0 ? xRowBelPos.GetInt("arekdez") : 2;
									// The line takes its share of the header's shipping, packing and insurance
									// per piece. For example, 10 shipping at a share of 0.75 over 2 pieces
									// gives 3.75.
									xRowBelPos["lpversand"] = Math.Round(dtBelKopf.Rows[0].GetDec("lbversand") * decIvers / xRowBelPos.GetDec("lpstueck"), int_nummerDezimal, MidpointRounding.AwayFromZero);
									xRowBelPos["lpverpack"] = Math.Round(dtBelKopf.Rows[0].GetDec("lbverpack") * decIvers / xRowBelPos.GetDec("lpstueck"), int_nummerDezimal, MidpointRounding.AwayFromZero);
									xRowBelPos["lpversich"] = Math.Round(dtBelKopf.Rows[0].GetDec("lbversich") * decIvers / xRowBelPos.GetDec("lpstueck"), int_nummerDezimal, MidpointRounding.AwayFromZero);
									// lpversint, lpzoll and lpfracht are added as they stand on
									// the row; the total goes into xEkVersand, which the row must
									// already have.
									decimal decEk = Math.Round(xRowBelPos.GetDec("lpversand") + xRowBelPos.GetDec("lpverpack") + xRowBelPos.GetDec("lpversich") + xRowBelPos.GetDec("lpversint") +
									                           xRowBelPos.GetDec("lpzoll") + xRowBelPos.GetDec("lpfracht")
										, 2, MidpointRounding.AwayFromZero);
									xRowBelPos["xEkVersand"] = decEk;
								}
							} // end foreach
						}
					} // end oRow not null
				}
			}
		}
	} //end class
}
