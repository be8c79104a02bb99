/*
 * Sets up a list window of kakat and katext with a tick column named xselect. The result is taken
 * from kakat. The whole parameter is handed over as PreSelectedValue. Its second position becomes
 * FilterValue2, and its first position is not used as a filter here.
 */
using pelveRel;
using dnI18n;
using zaldeTra;
using solvaFen;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using static pelveRel.FuncString;
using static dnView.Services.ParameterService;

namespace dnView.ViewModels.Liforms
{
    public sealed class LikatkdViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            PreSelectedValue = parameter;
            Window.Id = "likatkd";
            Window.Title = dnI18n.Properties.Resources._twtlikatkd;
            SelectedValueColumnNames = new StringCollection()
            {
                "kakat",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                FilterValue2 = GetValueFromParamByNumberAsString(parameter, 2),
                SelectionColumnName = "xselect",
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("kakat", ""),
                    new solvaFen.Models.TableColumnModel("katext", ""),
                }
            };
        }
    }
}
