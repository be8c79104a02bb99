/*
 * Sets up the same kind of table view for the "vsupsexs" table when Init runs. It builds a window
 * model with the string "tabvsupsexs" and a title from Resources, a table with five columns, and
 * one control for each column.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
    public sealed class TabVsabwexsViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabvsupsexs", Resources._twtupsexs);


            // Five columns: "uexsgew" and zones 1 to 4, which are the same names the control list
            // uses, in the same order.
            Table = new TableModel("vsupsexs")
            {
                Columns = new List<TableColumnModel>
                {
                  new TableColumnModel("uexsgew"),
                  new TableColumnModel("uexszone1"),
                  new TableColumnModel("uexszone2"),
                  new TableColumnModel("uexszone3"),
                  new TableColumnModel("uexszone4")
                }
            };

            // No control here passes column, so all five take the constructor's default. Only
            // "uexsgew" is insertable.
            ViewControls = new List<ControlModel>
            {
              new ControlModel("uexsgew", isEnabled: true, isVisible: true, isInsertable: true),
              new ControlModel("uexszone1", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexszone2", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexszone3", isEnabled: true, isVisible: true, isInsertable: false),
              new ControlModel("uexszone4", isEnabled: true, isVisible: true, isInsertable: false)

            };

        }
    }
}
