/*
 * Searches the presets of every non-abstract BaseVeformsViewModel subclass in that class's
 * assembly for a term and opens the chosen hit. A lookup reads the term, and FillTable creates
 * each such view model, collects its matching presets into rows (menu id, title, page name, preset
 * caption, VEID) and swaps them into the table. AfterLookupCommandExecuted then enables the show
 * button only when rows exist. The show button or a row double-click passes the selected row to
 * ShowVeForm, which builds the form through the factory, selects the matching menu, focuses the
 * matching preset and shows the form. CreateTable replaces Init's column-less placeholder once the
 * table loads.
 */
using dnI18n;
using dnView.Services;
using dnView.ViewModels.Veforms;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Interfaces;
using solvaFen.Models;

using dnViewFactory;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace dnView.ViewModels.Informs
{
    class VesuchveViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Both the footer button and the row double-click send this command, so they share one
        /// handling path.
        /// </summary>
        const string _AnzeigenCommand = "#ANZEIGEN#";
        /// <summary>
        /// Starts true, so the button stays disabled until a lookup returns at least one row.
        /// </summary>
        bool Anzeigen_Disabled = true;

        public override void Init(object parameter = null)
        {
            Window.Id = "vesuchve";
            Window.Title = dnI18n.Properties.Resources._twtsuchenve;
            Window.TableAlignment = AlignmentCode.Center;

            this.CanDirectlyLookUp = false;
            this.UseNoDataClass = true;

            // LookupCommand_Execute reads the term by the name tsuchbegriff but tests the first
            // lookup column for blank input.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("tsuchbegriff", ControlTypeCode.Text, dnI18n.Properties.Resources._tgbsuchbegriffe + " " + dnI18n.Properties.Resources._tsg_381 + " ID")
            };

            Table = new TableModel(Window.Id)
            {
                // The empty table has no rows to filter until AfterTableIsLoaded replaces it.
                IsFilterEnabled = false,
                Columns = new List<TableColumnModel>
                {
                }
            };

            Window.FooterControls = new List<ControlModel>()
            {
                new ControlModel("btnanzeigen", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbanzeigen, Command: _AnzeigenCommand) { IsDisabled = Anzeigen_Disabled }
            };

            // Recomputes the button state from the row count after every lookup: 3 hits enable it,
            // 0 disable it. A blank-term lookup leaves the old rows, so it keeps the old state.
            AfterLookupCommandExecuted = () =>
            {
                if (Table.DataView.Table.Rows.Count > 0)
                    Anzeigen_Disabled = false;
                else Anzeigen_Disabled = true;

                if (Window.FooterControls != null)
                    Window.FooterControls[0].IsDisabled = Anzeigen_Disabled;
            };
            // CreateTable swaps in the real columns and an empty DataTable; of confirm, cancel and
            // quit, only quit stays allowed.
            AfterTableIsLoaded = () =>
            {
                CreateTable();
                User.CanConfirm = false;
                User.CanCancel = false;
                User.CanQuit = true;
            };
            // A double-click acts on the selected row through the same command as the button.
            RowDoubleClickCommand = new DelegateCommand((_) =>
            {
                ButtonCommand_Execute(_AnzeigenCommand);
            });
        }



        /// <summary>
        /// FillTable reads these constants by reflection, so any new constant here also becomes a
        /// column of the result table.
        /// </summary>
        private struct TableColumnNames
        {
            public const string Menu = "menu";
            public const string Caption = "caption";
            public const string Pagename = "pagename";
            public const string Presettings = "presettings";
            public const string VeID = "veid";
        }

        /// <summary>
        /// Only caption, page name and presettings become visible columns; veid and menu are added
        /// to the DataTable only as data for ShowVeForm.
        /// </summary>
        private void CreateTable()
        {
            var tableColumns = new List<solvaFen.Models.TableColumnModel>()
            {
                new TableColumnModel(TableColumnNames.Caption,dnI18n.Properties.Resources._tsg_992),
                new TableColumnModel(TableColumnNames.Pagename,dnI18n.Properties.Resources._tsg_377),
                new TableColumnModel(TableColumnNames.Presettings,dnI18n.Properties.Resources._tsg_2083)
            };

            var table = new TableModel(Window.Id, "", tableColumns);
            var dt = new DataTable();
            foreach (var column in tableColumns)
                dt.Columns.Add(column.Name);
            dt.Columns.Add(TableColumnNames.VeID);
            dt.Columns.Add(TableColumnNames.Menu);

            Table = table;
            Table.DataView = dt.AsDataView();

            // The user's saved column settings are applied after the new table and its empty view
            // are in place.
            TableColumnService.SetTableColumns<BaseInformViewModel>(Table, User.Settings);
        }

        /// <summary>
        /// A fresh DataTable is built on each search, so earlier hits are dropped.
        /// </summary>
        private void FillTable(string suchbegriff)
        {
            var dt = new DataTable();
            // GetFields with default flags returns public static fields, which include const
            // fields, so each constant becomes a column; GetValue ignores the passed instance for
            // static fields.
            foreach (var fld in new TableColumnNames().GetType().GetFields())
                dt.Columns.Add(fld.GetValue(new TableColumnNames()).ToString());

            // Select is lazy, so each view model is created with its parameterless constructor
            // while the foreach below enumerates; a subclass without one makes
            // Activator.CreateInstance throw.
            var veModelCollection = typeof(BaseVeformsViewModel).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(BaseVeformsViewModel)) && !t.IsAbstract)
                .Select(t => (BaseVeformsViewModel)Activator.CreateInstance(t));
            foreach (var veModel in veModelCollection)
            {
                // Each match pairs a page caption (Key) with its matching controls (Value), and
                // each control becomes one row. A page with three hits yields three rows that
                // share menu, title and page name.
                var matches = veModel.GetModelsAndParentCaptionByCaption(suchbegriff);
                if (matches.Count() > 0)
                {
                    foreach (var match in matches)
                    {
                        foreach (var control in match.Value)
                        {
                            DataRow _row = dt.NewRow();
                            _row[TableColumnNames.Menu] = veModel.Window.Id;
                            _row[TableColumnNames.Caption] = veModel.Window.Title;
                            // Underscores are stripped here and again in ShowVeForm before
                            // comparing, so both sides agree; "_Liste" is stored and matched as
                            // "Liste".
                            _row[TableColumnNames.Pagename] = match.Key.Replace("_", string.Empty);
                            _row[TableColumnNames.Presettings] = control.Caption.Replace("_", string.Empty);
                            _row[TableColumnNames.VeID] = control.VEID;
                            dt.Rows.Add(_row);
                        }
                    }
                }
            }

            // Lookup flags are set and empty results are allowed to show before the new view is
            // assigned.
            User.IsAllowedToLookup = true;
            User.CanLookup = true;
            CanShowViewWithEmptyRows = true;
            Table.DataView = dt.AsDataView();
        }

        protected override void LookupCommand_Execute(object parameter)
        {
            Window.IsBusy = true;
            bool ok = true;
            string suchbegriff = this.LookupRow.Field<string>("tsuchbegriff");
            var _col = LookupRow.Table.Columns[0];
            // A blank term shows an information dialog with only the first 35 characters of the
            // resource text and skips FillTable, so the previous rows stay.
            if (_col != null && string.IsNullOrWhiteSpace(LookupRow[_col.ColumnName].ToString()))
            {
                DialogService.Show(WindowService.CurrentActivatedWindow, dnI18n.Properties.Resources._t0004_kein_suchbegriff_eingegeben_alle_daten.Remove(35), DialogTypeCode.Information, this.Window.Title);
                ok = false;
            }
            else
                FillTable(suchbegriff);

            // The no-data warning appears only when a search actually ran (ok), found nothing, and
            // the call came without a parameter.
            if (Table.DataView.Table.Rows.Count == 0 && parameter == null & ok)
            {
                string meldung = dnI18n.Properties.Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden;
                DialogService.Show(WindowService.CurrentActivatedWindow, meldung, DialogTypeCode.Warning, this.Window.Title);
            }
            SetTableStatusText();
            Window.IsBusy = false;
            // Invoked last, after IsBusy is cleared, so the button state reflects the final table.
            AfterLookupCommandExecuted?.Invoke();
        }
        protected override void ButtonCommand_Execute(object parameter)
        {
            var command = parameter as string;
            // Without a string command or a loaded view nothing happens, not even forwarding to
            // the base class.
            if (command != null && Table.DataView != null)
            {
                switch (command)
                {
                    case _AnzeigenCommand:
                        // The selected row is used directly. With no row selected nothing happens.
                        if (SelectedRowView != null)
                            ShowVeForm(SelectedRowView.Row.Field<string>(TableColumnNames.Menu), SelectedRowView.Row.Field<string>(TableColumnNames.Pagename), SelectedRowView.Row.Field<string>(TableColumnNames.Presettings), SelectedRowView.Row.Field<string>(TableColumnNames.VeID));
                        break;
                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
        }

        /// <summary>
        /// Throws ArgumentNullException for a blank form name, and ArgumentException when the
        /// factory result is not a BaseVeformsViewModel or no menu matches the page name.
        /// </summary>
        private void ShowVeForm(string veformName, string vemenuCaption, string vecontrolmenuCaption, string veID)
        {
            if (!string.IsNullOrWhiteSpace(veformName))
            {
                var form = dnViewFactory.VeformViewModelFactory.Create(veformName, false);
                if (form is BaseVeformsViewModel veform)
                {
                    // The form's table is loaded and the form is marked as a dialog before its
                    // menus are searched.
                    veform.LoadTable(false);
                    veform.IsDialog = true;
                    var menues = GetNestedMenuModels(veform.VeMenues);
                    // Takes the first match in the depth-first order of GetNestedMenuModels,
                    // comparing captions with underscores removed.
                    var _menu = menues.FirstOrDefault(x => x.Caption.Replace("_", string.Empty) == vemenuCaption);
                    if (_menu != null)
                    {
                        veform.SelectedMenu = _menu;
                        _menu.IsSelected = true;
                    }
                    else
                        throw new ArgumentException("Das angegebene Menü wurde nicht gefunden.");

                    var targetMenuModel = _menu;

                    // Walks the presets in order and stops at the first hit. A direct preset must
                    // match both caption and VEID, compared as strings. Inside Pivot or
                    // CompoundedControl presets, a nested control only needs to match the caption.
                    // A preset with an empty caption fails the direct test but is still searched
                    // inside.
                    foreach (var item in targetMenuModel.Presets)
                    {
                        if (!String.IsNullOrEmpty(item.Caption) && item.Caption.Replace("_", string.Empty) == vecontrolmenuCaption && item.VEID.ToString() == veID)
                        {
                            item.IsFocused = true;
                            break;
                        }
                        if (item.ControlType == ControlTypeCode.Pivot | item.ControlType == ControlTypeCode.CompoundedControl)
                        {
                            var controls = ControlModelService.GetNestedControlModels(item.Controls);
                            var control = controls.FirstOrDefault(x => !String.IsNullOrEmpty(x.Caption) && x.Caption.Replace("_", string.Empty) == vecontrolmenuCaption);
                            if (control != null)
                            {
                                control.IsFocused = true;
                                break;
                            }
                        }
                    }
                    // A silent form is configured but not shown.
                    if (!veform.IsSilent)
                    {
                        veform.ShowView();
                    }
                }
                else
                    throw new ArgumentException("View " + veformName + " ist nicht vorhanden!");
            }
            else
                throw new ArgumentNullException("formname Leer!");
        }

        /// <summary>
        /// Flattens the menu tree depth-first, each menu before its sub menus. A menu with a blank
        /// caption is left out, but its sub menus are still searched. A null input gives an empty
        /// list. The foreach casts each element to VEMenuModel, so any other IBaseMenuModel type
        /// throws InvalidCastException.
        /// </summary>
        private List<solvaFen.Models.Voreinstellungen.VEMenuModel> GetNestedMenuModels(IEnumerable<IBaseMenuModel> veMenuModels)
        {
            var menues = new List<solvaFen.Models.Voreinstellungen.VEMenuModel>();
            if (veMenuModels != null)
            {
                foreach (solvaFen.Models.Voreinstellungen.VEMenuModel ve in veMenuModels)
                {
                    if (!String.IsNullOrWhiteSpace(ve.Caption)) menues.Add(ve);
                    if (ve.SubMenues != null) menues.AddRange(GetNestedMenuModels(ve.SubMenues));
                }
            }
            return menues;
        }
    }
}
