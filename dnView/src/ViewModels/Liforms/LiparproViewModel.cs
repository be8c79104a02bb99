/*
 * Sets up a list window with a marker column xMarke, the value column kppkz and a tick column
 * named xselect. The result is taken from kppkz. The parameter is not read, so no filter is set.
 */
using pelveRel;
using dnI18n;
using zaldeTra;
using solvaFen;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using static dnView.Services.ParameterService;

namespace dnView.ViewModels.Liforms
{
    public sealed class LiparproViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liparpro";
            Window.Title = dnI18n.Properties.Resources._twtliparpro;
            SelectedValueColumnNames = new StringCollection()
            {
                "kppkz",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                SelectionColumnName = "xselect",
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("xMarke", ""),
                    new solvaFen.Models.TableColumnModel("kppkz", ""),
                }
            };
        }
    }
}
