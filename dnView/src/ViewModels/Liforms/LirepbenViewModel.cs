/*
 * Sets up a list window of rbnummer and rbben. The result is taken from two values, rbnummer and
 * rbmankey. The parameter is not read, so the table has no filter.
 */
using dnI18n;
using zaldeTra;
using solvaFen;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using static dnView.Services.ParameterService;

namespace dnView.ViewModels.Liforms
{
    public sealed class LirepbenViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lirepben";
            Window.Title = dnI18n.Properties.Resources._twtlirepben;
            // rbmankey is part of the result but is not shown as a column. It travels with the
            // selection alongside rbnummer.
            SelectedValueColumnNames = new StringCollection()
            {
                "rbnummer",
                "rbmankey",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("rbnummer", ""),
                    new solvaFen.Models.TableColumnModel("rbben", ""),
                },
            };
        }
    }
}
