using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using dnView.Services;
using solvaFen.Models;
using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    sealed class TabBefeViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Only a parameter 4 value of 5 selects the character field "kbfchar"; any other value
        /// selects "kbfnum". The kind also names the window key, as in "kobefe_kbfnum".
        /// </summary>
        public override void Init(object parameter)
        {
            // Aufbau Info-Spalte

            // Spaltentyp
            string columnKind = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4) == 5 ? "kbfchar" : "kbfnum";

            // Spaltenname
            string columnName = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);

            // Das Feld für die Auswahlspalte soll später zwar grundsätzlich nicht sichtbar sein,
            // jedoch muss das Feld trotzdem angelegt werden damit der Binding-Mechanismus funktioniert
            SelectedValueColumnNames = new StringCollection { columnKind };

            // Window
            Window = new WindowModel("kobefe_" + columnKind, _tux_tabelle + " " + columnName);

            // Titelzusatz Filter
            string filter = ParameterService.GetValueFromParamByNumberAsString(parameter, 7);
            // A null or whitespace-only filter adds no title suffix.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                // TrimEnd(null) strips trailing whitespace only for the title, so "AB  " shows as
                // " (Filter: 'AB')". FilterValue2 keeps the untrimmed text.
                Window.Title = Window.Title + " (Filter: '" + filter.TrimEnd(null) + "')";
            }

            // Tabelle Haupt
            TableModel tableMain = new TableModel("kobefe")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel(columnKind, columnName)
                }
            };

            // FilterValue 
            // wird für Vorbelegung beim Insert benötigt
            tableMain.FilterValue = ParameterService.GetValueFromParamByNumberAsString(parameter, 1) + "_" + ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            // FilterValue2
            // wird für Refresh benötigt, also neu abfragen
            tableMain.FilterValue2 = columnKind + "_" + ParameterService.GetValueFromParamByNumberAsString(parameter, 5) + "_" + ParameterService.GetValueFromParamByNumberAsString(parameter, 6) + "_" + filter;
            // The refresh key joins kind, parameters 5 and 6, and the filter with "_". For example
            // "kbfchar", "X", "Y" and an empty filter give "kbfchar_X_Y_".
            Table = tableMain;

            // ControlModel
            ViewControls = new List<ControlModel>
            {
                new ControlModel(columnKind, solvaFen.Enums.ControlTypeCode.TextBox, columnName)
            };
        }
    }
}
