/*
 * Configures a lookup dialog over kakat and katext that returns kakat. It uses the same
 * preselection and xselect setup as LiherstViewModel.
 */
namespace dnView.ViewModels.Liforms
{
    using dnI18n.Properties;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Windows;

    internal sealed class LikatarViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            // The whole parameter object serves as the preselected value.
            this.PreSelectedValue = parameter;

            Window.Id = "likatar";
            Window.Title = Resources._twtkokaar;

            // kakat is both the returned value and the first displayed column.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "kakat" };

            Table = new TableModel(Window.Id, "")
            {
                SelectionColumnName = "xselect",
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kakat", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("katext", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
                }
            };
        }
    }
}
