/*
 * Builds a fixed table view for koparpro with a window keyed "tabparpro" and a localized title. It
 * sets up three grid columns and an edit form with one text box for each of the same fields. The
 * parameter passed to Init is never read.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabParProViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabparpro", Resources._twtparpro);
            Table = new TableModel("koparpro")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kppkz"),
                    new TableColumnModel("kppbez"),
                    new TableColumnModel("kppmaxmenge")
                }
            };
            // Each grid column has a form control with the same field name, so the grid and the
            // form show the same fields.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kppkz", ControlTypeCode.TextBox),
                new ControlModel("kppbez", ControlTypeCode.TextBox),
                new ControlModel("kppmaxmenge", ControlTypeCode.TextBox)
            };
        }
    }
}
