/*
 * Sets up a list window of kmgkz and kmgbez with a tick column named xselect. The result is taken
 * from kmgkz. The raw parameter is passed through as PreSelectedValue rather than being used as a
 * filter.
 */
using dnI18n;
using zaldeTra;
using solvaFen;
using System.Collections.Generic;
using System.Collections.Specialized;
using static dnView.Services.ParameterService;

namespace dnView.ViewModels.Liforms
{
    public sealed class LimerkgrViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "limerkgr";
            Window.Title = dnI18n.Properties.Resources._twtlimerkgr;
            SelectedValueColumnNames = new StringCollection()
            {
                "kmgkz",
            };
            // The parameter is not split into positions here. It is handed over whole, as in
            // LikatkdViewModel.
            PreSelectedValue = parameter;
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                SelectionColumnName = "xselect",
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("kmgkz", ""),
                    new solvaFen.Models.TableColumnModel("kmgbez", ""),
                },
            };
        }
    }
}
