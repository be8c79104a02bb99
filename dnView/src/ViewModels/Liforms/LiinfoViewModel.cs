/*
 * Configures a lookup dialog over four ih columns and returns two of them for the chosen row. The
 * parameter is never read, and no selection column is named.
 */
namespace dnView.ViewModels.Liforms
{
    using dnI18n.Properties;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Windows;

    public sealed class LiinfoViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "liinfo";
            Window.Title = Resources._twtliinfo;
            // The chosen row yields both ihnr and ihname, the first two displayed columns; ihkat
            // and ihdate are only shown.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "ihnr", "ihname" };

            Table = new TableModel(Window.Id, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("ihnr", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("ihname", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("ihkat", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("ihdate", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
                }
            };
        }
    }
}
