/*
 * Builds a free-form window listing the entries for one id taken from the parameter, as a grid
 * with a marking column and a single delete button. Init sets up the title, the lookup checkbox,
 * the columns and the footer. It defers the data query to AfterTableIsLoaded, so the grid is
 * filled only once the table exists. ButtonCommand_Execute handles "DELETE" by collecting the
 * marked rows' ids, asking for confirmation and passing the id list with the table to
 * FreeSelect.fDelete; any other command goes to the base class.
 */
using pelveRel;
using dnI18n;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    sealed internal class IneklostordViewModel : BaseFreeFormViewModel
    {
        #region Overrides

        public override void Init(object parameter)
        {
            Window = new WindowModel("ineklostord", dnI18n.Properties.Resources._twtineklostord);
            Window.IsRightContentVisible = false;
            // bzidnr is captured by the AfterTableIsLoaded closure, so the later query uses the
            // value read here.
            int bzidnr = ParameterService.GetFirstValueFromParamAsInt(parameter);

            // The name fetched for bzidnr is appended only when it is not blank, giving a title
            // like "Title - Name".
            string cadname2 = pelveRel.DDFactory.DDFactoryRead.CreateRead("ael").fGetNamePlus(bzidnr);
            if (!string.IsNullOrWhiteSpace(cadname2))
                Window.Title += " - " + cadname2;

            LookupControls = new List<ControlModel>()
            {
                new ControlModel("lAlle", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcballe)
            };

            Table = new TableModel(Window.Id);
            Table.Columns = new List<TableColumnModel>()
            {
                new TableColumnModel("bzkdnr"      , "" ),
                new TableColumnModel("adname2"     , "" ),
                new TableColumnModel("xArtypAranummer"      , "" ),
                new TableColumnModel("arben"       , "" ),
                new TableColumnModel("bzbemerk"    , "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow=> oRow.IsFieldEmpty( "bzbestand0" ) ? oRow.GetString("bzbemerk") : dnI18n.Properties.Resources._tcbkeinbestand.Replace(@"\<",String.Empty) ),
                new TableColumnModel("bzpreis"     , "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow=> pelveRel.FuncString.RowNtocG(oRow,"bzpreis","arvkdez",false,true,false) ),
                new TableColumnModel("bzstueck"    , "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow=> pelveRel.FuncString.RowNtocG(oRow,"bzstueck","ardez") ),
                new TableColumnModel("bzdatum"     , "" ),
                new TableColumnModel("bzbear"      , "" )
            };
            // xselect is the marking column that the delete handler reads with GetBool.
            Table.SelectionColumnName = "xselect";

            AfterTableIsLoaded = () =>
            {
                // On failure the grid keeps whatever DataView it had and the error is only logged.
                pelveRel.DDretDataTable oDdRet = FreeSelect.fSelect(String.Empty, bzidnr.ToString());
                if (oDdRet.elOk)
                    Table.DataView = oDdRet.fGetDefaultView();
                else
                    LogException(oDdRet.fErrToRetBool());
            };

            Window.FooterControls = new List<ControlModel>()
            {
                new ControlModel("bDelete", ControlTypeCode.Button, dnI18n.Properties.Resources._tcbloeschen, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "DELETE" )
            };
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Non-string parameters are dropped here and never reach the base class.
            if (!(parameter is string))
                return;
            switch (parameter as string)
            {
                case "DELETE":
                    if (Table.DataView == null || SelectedRowView == null)
                        break;
                    var oTbl = Table.DataView.Table;
                    // A missing row or field value falls back to 0.
                    int bzsatzid=SelectedRowView?.Row?.GetInt("bzsatzid") ?? 0;
                    // If nothing is marked, the focused row is marked so that delete acts on it; a
                    // bzsatzid of 0 or less is not marked, and the filter then stays empty.
                    if (oTbl.AsEnumerable().Where(x => x.GetBool("xselect")).Count()==0 && bzsatzid>0)
                        SelectedRowView.Row.SetField("xselect", 1);
                    // Produces distinct ids joined by ", ": marked rows with ids 12, 7, 12 give
                    // "12, 7".
                    string sFilter = String.Join(", ", (from x in oTbl.AsEnumerable()
                                                        where x.GetBool("xselect")
                                                        select x.GetInt("bzsatzid")).Distinct().ToList()
                                                        .Select(x => x.ToString().Trim()));
                    if (!String.IsNullOrWhiteSpace(sFilter))
                    {
                        // Setting the question is followed by reading DialogResult; only a true
                        // result deletes, while null or false skips.
                        Dialog.Question = dnI18n.Properties.Resources._t0559_alle_markierte_eintraege_loeschen;
                        if (DialogResult != null && (bool)DialogResult)
                        {
                            pelveRel.DDretBool oDdRet = FreeSelect.fDelete(sFilter, oTbl);
                            // A failure is logged, and the table is not reloaded here.
                            if (!oDdRet)
                                LogException(oDdRet);
                        }
                    }
                    break;
                default:
                    base.ButtonCommand_Execute(parameter);
                    break;
            }
        }

        #endregion Overrides
    }
}
