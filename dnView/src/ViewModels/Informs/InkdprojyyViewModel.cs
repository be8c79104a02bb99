/*
 * Configures the inkdprojyy inform window with six columns, two of them dates. The xEkPreis column
 * is computed from pyekpreis and arekdez through RowNtocG rather than read directly. The table is
 * filtered by the first six values of the opening parameter.
 */
using System;
using System.Collections.Generic;
using pelveRel;
using dnI18n;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Informs
{
    internal class InkdprojyyViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "inkdprojyy";
            Window.Title = dnI18n.Properties.Resources._twtinkdprojyy;

            Table  = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pykz", ControlTypeCode.String),
                    new TableColumnModel("xArtypAranummer", ControlTypeCode.String),
                    new TableColumnModel("arben"),
                    new TableColumnModel("xEkPreis", ControlTypeCode.String)
                    {
                        ValueFunc = oRow => oRow.RowNtocG("pyekpreis", "arekdez")
                    },
                    new TableColumnModel("pydatumv", ControlTypeCode.Date),
                    new TableColumnModel("pydatumb", ControlTypeCode.Date)
                }
            };
            // The first value goes to FilterValue and the second to FilterValue2. Values 3 to 6
            // are appended to FilterValueList in ascending order, so the list order follows the
            // parameter positions.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 6));
        }
    }
}
