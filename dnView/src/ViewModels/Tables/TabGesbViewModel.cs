/*
 * Configures a two-field table screen on the kogesber table, with kogkenn as the key control and
 * focus starting on kogtext. Init calls the base class's SetClassFile after Window, Table and
 * ViewControls have been assigned.
 */
using System.Collections.Generic;
using log4net;

using solvaFen.Enums;
using solvaFen.Models;

using dnI18n.Properties;


namespace dnView.ViewModels.Tables
{
    public sealed class TabGesbViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window  = new WindowModel("tabgesb", Resources._twtkogesb);

            Table = new TableModel("kogesber")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kogkenn"),
                    new TableColumnModel("kogtext")
                }
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("kogkenn", isKey: true),
                new ControlModel("kogtext", isFocused: true),
            };

            SetClassFile();
        }
    }
}
