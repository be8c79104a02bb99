/*
 * Configures a lookup dialog over kohkenn and kohtext that returns kohkenn. The whole incoming
 * parameter is kept as the preselection, and the table has an xselect selection column.
 */
namespace dnView.ViewModels.Liforms
{
    using dnI18n.Properties;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Windows;

    public sealed class LiherstViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            this.PreSelectedValue = parameter;

            Window.Id = "liherst";
            // The title is a literal string here, while most sibling dialogs take theirs from
            // Resources.
            Window.Title = "Hersteller Wählen";

            // kohkenn is both the returned value and the first displayed column.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "kohkenn" };

            Table = new TableModel(Window.Id, "")
            {
                SelectionColumnName = "xselect",
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kohkenn", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kohtext", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
                }
            };
        }
    }
}
