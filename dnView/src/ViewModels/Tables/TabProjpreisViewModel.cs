/*
 * Configures the table screen for "koprojyy" in one of two modes, chosen by the first value of the
 * Init parameter. In picker mode it builds the read object with "1", clears two of its flags and
 * gives the window a "_SELECT" id. It also shows four columns, sets no detail controls and, after
 * the table loads, revokes the user's delete, edit and design flags. Otherwise it shows ten
 * columns and a detail form, and rebuilds the "pymaxmenge" caption on every row change.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabProjpreisViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // Every later branch depends on this flag; a parameter that yields false leads to the
            // normal editing layout.
            bool isForParameterSelectItem = ParameterService.GetFirstValueFromParamAsBoolean(parameter);
            // The read object for "koprojyy" is created with "1" in picker mode and "0" otherwise,
            // so it is built before any other setup relies on DorteRex.
            DorteRex = DDFactoryRead.CreateRead("koprojyy", isForParameterSelectItem ? "1" : "0");
            // In picker mode, elBerechtigungView and elBerEditVorhanden are cleared straight after
            // creation, before Window or Table exist.
            if (isForParameterSelectItem) { DorteRex.elBerechtigungView = false; DorteRex.elBerEditVorhanden = false; }

            Window = new WindowModel("TABPROJPREIS", dnI18n.Properties.Resources._twtprojpr, "", "", "", true, true, true);


            // The table is created without columns; each branch below assigns its own column list.
            Table = new TableModel("koprojyy");

            if (isForParameterSelectItem)
            {
                // Window must already be assigned above, because its Id is changed in place. The
                // suffix gives picker mode the id "TABPROJPREIS_SELECT", separate from the normal
                // screen's id.
                Window.Id += "_SELECT";
                Window.IsRightContentVisible = false;

                // Picker mode shows only four columns, assigns no ViewControls and hides the
                // right-hand content.
                Table.Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("pykz", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pybez", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pydatumv", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pydatumb", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                };

                // This runs after the table has loaded, so these User flags are set then rather
                // than during Init.
                AfterTableIsLoaded = () =>
                {
                    User.IsAllowedToDelete = false;
                    User.IsAllowedToEdit = false;
                    User.IsAllowedToDesign = false;
                };
            }
            else
            {
                // "xArtypAranummer", "arben" and "xRestMenge" appear as columns without matching
                // detail controls. "xRestMenge" is still needed, because the caption callback
                // reads it from the current row.
                Table.Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("pykz", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pybez", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pyekpreis", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("xArtypAranummer", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("arben", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pydatumv", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pydatumb", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pyfrontup", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("pymaxmenge", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                    new TableColumnModel("xRestMenge", "", ControlTypeCode.None, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true),
                };


                // The "pydatumv"/"pydatumb" pair is one factory-built panel rather than two
                // controls. "pyidnr" is a control with no grid column.
                ViewControls = new List<ControlModel>()
                {
                    new ControlModel("pykz", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true) { },
                    new ControlModel("pybez", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                    ControlModelFactory.GetDatePanelModel("pydatumv", "pydatumb"),
                    new ControlModel("pyidnr", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                    new ControlModel("pyekpreis", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                    new ControlModel("pymaxmenge", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                    new ControlModel("pyfrontup", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true) { },
                };

                // The caption is rebuilt on each row change so that it tracks that row's value.
                AfterCurrentRowIsChanged = () =>
                {
                    // If the translated "PYMAXMENGE" text is A and the resource text is B, a row
                    // whose xRestMenge is 12 gives "A ( B: 12 ) ", trailing space included.
                    ChangeColumnCaption(DDCap.fTsgInSprache("PYMAXMENGE", false) + " ( " + dnI18n.Properties.Resources._tsg_243 + ": " + CurrentRow.GetString("xRestMenge") + " ) ", "pymaxmenge", "", false);
                };
            }
        }
    }
}
