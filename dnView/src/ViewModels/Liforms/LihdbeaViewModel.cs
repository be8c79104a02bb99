/*
 * Configures a lookup dialog over hbbnummer and kobname that returns hbbnummer. It adds an archive
 * checkbox column unless the first parameter value is 1.
 */
namespace dnView.ViewModels.Liforms
{
    using dnI18n.Properties;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Windows;

    internal class LihdbeaViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lihdbea";
            Window.Title = Resources._twthdbea;

            // Three inherited display flags are set before the table is built; none of them is
            // read again in Init.
            IsViewAllowedToShowAllValues = true;
            CanViewShowIfSingleRow = false;
            IsSilentWhenViewHasEmptyRows = true;

            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection() { "hbbnummer" };

            Table = new TableModel(Window.Id, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("hbbnummer", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("kobname", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
                }
            };

            // The first parameter value, read as an integer, decides the column count. A value of
            // 1 gives two columns, while any other value, for example 0, appends hbbarchiv as a
            // third, checkbox column after the initializer's two.
            var iArchiv = dnView.Services.ParameterService.GetFirstValueFromParamAsInt(parameter);
            if (iArchiv != 1) Table.Columns.Add(new TableColumnModel("hbbarchiv", "", ControlTypeCode.CheckBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""));
        }
    }
}
