/*
 * Sets up a lookup dialog that shows eight text columns and returns the kobspkey value of the
 * chosen row. Init never reads its parameter and sets no filter values. Unlike several sibling
 * dialogs, it names no selection column on the table, and every column uses the same flag set with
 * no value converter, so each cell shows its field as stored.
 */
namespace dnView.ViewModels.Liforms
{
    using dnI18n.Properties;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Windows;

    internal class LibelsperrViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "libelsperr";
            Window.Title = Resources._twtlibelsperr;
            // The returned key is also the first displayed column, so the user sees in the list
            // the same value that is handed back after selection.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "kobspkey" };

            // TableModel receives Window.Id as its name, so the id has to be assigned above before
            // this construction runs; moving the table setup earlier would give it an empty or
            // stale name.
            Table = new TableModel(Window.Id, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kobspkey", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobsptext", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobspbea", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobspsamm", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobsplief", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobsprg", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobspkbed", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobspautoaufl", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
                }
            };
        }
    }
}
