/*
 * Sets up the table view for "provkd", optionally tied to one customer number taken from the
 * opening parameter. When a positive number is given, it is appended to the window title, passed
 * to the table model as text, and the key field becomes read-only.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabProvkdViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabprovkd", Resources._twtprovkd, "", Resources._tsg_67, "", true, true, true, "", "");
            int customer = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // Zero maps to empty text; for example 42 becomes "42".
            string customerText = customer == 0 ? "" : customer.ToString();
            // A negative number still yields text for the table model, but it neither changes the
            // title nor locks the key field.
            if (customer > 0)
            {
                Window.Title = Window.Title + " (" + customerText + ")";
            }

            Table = new TableModel("provkd", "", null, null, customerText, "")
            {
                Columns = new List<TableColumnModel>
                {
                    TabModels.Column("pkdnummer"),
                    TabModels.Column("pkdbea"),
                    TabModels.Column("pkdproz")
                }
            };

            var controls = new List<ControlModel>();
            // With a customer given, the key "pkdnummer" can't be edited.
            controls.Add(TabModels.Control("pkdnummer", isKey: true, isReadOnly: customer > 0));
            controls.Add(TabModels.Control("pkdbea"));
            controls.Add(TabModels.Control("pkdproz"));
            ViewControls = controls;
        }
    }
}
