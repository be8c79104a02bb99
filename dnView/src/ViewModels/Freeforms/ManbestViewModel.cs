/*
 * Drives a form for editing the quantities of an item on two sides: a source side (field names
 * without suffix) and a target side (the same names ending in "1"), each with its own item,
 * warehouse and storage location. A lookup loads the quantities into CurrentRow and makes the form
 * editable. From then on, each column change of LookupRow or CurrentRow runs through
 * AfterDataColumnIsChanged into the checkbox, quantity-validation and location handlers.
 * Validation queues corrected values in _bestandValidValues, measured against the baseline row
 * _currentRowCopy, and InsertValuesInCurrentRow writes them. Saving checks locations and required
 * fields, stores LookupRow and then CurrentRow, and returns the form to its empty state.
 */
using dnI18n.Properties;
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using pelveRel.DDFactory;
using pelveRel;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;

namespace dnView.ViewModels.Freeforms
{
	/// <summary>
	/// One instance holds a whole editing session, so most fields below are shared state between
	/// the event handler, the validators and the lookup, and their values depend on the order in
	/// which those ran.
	/// </summary>
	class ManbestViewModel : BaseFreeFormViewModel
	{
		/// <summary>
		/// Names of the nine source-side entry fields. A target field is the name plus "1", and the
		/// matching old-value field replaces "Man" with "Old". The order pairs position for
		/// position with the column list in BestandAnzeigen, and the last entry is the one skipped
		/// there when DDve._ve1408BestandAuktionen is not 1.
		/// </summary>
		public string[] cControlst;
		/// <summary>
		/// Upper-cased entry-field name of the last source checkbox that was ticked, built as "t"
		/// plus the checkbox name after its first two characters. Bestand1_valid takes the amount
		/// entered on the target side away from this field.
		/// </summary>
		public string _cCb_bestand_name = "";
		/// <summary>
		/// Target-side counterpart of _cCb_bestand_name, set by Bestand1_click and used by
		/// Bestand_valid as the field that gives up the amount entered on the source side.
		/// </summary>
		public string _cCb_bestand_name1 = "";
		/// <summary>
		/// Set true after a successful lookup and false after saving; while false, column changes
		/// skip checkbox and quantity handling entirely.
		/// </summary>
		public bool _Status_Aendern = false;
		/// <summary>
		/// Index of kolago1 inside the first lookup panel, found by InitLookupVarIndex; IDkolago11
		/// receives the same index and is used on the second panel, whose controls sit in the same
		/// order.
		/// </summary>
		public int IDkolago1 = 0;
		public int IDkolago11 = 0;
		/// <summary>
		/// These three keep cb_fix, kombkey and bebem across the point where BestandAnzeigen
		/// replaces CurrentRow; they are only filled when cb_fix is set.
		/// </summary>
		public bool _cb_fix = false;
		public string _kombkey = "";
		public string _bebem = "";
		/// <summary>
		/// Zero carrying the current decimal scale, used as the empty quantity everywhere. It
		/// starts as 0.000, and GetInputMaske() without a column rescales it, for example to 0.00
		/// when nDez is 2.
		/// </summary>
		public decimal MengeLeer = new decimal(0, 0, 0, false, 3);
		/// <summary>
		/// Last known state of each checkbox, keyed in lower case; CheckBoxClick compares the row
		/// value against it so that only a real toggle is handled. The keys also drive the checkbox
		/// reset in Alles_refresh.
		/// </summary>
		Dictionary<string, bool> _checkBoxDic;
		Dictionary<string, bool> _checkBoxDic1;
		/// <summary>
		/// Column-to-value writes queued by Bestand_valid or Bestand1_valid, recreated by each
		/// validation and drained by InsertValuesInCurrentRow.
		/// </summary>
		Dictionary<string, decimal> _bestandValidValues;
		/// <summary>
		/// True from the moment a validation queues values until BestandValueInput has inserted
		/// them; while it is true, changes caused by the insertion are not validated again.
		/// </summary>
		bool _bestandValidValueInsert = false;
		/// <summary>
		/// When false, LookupCommand_Execute does nothing and RefreshArtikelNummerTextBox skips.
		/// Bestand_click clears it, and Alles_refresh(false) sets it again.
		/// </summary>
		bool _lookupEnabled = true;
		/// <summary>
		/// Baseline row: validation measures a change as the new entry minus this row's value. It
		/// is taken after each lookup and refreshed after each insertion.
		/// </summary>
		DataRow _currentRowCopy;
		/// <summary>
		/// Set by a failed validation; InsertValuesInCurrentRow then leaves User.CanSave untouched.
		/// </summary>
		bool _error = false;
		/// <summary>
		/// Raised just before code writes 0 into an item column, so that the change event this
		/// causes does not show the no-data warning; RefreshArtikelNummerTextBox clears it.
		/// </summary>
		bool _resetLookUpValues = false;
		/// <summary>
		/// Holds "+" or "-" from the key bindings, otherwise empty. It makes validation treat the
		/// typed value as an amount to add or subtract rather than a new total, and each validation
		/// clears it.
		/// </summary>
		string valueExtra;
		/// <summary>
		/// Decimals used for rounding and for MengeLeer; it starts from the global setting and is
		/// replaced by the "ardez" value of the first row a lookup returns.
		/// </summary>
		private int nDez;
		/// <summary>
		/// Single handler for column changes of both LookupRow and CurrentRow, reached through
		/// DataColumnChanged once it is subscribed to each table.
		/// </summary>
		Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }
        /// <summary>
        /// Builds the window, both lookup panels and the entry grid, then wires the change handler
        /// and the after-load step. InitLookupVarIndex needs LookupControls, and UserMode must
        /// create FreeSelect before any lookup can run, so the order of the steps matters.
        /// </summary>
        public override void Init(object parameter)
		{
			Window.Id = "manbest";
			Window.Title = Resources._twtmanbest;
			Window.ViewType = ViewTypeCode.Freeform;
		    Window.TableAlignment = AlignmentCode.Vertical;
			Window.IsRightContentVisible = false;
			// An item key passed in by the caller; when present, AfterTableIsLoaded resolves it
			// and runs the lookup at once.
			string cAranummer = ParameterService.GetFirstValueFromParamAsString(parameter);
			// Two panels with the same layout, one for the source and one for the target: item,
			// warehouse, location and location quantity. The location field gets the "kolago"
			// lookup source unless locations are booked while location input is not checked, and
			// it is only visible when locations are booked. The target item field starts disabled.
			List<ControlModel> lookupControls = new List<ControlModel>(){

			new ControlModel(
 			  name: "Lager_Nummer", type: ControlTypeCode.TableLookUp, showCaption: false,
 			  controls: new List<ControlModel>(){

			new ControlModel(
 			  name: "taridnrvon", type: ControlTypeCode.Lookup2Window, additionalText: "ael", cellRow: 2, cellRowSpan: 1, cellColumnSpan: 1, tabIndex: 0, commandParameter: "", defaultValue: 0
 			),

			new StockControlModel("mllager", StockTypeCode.Lager, false, DDws._wslager, 0, 2, null),

			new ControlModel(
 			  name: "kolago1", type: ControlTypeCode.LookupWindow, additionalText: !(!DDve._ve1030BestaendeJeLagerortbuchen || DDve._ve1031EingabeLagerortpruefen) ? "" : "kolago", cellRowSpan: 1, cellColumnSpan: 1, isVisible: DDve._ve1030BestaendeJeLagerortbuchen, isDisabled: true, commandParameter: "", cellSize: ControlSizeCode.Auto, defaultValue: ""
 			),

			new ControlModel(
 			  name: "saolagobest", type: ControlTypeCode.SummaryValue, caption: Resources._tsg_184 + " " + Resources._tsg_207, isDisabled: true, defaultValue: 0
 			)}
 			),

			new ControlModel(
 			  name: "Lager1_Nummer1", type: ControlTypeCode.TableLookUp, showCaption: false,
 			  controls: new List<ControlModel>(){

			new ControlModel(
 			  name: "taridnrnach", type: ControlTypeCode.Lookup2Window, additionalText: "ael", cellRow: 2, cellRowSpan: 1, cellColumnSpan: 1, tabIndex: 0, commandParameter: "", isDisabled: true, defaultValue: 0
 			),

			new StockControlModel("mllager1", StockTypeCode.Lager, false, DDws._wslager, 0, 2, null, true),

			new ControlModel(
 			  name: "kolago11", type: ControlTypeCode.LookupWindow, additionalText: !(!DDve._ve1030BestaendeJeLagerortbuchen || DDve._ve1031EingabeLagerortpruefen) ? "" : "kolago", cellRowSpan: 1, cellColumnSpan: 1, isVisible: DDve._ve1030BestaendeJeLagerortbuchen, isDisabled: true, commandParameter: "", cellSize: ControlSizeCode.Auto, defaultValue: ""
 			),

			new ControlModel(
 			  name: "saolagobest1", type: ControlTypeCode.SummaryValue, caption: Resources._tsg_184 + " " + Resources._tsg_207, isDisabled: true, defaultValue: 0
 			)}
 			)
			};
			// Stored before UserMode and InitLookupVarIndex, which both read LookupControls.
			LookupControls = lookupControls;
			Table = new TableModel(Window.Id, "", null, null, "", "");
			UserMode();

			// Grid layout: a row of headings, then for each quantity a checkbox, an entry field
			// and a disabled old-value field. Columns 0 to 2 form the source side and 3 to 5 the
			// target side, with kombkey, bebem and cb_fix in column 6. Checkbox names must match
			// the keys in InitCheckBoxList.
			ViewControls = new List<ControlModel>(){
			new ControlModel(
				name: Resources._tgbbest, type: ControlTypeCode.Heading, tabIndex: 0
			),

			new ControlModel(
				name: Resources._tsg_418 + " " + Resources._tsg_359, type: ControlTypeCode.Heading, cellColumn: 1
			),

			new ControlModel(
				name: Resources._tsg_384, type: ControlTypeCode.Heading, cellColumn: 2
			),

			new ControlModel(
				name: Resources._tgbbest, type: ControlTypeCode.Heading, cellColumn: 3
			),

			new ControlModel(
				name: Resources._tsg_418 + " nach", type: ControlTypeCode.Heading, cellColumn: 4
			),

			new ControlModel(
				name: Resources._tsg_384, type: ControlTypeCode.Heading, cellColumn: 5
			),

			new ControlModel(
				name: "", type: ControlTypeCode.Heading, cellColumn: 6
			),

			new ControlModel(
				name: "cbManBest", type: ControlTypeCode.CheckBox, caption: Resources._tsg_184
			),

			new ControlModel(
				name: "tManBest", type: ControlTypeCode.SummaryValue, cellColumn: 1, isFocused: true
			),

			new ControlModel(
				name: "tOldBest", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManBest2", type: ControlTypeCode.CheckBox, caption: Resources._tcb1manbest2
			),

			new ControlModel(
				name: "tManBest2", type: ControlTypeCode.SummaryValue, cellColumn: 1, isFocused: true
			),

			new ControlModel(
				name: "tOldBest2", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManBestwe", type: ControlTypeCode.CheckBox, caption: Resources._tsg_837
			),

			new ControlModel(
				name: "tManBestwe", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldBestwe", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBV", type: ControlTypeCode.CheckBox, caption: Resources._tsg_189
			),

			new ControlModel(
				name: "tManMBV", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldMBV", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBF", type: ControlTypeCode.CheckBox, caption: Resources._tsg_193
			),

			new ControlModel(
				name: "tManMBF", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldMBF", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBD", type: ControlTypeCode.CheckBox, caption: Resources._tsg_3014
			),

			new ControlModel(
				name: "tManMBD", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldMBD", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBR", type: ControlTypeCode.CheckBox, caption: Resources._tsg_190
			),

			new ControlModel(
				name: "tManMBR", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldMBR", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBE", type: ControlTypeCode.CheckBox, caption: Resources._tsg_1725
			),

			new ControlModel(
				name: "tManMBE", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldMBE", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBA", type: ControlTypeCode.CheckBox, caption: Resources._tsg_3104, isVisible: DDve._ve1408BestandAuktionen == 1
			),

			new ControlModel(
				name: "tManMBA", type: ControlTypeCode.SummaryValue, cellColumn: 1, isVisible: DDve._ve1408BestandAuktionen == 1
			),

			new ControlModel(
				name: "tOldMBA", type: ControlTypeCode.SummaryValue, cellColumn: 2, isVisible: DDve._ve1408BestandAuktionen == 1
			),

			new ControlModel(
				name: "cbManSumme", type: ControlTypeCode.CheckBox, caption: Resources._tsg_312, isDisabled: true
			),

			new ControlModel(
				name: "tManSumme", type: ControlTypeCode.SummaryValue, cellColumn: 1
			),

			new ControlModel(
				name: "tOldSumme", type: ControlTypeCode.SummaryValue, cellColumn: 2, isDisabled: true
			),

			new ControlModel(
				name: "cbManBest1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_184, cellColumn: 3
			),

			new ControlModel(
				name: "tManBest1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldBest1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManBest21", type: ControlTypeCode.CheckBox, caption: Resources._tcb1manbest2, cellColumn: 3
			),

			new ControlModel(
				name: "tManBest21", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldBest21", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManBestwe1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_837, cellColumn: 3
			),

			new ControlModel(
				name: "tManBestwe1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldBestwe1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBV1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_189, cellColumn: 3
			),

			new ControlModel(
				name: "tManMBV1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldMBV1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBF1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_193, cellColumn: 3
			),

			new ControlModel(
				name: "tManMBF1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldMBF1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBD1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_3014, cellColumn: 3
			),

			new ControlModel(
				name: "tManMBD1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldMBD1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBR1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_190, cellColumn: 3
			),

			new ControlModel(
				name: "tManMBR1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldMBR1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBE1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_1725, cellColumn: 3
			),

			new ControlModel(
				name: "tManMBE1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldMBE1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "cbManMBA1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_3104, cellColumn: 3, isVisible: DDve._ve1408BestandAuktionen == 1
			),

			new ControlModel(
				name: "tManMBA1", type: ControlTypeCode.SummaryValue, cellColumn: 4, isVisible: DDve._ve1408BestandAuktionen == 1
			),

			new ControlModel(
				name: "tOldMBA1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true, isVisible: DDve._ve1408BestandAuktionen == 1
			),

			new ControlModel(
				name: "cbManSumme1", type: ControlTypeCode.CheckBox, caption: Resources._tsg_312, cellColumn: 3, isDisabled: true
			),

			new ControlModel(
				name: "tManSumme1", type: ControlTypeCode.SummaryValue, cellColumn: 4
			),

			new ControlModel(
				name: "tOldSumme1", type: ControlTypeCode.SummaryValue, cellColumn: 5, isDisabled: true
			),

			new ControlModel(
				name: "kombkey", type: ControlTypeCode.LookupWindow, cellColumn: 6, additionalText: "kokomanb"
			),

			new ControlModel(
				name: "bebem", type: ControlTypeCode.MultiTextInput, cellColumn: 6, cellRowSpan: 3
			),

			new ControlModel(
				name: "cb_fix", type: ControlTypeCode.CheckBox, caption: "Felder fixieren", cellColumn: 6)};

			// Starting precision; a lookup later replaces it with the item's own "ardez".
			nDez = DDve._ve002MaxZulDezimalst;
			// Creates the checkbox dictionaries and cControlst, which the handlers below read.
			InitCheckBoxList();
			InitLookupVarIndex();
 
			// Only plus and minus are bound here; KeyCommand_Execute turns them into valueExtra
			// for the next validation.
			AddKeyBindings(new List<KeyGesture>()
			{
				new KeyGesture(Key.Add),
				new KeyGesture(Key.Subtract)
			});
			// One column per view control; BestandAnzeigen later replaces this row after each
			// lookup.
			CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
			// With the ECOM license, cb_fix starts ticked, so kombkey and bebem survive later
			// resets.
			if (DDdspath.LizLeft("ECOM"))
			{
				CurrentRow["cb_fix"] = true;
			}
			// Runs for every column change of both rows, so its checks filter on the column name
			// and on the enabled state of the controls.
			AfterDataColumnIsChanged = (e) =>
			{
				// An item change starts a lookup only when the item is above zero and its field is
				// still enabled; after a lookup the field is disabled, so the lookup's own writes
				// do not start another.
				if (e.Column.ColumnName == "taridnrvon" && LookupRow.Field<int>("taridnrvon") > 0 && !LookupControls.Single(x => x.Name.ToLower() == "lager_nummer").Controls.Single(x => x.Name == "taridnrvon").IsDisabled)
				{
					LookupCommand_Execute(null);
				}
				if (e.Column.ColumnName == "taridnrnach" && LookupRow.Field<int>("taridnrnach") > 0 && !LookupControls.Single(x => x.Name.ToLower() == "lager1_nummer1").Controls.Single(x => x.Name == "taridnrnach").IsDisabled)
				{
					LookupCommand_Execute(null);
				}

				// Column names are upper-cased before they go to the checkbox and quantity
				// handlers, which compare upper-case names.
				if (_Status_Aendern)
				{
					if (e.Column.ColumnName != "")
					{
						OnPropertyChanged("CurrentRow");
						CheckBoxClick(e.Column.ColumnName.ToUpper());
						BestandValueInput(e.Column.ColumnName.ToUpper());
					}
				}

				// These two run for every change, even before a lookup, to handle item checks and
				// location quantities.
				RefreshArtikelNummerTextBox(e.Column.ColumnName);
				GetBestandLagerOrtValue(e.Column.ColumnName);
			};
			// Runs once the table has loaded; the handler is subscribed to LookupRow only at the
			// end, so the preset item below does not reach it.
			AfterTableIsLoaded = () =>
			{
				if (!string.IsNullOrWhiteSpace(cAranummer))
				{
					IDDRead rd = DDFactoryRead.CreateRead("ael", "", "");

					// Turns the entered search key into the item's internal number; elOk is false
					// when nothing matches.
					var x = rd.fEingKeyToPrimKey(cAranummer);
					if (x.elOk)
					{
						LookupRow["taridnrvon"] = x.enIntValue;
						var y = rd.fGetName(x.enIntValue);
						if (y.elOk)
						{
							// Shows the resolved item name next to the source item field.
							LookupControls[0].Controls.SingleOrDefault(q => q.Name.ToLower() == "taridnrvon").AdditionalText = y.ecString;
						}
						// Called directly because the change handler is not subscribed yet.
						LookupCommand_Execute(null);
					}
					else
					{
						DialogService.Show(null, Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden, DialogTypeCode.Warning, Resources._twtsuar);
					}
				}
				else
				{
					// Without a passed item, this only resets the quantities to the empty value at
					// the current precision.
					GetInputMaske();
				}
				User.CanSave = true;
				LookupRow.Table.ColumnChanged += DataColumnChanged;
			};

			// Fills both sum fields from the freshly created row.
			SumBest("");
			SumBest("1");
		}

        /// <summary>
        /// Handles a checkbox toggle on either side. Nothing happens unless the value differs from
        /// the stored state, and the click is then passed to the side-specific handler, after which
        /// the new state is stored.
        /// </summary>
        private void CheckBoxClick(string colName)
		{
			if (_checkBoxDic.Any(x => x.Key.ToUpper() == colName) || _checkBoxDic1.Any(x => x.Key.ToUpper() == colName))
			{
				// Read after the change, so this is already the new value of the box.
				bool cCb_old_value = CurrentRow.Field<bool>(colName);
				bool cb_wert = false;
				// cb_wert comes from an exact-key match, or stays false when no entry exists under
				// this name.
				if (_checkBoxDic.ContainsKey(colName))
				{
					cb_wert = _checkBoxDic[colName];
				}
				else if (_checkBoxDic1.ContainsKey(colName))
				{
					cb_wert = _checkBoxDic1[colName];
				}

				if (CurrentRow.Field<bool>(colName) != cb_wert)
				{
					User.CanSave = true;
					bool isUserSettingsColumn = _checkBoxDic.Any(x => x.Key.ToUpper() == colName);
					// Example: "CBMANMBV" gives the entry field "tMANMBV".
					var text_name = "t" + colName.Substring(2);
					var cOld_cb_wert = Convert.ToInt32(cCb_old_value);
					if (isUserSettingsColumn)
					{
						Bestand_click(cCb_old_value, colName, text_name);
						_checkBoxDic[colName] = CurrentRow.Field<bool>(colName);
					}
					else
					{
						Bestand1_click(cCb_old_value, colName, text_name);
						_checkBoxDic1[colName] = CurrentRow.Field<bool>(colName);
					}
				}
			}
		}
        /// <summary>
        /// Validates a typed quantity on the matching side and then applies the queued values. Both
        /// steps can run in one call, because a validation sets _bestandValidValueInsert.
        /// </summary>
        private void BestandValueInput(string colName)
		{
			if (!_bestandValidValueInsert)
			{
				// A source field matches a cControlst entry directly; a target field such as
				// "TMANBEST1" matches an entry plus "1".
				if (cControlst.Any(x => x.ToUpper() == colName))
				{
					Bestand_valid(colName);
				}
				if (cControlst.Any(x => x.ToUpper() + "1" == colName))
				{
					Bestand1_valid(colName);
				}
			}
			// Writes the queued values, then recomputes the target sum. A change of tManSumme
			// itself inserts nothing, and a change of tManSumme1 recomputes the source sum
			// instead.
			if (_bestandValidValueInsert)
			{
				if (colName != "tManSumme1".ToUpper())
				{
					if (colName != "tManSumme".ToUpper())
					{
						InsertValuesInCurrentRow();
						SumBest("1");
					}
				}
				else if (colName == "tManSumme1".ToUpper())
				{
					SumBest("");
				}
				_bestandValidValueInsert = false;
				OnPropertyChanged("CurrentRow");
			}
		}

		/// <summary>
		/// Loads the stock record of the source item, or of the target item once one is set, and
		/// switches the form to editing. It does nothing while _lookupEnabled is false.
		/// </summary>
		protected override void LookupCommand_Execute(object parameter)
		{
			if (_lookupEnabled)
			{
				Window.IsBusy = true;
				bool isParameterNull = parameter == null;
				// Detached so that the many row writes below do not re-enter the change handler;
				// it is attached again to the new CurrentRow table at the end.
				CurrentRow.Table.ColumnChanged -= DataColumnChanged;

				// Clears the previous baseline before new values arrive.
				if (_currentRowCopy != null)
				{
					ResetRowToDefaultValues();
				}

				if (LookupControls != null)
				{
					// The source query runs only while no target item is set; once a target item
					// exists, only the target query below runs.
					if (LookupRow.GetInt("taridnrvon") != 0 && LookupRow.GetInt("taridnrnach") == 0)
					{
						DDretDataTable ddParamsd = FreeSelect.fSelect("SELECT_VON", LookupRow);

						if (ddParamsd.elOk)
						{
							// The no-data message is only set when the lookup was not started with
							// a parameter.
							if (ddParamsd.enCount == 0 & isParameterNull)
							{
								Dialog.Message = Resources._t0094_keine_daten_vorhanden;
							}

							// Rounding follows the item's "ardez" from the first returned row; an
							// empty result keeps the previous precision.
							Table.DataView = ddParamsd.fGetDefaultView();
							// Reads the decimals from the first row when the query returns one.
							if (Table.DataView.Table.Rows.Count > 0)
								nDez = Table.DataView.Table.Rows[0].Field<int>("ardez");
							GetInputMaske();

							// Validates the source location only when it differs from the row's
							// original version.
							if (LookupRow.Field<string>("kolago1") != LookupRow.Field<string>("kolago1", DataRowVersion.Original))
							{
								Taolago_valid();
							}

							// Shows the quantities, then locks the source panel and opens the
							// target item and warehouse.
							BestandAnzeigen(LookupRow.GetInt("taridnrvon"), "SELECT_VON");
							PanelDiactivation(false);
							_Status_Aendern = true;
							// Marks the freshly loaded row as unchanged.
							CurrentRow.Table.AcceptChanges();
						}
						else
						{
							// On a failed query the item is reset to 0; the flag keeps the
							// resulting change event from showing the no-data warning.
							LogException(ddParamsd.fErrToRetBool());
							_resetLookUpValues = true;
							LookupRow["taridnrvon"] = 0;
						}
					}
					// Target lookup: same steps as above, but only the source item and warehouse
					// are locked afterwards.
					if (LookupRow.GetInt("taridnrnach") != 0)
					{
						DDretDataTable ddParamsd = FreeSelect.fSelect("SELECT_NACH", LookupRow);

						if (ddParamsd.elOk)
						{
							if (ddParamsd.enCount == 0 & isParameterNull)
							{
								Dialog.Message = Resources._t0094_keine_daten_vorhanden;
							}

							Table.DataView = ddParamsd.fGetDefaultView();
							if (Table.DataView.Table.Rows.Count > 0)
								nDez = Table.DataView.Table.Rows[0].Field<int>("ardez");
							GetInputMaske();
							if (LookupRow.Field<string>("kolago11") != LookupRow.Field<string>("kolago11", DataRowVersion.Original))
							{
								Taolago1_valid();
							}

							BestandAnzeigen(LookupRow.GetInt("taridnrnach"), "SELECT_NACH");
							PanelDiactivation(true, panel: "Lager_Nummer");
							_Status_Aendern = true;
							CurrentRow.Table.AcceptChanges();
						}
						else
						{
							LogException(ddParamsd.fErrToRetBool());
							_resetLookUpValues = true;
							LookupRow["taridnrnach"] = 0;
						}
					}

					// Disables all entry fields and clears the checkboxes, so a quantity can only
					// be edited after its box is ticked.
					if (Table.DataView != null)
					{
						Alles_refresh(true);
					}

					Window.IsBusy = false;

					// Resubscribes and snapshots CurrentRow into a one-row clone table; this
					// snapshot is the baseline that Bestand_valid and Bestand1_valid compare
					// against.
					if (AfterDataColumnIsChanged != null)
					{
						CurrentRow.Table.ColumnChanged += DataColumnChanged;

						var currentRowCloneTable = CurrentRow.Table.Clone();
						currentRowCloneTable.ImportRow(CurrentRow);

						_currentRowCopy = currentRowCloneTable.Rows[0];
					}
				}
			}
		}

		/// <summary>
		/// Sets the base-class switches for a form without a data class, which only looks up and
		/// saves. FreeSelect, created from the window id, carries every query and save in this
		/// class.
		/// </summary>
		private void UserMode()
		{
			UseNoDataClass = true;
			CanViewControlsSyncWithTable = false;
			CanDirectlyLookUp = true;

			IsDialog = false;

			User.CanSelect = true;
			User.CanEdit = false;
			User.CanConfirm = false;
			User.CanSave = false;
			User.CanCancel = true;
			User.CanQuit = true;
			User.CanLookup = true;

			User.IsAllowedToEdit = true;

			FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create(Window.Id);
		}

        /// <summary>
        /// Handles a toggle of a source checkbox. Only one source box may be ticked at a time:
        /// ticking unlocks its entry field, fixes the target warehouse, and may open the location
        /// field.
        /// </summary>
        private void Bestand_click(bool oCbWert, string oCbName, string oTextName)
		{
			DataRow rowMldisp = null;
			var bool_cCb_old_value = Convert.ToInt32(oCbWert);
			var cbwert1 = Convert.ToInt32(CurrentRow["cbManBest"]);
			var cbwert2 = Convert.ToInt32(CurrentRow["cbManBest2"]);
			var cbwert3 = Convert.ToInt32(CurrentRow["cbManBestWe"]);
			var cbwert4 = Convert.ToInt32(CurrentRow["cbManMBV"]);
			var cbwert5 = Convert.ToInt32(CurrentRow["cbManMBF"]);
			var cbwert6 = Convert.ToInt32(CurrentRow["cbManMBD"]);
			var cbwert7 = Convert.ToInt32(CurrentRow["cbManMBE"]);
			var cbwert8 = Convert.ToInt32(CurrentRow["cbManMBA"]);
			var cbwert9 = Convert.ToInt32(CurrentRow["cbManMBR"]);

			// The other ticked boxes are counted without this one; if any remain, this tick is
			// undone. Example: cbManBest already ticked, then cbManMBV ticked: 2 - 1 = 1 > 0, so
			// cbManMBV is set back to false.
			if (cbwert1 + cbwert2 + cbwert3 + cbwert4 + cbwert5 + cbwert6 + cbwert7 + cbwert8 + cbwert9 - bool_cCb_old_value > 0)
			{
				CurrentRow[oCbName] = false;
				bool_cCb_old_value = 0;
			}

			//Aktivieren von Lager1_Nummer1
			bool bool_lager1 = LookupControls[1].Controls.SingleOrDefault(x => x.Name == "mllager1").IsDisabled;
			// The target warehouse and item stay enabled only while they were enabled and this box
			// is now unticked; a tick disables them, and nothing here enables them again.
			bool cond1 = !bool_lager1 && bool_cCb_old_value == 0;
			LookupControls[1].Controls.SingleOrDefault(x => x.Name == "mllager1").IsDisabled = !cond1;
			PanelDiactivation(!cond1, "Lager_Nummer1");

			// Further lookups are blocked until Alles_refresh(false) runs after saving.
			_lookupEnabled = false;

			// A ticked box enables its entry field and records it as the source field for
			// transfers.
			if (bool_cCb_old_value == 1)
			{
				User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == oTextName.ToUpper()).IsDisabled = false;
				
				_cCb_bestand_name = oTextName;
			}
			else
			{
				User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == oTextName.ToUpper()).IsDisabled = true;
			}

			// The location field opens only for these three quantities and only when the LVS_VON
			// query marks the warehouse with "lvslager"; in every other case the location quantity
			// is cleared and the field is locked.
			if (cbwert1 == 1 || cbwert4 == 1 || cbwert5 == 1)
			{
				DDretDataTable rt0 = FreeSelect.fSelect("LVS_VON", new string[] { LookupRow.Field<string>("mllager") });
				bool bool_lvslager_von = rt0.fGetTopOne().Field<bool>("lvslager");
				if (bool_lvslager_von)
				{
					LookupControls[0].Controls[IDkolago1].IsDisabled = false;
				}
			}
			else
			{
				LookupRow["saolagobest"] = MengeLeer;
				LookupControls[0].Controls[IDkolago1].IsDisabled = true;
			}

			string laolago1 = LookupRow.GetString("kolago1");
			string mllager = LookupRow.GetString("mllager");

			// This extra step runs only with the ECOM license, the warehouse "Hauptlager" and an
			// open location field. A positive "ammenge" from the "Lizenz" query is written into
			// kolago1 and validated; otherwise kolago1 is set to the fixed text "9999".
			if (DDdspath.LizLeft("ECOM") && mllager == "Hauptlager" && !LookupControls[0].Controls[IDkolago1].IsDisabled)
			{
				DDretDataTable rtd1 = FreeSelect.fSelect("Lizenz", new string[] { LookupRow.GetInt("taridnrvon").ToString(), mllager, laolago1 });
				if (rtd1.elOk && (rowMldisp = rtd1.fGetTopOne()) != null && rowMldisp.Field<decimal>("ammenge") > 0)
				{
					LookupRow["kolago1"] = rowMldisp.Field<decimal>("ammenge");
					Taolago_valid();
				}
				else
				{
					LookupRow["kolago1"] = "9999";
				}
			}
		}

        /// <summary>
        /// Target-side counterpart of Bestand_click. It keeps the one-box rule and records
        /// _cCb_bestand_name1, but it does not touch the target panel's item field and has no ECOM
        /// step.
        /// </summary>
        private void Bestand1_click(bool oCbWert, string oCbName, string oTextName)
		{
			var bool_cCb_old_value = Convert.ToInt32(oCbWert);

			var cbwert1 = Convert.ToInt32(CurrentRow["cbManBest1"]);
			var cbwert2 = Convert.ToInt32(CurrentRow["cbManBest21"]);
			var cbwert3 = Convert.ToInt32(CurrentRow["cbManBestWe1"]);
			var cbwert4 = Convert.ToInt32(CurrentRow["cbManMBV1"]);
			var cbwert5 = Convert.ToInt32(CurrentRow["cbManMBF1"]);
			var cbwert6 = Convert.ToInt32(CurrentRow["cbManMBD1"]);
			var cbwert7 = Convert.ToInt32(CurrentRow["cbManMBE1"]);
			var cbwert8 = Convert.ToInt32(CurrentRow["cbManMBA1"]);
			var cbwert9 = Convert.ToInt32(CurrentRow["cbManMBR1"]);
			if (cbwert1 + cbwert2 + cbwert3 + cbwert4 + cbwert5 + cbwert6 + cbwert7 + cbwert8 + cbwert9 - bool_cCb_old_value > 0)
			{
				CurrentRow[oCbName] = false;
				bool_cCb_old_value = 0;
			}


			//Aktivieren von Lager1_Nummer1
			bool bool_lager1 = LookupControls[1].Controls.SingleOrDefault(x => x.Name == "mllager1").IsDisabled;
			bool cond1 = !bool_lager1 && bool_cCb_old_value == 0;
			LookupControls[1].Controls.SingleOrDefault(x => x.Name == "mllager1").IsDisabled = !cond1;

			if (bool_cCb_old_value == 1)
			{
				GetControl(oTextName).IsDisabled = false;
				_cCb_bestand_name1 = oTextName;
			}
			else
			{
				GetControl(oTextName).IsDisabled = true;

			}

			DDretDataTable rt1;
			// Uses the LVS_NACH query on the target warehouse to decide whether kolago11 opens.
			if (cbwert1 == 1 || cbwert4 == 1 || cbwert5 == 1)
			{
				rt1 = FreeSelect.fSelect("LVS_NACH", new string[] { LookupRow.Field<string>("mllager1") });
				bool bool_lvslager_nach = rt1.fGetTopOne().Field<bool>("lvslager");

				if (bool_lvslager_nach)
				{
					LookupControls[1].Controls[IDkolago11].IsDisabled = false;
				}
			}
			else
			{
				LookupRow["saolagobest1"] = MengeLeer;
				LookupControls[1].Controls[IDkolago11].IsDisabled = true;
			}

		}

		/// <summary>
		/// Adds the nine entry fields of one side and writes the total, rounded, into that side's
		/// sum field. Pass "1" for the target side and anything else for the source side. Example:
		/// 2.5 and 1.25 with all other fields 0 give tManSumme 3.75 when nDez is 2.
		/// </summary>
		private void SumBest(string cVonNach)
		{
			decimal cSumme;

			if (cVonNach == "1")
			{
				cSumme = CurrentRow.GetDec("tManBest1") + CurrentRow.GetDec("tManBest21") + CurrentRow.GetDec("tManBestWe1") + CurrentRow.GetDec("tManMBV1") +
						 CurrentRow.GetDec("tManMBF1") + CurrentRow.GetDec("tManMBD1") + CurrentRow.GetDec("tManMBE1") + CurrentRow.GetDec("tManMBA1") +
						 CurrentRow.GetDec("tManMBR1");


				GetInputMaske("tManSumme1", cSumme);

			}
			else
			{
				cSumme = CurrentRow.GetDec("tManBest") + CurrentRow.GetDec("tManBest2") + CurrentRow.GetDec("tManBestWe") + CurrentRow.GetDec("tManMBV") +
						 CurrentRow.GetDec("tManMBF") + CurrentRow.GetDec("tManMBD") + CurrentRow.GetDec("tManMBE") + CurrentRow.GetDec("tManMBA") +
						 CurrentRow.GetDec("tManMBR");

				GetInputMaske("tManSumme", cSumme);
			}
		}

		/// <summary>
		/// Checks a new source quantity against the baseline and queues the resulting writes. A
		/// ticked target field gives up the same amount; with no target field, the same warehouse
		/// and no target item, the value is mirrored into the target field.
		/// </summary>
		private void Bestand_valid(string oTextName)
		{
			// The old value comes from _currentRowCopy, so a lookup must have taken it before this
			// can run.
			decimal cAeltTmanbest = _currentRowCopy.Field<decimal>(oTextName);
			_error = false;
			bool isValueSetManual = false;

			decimal cTmanbestwert = CurrentRow.Field<decimal>(oTextName);

			string cFeld2 = "";

			string cFeld1 = oTextName + "1";
			// Define Dictionary
			_bestandValidValues = new Dictionary<string, decimal>();
			// With + or - pressed, an unchanged value still counts as input, because the typed
			// number is then an amount and not a new total.
			if (cTmanbestwert == cAeltTmanbest && !string.IsNullOrWhiteSpace(valueExtra))
			{
				switch (valueExtra)
				{
					case "+":
						isValueSetManual = true;
						break;
					case "-":
						isValueSetManual = true;
						break;
				}
			}
			if (cTmanbestwert != cAeltTmanbest || isValueSetManual)
			{
				_bestandValidValueInsert = true;
				decimal nMengeLeer = MengeLeer;
				// Delta examples, old value 10: typing 3 gives -7; 3 with "-" gives -3 (new 7); 3
				// with "+" gives +3 (new 13).
				switch (valueExtra)
				{
					case "-":
						nMengeLeer = -Math.Abs(cTmanbestwert);
						break;
					case "+":
						nMengeLeer = Math.Abs(cTmanbestwert);
						break;
					default:
						nMengeLeer = (cTmanbestwert - cAeltTmanbest);
						break;
				}

				// Rejects any result below zero, as the message says ">= 0". Example: old 5,
				// input "-" with 5 gives 5 + (-5) = 0, which is accepted.
				if (cAeltTmanbest + nMengeLeer < 0)
				{
					DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\n\n" + Resources._tsg_184 + " (>= 0)", DialogTypeCode.Warning, Window.Title);
					_bestandValidValues.Add(oTextName, cAeltTmanbest);
					_error = true;
				}
				else
				{
					// Transfer: the amount is taken from the ticked target field. Example: target
					// 5 and delta +3 give 2 queued; delta +6 would give -1 and fail.
					if (!string.IsNullOrWhiteSpace(_cCb_bestand_name1))
					{
						cFeld2 = _cCb_bestand_name1;
						if (CurrentRow.Field<decimal>(cFeld2) - nMengeLeer < 0)
						{
							_error = true;

						}
						else
						{
							_bestandValidValues.Add(cFeld2, (decimal)(CurrentRow[cFeld2]) - nMengeLeer);
						}
					}
					else
					{
						// With no ticked target field, the same warehouse and no target item, the
						// target field gets the typed value.
						if (LookupRow.GetString("mllager") == LookupRow.GetString("mllager1") && LookupRow.GetInt("taridnrnach") == 0)
						{
							_bestandValidValues.Add(cFeld1, cTmanbestwert);
						}
					}


					if (_error)
					{
						DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\n\n" + Resources._tsg_184, DialogTypeCode.Warning, Window.Title);
						_bestandValidValues.Add(oTextName, cAeltTmanbest);
					}
					else
					{
						// With + or - the field is corrected from the typed amount to old plus
						// delta.
						if (!string.IsNullOrWhiteSpace(valueExtra))
						{
							_bestandValidValues.Add(oTextName, cAeltTmanbest + nMengeLeer);
						}
						if (LookupRow.GetString("mllager") == LookupRow.GetString("mllager1") && LookupRow.GetInt("taridnrnach") == 0)
						{
							_bestandValidValues[cFeld1] = cTmanbestwert;
							if (!string.IsNullOrWhiteSpace(_cCb_bestand_name1))
							{
								// The source counterpart of cFeld2 is built by truncating it by
								// one character and gets cFeld2's current value.
								string oldKey = cFeld2.Truncate(cFeld2.Length - 1);
								if (_bestandValidValues.ContainsKey(oldKey))
								{
									_bestandValidValues[oldKey] = CurrentRow.Field<decimal>(cFeld2);
								}
								else
								{
									_bestandValidValues.Add(oldKey, CurrentRow.Field<decimal>(cFeld2));
								}
							}
						}
						// Note input is enabled once a valid change is queued.
						User.Settings.DetailControls.SingleOrDefault(x => x.Name == "bebem").IsDisabled = false;
					}
				}
			}

			// Whenever anything is queued, the edited field is included too, with its typed value
			// if nothing else was queued for it.
			if (_bestandValidValues.Count > 0 && !_bestandValidValues.ContainsKey(oTextName))
			{
				_bestandValidValues.Add(oTextName, cTmanbestwert);
			}
			valueExtra = string.Empty;
		}

		/// <summary>
		/// Target-side counterpart of Bestand_valid. It draws on the ticked source field, and its
		/// mirror targets the name without the last character; an unchanged value is ignored even
		/// when + or - was pressed.
		/// </summary>
		private void Bestand1_valid(string oTextName)
		{
			decimal cAeltTmanbest = _currentRowCopy.Field<decimal>(oTextName);
			_error = false;

			decimal cTmanbestwert1 = CurrentRow.Field<decimal>(oTextName);
			string cFeld2 = "";
			// Source counterpart of a target name, for example "TMANBEST1" to "TMANBEST", assuming
			// Truncate keeps the first n characters.
			string cFeld1 = oTextName.Truncate(oTextName.Length - 1);
			// Define Dictionary
			_bestandValidValues = new Dictionary<string, decimal>();
			if (cTmanbestwert1 != cAeltTmanbest)
			{
				_bestandValidValueInsert = true;
				decimal nMengeLeer = MengeLeer;

				switch (valueExtra)
				{
					case "-":
						nMengeLeer = -Math.Abs(cTmanbestwert1);
						break;
					case "+":
						nMengeLeer = Math.Abs(cTmanbestwert1);
						break;
					default:
						nMengeLeer = (cTmanbestwert1 - cAeltTmanbest);
						break;
				}

				if (cAeltTmanbest + nMengeLeer < 0)
				{

					DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\n\n" + Resources._tsg_184 + " (>= 0)", DialogTypeCode.Warning, Window.Title);
					_bestandValidValues.Add(oTextName, cAeltTmanbest);
					_error = true;
				}
				else
				{
					if (!string.IsNullOrWhiteSpace(_cCb_bestand_name))
					{
						cFeld2 = _cCb_bestand_name;
						if (CurrentRow.Field<decimal>(cFeld2) - nMengeLeer < 0)
						{
							_error = true;
						}
						else
						{
							_bestandValidValues.Add(cFeld2, (decimal)CurrentRow[cFeld2] - nMengeLeer);
						}
					}
					else
					{
						if (LookupRow.GetString("mllager") == LookupRow.GetString("mllager1") && LookupRow.GetInt("taridnrnach") == 0)
						{
							_bestandValidValues.Add(cFeld1, cTmanbestwert1);
						}
					}
					if (_error)
					{
						DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\n\n" + Resources._tsg_184, DialogTypeCode.Warning, Window.Title);
						_bestandValidValues.Add(oTextName, cAeltTmanbest);
					}
					else
					{
						if (!string.IsNullOrWhiteSpace(valueExtra))
						{
							_bestandValidValues.Add(oTextName, cAeltTmanbest + nMengeLeer);
						}
						if (LookupRow.GetString("mllager") == LookupRow.GetString("mllager1") && LookupRow.GetInt("taridnrnach") == 0)
						{
							if (_bestandValidValues.ContainsKey(cFeld1))
							{
								_bestandValidValues[cFeld1] = cTmanbestwert1;
							}
							else
							{
								_bestandValidValues.Add(cFeld1, cTmanbestwert1);
							}

							if (!string.IsNullOrWhiteSpace(_cCb_bestand_name))
							{
								// Target counterpart of the ticked source field, for use in the
								// mirror step.
								string newKey = cFeld2 + "1";
								if (_bestandValidValues.ContainsKey(newKey))
								{
									_bestandValidValues[newKey] = CurrentRow.Field<decimal>(cFeld2);
								}
								else
								{
									_bestandValidValues.Add(newKey, CurrentRow.Field<decimal>(cFeld2));
								}
							}
						}
						User.Settings.DetailControls.SingleOrDefault(x => x.Name == "bebem").IsDisabled = false;
					}
				}
			}

			if (_bestandValidValues.Count > 0 && !_bestandValidValues.ContainsKey(oTextName))
			{
				_bestandValidValues.Add(oTextName, cTmanbestwert1);
			}
			valueExtra = string.Empty;
		}

		/// <summary>
		/// Validates a newly entered source location when locations are booked and kolago1 differs
		/// from the row's original version. An empty location clears its quantity. A rejected
		/// location is reset to the original and its quantity cleared. An accepted one is
		/// normalised and its quantity loaded, and it is copied to the target side when that side
		/// is still empty.
		/// </summary>
		private void Taolago_valid()
		{
			if (DDve._ve1030BestaendeJeLagerortbuchen && !(LookupRow["kolago1"] == LookupRow["kolago1", DataRowVersion.Original]))
			{
				var cErrText = CaptionService.GetCaptionByColumnName("kolago1", "kolago");
				string cErrMes = Resources._t0010_eingabe_ungueltig + " " + cErrText;

				if (LookupRow.IsFieldEmpty("kolago1"))
				{
					LookupRow["saolagobest"] = MengeLeer;
				}
				else
				{

					// Reads the location name (empty when unknown) and the form stored back into
					// the field once accepted.
					IDDRead rk0 = DDFactoryRead.CreateRead("kolago", "", "");
                    string cLagerOrtName = rk0.fGetName(LookupRow["kolago1"]).ecString;
					string x1 = rk0.fGetNamePlus(LookupRow["kolago1"]).ecString;

					if (DDve._ve1031EingabeLagerortpruefen && string.IsNullOrWhiteSpace(cLagerOrtName))
					{
						Dialog.Message = new Exception(cErrMes);
						LookupRow["kolago1"] = LookupRow["kolago1", DataRowVersion.Original];
						LookupRow["saolagobest"] = MengeLeer;
					}
					else
					{

						// With setting 1817 equal to 1, the location must also be valid for this
						// item and warehouse, checked by Lagerort_Gueltig.
						if (DDve._ve1817ManbestLagerorte == 1)
						{
							if (Lagerort_Gueltig(LookupRow.GetInt("taridnrvon"), LookupRow.GetString("mllager"), LookupRow.GetString("kolago1")))
							{
								LookupRow["kolago1"] = x1;
								LookupRow["saolagobest"] = Get_Aolagobest(LookupRow.GetInt("taridnrvon"), LookupRow.GetString("mllager"), LookupRow.GetString("kolago1"));
								if (LookupRow.IsFieldEmpty("kolago11"))
								{
									LookupRow["kolago11"] = LookupRow["kolago1"];
									LookupRow["saolagobest1"] = LookupRow["saolagobest"];
								}
							}
							else
							{
								LookupRow["saolagobest"] = MengeLeer;
								Dialog.Message = new Exception(cErrMes);
								LookupRow["kolago1"] = LookupRow["kolago1", DataRowVersion.Original];
							}
						}
						else
						{
							// Without that setting the location is only normalised when location
							// checking is on, and its quantity is loaded either way.
							if (DDve._ve1031EingabeLagerortpruefen)
							{
								LookupRow["kolago1"] = x1;
							}
							LookupRow["saolagobest"] = Get_Aolagobest(LookupRow.GetInt("taridnrvon"), LookupRow.GetString("mllager"), LookupRow.GetString("kolago1"));
							if (LookupRow.IsFieldEmpty("kolago11"))
							{
								LookupRow["kolago11"] = LookupRow["kolago1"];
								LookupRow["saolagobest1"] = LookupRow["saolagobest"];
							}
						}
					}
					OnPropertyChanged("LookupRow");

				}
			}
		}
        /// <summary>
        /// Target-side counterpart of Taolago_valid. A location rejected by the name check is reset
        /// but its quantity is not cleared, and without setting 1817 the quantity uses the source
        /// item when no target item is set.
        /// </summary>
        private void Taolago1_valid()
		{
			if (DDve._ve1030BestaendeJeLagerortbuchen && !(LookupRow["kolago11"] == LookupRow["kolago11", DataRowVersion.Original]))
			{
				var cErrText = CaptionService.GetCaptionByColumnName("kolago1", "kolago");
				string cErrMes = Resources._t0010_eingabe_ungueltig + " " + cErrText;

				if (LookupRow.IsFieldEmpty("kolago11"))
				{
					LookupRow["saolagobest1"] = MengeLeer;
				}
				else
				{

					IDDRead rk0 = DDFactoryRead.CreateRead("kolago", "", "");
					string cLagerOrtName = rk0.fGetName(LookupRow["kolago11"]).ecString;
					string x1 = rk0.fGetNamePlus(LookupRow["kolago11"]).ecString;
					
					
					if (DDve._ve1031EingabeLagerortpruefen && string.IsNullOrWhiteSpace(cLagerOrtName))
					{
						Dialog.Message = new Exception(cErrMes);
						LookupRow["kolago11"] = LookupRow["kolago11", DataRowVersion.Original];
					}
					else
					{

						if (DDve._ve1817ManbestLagerorte == 1)
						{
							if (Lagerort_Gueltig(LookupRow.GetInt("taridnrnach"), LookupRow.GetString("mllager1"), LookupRow.GetString("kolago11")))
							{
								LookupRow["kolago11"] = x1;
								LookupRow["saolagobest1"] = Get_Aolagobest(LookupRow.GetInt("taridnrnach"), LookupRow.GetString("mllager1"), LookupRow.GetString("kolago11"));
								if (LookupRow.IsFieldEmpty("kolago1"))
								{
									LookupRow["kolago1"] = LookupRow["kolago11"];
									LookupRow["saolagobest"] = LookupRow["saolagobest1"];
								}
							}
							else
							{
								LookupRow["saolagobest1"] = MengeLeer;
								Dialog.Message = new Exception(cErrMes);
								LookupRow["kolago11"] = LookupRow["kolago11", DataRowVersion.Original];
							}
						}
						else
						{
							if (DDve._ve1031EingabeLagerortpruefen)
							{
								LookupRow["kolago11"] = x1;
							}
							LookupRow["saolagobest1"] = Get_Aolagobest(!LookupRow.IsFieldEmpty("taridnrnach") ? LookupRow.GetInt("taridnrnach") : LookupRow.GetInt("taridnrvon"), LookupRow.GetString("mllager1"), LookupRow.GetString("kolago11"));
							if (LookupRow.IsFieldEmpty("kolago1"))
							{
								LookupRow["kolago1"] = LookupRow["kolago11"];
								LookupRow["saolagobest"] = LookupRow["saolagobest1"];
							}
						}
					}
					OnPropertyChanged("LookupRow");

				}
			}
		}

        /// <summary>
        /// Resets the entry state. After a lookup (lInit true) it locks the entry fields and sums
        /// and enables the cleared checkboxes. After saving (false) it zeroes the quantities, locks
        /// everything, resets the lookup panels and allows lookups again.
        /// </summary>
        private void Alles_refresh(bool lInit)
		{
			User.CanNew = false;
			if (lInit)
			{
				foreach (var cFeld in cControlst)
				{
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper()).IsDisabled = true;
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper() + "1").IsDisabled = true;

				}

				// Clears both checkboxes of each pair; the target name is the source key plus "1".
				foreach (var cFeld in _checkBoxDic.Keys)
				{
					CurrentRow[cFeld] = 0;
					CurrentRow[cFeld + "1"] = 0;
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper()).IsDisabled = false;
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper() + "1").IsDisabled = false;
				}
				SetDisablingState(true, "tManSumme");
				SetDisablingState(true, "tManSumme1");
			}
			else
			{
				// Turned off first, so the resets below are not handled as user input.
				_Status_Aendern = false;
				GetInputMaske();
				// kombkey and bebem survive only while cb_fix is set.
				if (CurrentRow.IsFieldEmpty("cb_fix"))
				{
					CurrentRow["bebem"] = "";
					CurrentRow["kombkey"] = "";
				}
				foreach (var cFeld in _checkBoxDic.Keys)
				{
					CurrentRow[cFeld] = 0;
					CurrentRow[cFeld + "1"] = 0;
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper()).IsDisabled = true;
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper() + "1").IsDisabled = true;
				}
				foreach (var cFeld in cControlst)
				{
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper() == cFeld.ToUpper()).IsDisabled = true;
					User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToUpper()== cFeld.ToUpper() + "1").IsDisabled = true;
				}
				OnPropertyChanged("CurrentRow");
				// Lookups are blocked during the panel reset, so the resulting item changes
				// neither start a lookup nor show the no-data warning.
				_lookupEnabled = false;
				ResetLookUpControl();
				_lookupEnabled = true;
				InitCheckBoxList();
			}
		}

		/// <summary>
		/// Writes default values into LookupRow and returns the panels to their starting state:
		/// source item and warehouse open, everything else locked.
		/// </summary>
		private void ResetLookUpControl()
		{
			TableDataService.SetDefaultValuesToDataRow(LookupRow, LookupControls);
			LookupControls[0].Controls.SingleOrDefault(q => q.Name == "taridnrvon").IsDisabled = false;
			LookupControls[0].Controls.SingleOrDefault(q => q.Name == "mllager").IsDisabled = false;
			LookupControls[0].Controls.SingleOrDefault(q => q.Name == "kolago1").IsDisabled = true;
			LookupControls[1].Controls.SingleOrDefault(q => q.Name == "taridnrnach").IsDisabled = true;
			LookupControls[1].Controls.SingleOrDefault(q => q.Name == "mllager1").IsDisabled = true;
			LookupControls[1].Controls.SingleOrDefault(q => q.Name == "kolago11").IsDisabled = true;


			OnPropertyChanged("LookupControls");
			OnPropertyChanged("LookupRow");
		}

		/// <summary>
		/// Fills both sides from the stock record. When the query found nothing, it first inserts
		/// the record via "INSERT_LAGER" and queries again. The values are written only when
		/// exactly one row is present.
		/// </summary>
		private void BestandAnzeigen(int taridnrvon, string key)
		{
			if (taridnrvon != 0)
			{
				if (Table.DataView.Count == 0)
				{

					DDretBool r = FreeSelect.fSpeichern("INSERT_LAGER", LookupRow);
					if ((bool)r)
					{
						DDretDataTable ddParamsd = FreeSelect.fSelect(key, LookupRow);
						if (ddParamsd.elOk)
						{
							Table.DataView = ddParamsd.fGetDefaultView();
						}
					}
				}

				if (Table.DataView.Count == 1)
				{
					// The record row is read from the table's "oRowLg" extended property, not from
					// the view.
					var x = (DataRow)(Table.DataView.Table.ExtendedProperties["oRowLg"]);

					if (!CurrentRow.IsFieldEmpty("cb_fix"))
					{
						_cb_fix = true;
						_kombkey = CurrentRow.GetString("kombkey");
						_bebem = CurrentRow.GetString("bebem");
					}
					else
					{
						_cb_fix = false;
						_kombkey = "";
						_bebem = "";
					}

					// A new row replaces CurrentRow, which drops any earlier subscription and
					// values; the three kept fields are restored at once.
					CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
					CurrentRow["cb_fix"] = _cb_fix;
					CurrentRow["kombkey"] = _kombkey;
					CurrentRow["bebem"] = _bebem;

					// Source columns of the record, pairing by position with cControlst.
					string[] file = new string[] { "mlbestand", "mlbest2", "mlbestwe", "mlresbest", "mlfvorfakt", "mldirbest", "mlrepbest", "mlfehl", "mlonlres" };

					// Count minus one skips the last entry unless auction stock is enabled, so the
					// auction quantity is only loaded and counted in the old sum when it is in use.
					int cControlstCount = DDve._ve1408BestandAuktionen == 1 ? cControlst.Count() : cControlst.Count() - 1;
					decimal cOldManSumme = 0.000m;
					string cCheckBox, cOldCheckBox, c2File;

					if (!LookupRow.IsFieldEmpty("taridnrvon"))
					{
						// Each quantity fills the entry and old fields of both sides. Example: i =
						// 3 writes the "mlresbest" value to tManMBV, tManMBV1, tOldMBV and
						// tOldMBV1, and adds it to the old sum.
						for (int i = 0; i < cControlstCount; i++)
						{
							var cOldIndex = cControlst[i];
							cCheckBox = cOldIndex + "1";
							string cNewIndex = cOldIndex.Replace("Man", "Old");
							cOldCheckBox = cNewIndex + "1";
							c2File = file[i];

							GetInputMaske(cOldIndex, x.Field<decimal>(c2File));
							GetInputMaske(cCheckBox, x.Field<decimal>(c2File));
							GetInputMaske(cNewIndex, x.Field<decimal>(c2File));
							GetInputMaske(cOldCheckBox, x.Field<decimal>(c2File));
							cOldManSumme = (cOldManSumme + x.Field<decimal>(c2File));
						}
						GetInputMaske("tOldSumme", cOldManSumme);
						GetInputMaske("tOldSumme1", cOldManSumme);
					}

					// With a target item, the target side is refilled from the same row using the
					// columns plus "1", such as "mlbestand1".
					if (!LookupRow.IsFieldEmpty("taridnrnach"))
					{
						cOldManSumme = 0.000m;
						for (int i = 0; i < cControlstCount; i++)
						{
							cCheckBox = cControlst[i] + "1";
							cOldCheckBox = cControlst[i].Replace("Man", "Old") + "1";
							c2File = file[i] + "1";
							GetInputMaske(cCheckBox, x.Field<decimal>(c2File));
							GetInputMaske(cOldCheckBox, x.Field<decimal>(c2File));
							cOldManSumme = (cOldManSumme + x.Field<decimal>(c2File));
						}
						GetInputMaske("tOldSumme1", cOldManSumme);
					}

					SumBest("");
					SumBest("1");
				}
				OnPropertyChanged("CurrentRow");
			}
		}

		/// <summary>
		/// Checks the location rule for one side (1 source, 2 target) before saving. It gathers the
		/// new and old values of three quantities when that side's location field is open, and
		/// fails on a missing location, on stock at the location that would go negative, or on an
		/// unknown location for an increase. It returns true whenever nothing is gathered.
		/// </summary>
		private bool Tf_lagerort_pruefen(int pnNoLagerort)
		{
			bool bool_okay1 = true;
			bool bool_okay2 = true;

			int taridnrvon = LookupRow.Field<int>("taridnrvon");
			int taridnrnach = LookupRow.Field<int>("taridnrnach");
			decimal cmm1aA_best = MengeLeer;
			decimal cmm1aB_best = MengeLeer;
			decimal cmm1aA = MengeLeer;
			decimal cmm1aB = MengeLeer;
			decimal cmm1aA_FK = MengeLeer;
			decimal cmm1aB_FK = MengeLeer;
			string cmlager = "";
			string ckolago = "";
			string cIndex = dnI18n.Properties.Resources._tsg_207;

			// Precheck
			if (DDve._ve1030BestaendeJeLagerortbuchen)
			{
				// The check only applies without the ECOM license, or with it under the active
				// client 1; otherwise the values stay zero and the result is true.
				if ((DDdspath.LizLeft("ECOM") && DDman.nAktiverMandant == 1) || !DDdspath.LizLeft("ECOM"))
				{
					bool_okay2 = false;
					if (pnNoLagerort == 1)
					{
						if (!LookupControls[0].Controls[IDkolago1].IsDisabled)
						{
							cmlager = LookupRow.Field<string>("mllager");
							ckolago = LookupRow.Field<string>("kolago1");
							cmm1aA_best = CurrentRow.Field<decimal>("tManBest");
							cmm1aB_best = CurrentRow.Field<decimal>("tOldBest");
							cmm1aA = CurrentRow.Field<decimal>("tManMBV");
							cmm1aB = CurrentRow.Field<decimal>("tOldMBV");
							cmm1aA_FK = CurrentRow.Field<decimal>("tManMBF");
							cmm1aB_FK = CurrentRow.Field<decimal>("tOldMBF");
							bool_okay2 = true;
						}
					}
					else if (pnNoLagerort == 2)
					{
						if (!LookupControls[1].Controls[IDkolago11].IsDisabled)
						{
							// The target side uses the target item when one is set, otherwise the
							// source item.
							taridnrvon = taridnrnach == 0 ? taridnrvon : taridnrnach;
							cmlager = LookupRow["mllager1"].ToString();
							ckolago = LookupRow["kolago11"].ToString();
							cmm1aA_best = CurrentRow.Field<decimal>("tManBest1");
							cmm1aB_best = CurrentRow.Field<decimal>("tOldBest1");
							cmm1aA = CurrentRow.Field<decimal>("tManMBV1");
							cmm1aB = CurrentRow.Field<decimal>("tOldMBV1");
							cmm1aA_FK = CurrentRow.Field<decimal>("tManMBF1");
							cmm1aB_FK = CurrentRow.Field<decimal>("tOldMBF1");
							bool_okay2 = true;
						}
					}

				}
			}

			// Nothing is checked unless at least one of the three quantities changed.
			if (bool_okay2 && (cmm1aA_best - cmm1aB_best != 0 || cmm1aA - cmm1aB != 0 || cmm1aA_FK - cmm1aB_FK != 0))
			{

				// LVS_NACH is queried for the warehouse of the side being checked.
				DDretDataTable rt0 = FreeSelect.fSelect("LVS_NACH", new string[] { cmlager });
				bool bool_lvslager_nach = rt0.fGetTopOne().Field<bool>("lvslager");
				if (bool_lvslager_nach)
				{
					if (string.IsNullOrWhiteSpace(ckolago))
					{
						DialogService.Show(null, Resources._tsg_291 + " " + Resources._tsg_207 + " " + Resources._tsg_3416, DialogTypeCode.Warning, Window.Title);
						bool_okay1 = false;
					}

					if (bool_okay1)
					{
						// Net change of the three quantities. Example: Best 10 to 8 and MBV 5 to 4
						// give -3.
						decimal cMenge = cmm1aA_best - cmm1aB_best + (cmm1aA - cmm1aB) + (cmm1aA_FK - cmm1aB_FK);
						if (cMenge < 0)
						{
							decimal lbestand = Get_Aolagobest(taridnrvon, cmlager, ckolago);
							// A decrease needs positive stock at the location that covers it.
							// Example: stock 4 and change -3 leave 1 and pass; change -5 fails.
							if (lbestand > 0 && (lbestand + cMenge >= 0))
							{
								bool_okay1 = true;
							}
							else
							{
								var cErrorMessage = Resources._t0080_1_kein_ausreichender_bestand + "\n\n" + "(" + Resources._tsg_207 + " " + ckolago.TrimEnd() + ")";
								DialogService.Show(null, cErrorMessage, DialogTypeCode.Warning, Window.Title);
								bool_okay1 = false;
							}
						}
						else if (cMenge > 0)
						{
							// An increase only fails when location checking is on and the location
							// name cannot be found.
							IDDRead rk0 = DDFactoryRead.CreateRead("kolago", "", "");
							string cLagerOrtName1 = rk0.fGetName(ckolago).ecString;
							if(DDve._ve1031EingabeLagerortpruefen && string.IsNullOrWhiteSpace(cLagerOrtName1))
                            {
								DialogService.Show(null, Resources._t0010_eingabe_ungueltig + " " + cIndex, DialogTypeCode.Warning, Window.Title);
								bool_okay1 = false;
							}
						}
						else
						{
							bool_okay1 = true;
						}
					}

				}

			}
			return bool_okay1;
		}

		/// <summary>
		/// Runs the checks in order, stopping at the first failure: source location, target
		/// location, kombkey when setting 512 requires it, then note text. After the user confirms,
		/// it saves and resets the form whether or not the save succeeded.
		/// </summary>
		protected override void SaveCommand_Execute(object parameter)
		{
			if (Tf_lagerort_pruefen(1) == false)
			{
				LookupControls[0].Controls[IDkolago1].IsFocused = true;
			}
			else if (Tf_lagerort_pruefen(2) == false)
			{
				LookupControls[1].Controls[IDkolago11].IsFocused = true;
			}
			else if (DDve._ve512ManBestMitKennzeichenKokoManB && CurrentRow.IsFieldEmpty("kombkey"))
			{
				DialogService.Show(null, Resources._tsg_291 + " " + CaptionService.GetCaptionByColumnName("kombkey", "kokomanb") + " " + Resources._tsg_3416, DialogTypeCode.Warning, Window.Title);
				User.Settings.DetailControls.SingleOrDefault(x => x.Name.ToLower() == "kombkey").IsFocused = true;
			}
			else if (CurrentRow.IsFieldEmpty("bebem"))
			{
				DialogService.Show(null, Resources._tsg_291 + " " + Resources._tsg_17 + " " + Resources._tsg_3416, DialogTypeCode.Warning, Window.Title);
			}
			else
			{
				// Only an explicit yes saves; a cancelled dialog counts as no.
				bool? dialogResult = DialogService.Show(null, Resources._t0006_aenderungen_durchfuehren, DialogTypeCode.Question);
				if (dialogResult.HasValue && dialogResult.Value)
				{
					DDretBool ckdi = new DDretBool(true, "", "", 0);
					// The header row is saved first and the detail row only after it succeeded;
					// the first failing result decides whether an error is shown.
					ckdi = FreeSelect.fSpeichern("FIRST_ROW", LookupRow);
					if ((bool)ckdi)
						ckdi = FreeSelect.fSpeichern("", CurrentRow);
					// Runs after the save attempt, before any error is shown.
					ReportPrepare();
					if (!(bool)ckdi)
					{
						if (!string.IsNullOrWhiteSpace(ckdi.ecMessage))
						{
							DialogService.Show(null, ckdi.ecMessage, DialogTypeCode.Warning, Window.Title);
						}
					}

					_Status_Aendern = false;
					Alles_refresh(false);
				}
			}
		}

		/// <summary>
		/// Shared subscriber for both tables; AfterDataColumnIsChanged is assigned in Init before
		/// either subscription is made.
		/// </summary>
		private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

		/// <summary>
		/// Resets both checkbox dictionaries to unticked and rebuilds cControlst; the order of
		/// cControlst must stay aligned with the column list in BestandAnzeigen.
		/// </summary>
		private void InitCheckBoxList()
		{
			_checkBoxDic = new Dictionary<string, bool>() { { "cbmanbest", false }, { "cbmanbest2", false }, { "cbmanbestwe", false }, { "cbmanmbv", false }, { "cbmanmbf", false }, { "cbmanmbd", false }, { "cbmanmbr", false }, { "cbmanmbe", false }, { "cbmanmba", false } };
			_checkBoxDic1 = new Dictionary<string, bool>() { { "cbmanbest1", false }, { "cbmanbest21", false }, { "cbmanbestwe1", false }, { "cbmanmbv1", false }, { "cbmanmbf1", false }, { "cbmanmbd1", false }, { "cbmanmbr1", false }, { "cbmanmbe1", false }, { "cbmanmba1", false } };
			cControlst = new string[] { "tManBest", "tManBest2", "tManBestwe", "tManMBV", "tManMBF", "tManMBD", "tManMBR", "tManMBE", "tManMBA" };

		}

		/// <summary>
		/// With a panel name, sets that panel's item and warehouse to the given state. Without one,
		/// it locks the whole source panel and opens the target item and warehouse, ignoring the
		/// flag.
		/// </summary>
		private void PanelDiactivation(bool disable = false, string panel = "")
		{
			switch (panel)
			{
				case "Lager_Nummer":
					LookupControls[0].Controls.SingleOrDefault(q => q.Name == "taridnrvon").IsDisabled = disable;
					LookupControls[0].Controls.SingleOrDefault(q => q.Name == "mllager").IsDisabled = disable;
					break;

				case "Lager_Nummer1":
					LookupControls[1].Controls.SingleOrDefault(q => q.Name == "taridnrnach").IsDisabled = disable;
					LookupControls[1].Controls.SingleOrDefault(q => q.Name == "mllager1").IsDisabled = disable;
					break;
				default:
					LookupControls[0].Controls.SingleOrDefault(q => q.Name == "taridnrvon").IsDisabled = true;
					LookupControls[0].Controls.SingleOrDefault(q => q.Name == "mllager").IsDisabled = true;
					LookupControls[0].Controls.SingleOrDefault(q => q.Name == "kolago1").IsDisabled = true;

					LookupControls[1].Controls.SingleOrDefault(q => q.Name == "taridnrnach").IsDisabled = false;
					LookupControls[1].Controls.SingleOrDefault(q => q.Name == "mllager1").IsDisabled = false;
					break;
			}

			OnPropertyChanged("LookupControls");
			OnPropertyChanged("LookupRow");

		}

		/// <summary>
		/// Finds the position of kolago1 in the first panel; both index fields get it, because the
		/// second panel has the same layout.
		/// </summary>
		private void InitLookupVarIndex()
		{
			for (int i = 0; i < LookupControls[0].Controls.Count; i++)
			{
				switch (LookupControls[0].Controls[i].Name)
				{
					case "kolago1":
						IDkolago1 = i;
						IDkolago11 = i;
						break;
				}
			}

		}

		/// <summary>
		/// Allows saving as soon as a source entry field differs from its old value, and forbids it
		/// when none does. Target fields are not compared.
		/// </summary>
		private void RefreshUserCanSave()
		{
			foreach (var cCheckBox in cControlst)
			{
				string cFeld2 = cCheckBox.Replace("Man", "Old");

				if (CurrentRow.Field<decimal>(cCheckBox) != CurrentRow.Field<decimal>(cFeld2))
				{
					User.CanSave = true;
					break;
				}
				User.CanSave = false;
			}
		}

		/// <summary>
		/// Writes the queued values through GetInputMaske, so they are rounded, and then makes the
		/// current row the new baseline.
		/// </summary>
		private void InsertValuesInCurrentRow()
		{
			if (_bestandValidValues != null && _bestandValidValues.Count > 0)
			{
				for (int i = 0; i <= _bestandValidValues.Keys.Count; i++)
				{
					// Each entry is removed before it is written, because the write raises
					// ColumnChanged and the nested call drains whatever is still queued.
					var item = _bestandValidValues.ElementAt(i);
					// Update the value of the matching row
					_bestandValidValues.Remove(item.Key);
					GetInputMaske(item.Key, item.Value);
				}
			}
			// After this step, later changes are measured from the values just written.
			_currentRowCopy.ItemArray = CurrentRow.ItemArray.Clone() as object[];
			if (!_error)
				RefreshUserCanSave();
		}

		/// <summary>
		/// + and - only mark the next entry as an amount; Return clears that mark and runs a
		/// lookup.
		/// </summary>
		protected override void KeyCommand_Execute(object parameter)
		{
			var gesture = parameter as KeyGesture;
			if (gesture != null)
			{
				switch (gesture.Key)
				{
					case Key.Subtract:
						valueExtra = "-";
						break;
					case Key.Add:
						valueExtra = "+";
						break;
					case Key.Return:
						valueExtra = string.Empty;
						LookupCommand_Execute(null);
						break;
					default:
						valueExtra = string.Empty;
						base.KeyCommand_Execute(parameter);
						break;
				}
			}
		}

		protected override void CancelCommand_Execute(object parameter)
		{
			// Gives FreeSelect the chance to cancel its pending work before the base class
			// cancels.
			FreeSelect.fAbbrechen("");
			base.CancelCommand_Execute(parameter);
		}

		/// <summary>
		/// Get maske input!
		/// </summary>
		/// <param name="colName"></param>
		/// <param name="nVal"></param>
		private void GetInputMaske(string colName = "", decimal nVal = 0, bool isLookUpRow = false)
		{
			// With a column, writes the value rounded to nDez decimals, halves away from zero:
			// 1.005 with nDez 2 becomes 1.01. For nDez 0 the int cast cuts the fraction, so 2.7
			// becomes 2. For an nDez outside 0 to 3, nothing is written.
			if (!string.IsNullOrWhiteSpace(colName))
			{
				switch (nDez)
				{
					case 0:
						if (isLookUpRow) 
							LookupRow[colName] = (int)nVal;
						else
							CurrentRow[colName] = (int)nVal;
						break;
					case 1:
						if (isLookUpRow)
							LookupRow[colName] = Math.Round(nVal, 1, MidpointRounding.AwayFromZero);
						else
							CurrentRow[colName] = Math.Round(nVal, 1, MidpointRounding.AwayFromZero);
						break;
					case 2:
						if (isLookUpRow)
							LookupRow[colName] = Math.Round(nVal, 2, MidpointRounding.AwayFromZero);
						else
							CurrentRow[colName] = Math.Round(nVal, 2, MidpointRounding.AwayFromZero);
						break;
					case 3:
						if (isLookUpRow)
							LookupRow[colName] = Math.Round(nVal, 3, MidpointRounding.AwayFromZero);
						else
							CurrentRow[colName] = Math.Round(nVal, 3, MidpointRounding.AwayFromZero);
						break;
				}
			}
			else
			{
				// Without a column it resets: MengeLeer gets the current scale, every decimal
				// value in CurrentRow is set to it, the row is accepted, and both location
				// quantities are cleared.
				switch (nDez)
				{
					case 0:
						MengeLeer = 0;
						break;
					case 1:
						MengeLeer = new decimal(0, 0, 0, false, 1);
						break;
					case 2:
						MengeLeer = new decimal(0, 0, 0, false, 2);
						break;
					case 3:
						MengeLeer = new decimal(0, 0, 0, false, 3);
						break;
				}
				foreach (DataColumn item in CurrentRow.Table.Columns)
				{
					// Only values that currently hold a decimal are reset, so DBNull cells are
					// left alone.
					if (CurrentRow[item.ColumnName] is decimal)
					{
						CurrentRow[item.ColumnName] = MengeLeer;
					}
				}
				CurrentRow.Table.AcceptChanges();
				LookupRow["saolagobest"] = MengeLeer;
				LookupRow["saolagobest1"] = MengeLeer;
			}
		}

		/// <summary>
		/// Reacts to item changes while lookups are allowed. A zero item warns unless the code
		/// itself reset it. A target item equal to the source item is reset to 0. Otherwise the
		/// location lookup of that panel is given the item and warehouse.
		/// </summary>
		private void RefreshArtikelNummerTextBox(string columnName)
		{
			if (columnName == "taridnrvon" && _lookupEnabled)
			{
				if (LookupRow.Field<int>("taridnrvon") == 0 && !_resetLookUpValues)
				{
					DialogService.Show(null, Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden, DialogTypeCode.Warning, Resources._twtsuar);
				}
				else if (LookupRow.Field<int>("taridnrvon") > 0)
				{
					ChangeTabLagoCommandParameter(0, "taridnrvon", "mllager");
				}
				_resetLookUpValues = false;
				OnPropertyChanged("LookupRow");
			}
			else if (columnName == "taridnrnach" && _lookupEnabled)
			{
				if (LookupRow.Field<int>("taridnrnach") == 0 && !_resetLookUpValues)
				{
					DialogService.Show(null, Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden, DialogTypeCode.Warning, Resources._twtsuar);
				}
				else if (LookupRow.Field<int>("taridnrvon") == LookupRow.Field<int>("taridnrnach"))
				{
					_resetLookUpValues = true;
					LookupRow["taridnrnach"] = 0;
				}
				else if (LookupRow.Field<int>("taridnrvon") > 0)
				{
					ChangeTabLagoCommandParameter(1, "taridnrnach", "mllager1");
				}

				_resetLookUpValues = false;
				OnPropertyChanged("LookupRow");
			}

		}

		/// <summary>
		/// Passes "item_warehouse" to the location lookup of the given panel, for example "12_A"
		/// for item 12 and warehouse "A"; IDkolago1 also serves the second panel because its index
		/// is the same.
		/// </summary>
		private void ChangeTabLagoCommandParameter(int index, string aranummer, string lager)
		{
			var pValue = LookupRow.Field<int>(aranummer).ToString() + "_" + LookupRow.Field<string>(lager).ToString();
			LookupControls[index].Controls[IDkolago1].CommandParameter = pValue;
			OnPropertyChanged("LookupControls");
		}

		/// <summary>
		/// Sets every column of the old baseline to its default before a lookup builds a new one.
		/// </summary>
		private void ResetRowToDefaultValues()
		{
			foreach (DataColumn column in _currentRowCopy.Table.Columns)
			{
				_currentRowCopy[column.ColumnName] = column.DefaultValue;
			}
		}

		/// <summary>
		/// When a location is entered, loads its quantity for that side's item and warehouse and
		/// writes it rounded to LookupRow; an empty location is ignored.
		/// </summary>
		private void GetBestandLagerOrtValue(string colName)
		{
			switch (colName)
			{
				case "kolago1":
					if (!string.IsNullOrEmpty(LookupRow.Field<string>("kolago1")))
					{
						GetInputMaske("saolagobest", Get_Aolagobest(LookupRow.Field<int>("taridnrvon"), LookupRow.Field<string>("mllager"), LookupRow.Field<string>("kolago1")), true);
						OnPropertyChanged("LookupRow");
					}
					break;
				case "kolago11":
					if (!string.IsNullOrEmpty(LookupRow.Field<string>("kolago11")))
					{
						GetInputMaske("saolagobest1", Get_Aolagobest(LookupRow.Field<int>("taridnrnach"), LookupRow.Field<string>("mllager1"), LookupRow.Field<string>("kolago11")), true);
						OnPropertyChanged("LookupRow");
					}
					break;
			}
		}

		/// <summary>
		/// Reads the quantity stored at one location through the default FreeSelect query.
		/// </summary>
		private decimal Get_Aolagobest(int artikelNr, string lager, string lagerOrt)
		{
			DDretDataTable rtd1 = FreeSelect.fSelect("", new string[] { artikelNr.ToString(), lager, lagerOrt });
			DataRow rowMldisp;
			// Only exactly one result row counts; anything else returns zero with three decimals.
			if (rtd1.elOk && rtd1.enCount == 1 && (rowMldisp = rtd1.fGetTopOne()) != null)
			{
				return rowMldisp.Field<decimal>("ammenge");
			}
			return new decimal(0, 0, 0, false, 3);
		}

		/// <summary>
		/// A location is valid for the item and warehouse when the query succeeds and returns at
		/// least one row.
		/// </summary>
		private bool Lagerort_Gueltig(int artikelNr, string lager, string lagerOrt)
		{
			DDretDataTable rtd1 = FreeSelect.fSelect("LAGERORT_GUELTIG", new string[] { artikelNr.ToString(), lager, lagerOrt });
			return (rtd1.elOk && rtd1.enCount > 0);
		}

		/// <summary>
		/// Report prepare
		/// </summary>
		private void ReportPrepare()
		{
			// Builds a table of the changed quantities: header values come from column defaults,
			// and each changed source field gets a row with old, difference and new value.
			var xNummer = LookupRow.Field<int>("taridnrvon").ToString();
			var xBen = LookupControls[0].Controls.SingleOrDefault(q => q.Name.ToLower() == "taridnrvon").AdditionalText;
			DataTable table = new DataTable();

			table.Columns.Add("xNummer", typeof(string));
			table.Columns.Add("xBen", typeof(string));
			table.Columns.Add("xLager", typeof(string));
			table.Columns.Add("xBestText", typeof(string));
			table.Columns.Add("xBestAlt", typeof(decimal));
			table.Columns.Add("xDiff", typeof(decimal));
			table.Columns.Add("xBestNeu", typeof(decimal));
			table.Columns.Add("xkombkey", typeof(string));
			table.Columns.Add("xkombtext", typeof(string));
			table.Columns.Add("xbebem", typeof(string));
			table.Columns["xNummer"].DefaultValue = xNummer;
			table.Columns["xBen"].DefaultValue = xBen;
			table.Columns["xLager"].DefaultValue = LookupRow.Field<string>("mllager");
			table.Columns["xkombkey"].DefaultValue = CurrentRow.Field<string>("kombkey");
			table.Columns["xkombtext"].DefaultValue = User.Settings.DetailControls.SingleOrDefault(q => q.Name.ToLower() == "kombkey").AdditionalText;
			table.Columns["xbebem"].DefaultValue = CurrentRow.Field<string>("bebem");

			DataRow row;
			decimal totalBest = 0.000M;
			if (CurrentRow.Field<decimal>("tManBest") != CurrentRow.Field<decimal>("tOldBest"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_184;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldBest");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManBest") - CurrentRow.Field<decimal>("tOldBest"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManBest");
				table.ImportRow(row);
				table.AcceptChanges();
				totalBest = (CurrentRow.Field<decimal>("tManBest") - CurrentRow.Field<decimal>("tOldBest"));
			}
			if (CurrentRow.Field<decimal>("tManBest2") != CurrentRow.Field<decimal>("tOldBest2"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tcb1manbest2;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldBest2");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManBest2") - CurrentRow.Field<decimal>("tOldBest2"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManBest2");
				table.ImportRow(row);
				table.AcceptChanges();
				totalBest = (CurrentRow.Field<decimal>("tManBest2") - CurrentRow.Field<decimal>("tOldBest2"));
			}
			if (CurrentRow.Field<decimal>("tManBestWe") != CurrentRow.Field<decimal>("tOldBestWe"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_837;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldBestWe");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManBestWe") - CurrentRow.Field<decimal>("tOldBestWe"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManBestWe");
				table.ImportRow(row);
				table.AcceptChanges();
				totalBest = (CurrentRow.Field<decimal>("tManBestWe") - CurrentRow.Field<decimal>("tOldBestWe"));
			}
			if (CurrentRow.Field<decimal>("tManMBV") != CurrentRow.Field<decimal>("tOldMBV"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_189;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBV");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManMBV") - CurrentRow.Field<decimal>("tOldMBV"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBV");
				table.ImportRow(row);
				table.AcceptChanges();
				totalBest = (CurrentRow.Field<decimal>("tManMBV") - CurrentRow.Field<decimal>("tOldMBV"));
			}
			if (CurrentRow.Field<decimal>("tManMBF") != CurrentRow.Field<decimal>("tOldMBF"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_193;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBF");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManMBF") - CurrentRow.Field<decimal>("tOldMBF"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBF");
				table.ImportRow(row);
				table.AcceptChanges();
				totalBest = (CurrentRow.Field<decimal>("tManMBF") - CurrentRow.Field<decimal>("tOldMBF"));
			}
			if (CurrentRow.Field<decimal>("tManMBD") != CurrentRow.Field<decimal>("tOldMBD"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_3014;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBD");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManMBD") - CurrentRow.Field<decimal>("tOldMBD"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBD");
				table.ImportRow(row);
				table.AcceptChanges();
			}
			if (CurrentRow.Field<decimal>("tManMBR") != CurrentRow.Field<decimal>("tOldMBR"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_190;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBR");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManMBR") - CurrentRow.Field<decimal>("tOldMBR"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBR");
				table.ImportRow(row);
				table.AcceptChanges();
			}
			if (CurrentRow.Field<decimal>("tManMBE") != CurrentRow.Field<decimal>("tOldMBE"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_1725;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBE");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManMBE") - CurrentRow.Field<decimal>("tOldMBE"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBE");
				table.ImportRow(row);
				table.AcceptChanges();
			}
			if (CurrentRow.Field<decimal>("tManMBA") != CurrentRow.Field<decimal>("tOldMBA"))
			{
				row = table.NewRow();
				row["xBestText"] = Resources._tsg_3104;
				row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBA");
				row["xDiff"] = (CurrentRow.Field<decimal>("tManMBA") - CurrentRow.Field<decimal>("tOldMBA"));
				row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBA");
				table.ImportRow(row);
				table.AcceptChanges();
			}

			// Target rows are added only when the warehouses differ or a target item different
			// from the source item is set.
			if (LookupRow.Field<string>("mllager") != LookupRow.Field<string>("mllager1") || (LookupRow.Field<int>("taridnrnach") != 0 && LookupRow.Field<int>("taridnrvon") != LookupRow.Field<int>("taridnrnach")))
			{
				if (LookupRow.Field<int>("taridnrnach") != 0)
				{
					xNummer = LookupRow.Field<int>("taridnrnach").ToString();
					xBen = LookupControls[1].Controls.SingleOrDefault(q => q.Name.ToLower() == "taridnrnach").AdditionalText;
				}

				if (CurrentRow.Field<decimal>("tManBest1") != CurrentRow.Field<decimal>("tOldBest1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_184;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldBest1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManBest1") - CurrentRow.Field<decimal>("tOldBest1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManBest1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManBest21") != CurrentRow.Field<decimal>("tOldBest21"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tcb1manbest2;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldBest21");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManBest21") - CurrentRow.Field<decimal>("tOldBest21"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManBest21");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManBestWe1") != CurrentRow.Field<decimal>("tOldBestWe1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_837;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldBestWe1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManBestWe1") - CurrentRow.Field<decimal>("tOldBestWe1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManBestWe1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManMBV1") != CurrentRow.Field<decimal>("tOldMBV1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_189;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBV1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManMBV1") - CurrentRow.Field<decimal>("tOldMBV1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBV1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManMBF1") != CurrentRow.Field<decimal>("tOldMBF1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_193;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBF1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManMBF1") - CurrentRow.Field<decimal>("tOldMBF1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBF1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManMBD1") != CurrentRow.Field<decimal>("tOldMBD1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_3014;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBD1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManMBD1") - CurrentRow.Field<decimal>("tOldMBD1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBD1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManMBR1") != CurrentRow.Field<decimal>("tOldMBR1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_190;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBR1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManMBR1") - CurrentRow.Field<decimal>("tOldMBR1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBR1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManMBE1") != CurrentRow.Field<decimal>("tOldMBE1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_1725;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBE1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManMBE1") - CurrentRow.Field<decimal>("tOldMBE1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBE1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
				if (CurrentRow.Field<decimal>("tManMBA1") != CurrentRow.Field<decimal>("tOldMBA1"))
				{
					row = table.NewRow();
					row["xBestText"] = Resources._tsg_3104;
					row["xBestAlt"] = CurrentRow.Field<decimal>("tOldMBA1");
					row["xDiff"] = (CurrentRow.Field<decimal>("tManMBA1") - CurrentRow.Field<decimal>("tOldMBA1"));
					row["xBestNeu"] = CurrentRow.Field<decimal>("tManMBA1");
					table.ImportRow(row);
					table.AcceptChanges();
				}
			}
		}
	}
}
