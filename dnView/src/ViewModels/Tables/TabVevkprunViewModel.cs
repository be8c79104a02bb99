/*
 * Sets up the tab for table "vepprun": window metadata, three grid columns, and edit controls in
 * four blocks. The column names in a block share a final letter: a, e, l or g. Each block is
 * headed by a localized literal and holds a mode combo, a direction combo, a decimals textbox and
 * an amount textbox. Init then registers a column-change handler. It maps a changed mode, decimals
 * or amount column to its block's mode column, and RundenRefresh then zeroes and enables or
 * disables the block's other fields. _rundenAktiv keeps the writes RundenRefresh makes from
 * starting another refresh.
 */
using dnI18n;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using dnI18n.Properties;
using static ExeStart.DDman;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// VevkprunTable
    /// </summary>
    internal sealed class TabVevkprunViewModel : BaseTabViewModel
    {
        /// <summary>
        /// True only while the change handler runs RundenRefresh; it is read to skip nested
        /// handling.
        /// </summary>
        private bool _rundenAktiv;
        /// <summary>
        /// The parameter is ignored. The models are assigned first and AfterDataColumnIsChanged
        /// last; the handler has no effect while CurrentRow is null.
        /// </summary>
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                formName: "tabvevkprun",
                name: Resources._twtvevkprun,
                cursorState: "",
                message: "",
                tsgMessage: "",
                panelIsVisible: true,
                controlIsVisible: true,
                showIcon: true,
                xamlPath: "",
                backgroundPicture: "");

            Table = new TableModel(
                    tabelle: "vepprun",
                    order: "",
                    columns: null,
                    foreignFields: null,
                    alphaTabPar: "",
                    originalName: "");

            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("aapbez", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                new TableColumnModel("aapbem", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                new TableColumnModel("auwaehrung", "", ControlTypeCode.ddText, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "")
            };

            // Each combo pairs a ListZeroIndexConverter with an items source built from the same
            // list key: _aRundArt for mode fields, _aRundRich for direction fields. The
            // ddTsgLiteral entries pass a localized text as the field and come before the block
            // they head.
            ViewControls = new List<ControlModel>
            {
                new ControlModel(field: "aupid"
                    , controlType  : ControlTypeCode.ddLabel
                    , inSourceName : "livkppar"
                    , listSource   : nVoreinstellungen),
                
                new ControlModel(field: "auwaehrung"
                    , controlType  : ControlTypeCode.ddTextbox),
                
                new ControlModel(field: Resources._tsg_134
                    , controlType  : ControlTypeCode.ddTsgLiteral),
                
                new ControlModel(field: "auarta"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundArt")
                    , itemsSource  : DDlistCap.GetListCap("_aRundArt")),
                
                new ControlModel(field: "auricha"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundRich")
                    , itemsSource  : DDlistCap.GetListCap("_aRundRich")),
                
                new ControlModel(field: "audeza"
                    , controlType  : ControlTypeCode.ddTextbox),
                
                new ControlModel(field: "auzahla"
                    , controlType  : ControlTypeCode.ddTextbox),
                
                new ControlModel(field: Resources._tsg_135
                    , controlType  : ControlTypeCode.ddTsgLiteral),
                
                new ControlModel(field: "auarte"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundArt")
                    , itemsSource  : DDlistCap.GetListCap("_aRundArt")),
                
                new ControlModel(field: "auriche"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundRich")
                    , itemsSource  : DDlistCap.GetListCap("_aRundRich")),
                
                new ControlModel(field: "audeze"
                    , controlType  : ControlTypeCode.ddTextbox),
                
                new ControlModel(field: "auzahle"
                    , controlType  : ControlTypeCode.ddTextbox),
                
                new ControlModel(field: Resources._tsg_136
                    , controlType  : ControlTypeCode.ddTsgLiteral),

                new ControlModel(field: "auartl"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundArt")
                    , itemsSource  : DDlistCap.GetListCap("_aRundArt")),

                new ControlModel(field: "aurichl"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundRich")
                    , itemsSource  : DDlistCap.GetListCap("_aRundRich")),
                
                new ControlModel(field: "audezl"
                    , controlType  : ControlTypeCode.ddTextbox),
               
                new ControlModel(field: "auzahll"
                    , controlType  : ControlTypeCode.ddTextbox),
                
                new ControlModel(field: Resources._tsg_840
                    , controlType  : ControlTypeCode.ddTsgLiteral),

                new ControlModel(field: "auartg"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundArt")
                    , itemsSource  : DDlistCap.GetListCap("_aRundArt")),

                new ControlModel(field: "aurichg"
                    , controlType  : ControlTypeCode.ddCombo
                    , converter    : new ListZeroIndexConverter("_aRundRich")
                    , itemsSource  : DDlistCap.GetListCap("_aRundRich")),
                
                new ControlModel(field: "audezg"
                    , controlType  : ControlTypeCode.ddTextbox),
               
                new ControlModel(field: "auzahlg"
                    , controlType  : ControlTypeCode.ddTextbox)
            };

            // A change to a mode (auart*), decimals (audez*) or amount (auzahl*) column sets up its
            // block again. Edits to direction do not trigger this.
            AfterDataColumnIsChanged = e =>
            {
                // Skipped when no row is current or while a refresh is already running.
                if (CurrentRow != null && !_rundenAktiv)
                {
                    // Mode columns are named one by one, but decimals and amount columns match by
                    // prefix, so any column starting with audez or auzahl triggers a refresh.
                    if (e.Column.ColumnName == "auarta"
                     || e.Column.ColumnName == "auarte"
                     || e.Column.ColumnName == "auartl"
                     || e.Column.ColumnName == "auartg"
                     || e.Column.ColumnName.StartsWith("auzahl")
                     || e.Column.ColumnName.StartsWith("audez"))
                    {
                        _rundenAktiv = true;
                        try
                        {
                            // The block letter is the column name's last character. For example, a
                            // change to "audeze" yields 'e' and refreshes "auarte". This relies on
                            // every column in a block ending in the same letter.
                            RundenRefresh(CurrentRow, "auart" + e.Column.ColumnName.Last());
                        }
                        finally
                        {
                            // Cleared in finally so that an exception in RundenRefresh does not
                            // leave later edits ignored.
                            _rundenAktiv = false;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Expects feldName to be a mode column, auart plus the block letter. Decimals and amount
        /// exclude each other: each stays open only while the mode is above zero and the other is
        /// zero; otherwise it is set to 0. Direction follows the mode alone. The branch that zeroes
        /// a field passes true to SetDisablingState, the other branch false.
        /// </summary>
        private void RundenRefresh(DataRow row, string feldName)
        {
            // The sibling names reuse the mode column's last letter, e.g. "auartl" gives auzahll,
            // audezl and aurichl.
            var z20 = "auzahl" + feldName.Last();
            var d19 = "audez"  + feldName.Last();
            var r18 = "aurich" + feldName.Last();

            // Field<T> needs the exact stored types: byte for mode, decimal for amount, int for
            // decimals. It throws on DBNull for these value types.
            if (row.Field<byte>(feldName) > 0 && row.Field<decimal>(z20) == 0)
            {
                SetDisablingState(false, d19, "", false);
            }
            else
            {
                row.SetField(d19, 0);
                SetDisablingState(true, d19, "", false);
            }

            // Decimals is read after the step above may have zeroed it. With mode 1, amount 5 and
            // decimals 3, decimals is cleared first and amount then stays open. With mode 1,
            // amount 0 and decimals 2, amount is cleared and locked.
            if (row.Field<byte>(feldName) > 0 && row.Field<int>(d19) == 0)
            {
                SetDisablingState(false, z20, "", false);
            }
            else
            {
                row.SetField(z20, 0);
                SetDisablingState(true, z20, "", false);
            }

            // Mode 0 therefore zeroes decimals, amount and direction together.
            if (row.Field<byte>(feldName) > 0)
            {
                SetDisablingState(false, r18, "", false);
            }
            else
            {
                row.SetField(r18, 0);
                SetDisablingState(true, r18, "", false);
            }

        }
    }
}
