/*
 * Shows and edits stored prices per catalogue article for a list of ids, and on save checks that
 * no stored price changed in the meantime. Both methods read ecSuchbegriffe: the first term is an
 * optional article key, the last a semicolon-separated id list. Each id's position in that list
 * numbers its xxPrEdi{n}/xxPrOrg{n} column pair. fSelect fills both columns of a pair with the
 * stored akpPrEk; the caller edits xxPrEdi and sets xxUpdated. fSpeichern compares each stored
 * price with xxPrOrg under a lock, collects the writes and runs them together at the end.
 */
namespace pelveRel.CalneRio.CalneRioForView
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using VFPlib;
	using pelveRel.Linq;
	using fenvoBex;
	using priteTor;
	using garraTro;
	using dnI18n;
	using zaldeTra;
	using static pelveRel.DDRFreeSelect;

	/// <summary>
	/// Eigene Artikelpreise je Katalogartikel.
	/// </summary>
	internal sealed class DDFVvevkpkat : DDRFV000
	{

		#region konstruktor / destruktor

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public DDFVvevkpkat()
		{
			aSqlTabellen = new string[2] { "kokatar", "katppar" };
		}
		#endregion konstruktor / destruktor

		/// <summary>
		/// Main Select {} 
		/// </summary>
		public override DDretDataTable fSelect(string key, System.Data.DataRow oRow)
		{
			DDretDataTable ret = null;
			// Any count of search terms other than two leaves ret null and skips both queries.
			if (ecSuchbegriffe.Count() == 2)
			{
				var sqlTextV = "select kakat, katext, cast(0 as int)as xxUpdated, cast(0 as int)as xxProzDef";
				// For the terms "K1" and "12;7", id 12 gets columns xxPrEdi0/xxPrOrg0 and id 7
				// gets xxPrEdi1/xxPrOrg1, all starting at 0.
				var lstIdsString = ecSuchbegriffe.Last().Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
				var idIndex = 0;
				foreach (var id in lstIdsString)
				{
					idIndex = lstIdsString.IndexOf(id);
					sqlTextV += $@", cast(0 as dec(15,2))as xxPrEdi{idIndex}, cast(0 as dec(15,2))as xxPrOrg{idIndex} ";
				}
				var strKey = ecSuchbegriffe.First();
				sqlTextV += $@"
from kokatar with(nolock)
where kamankey = {ExeStart.DDman.nKatArtikel}
{(string.IsNullOrWhiteSpace(strKey) ? "" : "and kakat = " + strKey.CharExp(false))}
order by kakat
";
				ret = bSuchToDataTable(sqlTextV, "");
				if (ret.elOk && ret.enCount > 0)
				{
					// Ids that are not integers become 0 in the IN list.
					sqlTextV = $@"
select akkat, akpid, akpPrEk
from katppar with(nolock)
where akpid in({string.Join(",", lstIdsString.Select(x => int.TryParse(x, out var idNumber) ? idNumber : 0))})
{(string.IsNullOrWhiteSpace(strKey) ? "" : "and akkat = " + strKey.CharExp(false))}
and akmankey = {ExeStart.DDman.nVoreinstellungen}
";
					DDretDataTable retKatppar = bSuchToDataTable(sqlTextV, "");
					if (retKatppar.elOk)
					{
						foreach (var rowKatppar in retKatppar.DataTable.AsEnumerable())
						{
							foreach (var id in lstIdsString)
							{
								int siResult;
								if (int.TryParse(id, out siResult) && siResult == rowKatppar.Field<int>("akpid"))
								{
									idIndex = lstIdsString.IndexOf(id);
									// Edit and original columns start equal, so fSpeichern treats
									// a difference as a user change and uses xxPrOrg as the value
									// expected in the database; xxProzDef marks that a stored
									// price exists.
									ret.DataTable.Update(
										// do/setzen
										row =>
										{
											row.SetField<int>("xxProzDef", 1);
											row.SetField<decimal>($"xxPrEdi{idIndex}", rowKatppar.Field<decimal>("akpPrEk"));
											row.SetField<decimal>($"xxPrOrg{idIndex}", rowKatppar.Field<decimal>("akpPrEk"));
										},
										// wo
										where => where.Field<string>("kakat") == rowKatppar.Field<string>("akkat")
									);
								}
							}
						}
					}
					else
					{
						ret = retKatppar;
					}
				}
			}
			SetExtendedProp(ret);
			return ret;
		}



		#region	-	-	fSpeichern		-	-	-	-	-	-	-	-	-	-	-	-	-	-
		/// <summary>
		/// Main Speichern {} 
		/// </summary>
		public override DDretBool fSpeichern(string key, DataTable oTable)
		{
			// The transaction opened here is used only for the lock checks; the actual writes get
			// their own transaction further down.
			DDretBool ok = oTran.bConnect();
			if (ok) ok = oTran.bTranBegin("vevkpkat_update");
			if (ok)
			{
				var bOpenTrans = false;
				var sqlList = new List<string>();
				string sqlTextV;
				var lstIdsString = ecSuchbegriffe.Last().Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList();
				foreach (var row in oTable.AsEnumerable().Where(filter => filter.GetBool("xxUpdated")))
				{
					foreach (var id in lstIdsString)
					{
						int idIndex = lstIdsString.IndexOf(id);
						int idNumber;
						if (!int.TryParse(id, out idNumber))
						{
							continue;
						}
						if (row.Field<decimal>($"xxPrEdi{idIndex}") != row.Field<decimal>($"xxPrOrg{idIndex}"))
						{
							sqlTextV = $"akkat = {row.Field<string>("kakat").CharExp(false)} and akpid = {idNumber} and akmankey = {ExeStart.DDman.nVoreinstellungen}";
							string sqlText = "select akkat, akpid, akpPrEk from katppar with(nolock) where " + sqlTextV;
							DDretDataTable ret = bSuchToDataTable(sqlText, "");
							if (ret.elOk)
							{
								// A missing katppar row is inserted and committed on its own
								// first, so it can be locked and checked below; the first such
								// insert uses the transaction opened at the top, later ones open a
								// new one.
								if (ret.enCount == 0)
								{
									if (bOpenTrans)
									{
										ok = oTran.bConnect();
										if (ok) ok = oTran.bTranBegin("vevkpkat_update");
									}
									sqlText = $@"
insert into katppar
(akkat, akpid, akmankey)
values(
{row.Field<string>("kakat").CharExp(false)},
{idNumber}, --Hier soll ID aus vkwaehlen setzen
{ExeStart.DDman.nVoreinstellungen})
";
									ok = oTran.bSql(sqlText, false);
									if (ok) ok = oTran.bTranCommit("vevkpkat_update");
									if (!ok)
									{
										oTran.bTranRollback("vevkpkat_update");
										break;
									}
									bOpenTrans = true;
								}
								if (ok)
								{
									DDretBool oLock = oTran.bLock("katppar", sqlTextV, null, false, false);
									if (oLock)
									{
										sqlText = "select akkat, akpid, akpPrEk from katppar with(nolock) where " + sqlTextV;
										ret = bSuchToDataTable(sqlText, "");
										if (ret.elOk)
										{
											var rowda = ret.fGetTopOne();
											if (rowda != null)
											{
												// The stored price must still equal the value
												// fSelect read. With xxPrOrg 10.00, xxPrEdi 12.50
												// and 10.00 stored, an xkatppar copy holding 10.00
												// and an update to 12.50 are queued. An edited price
												// of 0 queues a delete instead, and a stored 11.00
												// fails with the message below.
												if (rowda.Field<decimal>("akpPrEk") == row.Field<decimal>($"xxPrOrg{idIndex}"))
												{
													sqlText = $@"
insert into xkatppar
(akkat, akpid, akpPrEk, akmankey)
values(
{row.Field<string>("kakat").CharExp(false)},
{idNumber}, --Hier soll Captions aus vkwaehlen setzen
{row.Field<decimal>($"xxPrOrg{idIndex}").CharExp()},
{ExeStart.DDman.nVoreinstellungen}
)";
													sqlList.Add(sqlText);

													sqlText = row.Field<decimal>($"xxPrEdi{idIndex}") == 0
													? " delete from katppar where " + sqlTextV
													: " update katppar set akpPrEk = " + (row.Field<decimal>($"xxPrEdi{idIndex}").CharExp()) + " where " + sqlTextV;
													sqlList.Add(sqlText);
												}
												else
												{
													ok.elOk = false;
												}
											}
											else
											{
												ok.elOk = false;
											}
											if (!ok)
											{
												// The message names the article and the id text; the
												// break leaves the id loop and the check after it
												// leaves the row loop, so none of the collected
												// statements runs.
												ok.ecMessage = $@"{dnI18n.Properties.Resources._t1984_1_daten_veraendert_kein_update}{Environment.NewLine}{dnI18n.Properties.Resources._tsg_37} {row.Field<string>("kakat")} - {dnI18n.Properties.Resources._tsg_176} {id}{Environment.NewLine}{dnI18n.Properties.Resources._t1984_2_daten_veraendert_kein_update}";
												break;
											}
										}
										else
										{
											ok = ret.fErrToRetBool();
											break;
										}
									}
								}
							}
							else
							{
								ok = ret.fErrToRetBool();
								break;
							}
						}
					}
					if (!ok) break;
				}
				// The collected statements run only after every row has passed the check; they are
				// committed together, so a failure part way rolls all of them back.
				if ((bool)ok && sqlList.Count > 0)
				{
					ok = oTran.bConnect();
					if (ok) ok = oTran.bTranBegin("vevkpkat_update");
					foreach (var sqlText in sqlList)
					{
						if (ok) ok = oTran.bSql(sqlText, false);
						if (!ok) break;
					}
					if (ok) ok = oTran.bTranCommit("vevkpkat_update");
					if (!ok)
					{
						oTran.bTranRollback("vevkpkat_update");
					}
				}
			}

			// Runs on every path, including when the first connect or begin failed.
			oTran.bDisConnect();
			return ok;
		}
		#endregion fSpeichern
	}
}
