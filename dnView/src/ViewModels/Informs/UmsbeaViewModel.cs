/*
 * Sets up the umsbea inform window. Four lookup inputs (a number field, a from/to date pair, a
 * sort dropdown and a sums-only checkbox) drive the base lookup, whose results fill a ten-column
 * table styled by each row's xSort value. After each lookup, EnableEmail switches the e-mail
 * button on or off. After the table loads, a ColumnChanged handler on the lookup row reapplies the
 * sums-only row filter whenever the checkbox changes. The print and e-mail buttons are handled
 * here, and other string commands go to the base class.
 */
using dnI18n;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Interfaces;

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    sealed class UmsbeaViewModel : BaseInformViewModel
    {
        public override void Init(object parameter = null)
        {
            // Set before the TableModel is built, because its constructor receives Window.Id.
            Window.Id = "umsbea";
            Window.Title = dnI18n.Properties.Resources._twtumsbea;

            User.CanEdit = false;

            // nBea starts at "0", which EnableEmail treats as no entry when it reads the first
            // lookup-row value.
            var controls = new List<solvaFen.Models.ControlModel>()
            {
                new solvaFen.Models.ControlModel("nBea", ControlTypeCode.Text, dnI18n.Properties.Resources._tsg_12) { Tag = "kobea", SelectedValue = "0" },
            };
            controls.Add(
                new solvaFen.Models.ControlModel("DatumVonBis", ControlTypeCode.CompoundedControl)
                {
                    SubControls = new List<solvaFen.Models.ControlModel>()
                    {
                        new solvaFen.Models.ControlModel("dDatumv", ControlTypeCode.Date, dnI18n.Properties.Resources._tsg_275),
                        new solvaFen.Models.ControlModel("dDatumb", ControlTypeCode.Date, dnI18n.Properties.Resources._tsg_276),
                    }
                }
            );
            // The dropdown's items and its default both come from the "_umsbeaSortierung" list,
            // with the entry at index 0 as the default, so the two stay in step when the list
            // changes.
            controls.Add(
                new solvaFen.Models.ControlModel("xSort", ControlTypeCode.Dropdown, dnI18n.Properties.Resources._tsg_1511, "", null, false, null, null,
                DDlistCap.GetListCap("_umsbeaSortierung"), 2)
            { SelectedValue = DDlistCap.GetListCapByIndex("_umsbeaSortierung", 0) });
            // Starts unchecked; Table_ColumnChanged turns later changes of this value into a row
            // filter.
            controls.Add(
                new solvaFen.Models.ControlModel("nurSummenZeilen", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbnursummen, "", null, false, null, null, null, 2)
                { SelectedValue = false }
            );
            LookupControls = controls;

            Table = new solvaFen.Models.TableModel(Window.Id)
            {
                Columns = new List<solvaFen.Models.TableColumnModel>
                {
                    new solvaFen.Models.TableColumnModel("xBeaNr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("xBeaName", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("xText", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("bsdatum", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("bskundennr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true, ""),
                    new solvaFen.Models.TableColumnModel("adname2", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("ff_vkpreis", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("ff_ekpreis", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("xRoh", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                    new solvaFen.Models.TableColumnModel("xRohProz", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, ""),
                },
            };
            // Styles are evaluated per row from its xSort field, which is not one of the columns
            // listed above. "1" or "2" highlights a row, "3" strikes it through, and any other
            // value, such as " ", leaves it plain.
            Table.SetStyle(ContentStyleCode.Highlighted, oRow => oRow.Field<string>("xSort") == "1" || oRow.Field<string>("xSort") == "2");
            Table.SetStyle(ContentStyleCode.Strikethrough, oRow => oRow.Field<string>("xSort") == "3");

            // Order matters: EnableEmail addresses the e-mail button as FooterControls[1]. It
            // starts disabled until the first lookup.
            Window.FooterControls = new List<solvaFen.Models.ControlModel>()
            {
                new solvaFen.Models.ControlModel("DRUCKEN", ControlTypeCode.Button, dnI18n.Properties.Resources._tsg_1470, Command: "DRUCKEN"),
                new solvaFen.Models.ControlModel("EMAIL", ControlTypeCode.Button, dnI18n.Properties.Resources._tsg_35, Command: "#EMAIL#") { IsDisabled = true }
            };

            // Runs after every lookup, so the e-mail button follows the new result.
            AfterLookupCommandExecuted = () => EnableEmail();
            // Attached only once the table is loaded, because the handler hangs on
            // LookupRow.Table; before that, checkbox changes trigger no filtering.
            AfterTableIsLoaded = () => this.LookupRow.Table.ColumnChanged += Table_ColumnChanged;
        }



        /// <summary>
        /// The state is recomputed from scratch on each call. For example, 12 rows with "0" in the
        /// first lookup value keep the button disabled, while 12 rows with "4711" enable it.
        /// </summary>
        private void EnableEmail()
        {
            // E-mail stays disabled while there are no rows or the processor field is blank or
            // is the default "0".
            Window.FooterControls[1].IsDisabled = (Table.DataView == null || Table.DataView.Count == 0 || string.IsNullOrWhiteSpace(this.LookupRow[0].ToString()) || this.LookupRow[0].ToString().Trim() == "0");
        }



        /// <summary>
        /// Handles DRUCKEN and #EMAIL# itself; other commands fall through to the default branch.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            switch (parameter as string)
            {
                case "DRUCKEN":
                    // Printing needs a loaded view, a selected row and the lookup row; if any one
                    // is missing, the click does nothing.
                    if (this.Table.DataView != null && this.SelectedRowView != null && this.LookupRow != null)
                    {
                        // Positions 1 and 2 are read as the from and to values. The header passed
                        // to print reads "<from text> sVon <to text> sBis".
                        string sVon = this.LookupRow[1] != null ? this.LookupRow[1].ToString() : string.Empty;
                        string sBis = this.LookupRow[2] != null ? this.LookupRow[2].ToString() : string.Empty;
                        string param = dnI18n.Properties.Resources._tsg_359 + " " + sVon + " " + dnI18n.Properties.Resources._tsg_1092 + " " + sBis;
                        // The header text goes into a single-quoted argument of the command string
                        // that the base ButtonCommand_Execute receives.
                        string foxpro = "VFPFUNC: bf.drucken_liste('umsbea','','" + param + "')";
                        base.ButtonCommand_Execute(foxpro);
                        // Focus is switched through WindowService only after the print command has
                        // been passed on.
                        WindowService.SetFocusToFoxPro();
                    }
                    break;
                case "#EMAIL#":
                    PrepareEmail();
                    break;

                default:
                    // A non-string parameter arrives here as null from the switch and is dropped
                    // by the is-string test, so only other strings reach the base class.
                    if (parameter is string && parameter as string != "#EMAIL#" && parameter as string != "DRUCKEN") base.ButtonCommand_Execute(parameter);
                    break;
            }
        }

        /// <summary>
        /// Fires for every change in the lookup row. Only the nurSummenZeilen column, compared
        /// case-insensitively, has an effect, and only when a view and a selected row exist.
        /// </summary>
        private void Table_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName.ToLower() == "nursummenzeilen" && this.Table.DataView != null && this.SelectedRowView != null)
            {
                // The checkbox state is read from position 4 of the lookup row. When checked, rows
                // whose xSort is a single space are hidden: "1" and "3" rows stay, " " rows go.
                // When unchecked, the empty filter shows all rows again. The filter is set on the
                // underlying DataTable's DefaultView.
                Table.DataView.Table.DefaultView.RowFilter = Convert.ToBoolean(this.LookupRow[4]) ? "xSort <> ' '" : string.Empty;
            }
        }

        /// <summary>
        /// Refresh is passed to the base only when the loaded table already holds rows; otherwise
        /// only a no-data message is set on Dialog.
        /// </summary>
        protected override void RefreshCommand_Execute(object parameter)
        {
            if (Table.DataView.Table.Rows.Count > 0)
                base.RefreshCommand_Execute(parameter);
            else Dialog.Message = dnI18n.Properties.Resources._t0094_keine_daten_vorhanden;
        }

        /// <summary>
        /// Builds a mailto link whose subject carries the window id and title, escapes it, and
        /// starts it with the system's default handler for mailto links.
        /// </summary>
        private void PrepareEmail()
        {
            var baseInfo = $"Maske ({Window.Id}) , Titel ({Window.Title})";
            string mailto = string.Format("mailto:{0}?Subject={1}", "support@vendor.example", baseInfo);
            // Escaping turns the spaces in the subject into %20 so the whole link stays one valid
            // URI.
            mailto = System.Uri.EscapeUriString(mailto);
            System.Diagnostics.Process.Start(mailto);
        }
    }
}
