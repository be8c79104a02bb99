/*
 * Describes the tab for table "adressen". Init fills inherited properties: the window metadata for
 * form "tabadressen", a table model with four grid columns, and nine textbox edit controls.
 * adname2 is shown in the grid, but among the edit controls only its control is marked disabled.
 * The class keeps no state of its own.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// AdressenTable
    /// </summary>
    public sealed class TabAdressenViewModel : BaseTabViewModel
    {
        /// <summary>
        /// The parameter is ignored. Every call builds new models and replaces any earlier Window,
        /// Table and ViewControls.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                formName   : "tabadressen",
                name       : Resources._twtdsadressen,
                cursorState: "",
                message    : Resources._tve_1483,
                tsgMessage : "",
                panelIsVisible: true,
                controlIsVisible: true,
                showIcon: true,
                xamlPath: "",
                backgroundPicture: "");

            // Table is created with columns: null and gets its column list in the next statement.
            // Table must be assigned first, or setting Table.Columns throws a
            // NullReferenceException.
            Table = new TableModel(
                    tabelle: "adressen",
                    order: "",
                    columns: null,
                    foreignFields: null,
                    alphaTabPar: "",
                    originalName: "");

            // Every grid column passes the same positional arguments except the field name. A new
            // column can copy a line and change only its first argument.
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("adnummer", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                new TableColumnModel("adname2", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                new TableColumnModel("adstrasse", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                new TableColumnModel("adort", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "")
            };

            // There are more edit controls than grid columns: adname1, adname3, adlandkz, adplz
            // and adland appear only here. Only adname2 passes disabled.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(field: "adnummer"
                    , controlType  : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adname1"
                    , controlType  : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adname2"
                    , controlType  : ControlTypeCode.ddTextbox
                    , disabled     : true),

                new ControlModel(field: "adname3"
                    , controlType  : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adstrasse"
                    , controlType : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adlandkz"
                    , controlType : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adplz"
                    , controlType : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adort"
                    , controlType : ControlTypeCode.ddTextbox),

                new ControlModel(field: "adland"
                    , controlType : ControlTypeCode.ddTextbox)
            };

        }
    }
}
