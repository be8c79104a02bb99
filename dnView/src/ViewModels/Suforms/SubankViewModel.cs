/*
 * Sets up a bank-account lookup form whose table and searches cover the "ab…" columns and load
 * every row at start. Parameter 2 is passed on as the "adnummer" query parameter, and parameter 3
 * is kept as _debitorNummer. A new-entry footer button is added only when _debitorNummer is not
 * zero and the project check in ValidateDirectSearchResult returns true. That button's
 * "#NEWENTRY#" command is caught in ButtonCommand_Execute, and every other command goes to the
 * base class.
 */
using System.Collections.Generic;
using System.Windows;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Suforms
{
	// TWTsubank
	
	internal sealed class SubankViewModel : BaseSuformViewModel
	{
		/// <summary>
		/// Read once in Init and used only to decide whether the footer button is shown.
		/// </summary>
		private int _debitorNummer;
		
		public override void Init(object parameter)
		{
			Window = new WindowModel("subank", dnI18n.Properties.Resources._twtsubank, "", "", "", true, true, true, "", "");
			
			// Eight values come back from a selected row. The display columns "abzweck" and "abci"
			// are not among them.
			SelectedValueColumnNames = new System.Collections.Specialized.StringCollection {"ablfdnr", "abbank", "abblz", "abkonto", "absnrletzt", "abiban", "abswift", "abpaypal"};
			Table = new TableModel(Window.Id, "", null, null, "", "")
			{
				Columns = new List<TableColumnModel>
				{
					new TableColumnModel("ablfdnr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abbank", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abblz", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abkonto", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abiban", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abswift", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abzweck", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("absnrletzt", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
					new TableColumnModel("abpaypal", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
				}
			};
			// The extra "abci" column is added only when this check passes, after the nine fixed
			// columns.
			if (ExeStart.DDdspath.LizLeft("BELVEVIK ZENVIVIK"))
			{
				Table.Columns.Add(new TableColumnModel("abci", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""));
			}
			
			// The table fills without any search input, so the smart search and the search
			// controls only narrow rows that are already loaded.
			SearchAllDataOnStartUp = true;
			SmartSearch = new SmartSearchModel("ablfdnr", "abbank", "abblz");
			SearchControls = new List<BaseDataColumnModel>()
			{
				new SearchControlModel("ablfdnr", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("abblz", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("abiban", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("abkonto", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("abswift", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("abbank", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("abzweck", "", ControlTypeCode.Text, "", null, null, null, null, false)
			};
			
			AppendSingleRowFlagParameter(parameter);
			// A missing parameter here, and in the next line, is read as an int through
			// ParameterService. If parameter 3 comes back as 0, no button is added.
			Parameters.Add("adnummer", dnView.Services.ParameterService.GetValueFromParamByNumberAsInt(parameter, 2));
			_debitorNummer = dnView.Services.ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
			
			// Both conditions must hold: a non-zero _debitorNummer and a project of "DSFINA".
			if (_debitorNummer != 0 && ValidateDirectSearchResult() == true)
			{
				// User can add a new bank account via a button in the FooterControls
				Window.FooterControls = new List<ControlModel>() { ControlModelFactory.GetNewEntryButtonModel() };
			}
		}
		
		/// <summary>
		/// Ignores searchResult and returns true or false only, never null. The answer depends only
		/// on the current project name.
		/// </summary>
		protected override bool? ValidateDirectSearchResult(System.Data.DataTable searchResult = null)
		{
			return ExeStart.DDdspath._ds_Projekt == "DSFINA";
		}
		
		protected override void ButtonCommand_Execute(object parameter)
		{
			// The "#NEWENTRY#" command ends here and is not passed to the base handler. Any other
			// value, including strings that are not this one, goes to base.
			if (parameter is string && (string)parameter == "#NEWENTRY#")
			{
			}
			else
			{
				base.ButtonCommand_Execute(parameter);
			}
		}
	}
}
