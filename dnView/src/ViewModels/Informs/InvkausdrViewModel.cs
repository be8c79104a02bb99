/*
 * Sets up an inform window whose table is filtered by the first two parameter values and lists
 * seven columns, with no footer controls added here.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using dnView.ViewModels.Dialogs;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InvkausdrViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "invkausdr";
            Window.Title = Resources._twtinvkausdr;

            // The table reuses Window.Id as its id, so the id line above must run first; pdrtime
            // is shown with seconds.
            Table = new TableModel(Window.Id)
            {
                FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),

                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pdrtime", "", ControlTypeCode.TimeWithSeconds),
                    new TableColumnModel("pdrwsname"),
                    new TableColumnModel("pdrprinter"),
                    new TableColumnModel("xDrArt"),
                    new TableColumnModel("pdrkopie"),
                    new TableColumnModel("pdrapp"),
                    new TableColumnModel("pdrparam")
                }
            };
        }
    }
}
