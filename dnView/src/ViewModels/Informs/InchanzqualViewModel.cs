/*
 * Sets up a window listing the qualifications of an article, taking the title suffix and all
 * filter values from the passed parameter. The first value goes to FilterValue, the value numbered
 * 2 to FilterValue2, and values 3 to 6 are added to FilterValueList in that order. A detail button
 * is placed in the footer.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Klasse zur Anzeige der Qualifizierungen/Merkmale eines Artikel
    /// </summary>
    public class InchanzqualViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Reads the parameter several times, once for the title and once for each filter slot.
        /// </summary>
        public override void Init(object parameter)
        {
            // Identifkator, Titel
            Window.Id = "inchanzqual";
            // The first parameter value is trimmed for the title, but it is stored untrimmed as
            // FilterValue further down.
            Window.Title = Resources._twtinchanzqual + @" " +
                ParameterService.GetFirstValueFromParamAsString(parameter).Trim();

            // die anzuzeigenden Spalten
            Table = new TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("cqbez"),
                    new TableColumnModel("xWert"),
                    new TableColumnModel("cqbea"),
                    new TableColumnModel("xuser"),
                    new TableColumnModel("xtime", $@"{Resources._tsg_41} / {Resources._tsg_87}")
                }
            };

            // Parameter
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            // Parameter value 2 is kept separately from the list of further filter values.
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            // Add appends, so values 3, 4, 5 and 6 land at the end of FilterValueList in this
            // order.
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 5));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 6));

            // Footer
            Window.FooterControls = new List<ControlModel> { ControlModelFactory.GetDetailButtonModel() };
        }
    }
}
