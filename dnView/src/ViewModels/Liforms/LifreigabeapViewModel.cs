/*
 * Configures a lookup dialog with an eight-column table. The table is filtered by the first two
 * parameter values, and the whole parameter is kept as the preselection. A third parameter value
 * controls whether the user may select. Init computes userIsAllowedToSelect once, then subscribes
 * to User.PropertyChanged. The handler switches CanSelect back to false whenever it turns true
 * while selection is not allowed.
 */
namespace dnView.ViewModels.Liforms
{
    using dnI18n.Properties;
    using dnView.Services;
    using solvaFen;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System;
    using System.Collections.Generic;
    using System.Windows;

    internal class LifreigabeapViewModel : BaseLiformViewModel
    {
        /// <summary>
        /// Set once by Init from the third parameter value and only read afterwards, by
        /// User_PropertyChanged.
        /// </summary>
        private bool userIsAllowedToSelect;

        public override void Init(object parameter)
        {
            // The raw parameter object, not one of its values, is kept as the preselection.
            this.PreSelectedValue = parameter;

            Window.Id = "lifreigabeap";
            Window.Title = Resources._twtlifreigabeap;

            // True only when the third value is blank: "" or "  " gives true, while "1" or "0"
            // gives false. It is computed before the subscription below, so the handler already
            // sees the final value.
            userIsAllowedToSelect = String.IsNullOrWhiteSpace(ParameterService.GetValueFromParamByNumberAsString(parameter, 3)) && !ParameterService.GetValueFromParamByNumberAsString(parameter, 3).Contains("1");
            User.PropertyChanged += User_PropertyChanged;

            // Only xTyp and palfdnr get headers here; the palfdnr header joins two resource
            // strings with a space.
            Table = new TableModel(Window.Id, "")
            {
                SelectionColumnName = "xselect",
                FilterValue = dnView.Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 1),
                FilterValue2 = dnView.Services.ParameterService.GetValueFromParamByNumberAsString(parameter, 2),
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xTyp", Resources._tsg_489, ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("krlfdnr", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("palfdnr", Resources._tsg_19 + " " + Resources._tsg_38, ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("xName", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("xApName", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("pafunk", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("paemail", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, ""),
                    new TableColumnModel("patelefon1", "", ControlTypeCode.TextBlock, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "")
                }
            };
        }

        private void User_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Reacts only to CanSelect. When it becomes true while selection is not allowed, it is
            // set back to false. If that assignment raises the event again, CanSelect is then
            // false and the handler does nothing, so it cannot loop.
            if (e.PropertyName == nameof(User.CanSelect))
            {
                if (User.CanSelect && !userIsAllowedToSelect)
                {
                    User.CanSelect = false;
                }
            }
        }
    }
}
