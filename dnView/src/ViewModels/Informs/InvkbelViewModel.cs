/*
 * Sets up an inform window whose table is filtered by the first parameter value and shows sixteen
 * columns, one of them picked by a setting.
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
    public sealed class InvkbelViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "invkbel";
            Window.Title = Resources._twtinvkbel;

            // The table id is the literal "invkbel", which matches Window.Id, so changing one
            // without the other splits them.
            Table = new TableModel("invkbel");
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);

            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("bsbelnr"),
                new TableColumnModel(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum"),

                new TableColumnModel("xstatus"),
                new TableColumnModel("bsgara"),
                new TableColumnModel("bsbrutto"),
                new TableColumnModel("bswaehrung"),
                new TableColumnModel("bskundennr"),

                new TableColumnModel("adname2"),
                new TableColumnModel("xfaellig", Resources._tsg_74),
                new TableColumnModel("bszb"),
                new TableColumnModel("xoffene", Resources._tsg_71, default(ControlTypeCode), System.Windows.HorizontalAlignment.Right),
                new TableColumnModel("xbezugtxt", Resources._tsg_126),

                new TableColumnModel("bsbeakz"),
                new TableColumnModel("bshinweis"),
                new TableColumnModel("bsvkpreis"),
                new TableColumnModel("bskdtermin"),
            };
        }
    }
}
