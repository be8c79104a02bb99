/*
 * Lets the user record packaging errors against the positions of one receipt, and saves the same
 * error set to one or many selected positions. Selecting a row reloads its stored remark and error
 * codes into a one-row edit table held in CurrentRow. The first stored error goes into the fixed
 * combo box. Each further error gets a numbered column and a removable panel.
 * UpdatePackagingErrorList must fill _packagingErrors before any combo list is built. Extra error
 * columns are added to and removed from both CurrentRow's table and the loaded invoice table, so
 * their column sets stay aligned.
 */
using pelveRel;
using pelveRel.DDFactory;
using pelveRel.Linq;
using dnI18n.Properties;
using zaldeTra;
using dnView.Extensions;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace dnView.ViewModels.Freeforms
{
	class PackagingErrorViewModel : BaseFreeFormViewModel
	{
		private const string _koverpackCommand = "koverpackf";
		private const string _errorAddCommand = "ERROR_ADD";
		/// <summary>
		/// Prefix only; the id of the field to remove is appended, as in "ERROR_REMOVE_3".
		/// </summary>
		private const string _errorRemoveCommand = "ERROR_REMOVE_";
		private const string _errorRecordName = "bvffehler";
		/// <summary>
		/// Prefix of the extra error columns and combo boxes. The base column _errorRecordName does
		/// not contain the underscore, so Contains/StartsWith checks on this prefix match only the
		/// extras.
		/// </summary>
		private const string _columnErrorName = "bvffehler_";
		private const string _panelErorrName = "PanelErrorField_";

		/// <summary>
		/// Highest extra-field id handed out so far. Ids are not reused after a removal, so a new
		/// column never collides with one still present.
		/// </summary>
		private int _errorFieldLatestId = 0;
		/// <summary>
		/// Number of extra error fields currently shown; the add button is toggled from this count.
		/// </summary>
		private int _errorFieldCount = 0;
		private bool _loadTableOnceItsExecuted = false;
		/// <summary>
		/// The table behind the grid, captured on first load; the extra error columns are mirrored
		/// into it.
		/// </summary>
		private DataTable _virtualInvoiceTable;

		private IEnumerable<string> _packagingErrors;

		public override void Init(object parameter)
		{
			Window.Id = "PackagingError";
			Window.Title = "Verpackungsfehler eintragen";

			int receiptNr = ParameterService.GetFirstValueFromParamAsInt(parameter);
			// The second parameter is a 1-based position and becomes a 0-based row index; 0 or a
			// missing value becomes row 0.
			int positon = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2) - 1;
			if (positon < 0)
			{
				positon = 0;
			}

			Window.RightContentCaption = "Verpackungsfehler";

			CanViewControlsSyncWithTable = false;

			LookupControls = new List<ControlModel>
			{
				new ControlModel("bpbelnr", ControlTypeCode.RadioButtonTable, null, "", defaultValue: receiptNr)
			};

			Table = new TableModel(Window.Id)
			{
				SelectionColumnName = "xselect",
				Columns = new List<TableColumnModel>()
				{
					new TableColumnModel("bpposnr"),
					new TableColumnModel("arben"),
					new TableColumnModel("aranummer"),
					new TableColumnModel("bpstueck"),
					new TableColumnModel("bpkundennr"),
					new TableColumnModel("hasError")
				}
			};

			ViewControls = new List<ControlModel>
			{
				new ControlModel(
					"bvfbem",
					ControlTypeCode.TextBox
				),

				new ControlModel(
					"PanelFehler",
					ControlTypeCode.Panel,
					controls: new List<ControlModel>
					{
						new ControlModel(
							_errorRecordName,
							ControlTypeCode.ComboBox,
							size: ControlSizeCode.S400
						),

						new ControlModel(
							"BtnAddFehler",
							ControlTypeCode.Button,
							"+",
							"",
							commandParameter: _errorAddCommand
						)
					}
				)
			};

			Window.FooterControls = new List<ControlModel>
			{
				new ControlModel(
					"BtnKoVerpackf",
					ControlTypeCode.Button,
					"Tabelle Verpackungsfehler",
					"",
					commandParameter: _koverpackCommand
				)
			};

			// Also called directly by RefreshCommand_Execute. The block guarded by
			// _loadTableOnceItsExecuted therefore runs only on the first load.
			AfterTableIsLoaded += () => {

				UpdatePackagingErrorList();

				User.IsAllowedToEdit = true;
				User.IsAllowedToAdd = false;
				User.IsAllowedToDelete = false;
				User.IsAllowedToDesign = false;

				ReadingMode();

				User.CanNew = true;
				User.CanEdit = false;
				User.CanConfirm = false;

				//first loading behaviour
				if (!_loadTableOnceItsExecuted)
				{
					_virtualInvoiceTable = Table.DataView.Table;

					//redirect to packaging
					if (receiptNr != 0)
					{
						LookupCommand_Execute(null);

						if (Table.DataView != null && Table.DataView.Count > positon)
						{
							// Deferred through the dispatcher so the row is selected after the
							// lookup's result is bound, not while it is being loaded.
							Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
							{
								SelectedRowView = Table.DataView[positon];
								SelectedRowIndex = positon;
							}));
						}
					}

					_loadTableOnceItsExecuted = true;
				}
			};

			AfterSelectedRowViewChanged += (DataRowView rowView) =>
			{
				if (rowView != null)
				{
					SetInvoicePackagingErrorRow();
					UpdateAdditionalTitleCaption();
					User.CanEdit = true;
				}
				else
				{
					User.CanEdit = false;
					Window.RightContentAdditionalCaption = string.Empty;
				}
			};
		}

		private void SetInvoicePackagingErrorRow()
		{
			DDretDataTable ret = FreeSelect.fSelect("#EDIT#", new[] { SelectedRowView.Row.Field<int>(columnName: "xsatzid").ToString() });

			if (ret.elOk && ret.fGetDataTable() is DataTable originDataTable)
			{
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(new DataColumn("bvfbem", typeof(string)) { DefaultValue = string.Empty });
				dataTable.Columns.Add(new DataColumn(_errorRecordName, typeof(string)) { DefaultValue = string.Empty });

				// The first stored record fills the base combo, so each further record needs one
				// extra field: 3 records give ids 1 and 2, count 2.
				_errorFieldLatestId = originDataTable.Rows.Count - 1;
				_errorFieldCount = _errorFieldLatestId;

				DataRow row = dataTable.NewRow();
				DataRow originRow = _errorFieldCount + 1 > 0 ? originDataTable.Rows[0] : null;
				if (originRow != null)
				{
					row.SetField("bvfbem", originRow.Field<string>("bvfbem"));
					row.SetField(_errorRecordName, GetErrorFormattedString(originRow.Field<string>(_errorRecordName)));
				}

				// With no records the two values above would be -1, so they are reset to 0.
				if (originDataTable.Rows.Count == 0)
				{
					_errorFieldLatestId = 0;
					_errorFieldCount = 0;
				}

				dataTable.Rows.Add(row);
				dataTable.AcceptChanges();
				CurrentRow = dataTable.Rows[0];

				// Clears the extra columns left from the previously selected row, so
				// BuildViewControls can add bvffehler_1..n again without a duplicate name.
				foreach (var name in _virtualInvoiceTable.Columns.Where(x => x.ColumnName.Contains(_columnErrorName)).Select(x => x.ColumnName).ToList())
				{
					_virtualInvoiceTable.Columns.Remove(name);
				}

				BuildViewControls(_errorFieldCount);

				// Runs after BuildViewControls because the bvffehler_f columns only exist once it
				// has added them; record f fills column f.
				for (int f = 1; f <= _errorFieldCount; f++)
				{
					DataRow originErrorRow = originDataTable.Rows[f];

					row.SetField(_columnErrorName + f.ToString(), GetErrorFormattedString(originErrorRow.Field<string>(_errorRecordName)));
				}
			}
			else
			{
				Dialog.Warning = ret.ecMessage;
			}
		}

		/// <summary>
		/// A fieldId of 0 allocates the next id. BuildViewControls passes explicit ids 1..n and
		/// skips the refresh so it can refresh once at the end.
		/// </summary>
		private void AddErrorField(bool updateDetailView = true, int fieldId = 0)
		{
			string name;
			if (fieldId == 0)
			{
				fieldId = ++_errorFieldLatestId;
			}

			User.Settings.DetailControls.Add(GetErrorControlModel(fieldId));

			name = _columnErrorName + fieldId;

			CurrentRow.Table.Columns.Add(new DataColumn(name, typeof(string)) { DefaultValue = string.Empty });
			if (_virtualInvoiceTable != null && !_virtualInvoiceTable.Columns.Contains(name))
			{
				_virtualInvoiceTable.Columns.Add(new DataColumn(name, typeof(string)) { DefaultValue = string.Empty });
			}

			if (updateDetailView)
			{
				UpdateDetailView();
			}
		}


		private void RemoveErrorField(int id)
		{
			string name = _columnErrorName + id;

			// Accepting changes after the schema change leaves the edit row unmodified.
			CurrentRow.Table.Columns.Remove(name);
			CurrentRow.Table.AcceptChanges();

			if (_virtualInvoiceTable != null && _virtualInvoiceTable.Columns.Contains(name))
			{
				_virtualInvoiceTable.Columns.Remove(name);
			}

			User.Settings.DetailControls.RemoveAll(x => x.Name == _panelErorrName + id);

			UpdateDetailView();
		}

		private void BuildViewControls(int errorCount)
		{
			// Works on a deep copy so fields added per record never change the ViewControls
			// template.
			List<ControlModel> viewControls = ViewControls.DeepClone().ToList();
			User.Settings.DetailControls = viewControls;

			for (int f = 1; f <= errorCount; f++)
			{
				AddErrorField(false, f);
			}

			UpdateDetailView();
		}

		private ControlModel GetErrorControlModel(int id)
		{
			return new ControlModel(
				_panelErorrName + id,
				ControlTypeCode.Panel,
				controls: new List<ControlModel>
					{
						new ControlModel(
							_columnErrorName + id,
							ControlTypeCode.ComboBox,
							dnI18n.Properties.Resources._tsg_236,
							"",
							listValues: GetErrorList(),
							size: ControlSizeCode.S400
						),
						new ControlModel(
							"lnkErrorRemove",
							ControlTypeCode.Hyperlink,
							dnI18n.Properties.Resources._tsg_521,
							"",
							commandParameter: _errorRemoveCommand + id)
					})
			{
				// Places the panel below the fixed controls: id 1 goes to row 4, id 2 to row 5.
				Row = id + 3
			};
		}

		/// <summary>
		/// Runs the setter again after the list was changed in place, since Add and RemoveAll on
		/// the list do not go through the setter.
		/// </summary>
		private void UpdateDetailView() => User.Settings.DetailControls = User.Settings.DetailControls;

		private void UpdatePackagingErrorList()
		{
			DDretDataTable retErrors = DDFactoryRead.CreateRead("koverpackf", "", "").fSelectAll("", false);

			if (retErrors.elOk)
			{
				List<string> errors = new List<string>();
				var errorsTable = retErrors.fGetDataTable().AsEnumerable();
				foreach (DataRow errorRow in errorsTable)
				{
					// Each entry reads "code - description". GetErrorFormattedString matches
					// stored codes against the part before the first dash.
					errors.Add(string.Format("{0} - {1}", errorRow.Field<string>("vfkenn"), errorRow.Field<string>("vfbez")));
				}

				_packagingErrors = errors;

				ViewControls
					.Single(x => x.Name == "PanelFehler").Controls
					.Single(x => x.Name == _errorRecordName).ListValues = GetErrorList(withEmpty: true);

				// Rebuilds the detail controls so every combo gets the new list, then re-adds a
				// panel for each extra column the edit row already has.
				BuildViewControls(0);
				if (CurrentRow != null)
				{
					foreach (DataColumn column in CurrentRow.Table.Columns)
					{
						if (column.ColumnName.StartsWith(_columnErrorName))
						{
							// The id is the column's numeric suffix, as in bvffehler_2 giving 2.
							User.Settings.DetailControls.Add(GetErrorControlModel(int.Parse(column.ColumnName.Substring(_columnErrorName.Length))));
						}
					}

					UpdateDetailView();
				}
			}
			else
			{
				Dialog.Warning = retErrors.ecMessage;
				Logger<PackagingErrorViewModel>.Error(retErrors.eExeption);
				// Lets the window close even though the error list could not be loaded.
				Window.CanClose = true;
			}
		}

		private void UpdateAdditionalTitleCaption(bool isInEdit = false)
		{
			int posnr = SelectedRowView.Row.Field<int>("bpposnr");

			Window.RightContentAdditionalCaption = Resources._tsg_1379;

			IEnumerable<DataRow> selectedRows = TableDataService.GetSelectedRows(Table);
			// During edit with a selection, the list of selected positions replaces the single
			// position number.
			if (!isInEdit || selectedRows.Count() == 0)
			{
				Window.RightContentAdditionalCaption += " " + posnr;
			}

			if (selectedRows.Count() != 0)
			{
				List<string> selectionsString = new List<string>();
				// If every visible row is selected, the resource text _tcbdokalle is shown instead
				// of the numbers. Otherwise the numbers are listed, as in " (2, 5)".
				if (Table.DataView.Count == selectedRows.Count())
				{
					selectionsString.Add(Resources._tcbdokalle);
				}
				else
				{
					foreach (DataRow selectionItem in selectedRows)
					{
						selectionsString.Add(selectionItem.Field<int>("bpposnr").ToString());
					}
				}

				Window.RightContentAdditionalCaption += " (" + string.Join(", ", selectionsString) + ")";
			}
		}

		private string GetErrorFormattedString(string recordValue)
		{
			// A null recordValue matches no entry and is returned as it is.
			return (_packagingErrors?.FirstOrDefault(x => x.Split(new[] { "-" }, StringSplitOptions.RemoveEmptyEntries).First().Trim() == recordValue?.Trim())) ?? recordValue;
		}

		/// <summary>
		/// Needs _packagingErrors to be set by a successful UpdatePackagingErrorList; enumerating
		/// null would throw.
		/// </summary>
		private IEnumerable<string> GetErrorList(bool withEmpty = false)
		{
			List<string> list = new List<string>();

			if (withEmpty)
			{
				list.Add(string.Empty);
			}

			foreach (var error in _packagingErrors)
			{
				list.Add(error);
			}

			return list;
		}

		protected override void SaveCommand_Execute(object parameter)
		{
			// With nothing ticked, the current row is ticked so the loop below saves at least that
			// position.
			if (TableDataService.GetSelectionColumnCount(Table) == 0)
			{
				SelectedRowView.Row.SetField<int>("xselect", 1);
			}

			DDretBool ret = null;
			foreach (DataRow selectedRows in TableDataService.GetSelectedRows(Table))
			{
				// The same edit row is saved to every selected position under that position's
				// record id.
				ret = FreeSelect.fSpeichern(selectedRows.Field<int>(columnName: "xsatzid").ToString(), CurrentRow);

				if (ret)
				{
					ErrorList = null;
					// The flag is true if the base error or any extra error column holds a
					// non-blank value.
					selectedRows.SetField<bool>("haserror", CurrentRow.Table.Columns.Where(x => x.ColumnName.ToLower().Contains(_errorRecordName)).Any(x => !string.IsNullOrWhiteSpace(CurrentRow.Field<string>(x))));
				}
				else
				{
					Dialog.Warning = ret.ecMessage;
					if (ret.fPruefListeGet() == null)
					{
						CancelCommand.Execute(parameter);
					}
					else
					{
						ErrorList = ret.ToErrorList();
					}

					// Stops at the first failed save; positions after it are not saved.
					break;
				}
			}

			if (ret)
			{
				UpdateAdditionalTitleCaption();
				ReadingMode();
				// The current row was not among the saved positions, so its own stored data is
				// reloaded in place of the edits.
				if (SelectedRowView.Row.Field<int>("xselect") != 1)
				{
					SetInvoicePackagingErrorRow();
				}

				TableDataService.SetAllSelectionsToUnchecked(Table.DataView.Table);
			}
		}

		protected override void EditCommand_Execute(object parameter) => EditMode();
		protected override void CancelCommand_Execute(object parameter)
		{
			// CanSave is true only in edit mode. Cancelling there leaves edit mode and reloads the
			// row's stored data, which discards the edits.
			if (User.CanSave)
			{
				ReadingMode();

				UpdateAdditionalTitleCaption();
				SetInvoicePackagingErrorRow();
			}
			else
			{
				base.CancelCommand_Execute(parameter);
			}
		}

		protected override void ButtonCommand_Execute(object parameter)
		{
			if (parameter is string navigationKey)
			{
				if (navigationKey == _koverpackCommand)
				{
					if (!User.CanSave)
					{
						ViewService.Show(navigationKey, true);
						// Reloads the list after the error table view closes, so new or changed
						// codes appear in the combos.
						UpdatePackagingErrorList();
					}
					else
					{
						TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.EditModeError, 3000);
					}
				}
				else if (navigationKey == _errorAddCommand)
				{
					AddErrorField();
					_errorFieldCount++;
					// Two extra fields plus the base combo make three errors; SetDisablingState is
					// then called with true for the add button.
					if (_errorFieldCount == 2)
					{
						SetDisablingState(true, "BtnAddFehler", "PanelFehler");
					}
				}
				else if (navigationKey.StartsWith(_errorRemoveCommand))
				{
					int id = int.Parse(navigationKey.Replace(_errorRemoveCommand, string.Empty));
					RemoveErrorField(id);
					_errorFieldCount--;
					// Any count other than 2 calls SetDisablingState with false for the add button
					// again.
					if (_errorFieldCount != 2)
					{
						SetDisablingState(false, "BtnAddFehler", "PanelFehler");
					}
				}
			}
			else
				base.ButtonCommand_Execute(parameter);
		}

		protected override void RefreshCommand_Execute(object parameter)
		{
			if (!User.CanSave)
			{
				// Only outside edit mode, so the edit row is not replaced while it holds unsaved
				// changes.
				LookupCommand_Execute(false);
				AfterTableIsLoaded();

				TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.Refreshed, 3000);
			}
			else
			{
				TableDataService.ShowStatusTextShortly(Window, UserInfoMessage.EditModeError, 3000);
			}
		}

		private void ReadingMode()
		{
			User.CanSave = false;
			User.CanCancel = false;

			User.CanNew = true;
			User.CanEdit = true;
			User.CanFilter = true;
			User.CanLookup = true;
			User.CanQuit = true;
		}

		private void EditMode()
		{
			UpdateAdditionalTitleCaption(true);

			User.CanSave = true;
			User.CanCancel = true;

			User.CanNew = false;
			User.CanEdit = false;
			User.CanSelect = false;
			User.CanCopy = false;
			User.CanDelete = false;
			User.CanDesign = false;
			User.CanFilter = false;
			User.CanLookup = false;
			User.CanDeny = false;

			User.CanQuit = false;
		}
	}
}
