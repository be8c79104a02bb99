/*
 * Sets up a list window of kotnummer and kotext. The result is taken from kotnummer.
 * CanViewShowIfSingleRow is set to false. Parameter positions 1 and 2 become FilterValue and
 * FilterValue2 inside the table initializer.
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
    public sealed class LitbezViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "litbez";
            Window.Title = dnI18n.Properties.Resources._twtlitbez;
            SelectedValueColumnNames = new StringCollection()
            {
                "kotnummer",
            };
            // Set before the table exists, the same way LisnausViewModel does it.
            CanViewShowIfSingleRow = false;
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("kotnummer", ""),
                    new solvaFen.Models.TableColumnModel("kotext", ""),
                },
                FilterValue = GetFirstValueFromParamAsString(parameter),
                FilterValue2 = GetValueFromParamByNumberAsString(parameter, 2),
            };
        }
    }
}
