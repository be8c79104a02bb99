/*
 * Init configures the tab for the KOFIL table, assigning a window built from resource strings,
 * nine grid columns and thirteen edit controls to properties inherited from BaseTabViewModel. The
 * parameter argument is never read.
 */
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n.Properties;
using System.Collections.Generic;
using System.Windows;


namespace dnView.ViewModels.Tables
{
    public sealed class TabFilViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The window gets resource strings as its second and fourth arguments and an empty
            // string as its third, the same pattern as the other tabs in this folder.
            Window = new WindowModel("TABFIL", dnI18n.Properties.Resources._tsg_2589, "", dnI18n.Properties.Resources._tsg_107);
            Table = new TableModel("KOFIL")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kflkz"),
                    new TableColumnModel("kflbez"),
                    new TableColumnModel("kfllagervk"),
                    new TableColumnModel("kfllagerek"),
                    new TableColumnModel("kfllagerwe"),
                    new TableColumnModel("kfkdnummer"),
                    new TableColumnModel("kflfnummer"),
                    new TableColumnModel("kfllagerwm"),
                    new TableColumnModel("kflfilwm")
                }
            };
            // The control order differs from the column order. kfllagervk, kfllagerek, kfllagerwm
            // and kfllagerwe use StockControlModel instead of ControlModel. Five controls pass
            // isVisibilityInGrid: false. kfEigLfdNr, kfentfern, kflzentrale and kflsignat have no
            // matching entry in Table.Columns, and kflsignat spans two rows.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kflkz", required: true, isSummary: true),
                new ControlModel("kflbez"),
                new ControlModel("kflfilwm"),
                new StockControlModel("kfllagervk"),
                new StockControlModel("kfllagerek"),
                new ControlModel("kfkdnummer"),
                new ControlModel("kflfnummer"),
                new ControlModel("kfEigLfdNr", isVisibilityInGrid: false),
                new ControlModel("kfentfern", isVisibilityInGrid: false),
                new ControlModel("kflzentrale", isVisibilityInGrid: false),
                new StockControlModel("kfllagerwm", isVisibilityInGrid: false),
                new StockControlModel("kfllagerwe", isVisibilityInGrid: false),
                new ControlModel("kflsignat", rowSpan: 2)
            };
        }
    }
}
