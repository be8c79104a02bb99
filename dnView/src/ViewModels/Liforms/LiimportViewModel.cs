/*
 * Configures a list view model with a three-column table and "imhnr" as the selected-value column.
 * Unlike the other lists here, Init reads nothing from the parameter, so the table gets no filter
 * value.
 */
using System.Collections.Specialized;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Liforms
{
    public class LiimportViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liimport";
            Window.Title = Resources._twtliimport;
            SelectedValueColumnNames = new StringCollection { "imhnr" };
            Table = new TableModel(Window.Id)
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>
                {
                    new TableColumnModel("imhnr"),
                    new TableColumnModel("imhname"),
                    new TableColumnModel("imhbea"),
                },
            };
        }
    }
}
