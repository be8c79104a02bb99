/*
 * Sets up a tab over "kormalf" and ignores its parameter. The grid shows eight columns, while the
 * form edits only four fields.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
	public sealed class TabRmalfViewModel : BaseTabViewModel
	{
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABRMALF", Resources._twttabrmalf, "", Resources._tsg_2542, "", true, true, true);

            Table = new TableModel("kormalf")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("sllfnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("slherst"),
                    new TableColumnModel("kohtext"),
                    new TableColumnModel("slrmalf"),
                    new TableColumnModel("xRmaName")
                }
            };

            // "slidnr" appears only here. The grid columns aranummer, arben, adname2, kohtext and
            // xRmaName have no control.
            ViewControls = new List<ControlModel>
                {
					new ControlModel("slidnr"),
					new ControlModel("sllfnummer"),
					new ControlModel("slherst"),
					new ControlModel("slrmalf")
                };
        }
	}
}
