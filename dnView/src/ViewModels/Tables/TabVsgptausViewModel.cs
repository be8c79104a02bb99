/*
 * Configures a tab over the vsgptaus table. Init assigns a window titled from a resource string, a
 * four-column table, and one edit control per column in the same order. The Init parameter is
 * ignored.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View model for the VSGPTAUS table view
    /// </summary>
    public sealed class TabVsgptausViewModel : BaseTabViewModel
    {
        #region Methods

        /// <inheritdoc />
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvsgptaus", Resources._twtgpaexportpreis);
            Table = new TableModel("vsgptaus")
            {
                Columns = new[]
                {
                    new TableColumnModel("gtlandkz"),
                    new TableColumnModel("gtzone"),
                    new TableColumnModel("gtgewicht"),
                    new TableColumnModel("gtbetrag")
                }
            };
            // gtlandkz is the only control flagged as primary key, while gtzone, gtgewicht and
            // gtbetrag are created with only their key.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(key: "gtlandkz", isPrimaryKey: true),
                new ControlModel("gtzone"),
                new ControlModel("gtgewicht"),
                new ControlModel("gtbetrag"),
            };
        }

        #endregion
    }
}
