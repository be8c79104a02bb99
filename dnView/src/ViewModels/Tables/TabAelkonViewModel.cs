/*
 * Configures a view over table "AELKON" from a multi-part parameter: part one is an account
 * number, parts 2, 3 and 5 are "1"/other flags, and in import mode part 6 carries XML rows. In
 * import mode the XML becomes a DataTable. After the table loads, that DataTable is reshaped to
 * the loaded table's columns and its rows are appended. The Weitergabe flag swaps the first column
 * to fmmankey and adds axversand as both a column and a control. A nonzero account or import mode
 * locks the account control and marks the view as a dialog. Row changes and axsts edits retitle
 * the axsts column.
 */
using pelveRel.Linq;
using dnI18n;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Data;
using System.Collections.Generic;
using dnView.Converters;

namespace dnView.ViewModels.Tables
{
    public sealed class TabAelkonViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Holds the converted import rows from Init until the table-loaded callback runs; it stays
        /// null outside import mode or when the XML part is blank, and both helper methods then do
        /// nothing.
        /// </summary>
        private DataTable _xmlTabelle;

        public override void Init(object parameter)
        {
            // Rumpf laden
            Window = new WindowModel("TABAELKON", Resources._tcbkontenexport, "", Resources._tsg_1114);

            // Parameter aufteilen
            int iKonto = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // Each flag is true only for the exact string "1"; any other value counts as false.
            bool bDeaktivAktiv = ParameterService.GetValueFromParamByNumberAsString(parameter, 2) == "1";
            bool bWeitergabe = ParameterService.GetValueFromParamByNumberAsString(parameter, 3) == "1";
            bool bImportMode = ParameterService.GetValueFromParamByNumberAsString(parameter, 5) == "1";

            // Dialog im Importmodus?
            if (bImportMode)
            {
                // Kontenimportdaten holen
                var sXmlString = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
                if (!string.IsNullOrWhiteSpace(sXmlString))
                {
                    _xmlTabelle = sXmlString.XmlStringToDataTable();
                    // Beim Import nicht neu laden, neu laden mit Anzeigetabelle entspricht nicht der Funktionsweise beim Import
                    Window.CanRefresh = false;
                    // Aktion, wenn die Tabelle geladen ist hinterlegen
                    AfterTableIsLoaded += () =>
                    {
                        // Columns are aligned first, so the XML table has exactly the loaded
                        // table's column names and types before its rows are appended.
                        AppendCurrentDataViewPropertiesToXmlTable();
                        AppendXmlToCurrentDataView();
                    };
                }
            }

            // Tabelle laden
            Table = new TableModel("AELKON")
            {
                Columns = new List<TableColumnModel>() {
                            new TableColumnModel(bWeitergabe ?
                                                "fmmankey" : // Mandantenschlüssel
                                                "aranummer"), // Kontonummer
                            new TableColumnModel("axgueltig"), // Gültigkeitsdatum

                            new TableColumnModel("axstatus", value: row => { return CaptionService.GetStrListCaptionFromMarker(row.Field<string>("axstatus"), "_aelkonAxstatus"); }), // Kontoart
                            new TableColumnModel("axsts", value: row => { return CaptionService.GetStrListCaptionFromMarker(row.Field<string>("axsts").Trim(), "_aelkonAxsts"); }), // Internersch
                            new TableColumnModel("axkonto")}, // Klasse

                FilterValue = (bWeitergabe ? "1" : "0") + (bImportMode ? "1" : "0"),
                FilterValue2 = iKonto.ToString()
            };

            // The extra column is added after the list is built, so it appears last. For example,
            // Weitergabe true without import gives FilterValue "10".
            if (bWeitergabe)
            {
                Table.Columns.Add(new TableColumnModel("axversand", value: row => { return CaptionService.GetStrListCaptionFromMarker(row.Field<string>("axversand"), "_aelkonAxversand"); })); // Sammlerumwandlung
            }

            // Steuerelemente laden
            var controls = new List<ControlModel>() {
                    new ControlModel ("axgueltig", defaultValue: DateTime.Now.Date),
                    };
                    // Konto
                    var kontoControl = new ControlModel("axidnr", description: bWeitergabe ?  Resources._tsg_872 /*Mandantenschlüssel*/: Resources._tsg_67/*Konto*/);
                    // The non-short-circuit | on two bools gives the same result as ||. In import
                    // mode with no account, the control is still locked, with default value 0.
                    if (iKonto != 0 | bImportMode)
                    {
                        kontoControl.IsDisabled = true;
                        kontoControl.DefaultValue = iKonto;
                    }
                    controls.Add(kontoControl);
                    // Weitergabe?
                    if (bWeitergabe)
                    {
                        controls.Add(new ControlModel("axversand", converter: new BaseListStringToStringConverter(), converterParameter: "_aelkonAxversand", defaultValue: "V")); // Sammlerumwandlung
                        // A help context is set only in the Weitergabe case; otherwise it is left
                        // as inherited.
                        HelpContextID = 1;
                    }

            controls.AddRange(new List<ControlModel>() {
                    new ControlModel("axstatus", converter: new ListStringToStringComboboxConverter("_aelkonAxstatus"), isDisabled: bDeaktivAktiv, itemsSource: dnI18n.DDlistCap.GetListCap("_aelkonAxstatus"), defaultValue: "V"), // Kontoart
                    new ControlModel("axsts", converter: new ListStringToStringComboboxConverter("_aelkonAxsts"), itemsSource: dnI18n.DDlistCap.GetListCap("_aelkonAxsts")), // Internersch
                    new ControlModel("axkonto"), // Klasse
            });

            // Control order follows the list: axgueltig, axidnr, optional axversand, then
            // axstatus, axsts and axkonto.
            ViewControls = controls;

            // Dialog?
            IsDialog = iKonto != 0 | bImportMode;

            // Properties, die Abhängigkeiten zu Laufzeit-Properties besitzen
            AfterCurrentRowIsChanged = () => ChangeColumnDescription(Resources._tcbinternersts + $@" ""{CurrentRow["axsts"].ToString()}""", "axsts");

            // Only edits to axsts refresh the caption. It shows the resource text followed by the
            // new cell value in quotes, e.g. value A gives the text then "A".
            AfterDataColumnIsChanged = (e) =>
            {
                if (e.Column.ColumnName == "axsts")
                {
                    ChangeColumnDescription(Resources._tcbinternersts + $@" ""{e.Row[e.Column].ToString()}""", "axsts");
                }
            };
        }

        /// <summary>
        /// Wraps the base setter so that each row change also updates the window's additional
        /// right-hand caption.
        /// </summary>
        public override DataRow CurrentRow 
        {
            get => base.CurrentRow;
            set
            {
                base.CurrentRow = value;

                // Setting null leaves the previous caption in place.
                if(value != null)
                {
                    // A null axtime yields an empty date through ?., so the caption is a space
                    // followed by axuser.
                    Window.RightContentAdditionalCaption = value.Field<DateTime?>("axtime")?.ToShortDateString() + " " + value.Field<string>("axuser");
                }
            }
        }

        private void AppendXmlToCurrentDataView()
        {
            if (_xmlTabelle != null && Table.DataView != null)
            {
                // Runs only after AppendCurrentDataViewPropertiesToXmlTable has matched the
                // schemas; without _xmlTabelle or a loaded view it does nothing.
                Table.DataView.Table.AppendFrom(_xmlTabelle);
            }
        }

        /// <summary>
        /// Drops XML columns that the loaded table lacks, then adds the loaded table's missing
        /// columns. Existing XML rows get DBNull in the added columns.
        /// </summary>
        private void AppendCurrentDataViewPropertiesToXmlTable()
        {
            if (_xmlTabelle != null && Table.DataView != null)
            {
                // Felder entfernen, die die Tabelle der dataView nicht enthält
                var toRemove = new Stack<DataColumn>();
                // Removals are only collected here, because removing from the Columns collection
                // while enumerating it would throw.
                foreach (DataColumn dataColumn in _xmlTabelle.Columns)
                {
                    if (!Table.DataView.Table.Columns.Contains(dataColumn.ColumnName))
                    {
                        toRemove.Push(dataColumn);
                    }
                }

                while (toRemove.Count > 0)
                {
                    _xmlTabelle.Columns.Remove(toRemove.Pop());
                }

                // Fehlende Eigenschaften der dataView-Tabelle anhängen
                foreach (DataColumn dataColumn in Table.DataView.Table.Columns)
                {
                    if (!_xmlTabelle.Columns.Contains(dataColumn.ColumnName))
                    {
                        // Only name and data type are copied; other column settings of the loaded
                        // table are not carried over.
                        _xmlTabelle.Columns.Add(dataColumn.ColumnName, dataColumn.DataType);
                    }
                }
            }
        }
    }
}
