/*
 * Builds the customer tab: Init sets the window id and title, a four-column grid over the "kunden"
 * table, and the edit controls.
 */
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKundenViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                "tabkunden",
                Resources._twtstkd);

            // Grid columns are a subset of the edit fields below; the list shows adname2, not
            // adname1.
            Table = new TableModel("kunden")
            {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("kdnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("adstrasse"),
                    new TableColumnModel("adort")
                }
            };

            #region Bearbeitungsfelder
            // The edit form covers nine fields while the grid shows four; kdnummer is the only
            // control marked as key field.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kdnummer",
                    isKeyField: true),
                new ControlModel("adname1"),
                new ControlModel("adname2"),
                new ControlModel("adname3"),
                new ControlModel("adstrasse"),
                new ControlModel("adlandkz"),
                new ControlModel("adplz"),
                new ControlModel("adort"),
                new ControlModel("adland")
            };
            #endregion
        }
    }
}
