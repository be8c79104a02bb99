/*
 * Sets up a list window of five columns filtered by the first parameter position. The result is
 * taken from seserid. CanViewShowIfSingleRow is set to false. Unlike the sealed classes around it,
 * this class is left open for subclassing.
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
    public class LisnausViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lisnaus";
            Window.Title = dnI18n.Properties.Resources._twtlisnaus;
            // Set before the table is built. LitbezViewModel sets the same flag.
            CanViewShowIfSingleRow = false;
            // seserid is part of the result but is not one of the five displayed columns.
            SelectedValueColumnNames = new StringCollection()
            {
                "seserid",
            };
            Table = new solvaFen.Models.TableModel(Window.Id, "", null, null, "", "")
            {
                Columns = new List<solvaFen.Models.TableColumnModel>()
                {
                    new solvaFen.Models.TableColumnModel("xArtypAranummer", ""),
                    new solvaFen.Models.TableColumnModel("arben", ""),
                    new solvaFen.Models.TableColumnModel("sedatum", ""),
                    new solvaFen.Models.TableColumnModel("sekdnummer", ""),
                    new solvaFen.Models.TableColumnModel("adname2", ""),
                },
                FilterValue = GetFirstValueFromParamAsString(parameter),
            };
        }
    }
}
