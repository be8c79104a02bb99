/*
 * Manages the entries of one menu area. The user picks the area in a lookup combobox and edits its
 * entries in a detail form. After the table loads, the area list is filled from FreeSelect,
 * permissions are set from the area choice and whether rows exist, and changing the area reloads
 * the table through a ColumnChanged handler. New and Edit work on a row in a cloned, detached
 * table, so the displayed table only changes once a save succeeds. Inserts, updates, deletes and
 * area copies all go through FreeSelect, with a short mode string choosing the operation.
 */
using pelveRel;
using fenvoBex;
using fenvoBex.Interfaces;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using F = zaldeTra.Services.FileService;


namespace dnView.ViewModels.Freeforms
{



	public class VefavorViewModel : BaseFreeFormViewModel
	{
		public override void Init(object parameter)
		{
			Window.Id = "vefavor";
			Window.Title = Resources._twtvefavor;
			Window.TableAlignment = AlignmentCode.leftup;

			CanDirectlyLookUp = true;

			// The method strings on these buttons are routed by ButtonCommand_Execute to the copy
			// and delete-area handlers.
			LookupControls = new List<ControlModel>()
			{
				new ControlModel("panel", ControlTypeCode.panelGroup,  controls: new List<ControlModel>()
				{
					new ControlModel("cb_menus", ControlTypeCode.CmnCbo, Resources._tsg_1710),
					new ControlModel("tbKopieren", ControlTypeCode.textbox, Resources._tcbkopierenin),
					new ControlModel("btnKopieren", ControlTypeCode.button, Caption: Resources._tpbcopy, method: "#KOPIEREN#"),
					new ControlModel("btnLoeschen", ControlTypeCode.button, Caption: Resources._tpbloesch, method: "#KLOESCHEN#"),
				}),
			};

			Table = new TableModel(Window.Id)
			{
				Columns = new List<TableColumnModel>
				{
                    new TableColumnModel("mfvart"),
                    new TableColumnModel("mfvtooltip"),
                    new TableColumnModel("mfvlink"),
                    new TableColumnModel("mfvsort"),
                    new TableColumnModel("mfvnoaktiv"),
                }
			};

			// NewCommand_Execute passes these controls to SetDefaultValuesToDataRow, so a new row
			// starts with mfvart "KD" and the index-converted comboboxes at 0.
			ViewControls = new List<ControlModel>
			{
				new ControlModel("btnLink", ControlTypeCode.button, Resources._tsg_2888, method: "#LINK#"),
				new ControlModel("PanelArt", ControlTypeCode.panelGroup,  controls: new List<ControlModel>
				{
					new ControlModel("mfvart", ControlTypeCode.combobox, valueConverter: new ListStringToStringComboboxConverter("_vefavorArt"), defaultValue:"KD"),
					new ControlModel("mfvnoaktiv", ControlTypeCode.checkbox),
				}),
				new ControlModel("mfvpicture", ControlTypeCode.imagePicker, method: "BMP|JPG|GIF|PNG|All"),
				new ControlModel("mfvlink", ControlTypeCode.textbox, isOnlyReadonly: true),
				new ControlModel("mfvtooltip", ControlTypeCode.textbox),
				new ControlModel("PanelSort", ControlTypeCode.panelGroup,  controls: new List<ControlModel>
				{
					new ControlModel("mfvsort", ControlTypeCode.textint),
					new ControlModel("cb_Alin", ControlTypeCode.combobox,  valueConverter:new ListZeroIndexConverter("_vefavorAlin"), defaultValue: 0),
					new ControlModel("cb_Alin2", ControlTypeCode.combobox, valueConverter:new ListZeroIndexConverter("_vefavorAlin2"), defaultValue: 0),
					new ControlModel("mfvwidth", ControlTypeCode.textint),
				}),
				new ControlModel("PanelAbstandd", ControlTypeCode.panelGroup,  controls: new List<ControlModel>
				{
					new ControlModel("mfvsepar", ControlTypeCode.textint), //nur optisch zu getfav nebeneinander, diese einträge wackeln nicht
					new ControlModel("mfvflex", ControlTypeCode.combobox,valueConverter:new ListZeroIndexConverter("_vefavorFlex"), defaultValue: 0),
					new ControlModel("mfvbottom", ControlTypeCode.checkbox),
				}),
			};

			Window.FooterControls = new List<ControlModel>
			{
				new ControlModel("btnLink", ControlTypeCode.button, Resources._tsg_2888, method: "#LINK#")
			};


			// The order matters. The combobox is filled and set to 0 before InitUserSettings reads
			// cb_menus. The handler is attached before AcceptChanges, so the Original version
			// equals the current value and only later user changes trigger a reload.
			AfterTableIsLoaded = new Action(() =>
			{
				MenueBereichInit();
				InitUserSettings();
				LookupRow.Table.ColumnChanged += Table_ColumnChanging;
				LookupRow.AcceptChanges();
			});
		}

		private void MenueBereichInit()
		{
			// The footer link button is disabled while the table has no view or no rows.
			Window.FooterControls.Single(x => x.Name == "btnLink").IsDisabled = Table.DataView == null || Table.DataView.Count == 0;

			var ret = ListvalueInitializer.GetList(string.Empty);

			if (ret.elOk)
			{
				var list = ret.fGetList();
				// A new converter is built on each call, so after a copy or an area delete the
				// list is rebuilt and the selection goes back to index 0.
				GetControl("cb_menus", "panel", true).ValueConverter = new ListZeroIndexConverter();
				(GetControl("cb_menus", "panel", true).ValueConverter as ListZeroIndexConverter).ListValues = list.ToArray();
				// Once the ColumnChanged handler is attached, this assignment itself reloads the
				// table if the previous selection was not 0.
				LookupRow.SetField("cb_menus", 0);
			}
            else
            {
				// On failure the combobox keeps its previous converter and selection.
				LogException(ret.fErrToRetBool());
			}
		}

		protected override void ButtonCommand_Execute(object parameter)
		{
			switch (parameter as string)
			{
				case "#KOPIEREN#":
					KopierenIn_Click();
					break;
				case "#LINK#":
					Link_Click();
					break;
				case "#KLOESCHEN#":
					KopieLoeschen_Click();
					break;
				default:
					base.ButtonCommand_Execute(parameter);
					break;
			}
		}

		protected override void SaveCommand_Execute(object parameter)
		{
			DDretBool ret;
			// The values are positional, so their order is what fSpeichern receives and must not
			// be reordered. An update appends the record id as a fourteenth value.
			var chind = new List<string>()
			{
				LookupRow.Field<int>("cb_menus").ToString(),
				CurrentRow.Field<string>("mfvart"),
				CurrentRow.Field<string>("mfvlink"),
				CurrentRow.Field<string>("mfvtooltip"),
				CurrentRow.Field<byte>("mfvnoaktiv").ToString(),
				CurrentRow.Field<int>("mfvsort").ToString(),
				CurrentRow.Field<string>("mfvpicture"),
				CurrentRow.Field<int>("mfvsepar").ToString(),
				CurrentRow.Field<int>("cb_Alin").ToString(),
				CurrentRow.Field<int>("cb_Alin2").ToString(),
				CurrentRow.Field<int>("mfvflex").ToString(),
				CurrentRow.Field<int>("mfvwidth").ToString(),
				CurrentRow.Field<byte>("mfvbottom").ToString(),
			};



			if (IsNew)
			{
				// After an insert the table is reloaded. ret.ecZusatzText is parsed as the new
				// xsatzid to reselect that row; if parsing fails or no row matches, the selection
				// stays as the reload left it.
				ret = FreeSelect.fSpeichern("N", chind.ToArray());
				if (ret)
				{
					LookupCommand_Execute(null);

					if (Table.DataView != null && Table.DataView.Count > 0 && int.TryParse(ret.ecZusatzText, out var iResult))
					{
						var rowid = Table.DataView.Table.AsEnumerable().SingleOrDefault(x => x.Field<int>("xsatzid") == iResult);
						if (rowid != null)
						{
							SelectedRowView = Table.DataView[Table.DataView.Table.Rows.IndexOf(rowid)];
						}
					}
				}
			}
			else
			{
				chind.Add(SelectedRowView.Row.Field<int>("xSatzId").ToString());
				ret = FreeSelect.fSpeichern("U", chind.ToArray());
				if (ret)
				{
					// The edit row comes from a clone of this table, so the column layouts match
					// and its ItemArray can be copied back directly.
					SelectedRowView.Row.ItemArray = CurrentRow.ItemArray;
					Table.IsFocused = true;
				}
			}
			if (!ret)
			{
				LogException(ret);
			}
			// Permissions are recomputed whether the save succeeded or not.
			InitUserSettings();
		}

		protected override void DeleteCommand_Execute(object parameter)
		{
			if (SelectedRowView != null && Table.DataView != null)
			{
				Dialog.Question = Resources._t0030_eintrag_loeschen;
				if (DialogResult == true)
				{
					// Mode "L" with the record id removes one entry. The local row is removed and
					// accepted only after the call succeeds, so a failure leaves the grid
					// unchanged.
					var ret = FreeSelect.fDelete("L", SelectedRowView.Row.Field<int>("xSatzId").ToString());
					if (ret.elOk)
					{
						Table.DataView.Table.Rows.Remove(SelectedRowView.Row);
						Table.DataView.Table.AcceptChanges();
					}
					else
					{
						LogException(ret);
					}
				}
			}
		}

		//--------------------------------------------------------------------------------

		private void KopieLoeschen_Click()
		{
			Dialog.Question = Resources._t0030_eintrag_loeschen;
			if (DialogResult == true)
			{
				// Mode "K" with the selected area index removes the whole area, after which the
				// area list is rebuilt.
				var ret = FreeSelect.fDelete("K", LookupRow.Field<int>("cb_menus").ToString());
				if (!ret)
				{
					LogException(ret);
				}
				else
				{
					MenueBereichInit();
				}
			}

		}

		private void Link_Click()
		{
			if (CurrentRow != null)
			{
				var adresse = F.AdresseOpen(CurrentRow.Field<string>("mfvlink"),false,"","");
				if(!string.IsNullOrWhiteSpace(adresse))
				{
					DialogService.Show(document:adresse,type: DialogTypeCode.document, title:Window.Title);
				}
			}
		}

		private void KopierenIn_Click()
		{
			// Copies the currently loaded table into a new area whose name comes from tbKopieren.
			var chind = LookupRow.Field<string>("tbKopieren");

			if (string.IsNullOrWhiteSpace(chind))
			{
				var ctrol = LookupControls.First(p => p.Name == "panel").Controls.First(c => c.Name == "tbKopieren");
				Dialog.Message = Resources._t0010_eingabe_ungueltig + " \r\n " + ctrol.Caption;
			}
			else
			{
				// Here a true result means the name already exists. If the save question is
				// declined, ret keeps the false result of this check, so the LogException branch
				// runs.
				var ret = FreeSelect.fSpeichern("K", chind);
				if (ret)
				{
					Dialog.Message = Resources._t0029_eintrag_bereits_vorhanden;
				}
				else
				{
					Dialog.Question = Resources._t0008_daten_speichern;

					if (DialogResult == true)
					{
						// The target area name travels to the save call as the "bereich" extended
						// property of the table, overwritten if already present.
						if (!Table.DataView.Table.ExtendedProperties.Contains("bereich"))
						{
							Table.DataView.Table.ExtendedProperties.Add("bereich", chind);
						}
						else
						{
							Table.DataView.Table.ExtendedProperties["bereich"] = chind;
						}

						ret = FreeSelect.fSpeichern("", Table.DataView.Table);
					}

					if (!ret)
					{
						LogException(ret);
					}
					else
					{
						MenueBereichInit();
					}
				}
			}
		}

		private void InitUserSettings()
		{
			// Add, edit and delete need both an area index above 0 and at least one row. For
			// example, index 0 with five rows allows none of them, while copy, print, filter and
			// export only need rows.
			var hacontent = Table.DataView != null && Table.DataView.Table.Rows.Count > 0;
			var hamenuset = LookupRow.Field<int>("cb_menus") > 0;
			User.IsAllowedToAdd = hamenuset & hacontent;
			User.IsAllowedToDelete = hamenuset & hacontent;
			User.IsAllowedToEdit = hamenuset & hacontent;
			User.IsAllowedToLookup = false;
			User.CanLookup = true;
			User.CanEdit = true;
			User.CanNew = true;
			User.CanDelete = true;
			User.CanSelect = false;
			User.CanConfirm = false;
			User.CanCopy = hacontent;
			User.CanDrucken = hacontent;
			User.CanFilter = hacontent;
			User.CanExport = hacontent;


			// Deleting an area is disabled while index 0 is selected.
			SetDisablingState(!hamenuset,"btnLoeschen", "panel", true);
		}

		protected override 	void CancelCommand_Execute(object parameter)
		{
			// While editing (CanSave), cancel drops the detached edit row by pointing CurrentRow
			// back at the selected row instead of using the base behavior.
			if (User.CanSave)
			{
				// This is true only when CurrentRow exists and has been changed since its
				// AcceptChanges.
				if (CurrentRow?.RowState.Equals(DataRowState.Unchanged) == false)
				{
					CurrentRow = _selectedRowView?.Row;
				}
				InitUserSettings();
			}
			else { base.CancelCommand_Execute(parameter); }
		}
		protected override void NewCommand_Execute(object parameter)
		{
			base.NewCommand_Execute(parameter);
			// Clone copies the schema only, so the new row lives in its own table and cancelling
			// leaves the grid untouched.
			var table = Table.DataView?.Table.Clone();

			if (table != null)
			{
				CurrentRow = table.NewRow();
				TableDataService.SetDefaultValuesToDataRow(CurrentRow, ViewControls);
				table.Rows.Add(CurrentRow);
				// AcceptChanges marks the defaults as unchanged, so the cancel check only sees
				// user edits.
				CurrentRow.AcceptChanges();

				// Change forwarding is wired only if AfterDataColumnIsChanged was assigned before
				// this call.
				if (AfterDataColumnIsChanged != null) { table.ColumnChanged += DataColumnChanged; }

				RaiseCurrentRowPropertyChangedEvent();

				Window.RightContentAdditionalCaption = Resources._tsg_104;
				IsFirstControlFocused = true;

				IsNew = true;
			}
		}

		protected override void EditCommand_Execute(object parameter) { EditMode();  }


		/// <summary>
		/// New sets this to true and Edit sets it to false; SaveCommand_Execute uses it to choose
		/// mode "N" or "U".
		/// </summary>
		private bool IsNew { get; set; }
		private void EditMode()
		{
			base.EditCommand_Execute(null);

			if (CurrentRow != null)
			{
				// CurrentRow is copied into a one-row clone so edits do not touch the displayed
				// row until a save copies them back.
				var table = Table.DataView.Table.Clone();
				table.ImportRow(CurrentRow);
				CurrentRow = table.Rows[0];
				CurrentRow.AcceptChanges();

				if (AfterDataColumnIsChanged != null) { table.ColumnChanged += DataColumnChanged; }
			}

			IsNew = false;
			IsFirstControlFocused = true;
		}


		//trigger table_columnchanged
		//workaround bug: combobox wird zwar angezeigt, key ist aber zu der zeit noch der falsche
		private void Table_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			// The current value is compared with the Original version, which the AcceptChanges
			// below resets after each reload. Changing 2 to 3 reloads once, and setting 3 again
			// does nothing.
			if (e.Column.ColumnName.ToLower() == "cb_menus" && LookupRow.Field<int>(e.Column.ColumnName) != LookupRow.Field<int>(e.Column.ColumnName, DataRowVersion.Original))
			{
				LookupCommand_Execute(null);
				InitUserSettings();
				LookupRow.AcceptChanges();
			}
			
			
		}
		//Actions
		public Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

		private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) { AfterDataColumnIsChanged.Invoke(e); }

		/// <summary>
		/// Casts FreeSelect on every access; an InvalidCastException is thrown if it does not
		/// implement IListValueInit&lt;string&gt;.
		/// </summary>
		private IListValueInit<string> ListvalueInitializer { get => (IListValueInit<string>)FreeSelect; }
	}
}
