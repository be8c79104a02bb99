/*
 * Sets up the inform window for the "Beekinfo" view. Init sets the window id and its localized
 * title, then builds a twelve-column table model whose two filter values come from the call
 * parameter.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class BeekinfoViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "Beekinfo";
            Window.Title = Resources._twtbeekinfo;
            // The table model is keyed by Window.Id, so the id must be set first. The first
            // parameter value becomes FilterValue and the second becomes FilterValue2. Only the
            // "xLfTermin" column gets an explicit caption.
            Table = new TableModel(Window.Id)
            {
                FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter),
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
                Columns =
                [
                    new TableColumnModel("xMarke"),
                    new TableColumnModel("xlfdnr"),
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("xArben"),
                    new TableColumnModel("xWe"),
                    new TableColumnModel("lpekpreis"),
                    new TableColumnModel("xLfPreis"),
                    new TableColumnModel("xLfBestC"),
                    new TableColumnModel("xLfOrderC"),
                    new TableColumnModel("xLfTermin", Resources._tsg_40),
                    new TableColumnModel("albestnr"),
                    new TableColumnModel("lbtext")
                ]
            };
        }
    }
}
