/*
 * Init configures the tab for the fimand table and uses the _twtstman resource for both title
 * arguments of the window. The table shows four columns while the form has nine controls, so
 * adname1, adname3, adlandkz, adplz and adland appear only as controls.
 */
using dnView.ViewModels.Tables;
using solvaFen.Enums;
using solvaFen.Models;
using dnI18n.Properties;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabFimandViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabfimand", dnI18n.Properties.Resources._twtstman, "", dnI18n.Properties.Resources._twtstman);
            Table = new TableModel("fimand")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("fmmankey"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("adstrasse"),
                    new TableColumnModel("adort")
                }
            };
            // Unlike the other tabs here, the summary field fmmankey is not marked required, and
            // adname2 is the only required control.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("fmmankey", isSummary: true),
                new ControlModel("adname1"),
                new ControlModel("adname2", required: true),
                new ControlModel("adname3"),
                new ControlModel("adstrasse"),
                new ControlModel("adlandkz"),
                new ControlModel("adplz"),
                new ControlModel("adort"),
                new ControlModel("adland")

            };
        }
    }
}
