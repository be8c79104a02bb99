/*
 * Sets up a report window: it assigns the window id and title, builds the lookup controls the user
 * fills in, and defines a table with two alternative column sets stored under the keys "WHO" and
 * "SUM". After the table loads, a handler on the lookup row enables or disables the "Lager"
 * control from the "xcbLager" checkbox. After each lookup command, the "xnursummen" flag decides
 * which column set is shown. CreateTableColumns builds both sets, and the summation set leaves out
 * the per-row detail columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Models;
using dnView.Services;
using dnI18n;
using ExeStart;
using dnView;
using pelveRel;
using solvaFen.Extensions;
using solvaFen.Enums;

namespace dnView.ViewModels.Informs
{
	public sealed class HistbestViewModel : BaseInformViewModel
	{
		#region Private Constant Fields

		/// <summary>
		/// Keys into the MentionTableList; Init activates this set when "xnursummen" is true and
		/// the other one when it is false.
		/// </summary>
		private const string _summationIndex = "SUM";
		private const string _withoutSumIndex = "WHO";

		#endregion

		#region Public Methods

		public override void Init(object parameter)
		{
			Window.Id = "histbest";
			Window.Title = Resources._twthistbest;

			// Three top-level entries, two of which group child controls; "Datum_Lager_Nummer" is
			// also the group name later passed to SetDisablingState together with "Lager".
			var lookupControls = new List<ControlModel> {
				new ControlModel("Datum_Lager_Nummer", items:  new List<ControlModel>{
					new ControlModel("dDatum", title: Resources._tsg_41),
					new ControlModel("xcbLager", ControlTypeCode.CheckBox, defaultValue:true),
					new StockControlModel("Lager", StockTypeCode.FromToLetter, false, DDws._wslager, title:Resources._tcblager),
					new ControlModel("tAelId", ControlTypeCode.Mention, Resources._tcbprnr, dataBase: "ael"),
					new ControlModel("xGrup", ControlTypeCode.ComboBox, Resources._tsg_1544, listCap: DDlistCap.GetListCap("_BestHistGruppierung"), defaultValue: 0),
				}),

				new ControlModel("xkokatar", ControlTypeCode.TextBox, Resources._tsg_37, dataBase: "kokatar", getValuesForPreset: () => new object[]{ null, true }, defaultValue: ""),

				new ControlModel("Wert_Sum", items: new List<ControlModel>{
					new ControlModel("xInAbwAusProt", ControlTypeCode.CheckBox, Resources._tcbinabwausprot),
					new ControlModel("xWertRepAusProt", ControlTypeCode.CheckBox, Resources._tcbwertrepausprot),
					new ControlModel("xNurSummen", ControlTypeCode.CheckBox, Resources._tcbnursummen),
				}),
			};

			LookupControls = lookupControls;

			// Both column sets are built here up front, and only the CurrentActivatedId set in
			// AfterLookupCommandExecuted decides which one is displayed.
			Table = new TableModel(Window.Id)
			{
				Columns = new MentionTableList(this)
				{
					{_withoutSumIndex, CreateTableColumns(false) },
					{_summationIndex, CreateTableColumns(true) }
				}
			};

			// Rows whose "arben" equals Resources._tsg_312, the same text used as the header of
			// the ff_xMenge and ff_xMengeAll columns, get both bold and highlight styling.
			Table.SetStyle(ContentStyleCode.Bold, oRow => oRow.Field<string>("arben") == Resources._tsg_312);
			Table.SetStyle(ContentStyleCode.Highlight, oRow => oRow.Field<string>("arben") == Resources._tsg_312);

			// This highlight applies only to the "ff_xGesWertAl" cell: a value of 0 is
			// highlighted, while -999999999 or lower is not.
			Table.SetStyle(ContentStyleCode.Highlight, oRow => oRow.Field<decimal>("ff_xGesWertAl") > -999999999, TableElementCode.Cell, "ff_xGesWertAl");
			// Rows with a null, empty or whitespace-only "aranummer" get Variant1 styling.
			Table.SetStyle(ContentStyleCode.Variant1, oRow => string.IsNullOrWhiteSpace(oRow.Field<string>("aranummer")));

			AfterTableIsLoaded = () =>
			{
				LookupRow.Table.ColumnChanged += (s, e) =>
				{
					// Unchecking the box passes true as the disabling state, so "Lager" is
					// disabled; checking it passes false and re-enables it.
					if (e.Column.ColumnName == "xcblager")
						SetDisablingState(!LookupRow.Field<bool>("xcbLager"), "Lager", "Datum_Lager_Nummer", true);
				};
			};

			AfterLookupCommandExecuted = () =>
			{
				var oWithoutSum = LookupRow.Field<bool>("xnursummen");
				(Table.Columns as MentionTableList).CurrentActivatedId = oWithoutSum ? _summationIndex : _withoutSumIndex;
			};
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Column order follows the order of the Add calls; with withSummation true, the artyp,
		/// belager, single values, prices and the three trailing detail columns are skipped.
		/// </summary>
		private List<TableColumnModel> CreateTableColumns(bool withSummation)
		{
			var tableColumns = new List<TableColumnModel>();

			if (!withSummation)
			{
				// Shows "artyp" and "aranummer" joined, e.g. "A" and "100" give "A100"; a null
				// part concatenates as an empty string.
				tableColumns.Add(new TableColumnModel("artyp", Resources._tsg_67, ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, getValueFromDataRow: oRow => oRow.Field<string>("artyp") + oRow.Field<string>("aranummer")));
			}

			tableColumns.Add(new TableColumnModel("arben", Resources._tsg_171));
			tableColumns.Add(new TableColumnModel("kkkat"));
			if (!withSummation)
				tableColumns.Add(new TableColumnModel("belager"));
			// Each quantity column renders its value through RowNtocG, passing the row's column
			// name together with "ardez".
			tableColumns.Add(new TableColumnModel("ff_xMengeB",
				Resources._tsg_184,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeB", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMengeV",
				Resources._tsg_189,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeV", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMengeF",
				Resources._tsg_193,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeF", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMenge2",
				Resources._tsg_184 + " 2",
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMenge2", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMengeW",
				Resources._tsg_837,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeW", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMengeI",
				Resources._tsg_187,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeI", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMengeP",
				Resources._tsg_261,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeP", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMengeR",
				Resources._tsg_190,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeR", "ardez")));
			tableColumns.Add(new TableColumnModel("ff_xMenge",
				Resources._tsg_312,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMenge", "ardez")));
			if (!withSummation)
			{
				tableColumns.Add(new TableColumnModel("ff_xWertB", Resources._tsg_172));
				tableColumns.Add(new TableColumnModel("ff_xWertI", Resources._tsg_172 + "(I)"));
			}

			tableColumns.Add(new TableColumnModel("ff_xGesWert", Resources._tsg_462 + "(B)"));
			tableColumns.Add(new TableColumnModel("ff_xGesWertI", Resources._tsg_462 + "(I)"));
			tableColumns.Add(new TableColumnModel("ff_xGesWertR", Resources._tsg_462 + "(R)"));
			if (!withSummation)
			{
				tableColumns.Add(new TableColumnModel("aeekpreis", Resources._tsg_1539));
				tableColumns.Add(new TableColumnModel("mlekpreis", Resources._tsg_1437 + " " + Resources._tsg_172));
			}

			// Unlike the earlier quantity columns, this one and ff_xMengeAll pass two extra false
			// arguments to RowNtocG.
			tableColumns.Add(new TableColumnModel("ff_xMengeZ", Resources._tsg_195,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeZ", "ardez", false, false)));
			tableColumns.Add(new TableColumnModel("ff_xGesWertZ", Resources._tsg_462 + "(RS)"));

			tableColumns.Add(
				new TableColumnModel("ff_xMengeAll", Resources._tsg_312,
				getValueFromDataRow: oRow => oRow.RowNtocG("ff_xMengeAll", "ardez", false, false)));
			tableColumns.Add(new TableColumnModel("ff_xGesWertAl", Resources._tsg_462));

			if (!withSummation)
			{
				tableColumns.Add(new TableColumnModel("arherstnr"));
				// Only this column sets shouldShowOnWindowOpeningForFilledColumns.
				tableColumns.Add(new TableColumnModel("argesber", shouldShowOnWindowOpeningForFilledColumns: true));
				tableColumns.Add(new TableColumnModel("kohkenn", Resources._tmzeherst));
			}

			return tableColumns;
		}

		#endregion
	}
}
