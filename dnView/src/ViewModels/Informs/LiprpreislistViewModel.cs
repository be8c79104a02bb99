/*
 * Defines a read-only inform view with the id "liprpreislist" whose seven table columns come from
 * the base class's data reader, filtered by two values taken from the start parameter.
 */
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class LiprpreislistViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liprpreislist";
            Window.Title = dnI18n.Properties.Resources._twtstpr + "-" + dnI18n.Properties.Resources._twthistshow;
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new("pplschema"),
                    new("ppluser"),
                    new("ppltime"),
                    new("pplkdnr"),
                    new("aranummer"),
                    new("pplvkpreis"),
                    new("pplvkohnekoop")
                }
            };
            // The first parameter value becomes FilterValue and the second becomes FilterValue2.
            // LoadTable inserts both, in that order, at the front of FilterValueList for the data
            // query.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
        }
    }
}
