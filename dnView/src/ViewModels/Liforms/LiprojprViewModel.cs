/*
 * Sets up a list window of projects with five columns. Two of them, the purchase and sales prices,
 * are computed per row. The result is taken from pjkz. Parameter positions 1 and 2 become the
 * table's two filter values. An empty result is handled quietly.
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
    public sealed class LiprojprViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liprojpr";
            Window.Title = dnI18n.Properties.Resources._twtliprojpr;
            SelectedValueColumnNames = new StringCollection()
            {
                "pjkz",
            };
            // This flag is set before the table is built. It is the only one of these windows that
            // sets IsSilentWhenViewHasEmptyRows.
            IsSilentWhenViewHasEmptyRows = true;
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("pjkz", ""),
                    new solvaFen.Models.TableColumnModel("pjlfnummer", ""),
                    new solvaFen.Models.TableColumnModel("adname2", ""),
                    new solvaFen.Models.TableColumnModel("pjekpreis", "", solvaFen.Enums.ControlTypeCode.Default,
                                    System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false,
                                    true, true ,false, false, false, false, "", oRow => FuncString.RowNtocG(oRow,
                                                    "pjekpreis", "arekdez", false, false, false)),
                    new solvaFen.Models.TableColumnModel("pjvkpreis", "", solvaFen.Enums.ControlTypeCode.Default,
                                    System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false,
                                    true, true ,false, false, false, false, "", oRow => FuncString.RowNtocG(oRow,
                                                    "pjvkpreis", "arvkdez", false, false, false)),
                },
                FilterValue = GetFirstValueFromParamAsString(parameter),
                FilterValue2 = GetValueFromParamByNumberAsString(parameter, 2),
            };
        }
    }
}
