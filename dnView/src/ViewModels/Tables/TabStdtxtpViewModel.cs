/*
 * Configures the stdtxtp text table with a one-column grid of titles, so the text itself appears
 * only as an edit control.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabStdtxtpViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabtxtp", Resources._twttxtp, "", "", "", true, true, true, "", "");

            Table = new TableModel("stdtxtp", "", null, null)
            {
                Columns = new List<TableColumnModel>
                {
                    new ("txtitel")
                }
            };

            // txtitel is the key, while tx uses ControlTypeCode.AlwaysEditable and has no grid
            // column.
            ViewControls = new List<ControlModel>
            {
                new ("txtitel", _isKey: true),
                new ("tx", ControlTypeCode.AlwaysEditable)
            };
        }
    }
}
