/*
 * Sets up a tab on the dsvroute table. Init creates a window that carries a second resource
 * string, a four-column table, and four edit controls named after the same columns in the same
 * order. The parameter is not consulted.
 */
#region

using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

#endregion

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View model for the DSVROUTE table view
    /// </summary>
    public sealed class TabVsdsvroutenViewModel : BaseTabViewModel
    {
        #region Methods
        /// <inheritdoc />
        public override void Init(object parameter)
        {
            // Unlike the two-argument WindowModel calls in the other views, this one passes an
            // empty string third and the _tsg_3249 resource fourth, the slot TabVsgpaservViewModel
            // fills with its subtitle.
            Window = new WindowModel("tabdsvroute", Resources._twtdsvroute, "", Resources._tsg_3249);
            Table = new TableModel("dsvroute")
            {
                Columns = new[]
                {
                    new TableColumnModel("uzlandkz"),
                    new TableColumnModel("uzplzv"),
                    new TableColumnModel("uzplzb"),
                    new TableColumnModel("uzroute")
                }
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel("uzlandkz", isPrimaryKey: true),
                new ControlModel("uzplzv"),
                new ControlModel("uzplzb"),
                new ControlModel("uzroute"),
            };
        }
        #endregion
    }
}
