/*
 * Sets up a report window whose lookup panel filters by Lager, Standort, Hersteller, Einkäufer,
 * KategorieTyp and Kategorie, and whose table lists price, stock and freight columns. Init builds
 * the controls and columns and, once the table has loaded, subscribes to column changes on the
 * lookup row's table. Toggling Lager then switches the disabling state of the Standort control.
 */
using pelveRel;
using dnI18n;
using dnView.Extensions;
using solvaFen.Models;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Data;

namespace dnView.ViewModels.Informs
{
	internal sealed class EkkouebersViewModel : BaseInformViewModel
	{
		public override void Init(object parameter)
		{
			Window.Id = "ekkouebers";
			Window.Title = dnI18n.Properties.Resources._twtekkouebers;

			// All filters sit inside LookUpWrapPanel, the name the change handler passes along
			// with Standort; KategorieTyp is handed the caption at index 0 of _aePosArt as its
			// final argument.
			LookupControls = new List<ControlModel> {
				new("LookUpWrapPanel", solvaFen.Enums.ControlTypeCode.WrapPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "",
					false,
					new() {
						new("Lager", solvaFen.Enums.ControlTypeCode.CheckBox, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", 
							false, null, true, "", null, null, false, false, 0, true),
						new StockControlModel("Standort", solvaFen.Enums.StockTypeCode.Desktop, false, DDws._wslager, 0, 1, dnI18n.Properties.Resources._tsg_1437, false),
						new("Hersteller",     solvaFen.Enums.ControlTypeCode.LookupReadParNam, dnI18n.Properties.Resources._tsg_429,    "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "koherst", false, null, true, "", null, null, true),
						new("Einkäufer",      solvaFen.Enums.ControlTypeCode.MultiLookupBeas, dnI18n.Properties.Resources._tsg_1816,    "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "kobea",  false, null, true, "", null, null, true),
						new("KategorieTyp",   solvaFen.Enums.ControlTypeCode.ComboBoxAlternate,dnI18n.Properties.Resources._tsg_489,     "", null, false, null, null, DDlistCap.GetListCap("_aePosArt"), 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0,  DDlistCap.GetListCapByIndex("_aePosArt", 0)),
						new("Kategorie",      solvaFen.Enums.ControlTypeCode.LookupReadParNam, dnI18n.Properties.Resources._tsg_37,     "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true, 0, "katar",   false, null, true, "", null, null, true),
					}, true),
			};
			// sumbestand is formatted per row by FuncString.RowNtocG, which reads the row's ardez
			// field next to the value, and the zollfracht header appends the currency abbreviation
			// from DDve.
			Table = new TableModel(Window.Id)
			{
				Columns = new List<TableColumnModel>
					{
						new("koheink"),
						new("kobname"),
						new("arkzselekt"),
						new("kohtext"),
						new("xArtypAranummer"),
						new("arben"),
						new("aeekpreis", lockTime: true),
						new("aeekpreis2", lockTime: true),
						new("sumbestand", "", default, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow => FuncString.RowNtocG(oRow, "sumbestand", "ardez", false, false, false)),
						new("lfnummer", lockTime: true),
						new("adname2"),
						new("zollfracht", dnI18n.Properties.Resources._tsg_274 + " " + DDve._ve006Waehrungskuerzel, lockTime: true),
						new("zollfrproz", lockTime: true),
						new("sumzollfr", lockTime: true),
					}
			};
			// The handler hangs on the lookup row's DataTable, so it reacts to edits in the lookup
			// controls, not to changes in the result table.
			AfterTableIsLoaded = () => LookupRow.Table.ColumnChanged += Table_ColumnChanged;
		}
		private void Table_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			// The column name is compared in lower case, and the proposed value is negated:
			// unchecking Lager passes true to SetDisablingState for Standort, checking it passes
			// false.
			if (e.Column.ColumnName.ToLower() == "lager")
			{
				SetDisablingState(!(bool)e.ProposedValue, "Standort", "LookUpWrapPanel", true);
			}
		}
	}
}
