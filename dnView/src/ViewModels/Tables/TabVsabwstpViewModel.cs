/*
 * Configures a tab that shows and edits the vsupsstd table. Init builds the window model, six grid
 * columns, and six edit controls whose keys repeat the column names in the same order. The
 * parameter passed to Init is never read.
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
    /// View model for the VSUPSSTD table view
    /// </summary>
    public sealed class TabVsabwstpViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvsupsstd", Resources._twtupsstp);

            Table = new TableModel("vsupsstd")
            {
                Columns = new[]
                {
                    new TableColumnModel("ustdgew"), new TableColumnModel("ustdzone1"), new TableColumnModel("ustdzone2"),
                    new TableColumnModel("ustdzone3"), new TableColumnModel("ustdzone4"), new TableColumnModel("ustdzone5")
                }
            };

            // Each control key matches a column key above, and only ustdgew is flagged as the
            // primary key, so a change to the column list needs the same change here.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(key: "ustdgew", isPrimaryKey: true), new ControlModel("ustdzone1"),
                new ControlModel("ustdzone2"), new ControlModel("ustdzone3"),
                new ControlModel("ustdzone4"), new ControlModel("ustdzone5")
            };
        }
    }
}
