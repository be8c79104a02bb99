/*
 * Sets up a one-column list window of apspez, and the result is taken from that same column. Only
 * the second parameter position is used, and it is set as FilterValue2 after the table is created.
 */
using dnI18n;
using zaldeTra;
using solvaFen;
using System.Collections.Generic;
using System.Collections.Specialized;
using static dnView.Services.ParameterService;
using static dnView.Services.TableDataService;

namespace dnView.ViewModels.Liforms
{
    public sealed class LispezViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lispez";
            Window.Title = dnI18n.Properties.Resources._twtliapspez;
            SelectedValueColumnNames = new StringCollection()
            {
                "apspez",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("apspez", ""),
                },
            };
            // Position 1 is ignored, so FilterValue keeps whatever default the model gives it.
            Table.FilterValue2 = GetValueFromParamByNumberAsString(parameter, 2);
        }
    }
}
