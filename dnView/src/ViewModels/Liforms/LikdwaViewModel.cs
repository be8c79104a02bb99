/*
 * Sets up a list window of document positions with seven columns, one of them computed per row.
 * Four values form the result: bsbelnr, sesernr, bpposnr and bsmankey. Three parameter positions
 * feed the table's filters after it is built.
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
    public sealed class LikdwaViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "Likdwa";
            Window.Title = dnI18n.Properties.Resources._twtlikdwa;
            // bsmankey is part of the result but is not one of the displayed columns.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection()
            {
                "bsbelnr",
                "sesernr",
                "bpposnr",
                "bsmankey",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("bsbelnr", ""),
                    new solvaFen.Models.TableColumnModel("bsdatum", ""),
                    new solvaFen.Models.TableColumnModel("ff_stueck", "", solvaFen.Enums.ControlTypeCode.Default,
                                    System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", true,
                                    true, true ,false, false, false, false, "", oRow => FuncString.RowNtocG(oRow,
                                                    "bpstueck", "ardez", false, false, false)),
                    new solvaFen.Models.TableColumnModel("bpposnr", ""),
                    new solvaFen.Models.TableColumnModel("sesernr", ""),
                    new solvaFen.Models.TableColumnModel("bskundennr", ""),
                    new solvaFen.Models.TableColumnModel("adname2", ""),
                }
            };
            // The three filters are assigned after construction. Positions 1 and 2 go to
            // FilterValue and FilterValue2. Position 3 is appended to FilterValueList, which
            // requires the model to already hold that list.
            Table.FilterValue = GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(GetValueFromParamByNumberAsString(parameter, 3));
        }
    }
}
