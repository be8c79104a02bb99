/*
 * Sets up a report window whose lookup takes production managers, a date range, a grouping choice
 * and a totals-only flag, and whose result table has four alternative column sets. Init builds the
 * controls and the table and installs row styles keyed on xSort and xGrup. After each lookup, the
 * grp index is turned back into its list caption and matched against four composed captions to
 * pick the active column set, each set being built by CreateTableColumns.
 */
using dnI18n;
using dnView.Extensions;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Informs
{
	public sealed class EkaufschlViewModel : BaseInformViewModel
	{
		/// <summary>
		/// These four captions are composed once per instance, and AfterLookupCommandExecuted
		/// compares the grp caption to them by exact string equality, so a caption differing in any
		/// character matches none.
		/// </summary>
		private readonly string katMitLief = dnI18n.Properties.Resources._tsg_544 + " " + dnI18n.Properties.Resources._tsg_1749;
		private readonly string katOhneLief = dnI18n.Properties.Resources._tsg_544 + " " + dnI18n.Properties.Resources._tsg_1750;
		private readonly string artMitLief = dnI18n.Properties.Resources._tsg_134 + " " + dnI18n.Properties.Resources._tsg_1749;
		private readonly string artOhneLief = dnI18n.Properties.Resources._tsg_134 + " " + dnI18n.Properties.Resources._tsg_1750;

		private const string _katMitLief = "1";
		private const string _katOhneLief = "2";
		private const string _artMitLief = "3";
		private const string _artOhneLief = "4";

		public override void Init(object parameter)
		{
			Window.Id = "ekaufschl";
			Window.Title = dnI18n.Properties.Resources._twtekaufschl;
			Window.TableAlignment = AlignmentCode.Grid1fr;

			CanDirectlyLookUp = false;

			// DatumVon starts at 1000 days before the current time while DatumBis gets no start
			// value; the grp list takes its entries from the _kategorienMitLieferanten caption
			// list.
			LookupControls = new List<ControlModel> {
				new("prodManager", ControlTypeCode.MultiLookupBeas, dnI18n.Properties.Resources._tsg_1815, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabbea", false, null, true, "", null, null, true),
				new("DatumVonBis", ControlTypeCode.WrapPanel,                                       null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new() {
					new("DatumVon", ControlTypeCode.CalendarUliuDown, dnI18n.Properties.Resources._tsg_275, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, default, true, false, 0, DateTime.Now.AddDays(-1000)),
					new("DatumBis",   ControlTypeCode.CalendarUliuDown, dnI18n.Properties.Resources._tsg_276, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, default, true, false, 0, null),
				}, true),
				new("grp",            ControlTypeCode.CheckBoxList,     dnI18n.Properties.Resources._tsg_1544, "", null, false, null, null, DDlistCap.GetListCap("_kategorienMitLieferanten"), 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0),
				new("sumz",           ControlTypeCode.CheckBox,         dnI18n.Properties.Resources._tcbnursummen, "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true),
			};

			// Set ids "1" to "4" are the same ids assigned after a lookup, so the visible set
			// follows the grouping chosen.
			Table = new TableModel(Window.Id)
			{
				Columns = new MentionTableList(this)
				{
					{ "1",  CreateTableColumns("1") },
					{ "2",  CreateTableColumns("2") },
					{ "3",  CreateTableColumns("3") },
					{ "4",  CreateTableColumns("4") },
				},
			};
			// Rows with xSort "2" get the warning style; rows with xSort "1" get NoElemSel only
			// when xGrup is null, empty or "0", so xSort "1" with xGrup 5 stays unstyled.
			Table.SetStyle(ContentStyleCode.Warning, oRow => oRow.Field<string>("xSort") == "2");
			Table.SetStyle(ContentStyleCode.NoElemSel, oRow => oRow.Field<string>("xSort") == "1" && (string.IsNullOrEmpty(oRow.Field<object>("xGrup")?.ToString()) || oRow.Field<object>("xGrup")?.ToString() == "0"));

			AfterLookupCommandExecuted = () =>
			{
				// If no caption matches, no branch runs and the previously active column set stays
				// in place.
				int grupp = LookupRow.Field<int>("grp");
				string grupstr = DDlistCap.GetListCapByIndex("_kategorienMitLieferanten", grupp);
				if (grupstr == katMitLief)
				{
					((MentionTableList)Table.Columns).CurrentActivatedId = "1";
				}
				else if (grupstr == katOhneLief)
				{
					((MentionTableList)Table.Columns).CurrentActivatedId = "2";
				}
				else if (grupstr == artMitLief)
				{
					((MentionTableList)Table.Columns).CurrentActivatedId = "3";
				}
				else if (grupstr == artOhneLief)
				{
					((MentionTableList)Table.Columns).CurrentActivatedId = "4";
				}
			};
		}

		/// <summary>
		/// Keys "1" and "2" add xKey under the _tsg_37 header plus xKaText, keys "3" and "4" use
		/// the _tsg_67 header plus arben, and only keys "1" and "3" add lbliefnr and adname2; key
		/// "2" thus yields 15 columns and key "1" yields 17, always in this order.
		/// </summary>
		private List<TableColumnModel> CreateTableColumns(string key)
		{
			List<TableColumnModel> columns = new();

			columns.Add(new("xProdm", ""));
			columns.Add(new("xBeaName", ""));
			if (key == "1" || key == "2")
			{
				columns.Add(new("xKey", dnI18n.Properties.Resources._tsg_37));
				columns.Add(new("xKaText", ""));
			}
			else
			{
				columns.Add(new("xKey", dnI18n.Properties.Resources._tsg_67));
				columns.Add(new("arben", ""));
			}
			if (key == "1" || key == "3")
			{
				columns.Add(new("lbliefnr", ""));
				columns.Add(new("adname2", ""));
			}
			columns.Add(new("lpstueck", ""));
			columns.Add(new("lpekpreis", ""));
			columns.Add(new("lpaufschl0", ""));
			columns.Add(new("lpaufschl1", ""));
			columns.Add(new("lpaufschl2", ""));
			columns.Add(new("lpaufschl3", ""));
			columns.Add(new("lpearkost", ""));
			columns.Add(new("lpbonus", ""));
			columns.Add(new("xVersand", ""));
			columns.Add(new("lprablag", ""));
			columns.Add(new("lpkalkek", ""));

			return columns;
		}
	}
}
