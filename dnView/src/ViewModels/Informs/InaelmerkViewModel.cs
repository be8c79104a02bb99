/*
 * Sets up the window identity, title and table for showing the features of an element, with the
 * first value of the passed parameter used as the table's filter value. The column set depends on
 * the global switch _ve820MerkmaleFreieStruktur: two columns when it is on, five when it is off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Klasse zur Anzeige der allgemeinen Freifeldstrukturfelder/Merkmale
    /// </summary>
    public class InaelmerkViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Builds the whole window state from the parameter. Nothing is read from the database
        /// here; only the title, filter value and columns are prepared.
        /// </summary>
        public override void Init(object parameter)
        {
            // Identifkator, Titel
            Window.Id = "inaelmerk";
            // The title is extended only when the parameter is an object array of exactly three
            // entries. For example, {x, "A", "B"} gives the base title followed by " - A - B",
            // while arrays of two or four entries leave it unchanged.
            Window.Title = Resources._twtinaelmerk;

            // bei übergebenem Parent die Parent-/Childwerte im Titel ergänzen
            if ((parameter is object[] paramObj) && (paramObj.Count() == 3))
            { Window.Title += $@" - {paramObj[1]} - {paramObj[2]}"; }

            // bei freier Merkmalsstruktur nur Merkmal und Wert anzeigen
            if (ExeStart.DDve._ve820MerkmaleFreieStruktur)
            {
                // With the free feature structure, only kmmkz and ammwert are shown.
                Table = new TableModel(Window.Id, "", null, null, "", "")
                {
                    // Filtervorwert (Elementnummer)
                    FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),

                    Columns = new List<TableColumnModel>
                    {
                        new TableColumnModel("kmmkz"),
                        new TableColumnModel("ammwert"),
                    }
                };
            }
            else
            {
                // Without the free structure, five columns are shown: the two from the free layout
                // plus kmgkz, kmmbez and kmmme.
                Table = new TableModel

                (Window.Id, "", null, null, "", "")
                {
                    // Filtervorwert (Elementnummer)
                    FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),

                    Columns = new List<TableColumnModel>
                    {
                        new TableColumnModel("kmgkz"),
                        new TableColumnModel("kmmkz"),
                        new TableColumnModel("kmmbez"),
                        new TableColumnModel("ammwert"),
                        new TableColumnModel("kmmme"),
                    }
                };
            }
        }
    }
}
