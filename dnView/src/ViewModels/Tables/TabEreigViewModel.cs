/*
 * Configures the screen for the koereig table and adds a bulk edit for selected rows. Init
 * declares the window, grid columns, form controls and a footer button, and registers two
 * callbacks. After loading, the first callback adds the selection column "xselect" and turns on a
 * filter on "kernoaktiv"; after a new record, the second stamps today's date. The footer button's
 * command parameter is matched in ButtonCommand_Execute. That method opens the form "tabereigf",
 * copies each column whose "btnEnb_" flag is set onto every row marked in "xselect", writes only
 * rows that changed, and mirrors each successful write back into the loaded row.
 */
using pelveRel;
using pelveRel.DDFactory;
using pelveRel.Linq;
using dnI18n;
using dnI18n.Properties;
using zaldeTra;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEreigViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Shared by the footer button's CommandParameter and the case label in
        /// ButtonCommand_Execute; it must stay const to be usable as a case label, and both sides
        /// must keep the same value.
        /// </summary>
        private const string _fieldEditorParameter = "EDIT_FIELD";
        public override void Init(object parameter)
        {
            Window = new()
            {
                Name = "TABEREIG",
                Title = Resources._twttabereig,
                BackgroundImage = "",
                HelpFilename = Resources._tsg_1064,
                SubTitle = "",
                CanSurf = true,
                CanSearch = true,
                CanHelp = true,
                UserParameter = "",
                DDVersion = ""
            };

            IsChangedDataNoticeEnabled = true;

            // SelectionColumnName points at "xselect", a column the data source does not deliver;
            // it only exists after AfterTableIsLoaded adds it, and TableDataService counts and
            // collects selected rows through it.
            Table = new()
            {
                Name = "koereig",
                SelectionColumnName = "xselect",
                Columns =
                [
                    new()
                    {
                        // Every grid column has editing, sorting and filtering switched off;
                        // changes go through the form controls or the bulk edit in
                        // ButtonCommand_Execute.
                        Name = "kerbez",
                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true,
                        ConverterParameter = "",
                        StringFormat = "",
                        IsDefaultSummaryFunctionCount = true,
                        IsValueHidden = true,
                        IsCopyEnabled = true,
                        IsEditEnabled = false,
                        IsSortEnabled = false,
                        IsFilterEnabled = false,
                        FormatPictureTemplate = "",
                        ValueHandler = null,
                        RowFilter = null,
                        CardContentType = CardContentTypeCode.Text,
                        Watermark = ""
                    },
                    new()
                    {
                        Name = "kertyp",
                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true,
                        ConverterParameter = "",
                        StringFormat = "",
                        IsDefaultSummaryFunctionCount = true,
                        IsValueHidden = true,
                        IsCopyEnabled = true,
                        IsEditEnabled = false,
                        IsSortEnabled = false,
                        IsFilterEnabled = false,
                        FormatPictureTemplate = "",
                        ValueHandler = (row) => { return DDlistCap.GetListCapByIndex("_aEreigTyp", row.Field<byte>("kertyp")); },
                        RowFilter = null,
                        CardContentType = CardContentTypeCode.Text,
                        Watermark = ""
                    },
                    new()
                    {
                        Name = "kerstammnr",
                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true,
                        ConverterParameter = "",
                        StringFormat = "",
                        IsDefaultSummaryFunctionCount = true,
                        IsValueHidden = true,
                        IsCopyEnabled = true,
                        IsEditEnabled = false,
                        IsSortEnabled = false,
                        IsFilterEnabled = false,
                        FormatPictureTemplate = "",
                        ValueHandler = null,
                        RowFilter = null,
                        CardContentType = CardContentTypeCode.Text,
                        Watermark = ""
                    },
                    new()
                    {
                        Name = "keroper",
                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true,
                        ConverterParameter = "",
                        StringFormat = "",
                        IsDefaultSummaryFunctionCount = true,
                        IsValueHidden = true,
                        IsCopyEnabled = true,
                        IsEditEnabled = false,
                        IsSortEnabled = false,
                        IsFilterEnabled = false,
                        FormatPictureTemplate = "",
                        ValueHandler = null,
                        RowFilter = null,
                        CardContentType = CardContentTypeCode.Text,
                        Watermark = ""
                    },
                    new()
                    {
                        Name = "kererstdat",
                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                        IsEnabled = true,
                        ConverterParameter = "",
                        StringFormat = "",
                        IsDefaultSummaryFunctionCount = true,
                        IsValueHidden = true,
                        IsCopyEnabled = true,
                        IsEditEnabled = false,
                        IsSortEnabled = false,
                        IsFilterEnabled = false,
                        FormatPictureTemplate = "",
                        ValueHandler = null,
                        RowFilter = null,
                        CardContentType = CardContentTypeCode.Text,
                        Watermark = ""
                    },
                ]
            };

            // Header entries use a resource string as Name and only start a section, while Panel
            // entries group their DisplayControls, for example operator and value. Watermarks show
            // sample input as a hint. The kertyp and kerprio converters name the same lists as the
            // grid's text lookups, so the form and the grid show the same text for a stored value.
            ViewControls =
            [
                new() { Name = Resources._tsg_892, Type = ControlTypeCode.Header },
                new() { Name = "kerbez", IsEnabled = true, IsHidden = false },
                new() { Name = "kertyp", IsEnabled = true, IsHidden = false, ValueConverter = new ListZeroIndexConverter("_aEreigTyp") },
                new() { Name = "kererbeakz", IsEnabled = true, IsHidden = false },
                new() { Name = "keridnr", IsEnabled = true, IsHidden = false },
                new StockControlModel() { Name = "kerlager", AccessType = StockTypeCode.Undefined , ReadSqlString=DDws._wslager },
                new() { Name = "kerstammnr", IsEnabled = true, IsHidden = false },

                new() { Name = "PanelWert", Type = ControlTypeCode.Panel,
                    DisplayControls=
                     [
                        new() { Name = "keroper", IsEnabled = true, IsHidden = false, ValueConverter = new ListStringToStringComboboxConverter("_aEreigOper"), ValueIfNull="  " },
                        new() { Name = "kervalue", IsEnabled = true, IsHidden = false }
                     ]
                },

                 new() { Name = "kernoaktiv", IsEnabled = true, IsHidden = false },

                new() { Name = Resources._tsg_40 + "-" +Resources._tsg_602, Type = ControlTypeCode.Header },
                new() { Name = "kerbeltyp", IsEnabled = true, IsHidden = false, Watermark="z.B A, F, G, N" },
                new() { Name = "PanelStatus", Type = ControlTypeCode.Panel,
                    DisplayControls=
                     [
                        new() { Name = "kerbelstatkz", IsEnabled = true, IsHidden = false, Watermark="z.B A, W" },
                        new() { Name = "kerbelsammstat", IsEnabled = true, IsHidden = false, Watermark="z.B N, F" }
                     ]
                },                   
                new() { Name = "kerbelvartnr", IsEnabled = true, IsHidden = false, Watermark="z.B 10, 15, 16" },
                new() { Name = "kerbelzb", IsEnabled = true, IsHidden = false, Watermark="z.B 50, 53, 54" },

                new() { Name = Resources._tve_921, Type = ControlTypeCode.Header },
                new() { Name = "kerbeakz", IsEnabled = true, IsHidden = false },
                new() { Name = "kerbeaw", IsEnabled = true, IsHidden = false, IsImageShown=true},
                new() { Name = "kerprio", IsEnabled = true, IsHidden = false, ValueConverter = new ListZeroIndexConverter("_aEreigPrio") },

                new() { Name = "kerbetreff", IsEnabled = true, IsHidden = false },
                new() { Name = "kertext", IsEnabled = true, IsHidden = false },

                new() { Name = Resources._tsg_35, Type = ControlTypeCode.Header },
                new() { Name = "keremadr", IsEnabled = true, IsHidden = false },
                new() { Name = "kerembetr", IsEnabled = true, IsHidden = false },
                new() { Name = "keremtext", IsEnabled = true, IsHidden = false }
            ];

            // The button's CommandParameter is _fieldEditorParameter, which selects the bulk-edit
            // case in ButtonCommand_Execute.
            Window.FooterControls =
            [
                new() { Name = "Felder_Aendern", Type = ControlTypeCode.Button, ValueIfNull = Resources._tpbfelderaendern, CommandParameter = _fieldEditorParameter, IsEnabled = true, IsHidden = false },
            ];

            // Runs once the data has been loaded into Table.DataView, the point at which the
            // underlying DataTable exists and can take the extra column.
            AfterTableIsLoaded = () =>
            {
                // Denn das Feld ist in der GET-Function nicht enthalten.
                Table.DataView.Table.Columns.Add(new DataColumn("xselect", typeof(int))
                {
                    DefaultValue = 0
                });

                // FirstOrDefault yields null when the user's saved settings have no column named
                // "kernoaktiv"; in that case the table stays unfiltered.
                var filterColumn = User.Settings.TableColumns.FirstOrDefault(t => t.Name == "kernoaktiv");

                if (filterColumn != null)
                {
                    // OnlyEqualsTrue limits the initial view to rows whose kernoaktiv value is
                    // true.
                    TableFilterService.ActivateBooleanFilter(filterColumn, BooleanFilterState.OnlyEqualsTrue);
                }
            };

            AfterNewCommandIsExecuted = () =>
            {
                // DateTime.Now.Date drops the time of day, so a record created at 14:35 stores
                // today's date at 00:00.
                CurrentRow.SetField("kererstdat", DateTime.Now.Date);
            };
        }

        /// <summary>
        /// Handles footer buttons. Without a selected row nothing happens. A parameter that is not
        /// a string becomes null through "as" and matches no case.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (SelectedRowView != null)
            {
                switch (parameter as string)
                {
                    case _fieldEditorParameter:
                        // When User.CanSave is true, only the warning is set; the break leaves the
                        // switch and the bulk-edit dialog does not open.
                        if (User.CanSave)
                        {
                            Dialog.Warning = "Bearbeitungsmodus";
                            break;
                        }

                        // Wenn noch Datensätze ausgewählt sind ist alles in Ordnung.
                        if (TableDataService.GetSelectionColumnCount(Table) == 0 && SelectedRowView != null)
                        {
                            SelectedRowView.Row.SetField("xselect", 1);
                        }

                        // The dialog returns true and a result row only when confirmed. Each data
                        // column of that row has a bool companion column named "btnEnb_" plus the
                        // column name that tells whether that field should be applied.
                        if (DialogService.ShowFormInputDialog<DataRow>("tabereigf", out DataRow rowResult))
                        {
                            // Die Bestätigungs-Schaltflächen-Felder sind nicht von Interresse
                            IDDWrite table = DDFactoryWrite.CreateWrite(Table.Name);
                            // The writer is created once for the table and reused for every
                            // selected row.
                            foreach (DataRow row in TableDataService.GetSelectedRows(Table))
                            {
                                // Changes go into a copy, so the loaded row is untouched until the
                                // database write succeeds.
                                var modifiedRow = TableDataService.CreateCopy(row);

                                // Nur die Änderungen übernehmen
                                var changedColumnNames = rowResult.Table.Columns.Where(x => !x.ColumnName.StartsWith("btnenb_", StringComparison.OrdinalIgnoreCase) && rowResult.Field<bool>("btnEnb_" + x.ColumnName)).Select(x => x.ColumnName);
                                // Example: if the result has kerprio with btnEnb_kerprio true and
                                // kertext with btnEnb_kertext false, only kerprio is copied.
                                // Field<bool> requires every data column to have such a flag
                                // column with a non-null bool, and each copied column must also
                                // exist in the table row.
                                foreach (var columnName in changedColumnNames)
                                {
                                    modifiedRow[columnName] = rowResult[columnName];
                                }

                                // Nur, wenn der DataRow geändert wurde ...
                                if (!modifiedRow.ItemArray.SequenceEqual(row.ItemArray))
                                {
                                    // The primary key is taken from the original row, so the
                                    // update targets the stored record even if the copy's key
                                    // columns were overwritten.
                                    DDretBool result = table.fUpdate(DorteRex.fRowToPrimKey(row), modifiedRow, false);

                                    // On failure the error is logged and its message shown, and
                                    // the break leaves the foreach. Rows processed earlier stay
                                    // written, the rest are not touched, and the refresh below
                                    // still runs.
                                    if (result == false)
                                    {
                                        Logger<TabEreigViewModel>.Error(result.eExeption);
                                        Dialog.Message = result.ecMessage;
                                        break;
                                    }

                                    // Copying the values back keeps the loaded grid row in step
                                    // with what was written, without reloading the table.
                                    row.ItemArray = modifiedRow.ItemArray;
                                }
                            }

                            // Raised after the loop so the bindings of the current row show the
                            // values written back.
                            RaiseCurrentRowPropertyChangedEvent();
                        }
                        break;
                }                
            }
        }
    }
}
