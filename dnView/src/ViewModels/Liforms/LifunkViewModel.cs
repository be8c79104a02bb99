/*
 * Configures a list view model with kofunk as its selected-value column and a two-column table
 * filtered by the parameter's second value. Init also sets three base-class flags: showing all
 * values is allowed, single-row display is off, and an empty view stays silent. The second
 * column's cells pass through a converter that gets a list index as its parameter.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;//for searching in visualtree
using System.Windows.Data;//for converter
using System.Windows.Media;//for searching in visualtree
using pelveRel;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n.Properties;

namespace dnView.ViewModels.Liforms
{
    public sealed class LifunkViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lifunk";
            Window.Title = Resources._twtlifunk;
            SelectedValueColumnNames = new StringCollection { "kofunk" };
            IsViewAllowedToShowAllValues = true;
            CanViewShowIfSingleRow = false;
            IsSilentWhenViewHasEmptyRows = true;
            Table = new TableModel(Window.Id)
            {
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kofunk"),
                    new TableColumnModel("kofkenn")
                    {
                        ConverterCell = nameof(Converters.BaseListCountDownConverter),
                        ConverterParameterCell = dnI18n.DDlistCap.LISTCAPINDEX_aFunkKenn,
                    },
                },
            };
        }
    }
}
