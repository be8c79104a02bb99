/*
 * Configures the window, grid and edit form of a table tab over "koprojpr"; Init ignores its
 * parameter. The grid and the form mostly share fields, but the grid shows "aranummer" while the
 * form edits "pjidnr", and the form also gets a panel holding "pjdatumv" and "pjdatumb".
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
	public sealed class TabProjprViewModel : BaseTabViewModel
	{
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABPROJPR", dnI18n.Properties.Resources._twtprojpr, "", dnI18n.Properties.Resources._tsg_107, "", true, true, true);

            Table = new TableModel("koprojpr")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("pjkz"),
                    new TableColumnModel("pjlfnummer"),
                    new TableColumnModel("pjkdnummer"),
                    new TableColumnModel("aranummer"),
                    new TableColumnModel("pjekpreis"),
                    new TableColumnModel("pjvkpreis")
                }
            };

            var controls = new List<ControlModel>
                {
                    new ControlModel("pjkz", IsFocused: true),
                    new ControlModel("pjlfnummer"),
                    new ControlModel("pjkdnummer"),
                    new ControlModel("pjidnr"),
                    new ControlModel("pjekpreis"),
                    new ControlModel("pjvkpreis")
                };

            // The panel is built with positional arguments and appended after the plain controls.
            // Its two children name each other as TaborderNext, with Taborder 1 and 2.
            controls.Add(new ControlModel("PanelDatumVonBis", ControlTypeCode.Panel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel> 
            { 
                new ControlModel("pjdatumv", TaborderNext: "pjdatumb", Taborder: 1), 
                new ControlModel("pjdatumb", TaborderNext: "pjdatumv", Taborder: 2)
            }));
            // Assigned only after the panel is added, so ViewControls receives all seven entries.
            ViewControls = controls;
        }
	}
}
