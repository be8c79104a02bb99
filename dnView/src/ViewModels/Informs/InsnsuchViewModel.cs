/*
 * Sets up an inform window with id, title, a filtered ten-column table, an extra filter value, an
 * optional start selection and a footer detail button, all read from numbered parameter positions.
 * Positions 1 and 2 feed the table filters, 3 goes into the filter list and 5 names the row to
 * select at start.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using dnView.ViewModels.Dialogs;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InsnsuchViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "insnsuch";
            Window.Title = Resources._twtinsnsuch;

            #region table
            // Window.Id must be set before this line, since the table takes it as its id.
            Table = new TableModel(Window.Id)
            {
                FilterValue = ParameterService.GetValueFromParamByNumberAsString(parameter, 1),
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
            };

            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("lpposnr", Resources._tsg_170),
                new TableColumnModel("aranummer", Resources._tsg_134),
                new TableColumnModel("arben"),
                new TableColumnModel("lpgrund", "K"),
                new TableColumnModel("lpstueck", "", rowValueFunc: row => row.RowNtocG("lpstueck", "ardez")),

                new TableColumnModel("sesernr"),
                new TableColumnModel("sestorno", "S"),
                new TableColumnModel("sestdatum"),
                new TableColumnModel("sestzeit"),
                new TableColumnModel("sestname"),
            };
            #endregion

            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));

            var ab = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
            // Set only for non-blank text; single quotes are doubled so a value a'b becomes 'a''b'
            // and stays one literal.
            if (!string.IsNullOrWhiteSpace(ab)) filterExpressionForDataRowSelectionOnViewStart = "sesernr = '" + ab.Replace("'", "''") + "'";

            // For a second filter value of X the title becomes the resource title plus " X".
            if (!string.IsNullOrWhiteSpace(Table.FilterValue2)) Window.Title += " " + Table.FilterValue2;

            Window.FooterControls = new List<ControlModel> { ControlModelFactory.GetDetailButtonModel() };
        }
    }
}
