/*
 * Sets the window id to lireihe and its title. It builds a table of three columns whose names are
 * all empty strings. No result columns are listed and the parameter is not read.
 */
using dnI18n;
using solvaFen;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using static pelveRel.FuncString;

namespace dnView.ViewModels.Liforms
{
    public sealed class LireihetViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lireihe";
            Window.Title = dnI18n.Properties.Resources._twtlireihe;
            // With every column name empty, no column here refers to a named data field.
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("", ""),
                    new solvaFen.Models.TableColumnModel("", ""),
                    new solvaFen.Models.TableColumnModel("", ""),
                },
            };
        }
    }
}
