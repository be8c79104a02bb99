/*
 * Builds a search window for sales documents with lookup fields, checkboxes and two date-range
 * panels, plus a result grid and a footer button. Once the table has loaded, the handler is
 * attached to ColumnChanged of the lookup row. From then on, toggling the positions checkbox
 * restyles the grid and switches the active column set, and toggling either date checkbox enables
 * or disables the matching date controls. The footer button asks for confirmation and then saves
 * the selected rows one by one through FreeSelect.fSpeichern. If no row is selected, it falls back
 * to the current row. Table, LookupRow and Window are the state shared between Init and the
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using pelveRel;

using dnI18n.Properties;


using zaldeTra;

using dnView.EventArguments;
using dnView.Factories;
using dnView.Services;

using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;


using WPFFolderBrowser;

using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class BsvkfernvkxmlViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Keys into the MentionTableList that choose the active column set. Init registers columns
        /// only under Default, and Position is chosen when positions are shown.
        /// </summary>
        private const string Default = "def";
        private const string Position = "pos";
        /// <summary>
        /// Links the footer button to its case in ButtonCommand_Execute.
        /// </summary>
        private const string OSSCommand = "#OSS#";
        /// <summary>
        /// Name of the lookup column for the positions checkbox, tested in OnLookUpColumnChanged.
        /// </summary>
        private const string PosAnzeigen = "xposanzeigen";
        public override void Init(object parameter)
        {
            Window.Id = "bsvkfernvkxml";
            Window.Title = "Fernverkauf - Umsatz-Belege";

            // Each date panel follows its checkbox in this list, and the checkbox state enables or
            // disables the panel through OnLookUpColumnChanged.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("xbearb"                     , ControlTypeCode.TextBox, htmlClasses: "kobea"),
                new ControlModel("kdnummer"                   , ControlTypeCode.TextBox, htmlClasses: "kunden"),

                new ControlModel(PosAnzeigen                  , ControlTypeCode.CheckBox   , _tcbpositionen, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true),
                new ControlModel("xzeitraum"                  , ControlTypeCode.CheckBox   , _tsg_884, "", null, false, null, null, null, 1),
                ControlModelFactory.GetDatePanelModel("xdatumvon", "xdatumbis"  , true, false, 1, true, "PanelDatumVonBis"),
                new ControlModel("xerstellt"                  , ControlTypeCode.CheckBox   , _tsg_2135, "", null, false, null, null, null, 1),
                ControlModelFactory.GetDatePanelModel("xedatumv", "xedatumb", true, false, 1, true, "PanelDatumVonBis"),
                new ControlModel("xfernvkexp"                 , ControlTypeCode.CheckBox   , "Ohne Fernverkauf-Exportdaten")
            };

            // In the Default set, xbelegart is computed from bsbeltyp through BelBez. The date
            // column is bsedatum or bsdatum depending on a setting, and bstext shows bstext,
            // bsbestnr and bsbestdat joined by spaces.
            var table = new TableModel(Window.Id)
            {
                SelectionColumnName = "xselect"
            };

            // Je nach Anzeigeart andere Spaltendefinition
            table.Columns = new MentionTableList(this)
            {
                {
                    Default,

                    new List<TableColumnModel>
                    {
                        new TableColumnModel("xbelegart" , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true, getValue: (row) => bfBelKalk.BelBez("V", row.Field<string>("bsbeltyp"), " ", "").BelegName),
                        new TableColumnModel("bsbelnr"   , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("bsstatkz"  , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("bssammstat", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("xBetrag"   , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("bsoffen"   , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, true),
                        new TableColumnModel("bskundennr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("adname2"   , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("bstext"    , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true, getValue: (row) => row.JoinColumnsWithDelim(" ", "bstext", "bsbestnr", "bsbestdat")),
                        new TableColumnModel("bshinweis" , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("bsbeakz"   , "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true),
                        new TableColumnModel("xustfernvktext", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, captionCanChange: true)
                    }
                }
            };
            Table = table;

            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("BtnOss", ControlTypeCode.Button, "Auf OSS ändern", commandParameter: OSSCommand)
            };

            // Eigenschaft Isdisabled für Datumslooks aktivieren wenn Checkbox aktiv/warum nicht ControlChanged? Checkbox liegt nicht im Panel
            AfterTableIsLoaded += () => LookupRow.Table.ColumnChanged += OnLookUpColumnChanged;
        }

        /// <summary>
        /// Receives every column change of the lookup row once the table has loaded.
        /// </summary>
        private void OnLookUpColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == PosAnzeigen)
            {
                // Existing style selectors are cleared first, so turning positions off leaves no
                // position styles behind and turning them on rebuilds them from scratch.
                Table.TableStyleSelectors = null;

                bool anzeigen = LookupRow.Field<bool>(PosAnzeigen);

                // When checked, position styles are added and Position becomes the active column
                // set; when unchecked, Default is active again.
                if (anzeigen)
                {
                    // A row is highlighted unless bpaltern is at most 0 and either bpbeltyp is not
                    // "B" or bpbestand plus bprepbest is 0; a nonzero bpmgut always highlights.
                    // For example, bpaltern 0, type "B", bestand 3 and repbest -3 sum to 0, so
                    // with bpmgut 0 the row is not highlighted. With repbest 0 instead, it is.
                    Table.SetStyle(ContentStyleCode.Background2, (row) => !((row.Field<int>("bpaltern") <= 0) && ((row.Field<string>("bpbeltyp") != "B") || (row.Field<decimal>("bpbestand") + row.Field<decimal>("bprepbest") == 0))) || (row.Field<decimal>("bpmgut") != 0), element: TableElementCode.TableRow);
                    // Group styling is applied only when this flag is false. Rows with bpgrund
                    // "+", "-" or "U" get GroupRow when bpgrundgr is "+", and NewRow otherwise.
                    if (!ExeStart.DDws._wskompfarbenormal)
                    {
                        Table.SetStyle(ContentStyleCode.NewRow, (row) => row.Field<string>("bpgrund").In("+", "-", "U") && row.Field<string>("bpgrundgr") != "+", element: TableElementCode.TableRow);
                        Table.SetStyle(ContentStyleCode.GroupRow, (row) => row.Field<string>("bpgrund").In("+", "-", "U") && row.Field<string>("bpgrundgr") == "+", element: TableElementCode.TableRow);
                    }
                }

                ((MentionTableList)Table.Columns).CurrentActivatedId = anzeigen ? Position : Default;
            }
            else if (e.Column.ColumnName.In(new[] { "xzeitraum", "xerstellt" }))
            {
                // The new checkbox value is read from ProposedValue, and every child control of
                // the checkbox control is disabled while the box is unchecked.
                var ctl = GetControl(e.Column.ColumnName, "", true);
                foreach (var item in ctl.Controls)
                {
                    item.IsDisabled = !(bool)e.ProposedValue;
                }
            }
        }
#nullable enable
        protected override void ButtonCommand_Execute(object? parameter)
        {
            switch (parameter as string)
            {
                case OSSCommand :
                    // Always true, so fSpeichern always receives the string "True".
                    bool preis = true;

                    IEnumerable<DataRow> rows = TableDataService.GetSelectedRows(Table);
                    // If nothing is selected, only the current row is used. Without a current row
                    // either, nothing is asked or saved.
                    if (rows.Count() == 0)
                    {
                        if (SelectedRowView == null)
                            break;
                        rows = new List<DataRow> { SelectedRowView.Row };
                    }

                    // Rows are saved only when DialogResult is true after the question is set.
                    Dialog.Question = _t0008_daten_speichern;
                    if (DialogResult == true)
                    {
                        // Rows are saved in order. On the first failure, the exception is logged,
                        // its message is shown, and the remaining rows are skipped; rows saved
                        // earlier are not revisited.
                        foreach (var item in rows)
                        {
                            DDretBool save = FreeSelect.fSpeichern(preis.ToString(), item);
                            if (!save)
                            {
                                Logger<BsvkfernvkxmlViewModel>.Error(save.eExeption);
                                Dialog.Warning = save.ecMessage;
                                break;
                            }
                        }
                    }

                    // Parameters other than OSSCommand pass through this switch with no action and
                    // are not handed to the base handler.
                    break;
            }
        }
    }
}
