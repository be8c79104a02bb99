/*
 * Sets up a search form over the "suar" table, with a smart search on "aranummer" and "arben", a
 * fixed list of search controls, and "STAR" as its master-data form. Three call parameters shape
 * it: parameter 3 sets the group marker, 14 turns on multiple selection, and 17 turns on a row
 * limit. When multiple selection is on, a pre-select hook checks the selected rows and sets
 * User.CanSelect to false with a warning when a rule is broken. After the table loads, a
 * column-change handler runs the same checks again and turns selection back on once they pass.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using fenvoBex.Interfaces;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.Models.SuformModels;

namespace dnView.ViewModels.Suforms
{
	// TWTsuar
	
	internal sealed class SuarViewModel : BaseSuformViewModel
	{
		public override void Init(object parameter)
		{
			
			Window = new WindowModel("suar", dnI18n.Properties.Resources._twtsuar, "", "", "", true, true, true, "", "");
			
			MasterDataFormName = "STAR";
			
			Table = new TableModel("suar", "", null, null, "", "");
			SmartSearch = new SmartSearchModel("aranummer", "arben");
			SearchControls = new List<BaseDataColumnModel>
			{
				new SearchControlModel("aranummer", dnI18n.Properties.Resources._tsg_67, ControlTypeCode.LongTextBolded, "", null, null, null, null, false),
				new SearchControlModel("arben", dnI18n.Properties.Resources._tsg_1525, ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("kkkat", dnI18n.Properties.Resources._tsg_37 + " 1", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("kkkat2", dnI18n.Properties.Resources._tsg_37 + " 2", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("kkkat3", dnI18n.Properties.Resources._tsg_37 + " 3", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("arkzselekt", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("arherstnr", "", ControlTypeCode.LongTextBolded, "", null, null, null, null, false),
				new SearchControlModel("arkatalnr", "", ControlTypeCode.LongTextBolded, "", null, null, null, null, false),
				new SearchControlModel("areink", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("albestnr", "", ControlTypeCode.Text, "", null, null, null, null, false),
				new SearchControlModel("xTop", dnI18n.Properties.Resources._tsg_1795, ControlTypeCode.LongTextBolded, "", null, null, null, null, false)
			};
			
			// Parameter 3 arrives as a string and is turned into a GroupState, which later decides
			// whether group rows are counted at all.
			GroupMarker = MarkerToGroupState(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
			MultipleMarkerChoice = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 14);
			// Used only inside the hook, so the 4000-row limit applies only when parameter 17 is
			// true.
			var textStattArray = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 17);
			/*	By setting the CanSelect to false, any selection is prevented (see views).
					CanSelect is set to true after validation. */
			BeforeSelectCommandIsExecuted = () =>
    		{
    			// The hook is always assigned, but it does nothing unless parameter 14 turned on
    			// multiple selection.
    			if (MultipleMarkerChoice)
    			{
    				/*	No auto action here, because other suforms (like suag) overriding the SuarViewModel are
    				 	only getting this type of validation. */
    				var canNextValidationBeExecuted = true;
    				var selRows = TableDataService.GetSelectedRows(Table);
    				if (textStattArray && selRows.Count() > 4000)
    				{
						Dialog.Warning = $"{dnI18n.Properties.Resources._t1689_1_auswahlgrenze} 4000 {dnI18n.Properties.Resources._t1689_2_auswahlgrenze}{System.Environment.NewLine}{System.Environment.NewLine}{Window.Title}";
    					User.CanSelect = false;
    					canNextValidationBeExecuted = false;
    				}
    				if (canNextValidationBeExecuted)
    				{
    					// Rows are counted as groups only when the marker is not Article and the
    					// table has no "xInfoAusw" column; otherwise countGrp stays 0 and the next
    					// two checks cannot fire. For example, 3 selected rows with two of them
    					// "G" give countGrp = 2, so the selection is blocked.
    					var countGrp = GroupMarker != GroupState.Article && !Table.DataView.Table.Columns.Contains("xInfoAusw") ?
	    						selRows.Count(grp => { var str = grp.Field<string>("argruppe").Trim(); return str == "G" || str == "Z"; }) : 0;
			    		// Two or more selected groups block the selection; a single group
			    		// alone is allowed.
			    		if (countGrp > 1 && selRows.Count() > 1)
			    		{
							Dialog.Warning = $"{dnI18n.Properties.Resources._t1051_mehrfache_auswahl_von_gruppen}{System.Environment.NewLine}{System.Environment.NewLine}{Window.Title}";
			    			User.CanSelect = false;
			    			canNextValidationBeExecuted = false;
			    		}
    					if (canNextValidationBeExecuted)
    					{
				    		// Counts the rows that are not groups. Contains here is a substring
				    		// test on "GZ", so an empty trimmed value is treated as a group too.
				    		// Without an "argruppe" column, every selected row counts.
				    		var count = Table.DataView.Table.Columns.Contains("argruppe") ? 
				    					selRows.Count(grp => !$"GZ".Contains(grp.Field<string>("argruppe").Trim())) : selRows.Count();
				    		// Blocks a mix of groups and other rows, such as one "Z" row plus two
				    		// article rows: count = 2 and countGrp = 1.
				    		if (count > 0 && countGrp > 0)
				    		{
								Dialog.Warning = $"{dnI18n.Properties.Resources._t1640_mehrfachauswahl_ar_g_nicht_moeglich}{System.Environment.NewLine}{System.Environment.NewLine}{Window.Title}";
				    			User.CanSelect = false;
				    		}
			    		}
					}
    			}
    		};
    		if (MultipleMarkerChoice)
			{
				// Subscribing only after the load matters because Table.DataView must already
				// exist for the handler to be attached.
				AfterTableIsLoaded = () => Table.DataView.Table.ColumnChanged += Get_SelectionChange;
			}
			
		}
		
		/// <summary>
		/// Runs on every column change, but only while selection is blocked. It turns selection
		/// back on through three checks in a row, and each later check runs only if the one before
		/// it left selection blocked.
		/// </summary>
		private void Get_SelectionChange(object sender, DataColumnChangeEventArgs e)
		{
			if (!User.CanSelect && Table.DataView != null && Table.DataView.Count > 0)
			{
				// This limit is checked whatever parameter 17 says.
				User.CanSelect = TableDataService.GetSelectedRows(Table).Count() < 4000;
				
				//	Allow selections in certain conditions
				if (!User.CanSelect)
				{
					var selRows = TableDataService.GetSelectedRows(Table);
					var countGrp = 0;
			    	// If this block is skipped, countGrp stays 0, so the check below always sets
			    	// CanSelect to true.
			    	if (GroupMarker != GroupState.Article && !Table.DataView.Table.Columns.Contains("xInfoAusw"))
			    	{
			    		countGrp = selRows.Count(grp => { var str = grp.Field<string>("argruppe").Trim(); return str == "G" || str == "Z"; });
			    		User.CanSelect = countGrp < 2 || selRows.Count() < 2; 
			    	}
			    	if (!User.CanSelect)
			    	{
			    		var count = Table.DataView.Table.Columns.Contains("argruppe") ? 
			    					selRows.Count(grp => !$"GZ".Contains(grp.Field<string>("argruppe").Trim())) : selRows.Count();
			    		User.CanSelect = !(count > 0 && countGrp > 0);
			    	}
				}
			}
		}
	}
}
