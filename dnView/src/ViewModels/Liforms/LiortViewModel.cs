/*
 * Sets up a list window of postal codes and places. The result is taken only from pzort. The whole
 * parameter becomes PreSelectedValue, and its first two positions become the table's two filter
 * values.
 */
using pelveRel;
using zaldeTra;
using solvaFen;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using static dnView.Services.ParameterService;

namespace dnView.ViewModels.Liforms
{
    public sealed class LiortViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            PreSelectedValue = parameter;
            Window.Id = "liort";
            Window.Title = dnI18n.Properties.Resources._twtliort;
            SelectedValueColumnNames = new StringCollection()
            {
                "pzort",
            };
            // pzplz is shown alongside pzort but is not part of the result. Parameter positions 1
            // and 2 map to FilterValue and FilterValue2 respectively.
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("pzplz", ""),
                    new solvaFen.Models.TableColumnModel("pzort", ""),
                },
                FilterValue = GetFirstValueFromParamAsString(parameter),
                FilterValue2 = GetValueFromParamByNumberAsString(parameter, 2),
            };
        }
    }
}
