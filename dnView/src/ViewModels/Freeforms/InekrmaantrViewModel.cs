/*
 * Shows a grid of document lines filtered by the string parameter, with three footer buttons.
 * RMANR re-selects the current table, asks for a number and saves it against the whole table.
 * RMAANTR saves the selected row with "SPEICHERN" and then acts according to its lfrmaantr value:
 * a form command for 1 to 3, starting the address for 4, a "TEL: " start for 5. It then ends with
 * "COMMIT" or "ROLLBACK", and a commit removes the row from the view. DETAIL and other commands
 * fall through to the base class.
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
    sealed internal class InekrmaantrViewModel : BaseFreeFormViewModel
    {
        #region Overrides

        public override void Init(object parameter)
        {
            // Window is not created here, so it must already exist when Init runs.
            Window.Id = "inekrmaantr";
            Window.Title = dnI18n.Properties.Resources._twtinekrmaantr;
            Window.TableAlignment = AlignmentCode.Bottom;

            Table = new TableModel(Window.Id);
            Table.Columns = new List<TableColumnModel>();
            string lcFilter = ParameterService.GetFirstValueFromParamAsString(parameter);
            // Supplier number and name columns are added only without a filter, and always ahead
            // of the columns appended below.
            if (String.IsNullOrWhiteSpace(lcFilter))
            {
                Table.Columns.Add(new TableColumnModel("lbliefnr", ""));
                Table.Columns.Add(new TableColumnModel("adname2", ""));
            }
            // The cast relies on Columns still being the List assigned above; AddRange then keeps
            // the optional columns first.
            var oColl = (Table.Columns as List<TableColumnModel>);
            var oColls = new List<TableColumnModel>()
            {
                new TableColumnModel("XBELTYPNR"  , "" , ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, false, false, false, false, "", oRow => (oRow.GetString( "lpbeltyp")=="C"?"RS":"GS") + oRow.GetString( "lpbelnr") ),
                new TableColumnModel("lbstatkz"   , "" ),
                new TableColumnModel("lbsanummer" , "" ),
                new TableColumnModel("xArtypAranummer"   , "" ),
                new TableColumnModel("xArben"     , "" ),
                new TableColumnModel("lpstueck"   , "" , ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow => oRow.RowNtocG("lpstueck","ardez" ) ),
                new TableColumnModel("lprmanr"    , "" ),
                new TableColumnModel("lfrmaantr"  , "" , ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", oRow => DDlistCap.GetListCapByIndex("_alfRmaAntr", oRow.GetInt("lfrmaantr"))),
                new TableColumnModel("lfrmaadr"   , "" ),
                new TableColumnModel("lbhinweis"  , "" ),
                new TableColumnModel("lbtext"     , "" )
            };
            oColl.AddRange(oColls);

            // The raw parameter becomes the table filter, even when it is blank.
            Table.FilterValue = lcFilter;

            Window.FooterControls = new List<ControlModel>()
            {
                new ControlModel("RMANR", ControlTypeCode.Button, dnI18n.Properties.Resources._tsg_972, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "RMANR"),
                new ControlModel("RMAANTR", ControlTypeCode.Button, dnI18n.Properties.Resources._tsg_2149, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "RMAANTR"),
                new ControlModel("DETAIL", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbdetail, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "#DETAIL#")
            };

        }

        protected override void ButtonCommand_Execute( object parameter )
        {
            DataRow oRow;
            // No command runs, not even a base one, while the view is missing or empty.
            if( Table.DataView == null || Table.DataView.Count <= 0 ) return;
            switch( parameter as string )
            {
                case "RMANR":
                    // The input dialog opens only after a successful re-select, and the view is
                    // replaced with the fresh result first.
                    var oDdRet2 = FreeSelect.fSelect( "", Table.DataView.Table );
                    if( oDdRet2.elOk )
                    {
                        Table.DataView = oDdRet2.fGetDefaultView();
                        if( DialogService.ShowInputDialog( null, new List<ControlModel>()
                        {
                            new ControlModel("rmanr" , ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_972 )
                        } , out oRow ) )
                        {
                            // The entered rmanr is saved against the whole current table;
                            // cancelling the dialog saves nothing.
                            var oDdRet = FreeSelect.fSpeichern( oRow.GetString( "rmanr" ), Table.DataView.Table );
                            if( !oDdRet )
                                LogException( oDdRet );
                        }
                    }
                    else
                        LogException( oDdRet2.fErrToRetBool() );
                    break;
                case "RMAANTR":
                    if( SelectedRowView == null )
                        break;
                    oRow = SelectedRowView.Row;
                    if( oRow != null )
                    {
                        // "SPEICHERN" starts the save for this row, and the later "COMMIT" or
                        // "ROLLBACK" with a null row ends it, so every path after a successful
                        // save reaches one of them.
                        var oDdRet = FreeSelect.fSpeichern( "SPEICHERN", oRow );
                        if( oDdRet )
                        {
                            bool lbRollback = false;
                            switch( oRow.GetInt( "lfrmaantr" ) )
                            {
                                case 1:
                                case 2:
                                case 3:
                                    // The form command takes lbliefnr, lpbelid and the mode minus
                                    // one, so mode 2 passes 1.
                                    base.ButtonCommand_Execute( "form: beekdru " + oRow.GetInt( "lbliefnr" ) + ", " +
                                        oRow.GetInt( "lpbelid" ) + ", " + ( oRow.GetInt( "lfrmaantr" ) - 1 ) + ", '', 0, '', '', .f., 'MODALTO'" );
                                    dnView.Services.WindowService.SetFocusToFoxPro();
                                    // The question is asked after focus moves back, and only a
                                    // null result rolls back, so a negative answer still commits.
                                    Dialog.Question = "Gedruckt?";
                                    if( DialogResult == null ) lbRollback = true;
                                    break;
                                case 4:
                                    try
                                    {
                                        // Any exception is swallowed and the request still
                                        // commits.
                                        System.Diagnostics.Process.Start( oRow.GetStringEndTrimmed( "lfrmaadr" ) );
                                    }
                                    catch( Exception )
                                    {
                                    }
                                    break;
                                case 5:
                                    // Unlike mode 4, a failure here rolls the request back.
                                    try
                                    {
                                        System.Diagnostics.Process.Start( "TEL: " + oRow.GetStringEndTrimmed( "lfrmaadr" ) );
                                    }
                                    catch( Exception )
                                    {
                                        lbRollback = true;
                                    }
                                    break;
                            }
                            // lfrmaantr values outside 1 to 5 take no action and go straight to
                            // commit.
                            if( lbRollback )
                                FreeSelect.fSpeichern("ROLLBACK", (DataRow)null );
                            else
                            {
                                oDdRet = FreeSelect.fSpeichern( "COMMIT", (DataRow)null );
                                if( !oDdRet )
                                    LogException( oDdRet );
                                else
                                {
                                    // The row leaves only the view after a successful commit, and
                                    // the status text is refreshed to match.
                                    SelectedRowView.Delete();
                                    SetTableStatusText();
                                }
                            }
                        }
                        else
                        {
                            // A failed save rolls back through the DataTable overload and logs the
                            // save error.
                            FreeSelect.fSpeichern("ROLLBACK", (DataTable)null);
                            LogException( oDdRet );
                        }
                    }
                    break;
                default:
                    base.ButtonCommand_Execute( parameter );
                    break;
            }
        }

        #endregion Overrides
    }
}
