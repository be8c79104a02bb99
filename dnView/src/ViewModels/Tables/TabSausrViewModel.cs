/*
 * Configures a tab for the KOSAUSR table, whose grid lists only the key column while the edit form
 * also offers the kosoefauf field.
 */
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSausrViewModel : BaseTabViewModel
    {
        #region Methods

        public override void Init(object parameter)
        {
            Window
                = new WindowModel("TABSAUSR",
                    Resources._twttabsausr, "", Resources._tmzemmausrichtung, "");

            Table
                = new TableModel("KOSAUSR")
                {
                    Columns
                        = new List<TableColumnModel>
                        {
                            new TableColumnModel("KOSAUSR"),
                        }
                };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("KOSAUSR", isKey: true),
                new ControlModel("kosoefauf"),
            };
        }

        #endregion
    }
}
