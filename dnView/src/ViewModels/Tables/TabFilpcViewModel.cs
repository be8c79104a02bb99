/*
 * Init sets up a minimal tab for the KOFILPC table: a window from resource strings, two grid
 * columns and two matching controls, with kfpkz as the required summary field.
 */
using dnView.ViewModels.Tables;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n.Properties;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabFilpcViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABFILPC", dnI18n.Properties.Resources._twttabfilpc, "", dnI18n.Properties.Resources._tsg_107);
            Table = new TableModel("KOFILPC");
            // Columns is assigned after construction rather than in an object initializer, which
            // leaves Table in the same state.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("kfpkz"),
                new TableColumnModel("kfppcname")
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kfpkz", required: true, isSummary: true),
                new ControlModel("kfppcname")
            };
        }
    }
}
