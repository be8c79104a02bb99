/*
 * Runs a report screen whose result table has one of two layouts. In one, each row is an entry
 * with monthly or quarterly period columns. In the other, each row is a year with counts and
 * amounts. Get_Lookup_Values runs on every change to the lookup row, keeps its check boxes
 * consistent and records the year-mode and quarter flags. CreateTableColumnModel reads those flags
 * and builds the columns, which Set_TableColumns applies after a lookup. After each lookup,
 * all-years mode gets a difference row for two selected years; the other mode writes status counts
 * into the check-box captions, and selection changes add or remove the difference row.
 */
#region Using Directives

using pelveRel;
using pelveRel.Linq;
using dnI18n;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

#endregion Using Directives

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Screen model built on BaseInformViewModel. It wires its behaviour through the Init callbacks
    /// and overrides the lookup and refresh commands.
    /// </summary>
    public sealed class InwartViewModel : BaseInformViewModel
    {
        #region Private Fields

        /// <summary>
        /// Counts the columns added for the per-entry layout in CreateTableColumnModel; in this
        /// class it is written there only.
        /// </summary>
        private int nCol = 0;
        /// <summary>
        /// Set while Get_Lookup_Values writes to the lookup row, so the ColumnChanged events caused
        /// by those writes skip the adjustment logic.
        /// </summary>
        private bool silenceMode;
        /// <summary>
        /// Mirrors the xAlleJahren check box. When true, the table uses the per-year layout and
        /// lookups end in a difference calculation instead of status counts.
        /// </summary>
        private bool xAlleJahre;
        /// <summary>
        /// Caption cycle for the search field clicked last. Get_CaptionWhenClick replaces it on
        /// each click.
        /// </summary>
        private List<string> tblCaption = new List<string>();
        /// <summary>
        /// The xJahr value in force at the last lookup. Set_TableColumns compares it with
        /// prevLookupValue to decide whether the columns must be rebuilt.
        /// </summary>
        private bool curLookupValue = true;
        /// <summary>
        /// Latest xJahr value from the lookup row, updated on every lookup-row change.
        /// </summary>
        private bool prevLookupValue = true;
        /// <summary>
        /// Mirrors xVierteQuartal. When true, the per-entry layout shows four quarter columns
        /// instead of twelve month columns.
        /// </summary>
        private bool lAnzeige;

        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Builds the lookup form, the table with its columns and styles, and two callbacks: one
        /// wires event handlers once the table exists, the other adapts columns and summaries after
        /// each lookup.
        /// </summary>
        public override void Init(object parameter)
        {
            Window.Id = "inwart";
            Window.Title = dnI18n.Properties.Resources._twtinwart;
            CanDirectlyLookUp = true;
            // The three SuchbegriffTabellen panels sit at positions 1, 2 and 3 of this list, in
            // the order Projekt, Filiale, Bearbeiter. LookupCommand_Execute reads their captions
            // by those positions, so reordering the list changes what goes into xcaption.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("Suchbegriff", ControlTypeCode.Function, null, "", null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("xJahr", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tsg_439}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                    new ControlModel("dDatum", ControlTypeCode.Date, $"{dnI18n.Properties.Resources._tsg_41}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true),
                    new ControlModel("xAlleJahren", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tsg_2696}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false)
                }, true),
                new ControlModel("SuchbegriffTabellen", ControlTypeCode.Function, null, "", null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("Projekt", ControlTypeCode.Lookup, $"{dnI18n.Properties.Resources._tsg_798}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabproj")
                }, true),
                new ControlModel("SuchbegriffTabellen", ControlTypeCode.Function, null, "", null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("Filiale", ControlTypeCode.Lookup, $"{dnI18n.Properties.Resources._tsg_2589}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabfil", false, null, true, "", null, null, true, ExeStart.DDvbkenn._vb_vkSuchFil)
                }, true),
                new ControlModel("SuchbegriffTabellen", ControlTypeCode.Function, null, "", null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("Bearbeiter", ControlTypeCode.Lookup, $"{dnI18n.Properties.Resources._tsg_12}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kobea")
                }, true),
                new ControlModel("tSuchKunde", ControlTypeCode.Lookup, $"{dnI18n.Properties.Resources._tcbsortkundnr}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "sukd"),

                new ControlModel("Status",ControlTypeCode.Heading, $"Status", "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true),
                new ControlModel("xRgWartung", ControlTypeCode.Check, $"J-Wartung-RG", "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("xRmietKauf", ControlTypeCode.Check, $"R-Mietkauf", "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false),
                new ControlModel("xMmiete", ControlTypeCode.Check, $"M-Miete", "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false),
                new ControlModel("xAuftrgbest", ControlTypeCode.Check, $"A - Auftragbest.", "", null, false, null, null, null, 2, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false),
                new ControlModel("Im_Jahr",ControlTypeCode.Heading, $"Im Jahr", "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true),
                new ControlModel("xNeue", ControlTypeCode.Check, $"Neue (0)", "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("xAuslaufende", ControlTypeCode.Check, $"Auslaufende (0)", "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("xNormale", ControlTypeCode.Check, $"Normale (0)", "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("xLeer", ControlTypeCode.Check, $"Ohne Bewegung (0)", "", null, false, null, null, null, 3, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false),
                new ControlModel("UndOder",ControlTypeCode.Heading, null, "", null, false, null, null, null, 4, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true),
                new ControlModel("xUnd", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tsg_620}", "", null, false, null, null, null, 4, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("xOder", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tsg_381}", "", null, false, null, null, null, 4, 1, 1, 1, false, true, false, false, false, true),
                new ControlModel("Op_Kennzeichen",ControlTypeCode.Heading, $"OP-Kennzeichen", "", null, false, null, null, null, 5, 1, 1, 1, false, true, false, false, false, true),
                new ControlModel("xNichtOffene", ControlTypeCode.Check, $"Nicht Offene (0)", "", null, false, null, null, null, 5, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("xOffene", ControlTypeCode.Check, $"Offene (0)", "", null, false, null, null, null, 5, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("Anzeige",ControlTypeCode.Heading, $"{dnI18n.Properties.Resources._tgbanzeige}", "", null, false, null, null, null, 6, 7, 1, 1, false, true, false, false, false, true, 0, "", false, null, true),
                new ControlModel("xGeplante", ControlTypeCode.Check, $"Geplante", "", null, false, null, null, null, 6, 7, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                new ControlModel("Netto_Brutto_Reohertrag", ControlTypeCode.Function, null, "", null, false, null, null, null, 6, 7, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("xNetto", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tcbrundennetto}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                    new ControlModel("xBrutto", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tcbrundenbrutto}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false),
                    new ControlModel("xRohertrag", ControlTypeCode.Check, $"{dnI18n.Properties.Resources._tsg_1080}", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false)
                }),
                new ControlModel("Netto_Brutto_Reohertrag", ControlTypeCode.Function, null, "", null, false, null, null, null, 6, 7, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                {
                    new ControlModel("xZwoelfMonate", ControlTypeCode.Check, $"12 M", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true),
                    new ControlModel("xVierteQuartal", ControlTypeCode.Check, $"4 Q", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false)
                }),
                new ControlModel("xSort", ControlTypeCode.Combo, $"{dnI18n.Properties.Resources._tsg_1520}", "", null, false, null, null, DDlistCap.GetListCap("_invkVerfSortierung"), 6, 7, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, DDlistCap.GetListCapByIndex("_invkVerfSortierung", 0)),
                new ControlModel("xZwSummenKunden", ControlTypeCode.Check, $"Zwischensummen pro Kunde", "", null, false, null, null, null, 6, 7, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, false),
                new ControlModel("xExtraColumn",ControlTypeCode.Function, null, "", null, false, null, null, null, 7, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>())
            };
            // Table keyed by the window id. Its columns start in the per-entry layout because
            // xAlleJahre is still false here.
            Table = new TableModel(
                Window.Id,
                "");
            Table.Columns = CreateTableColumnModel();
            // Marks a row when it is selected or when it is the difference row of type "D". The
            // ContainsColumn guard covers the per-entry layout, which has no selection column.
            Table.SetStyle(ContentStyleCode.RowFormatting, oRow =>
                oRow.ContainsColumn("xselect") && (
                    oRow.GetInt("xselect") > 0 || oRow.GetString("xRowTyp") == "D"));

            Table.SetStyle(ContentStyleCode.ColumnBold, null, TableElementCode.Column, "xAlles");
            Table.SetStyle(ContentStyleCode.ColumnBold, null, TableElementCode.Column, "xGes");

            // This style and the ones up to the xGes rule colour negative values red. The
            // difference row is later year minus earlier year, so a decline shows up in red.
            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow =>
                    oRow.GetInt("xNeuCount") < 0
                , TableElementCode.Column, "xNeuCount");

            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow =>
                    oRow.GetInt("xNeuEur") < 0
                , TableElementCode.Column, "xNeuEur");

            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow =>
                    oRow.GetInt("xAusCount") < 0
                , TableElementCode.Column, "xAusCount");

            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow => oRow.GetInt("xAusEur") < 0, TableElementCode.Column, "xAusEur");
            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow => oRow.GetInt("xNormalCount") < 0, TableElementCode.Column, "xNormalCount");
            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow => oRow.GetInt("xAlles") < 0, TableElementCode.Column, "xAlles");
            Table.SetStyle(ContentStyleCode.ForegroundRed, oRow => oRow.GetInt("xGes") < 0, TableElementCode.Column, "xGes");
            // Highlights the first period cell of rows whose status is "N".
            Table.SetStyle(ContentStyleCode.ForegroundLightCoral, oRow => oRow.GetStringTrimmedInUpperCase("xStatus") == "N", TableElementCode.Column, "xPer1");
            // On xGes this adds a conditional bold rule to the unconditional bold rule set above.
            Table.SetStyle(ContentStyleCode.ColumnBold, oRow => oRow.GetInt("xGes") > 0, TableElementCode.Column, "xGes");

            // Rows of type "S" and "G" get a blue background. Both are compared trimmed and
            // upper-cased, so padded or lower-case values also match.
            Table.SetStyle(ContentStyleCode.RowBackBlue, oRow => oRow.GetStringTrimmedInUpperCase("xRowTyp") == "S");
            Table.SetStyle(ContentStyleCode.RowBackBlue, oRow => oRow.GetStringTrimmedInUpperCase("xRowTyp") == "G");
            Table.SetStyle(ContentStyleCode.ForegroundDarkViolet, oRow => oRow.GetStringTrimmedInUpperCase("xPlan") == "X", TableElementCode.Column, "xPlan");

            // Runs once the table is loaded. The handlers are attached here because the lookup
            // row's table and the result DataView are needed to subscribe to them.
            AfterTableIsLoaded = () =>
            {
                // Every change to a lookup field, including the ones this handler makes itself,
                // raises ColumnChanged and calls Get_Lookup_Values.
                LookupRow.Table.ColumnChanged += Get_Lookup_Values;
                // Ticking or unticking a row in the result table triggers the year-difference
                // handling in Get_SelectionChange.
                Table.DataView.Table.ColumnChanged += Get_SelectionChange;
                foreach (ControlModel Panel in LookupControls.Where(r => r.Name == "SuchbegriffTabellen"))
                {
                    foreach (var controlInPanel in Panel.Controls)
                    {
                        // Each foreach iteration has its own controlInPanel variable, so every
                        // lambda changes the caption of its own control. Clicking moves the
                        // caption to the next variant in its cycle.
                        controlInPanel.CaptionClickAction = () =>
                        {
                            controlInPanel.Caption = Get_CaptionWhenClick(controlInPanel.Caption, controlInPanel.Name);
                        };
                    }
                }
            };

            // Runs after every lookup. If there is no DataView, nothing is adjusted.
            AfterLookupCommandExecuted = () =>
            {
                if (Table.DataView != null)
                {
                    // Must run before curLookupValue is overwritten. Otherwise the comparison
                    // inside Set_TableColumns would always find the two values equal and never
                    // rebuild the columns.
                    Set_TableColumns();

                    // Records the xJahr value used for this lookup, so the next call rebuilds the
                    // columns only if the mode has changed again.
                    curLookupValue = prevLookupValue;
                    if (xAlleJahre)
                    {
                        // In all-years mode, recomputes the difference row for the selected years.
                        // The per-entry status counts do not apply in this mode.
                        Sql_AlleJahre_Diff();
                    }
                    else
                    {
                        Summenzahlen_anzeigen();
                    }
                }
            };
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Keeps the lookup check boxes in valid combinations, then copies three of them into
        /// fields. The LookupRow columns are lower-case, so the names are compared after ToLower.
        /// Field lookups by mixed-case name still work because DataColumnCollection falls back to a
        /// case-insensitive match.
        /// </summary>
        private void Get_Lookup_Values(object sender, DataColumnChangeEventArgs e)
        {
            // The writes below raise ColumnChanged again. This guard stops those nested calls from
            // re-running the rules and from resetting silenceMode too early.
            if (silenceMode == false)
            {
                silenceMode = true;
                // xJahr and xAlleJahren always hold opposite values, so exactly one year mode is
                // active.
                if (e.Column.ColumnName == "xJahr".ToLower()) LookupRow["xAlleJahren"] = !LookupRow.Field<bool>("xJahr");
                else if (e.Column.ColumnName == "xAlleJahren".ToLower()) LookupRow["xJahr"] = !LookupRow.Field<bool>("xAlleJahren");

                // The status rules stop the user from clearing the last box. For example,
                // unticking xRgWartung while xMmiete is also clear turns xRmietKauf back on.
                if (e.Column.ColumnName == "xRgWartung".ToLower())
                    if (LookupRow.Field<bool>("xRgWartung") == false && LookupRow.Field<bool>("xMmiete") == false)
                        LookupRow["xRmietKauf"] = true;
                if (e.Column.ColumnName == "xRmietKauf".ToLower())
                    if (LookupRow.Field<bool>("xRmietKauf") == false && LookupRow.Field<bool>("xMmiete") == false)
                        LookupRow["xRgWartung"] = true;

                if (e.Column.ColumnName == "xMmiete".ToLower())
                    if (LookupRow.Field<bool>("xMmiete") == false && LookupRow.Field<bool>("xAuftrgbest") == false)
                        LookupRow["xRgWartung"] = true;
                if (e.Column.ColumnName == "xAuftrgbest".ToLower())
                    if (LookupRow.Field<bool>("xAuftrgbest") == false && LookupRow.Field<bool>("xMmiete") == false)
                        LookupRow.SetField("xRgWartung", true);

                // The four year categories must not all be off. Clearing xNeue last turns
                // xAuslaufende on, and clearing any of the other three last turns xNeue on.
                if (e.Column.ColumnName == "xNeue".ToLower())
                    if (LookupRow.Field<bool>("xNeue") == false && LookupRow.Field<bool>("xAuslaufende") == false && LookupRow.Field<bool>("xNormale") == false && LookupRow.Field<bool>("xLeer") == false)
                        LookupRow["xAuslaufende"] = true;
                if (e.Column.ColumnName == "xAuslaufende".ToLower() || e.Column.ColumnName == "xNormale".ToLower() || e.Column.ColumnName == "xLeer".ToLower())
                    if (LookupRow.Field<bool>("xNeue") == false && LookupRow.Field<bool>("xAuslaufende") == false && LookupRow.Field<bool>("xNormale") == false && LookupRow.Field<bool>("xLeer") == false)
                        LookupRow["xNeue"] = true;

                // xUnd and xOder are kept as opposite values.
                if (e.Column.ColumnName == "xUnd".ToLower()) LookupRow["xOder"] = !LookupRow.Field<bool>("xUnd");
                else if (e.Column.ColumnName == "xOder".ToLower()) LookupRow["xUnd"] = !LookupRow.Field<bool>("xOder");

                // At least one of open and not-open stays on. Clearing one while the other is
                // clear turns the other back on.
                if (e.Column.ColumnName == "xNichtOffene".ToLower() && LookupRow.Field<bool>("xNichtOffene") == false && LookupRow.Field<bool>("xOffene") == false) LookupRow["xOffene"] = true;
                else if (e.Column.ColumnName == "xOffene".ToLower() && LookupRow.Field<bool>("xNichtOffene") == false && LookupRow.Field<bool>("xOffene") == false) LookupRow["xNichtOffene"] = true;

                // Ticking one of net, gross and Rohertrag clears the other two. Clearing one ticks
                // both others, so the result is either one box on or two boxes on.
                if (e.Column.ColumnName == "xNetto".ToLower())
                {
                    if (LookupRow.Field<bool>("xNetto")) { LookupRow["xBrutto"] = false; LookupRow["xRohertrag"] = false; }
                    else { LookupRow["xBrutto"] = true; LookupRow["xRohertrag"] = true; }
                }
                else if (e.Column.ColumnName == "xBrutto".ToLower())
                {
                    if (LookupRow.Field<bool>("xBrutto")) { LookupRow["xNetto"] = false; LookupRow["xRohertrag"] = false; }
                    else { LookupRow["xNetto"] = true; LookupRow["xRohertrag"] = true; }
                }
                else if (e.Column.ColumnName == "xRohertrag".ToLower())
                {
                    if (LookupRow.Field<bool>("xRohertrag")) { LookupRow["xNetto"] = false; LookupRow["xBrutto"] = false; }
                    else { LookupRow["xNetto"] = true; LookupRow["xBrutto"] = true; }
                }
                else if (e.Column.ColumnName == "xZwoelfMonate".ToLower())
                {
                    // Twelve months and four quarters are kept opposite, so exactly one period
                    // display is chosen.
                    LookupRow["xVierteQuartal"] = !LookupRow.Field<bool>("xZwoelfMonate");
                }
                else if (e.Column.ColumnName == "xVierteQuartal".ToLower())
                {
                    LookupRow["xZwoelfMonate"] = !LookupRow.Field<bool>("xVierteQuartal");
                }

                // These run after the adjustments, so they capture the corrected values. They are
                // read only when the lookup runs or the columns are built.
                prevLookupValue = LookupRow.Field<bool>("xJahr");
                xAlleJahre = LookupRow.Field<bool>("xAlleJahren");
                lAnzeige = LookupRow.Field<bool>("xVierteQuartal");

                silenceMode = false;
            }
            // Raised on every call, including the nested calls that silenceMode suppresses, so the
            // view rereads the lookup row after each write.
            OnPropertyChanged("LookupRow");
        }
        /// <summary>
        /// Reacts to selection changes in the year table. When two rows are ticked, it adds the
        /// difference row; otherwise it removes it. It also refuses selection while the difference
        /// row itself is ticked.
        /// </summary>
        private void Get_SelectionChange(object sender, DataColumnChangeEventArgs e)
        {
            // True when the difference row of type "D" is ticked. The nullable read treats an
            // empty selection cell as unticked.
            bool ItemsChecked = (from x in Table.DataView.Table.AsEnumerable() where x.Field<string>("xRowTyp") == "D" && x.Field<int?>("xselect") == 1 select x).Count() > 0;

            // Exactly two ticked rows and no ticked difference row cause the difference to be
            // computed. A ticked difference row makes the edited row unticked again, and that
            // write raises this event once more. Otherwise any existing difference row is removed.
            if (Table.DataView.Table.AsEnumerable().Where(x => x.Field<int?>("xselect") == 1).ToList().Count() == 2 && !ItemsChecked) Sql_AlleJahre_Diff();
            else if (ItemsChecked) e.Row.SetField("xselect", 0);
            else if (!ItemsChecked) Delete_Sql_AlleJahre_Diff();
        }
        /// <summary>
        /// Counts the "B" rows of the result into one summary row. It writes the counts into the
        /// captions of the matching check boxes, for example "Neue (3)" when three rows have "N" in
        /// xStatus.
        /// </summary>
        private void Summenzahlen_anzeigen()
        {
            DataTable dtClone = new DataTable();
            if (Table.DataView.Table.Rows.Count > 0)
            {
                // This is the displayed table itself, not a copy; the query only reads from it.
                dtClone = Table.DataView.Table;

                // Grouping by the constant 1 puts every "B" row into a single group. ToDataTable
                // then yields at most one row holding all six counts.
                var sums = (from row in dtClone.AsEnumerable()
                            where row.Field<String>("xRowTyp") == "B"
                            group row by 1 into groups
                            select new
                            {
                                // A row counts as new when its status contains "N", and as
                                // expiring when it contains "X". A row counts as normal when it
                                // has neither flag and its net total is non-zero, and as without
                                // movement when its net total is zero. A row is open when xOffen
                                // holds an "R".
                                xNeu = groups.Sum(r => (pelveRel.Extensions.Occurence("N", r.Field<String>("xStatus")) > 0) ? 1 : 0),
                                xAus = groups.Sum(r => pelveRel.Extensions.Occurence("X", r.Field<String>("xStatus")) > 0 ? 1 : 0),
                                xNormal = groups.Sum(r => (pelveRel.Extensions.Occurence("N", r.Field<String>("xStatus")) <= 0 && pelveRel.Extensions.Occurence("X", r.Field<String>("xStatus")) <= 0 && r.Field<decimal>("xNettoGes") != 0) ? 1 : 0),
                                xLeer = groups.Sum(r => r.Field<decimal>("xNettoGes") == 0 ? 1 : 0),
                                xNichtOffen = groups.Sum(r => (pelveRel.Extensions.Occurence("R", r.Field<String>("xOffen")) == 0 && r.Field<decimal>("xGes") > 0) ? 1 : 0),
                                xOffen = groups.Sum(r => (pelveRel.Extensions.Occurence("R", r.Field<String>("xOffen")) > 0 && r.Field<decimal>("xGes") > 0) ? 1 : 0)
                            }).ToDataTable();
                // Only top-level check controls are examined. All six captions changed here belong
                // to top-level controls.
                foreach (ControlModel control in LookupControls)
                {
                    if (control.ControlType == ControlTypeCode.Check)
                    {
                        switch (control.Name)
                        {
                            case "xNeue":
                                // The lower-case column names still resolve because a DataTable
                                // column lookup by name falls back to a case-insensitive match.
                                control.Caption = string.Format($"Neue ({sums.Rows[0].Field<int>("xneu")})");
                                break;

                            case "xAuslaufende":
                                control.Caption = string.Format($"Auslaufende ({sums.Rows[0].Field<int>("xaus")})");
                                break;

                            case "xNormale":
                                control.Caption = string.Format($"Normale ({sums.Rows[0].Field<int>("xnormal")})");
                                break;

                            case "xLeer":
                                control.Caption = string.Format($"Ohne Bewegung ({sums.Rows[0].Field<int>("xleer")})");
                                break;

                            case "xNichtOffene":
                                control.Caption = string.Format($"Nicht Offene ({sums.Rows[0].Field<int>("xnichtOffen")})");
                                break;

                            case "xOffene":
                                control.Caption = string.Format($"Offene ({sums.Rows[0].Field<int>("xoffen")})");
                                break;
                        }
                    }
                }
                // Tells the view to redraw the lookup controls so that the new captions appear.
                OnPropertyChanged("LookupControls");
            }
        }
        /// <summary>
        /// Builds a difference row from the two ticked year rows. Every value is the later year
        /// minus the earlier year. For example, 8 new items in 2023 and 5 in 2022 give +3. Any
        /// earlier difference row is removed first.
        /// </summary>
        private void Sql_AlleJahre_Diff()
        {
            int nRows = 0;
            // Default for the later year. It is replaced below whenever at least one data row is
            // ticked.
            int nLastJahr = System.DateTime.Now.Year;

            DataTable dtClone = new DataTable();
            if (Table.DataView.Table.Rows.Count > 0)
            {
                dtClone = Table.DataView.Table;
                // Only rows with a blank xRowTyp count as year data rows. Summary rows and the
                // difference row are excluded from the count and from the maximum year.
                if (dtClone.AsEnumerable().Count(oRow => oRow.GetBool("xselect") && string.IsNullOrWhiteSpace(oRow.Field<String>("xRowTyp"))) > 0)
                {
                    nRows = dtClone.AsEnumerable().Count(oRow => oRow.GetBool("xselect") && string.IsNullOrWhiteSpace(oRow.Field<String>("xRowTyp")));
                    nLastJahr = dtClone.AsEnumerable().Where(oRow => string.IsNullOrWhiteSpace(oRow.Field<string>("xRowTyp")) && oRow.GetBool("xselect")).Max(r => r.Field<int>("xJahr"));
                    // The old difference row is deleted and the deletion committed before the new
                    // sum is built. A ticked old row would otherwise enter the sum and be shown
                    // twice.
                    dtClone.Rows.Cast<DataRow>().Where(r => r.Field<string>("xRowTyp") == "D").ToList().ForEach(r => r.Delete());
                    Table.DataView.Table.AcceptChanges();
                    // With one, three or more ticked rows, only the old difference is removed and
                    // no new one is added.
                    if (nRows == 2)
                    {
                        // Each ticked row adds +1 times its value if it has the later year and -1
                        // times otherwise, so the two-row sum is later minus earlier. Grouping by
                        // 1 puts all ticked rows into one group.
                        var sum = (from table in dtClone.AsEnumerable()
                                   where table.GetBool("xselect")
                                   group table by 1 into groups
                                   select new
                                   {
                                       // The label columns mark this as the difference row. The
                                       // "D" type drives its row formatting and the selection
                                       // rules in Get_SelectionChange.
                                       xBez = "0",
                                       xRowTyp = "D",
                                       xRowTyp1 = dnI18n.Properties.Resources._tsg_274,
                                       xPlanCount = groups.Sum(r => ((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<int>("xPlanCount")),
                                       xPlanEur = groups.Sum(r => (decimal)((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<decimal>("xPlanEur")),
                                       xOffenCount = groups.Sum(r => ((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<int>("xOffenCount")),
                                       xOffenEur = groups.Sum(r => (decimal)((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<decimal>("xOffenEur")),
                                       xNeuCount = groups.Sum(r => ((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<int>("xNeuCount")),
                                       xNeuEur = groups.Sum(r => (decimal)((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<decimal>("xNeuEur")),
                                       xAusCount = groups.Sum(r => ((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<int>("xAusCount")),
                                       xAusEur = groups.Sum(r => (decimal)((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<decimal>("xAusEur")),
                                       xNormalCount = groups.Sum(r => ((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<int>("xNormalCount")),
                                       xNormalEur = groups.Sum(r => (decimal)((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<decimal>("xNormalEur")),
                                       xAlles = groups.Sum(r => ((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<int>("xAlles")),
                                       xGes = groups.Sum(r => (decimal)((r.Field<int>("xJahr") == nLastJahr) ? 1 : -1) * r.Field<decimal>("xGes")),
                                   }).ToDataTable();
                        if (sum.Rows.Count > 0)
                        {
                            foreach (DataRow dr in sum.AsEnumerable())
                            {
                                // ImportRow copies the values of columns with matching names into
                                // the displayed table. Columns that exist only in the table keep
                                // their defaults.
                                Table.DataView.Table.ImportRow(dr);
                            }
                        }
                    }
                }
                // Lets the view refresh the grid after rows were removed or added.
                OnPropertyChanged("DataView");
            }
        }
        /// <summary>
        /// Removes the difference row of type "D" and commits the deletion, so the row disappears
        /// from the view. It is used when the selection no longer holds two ticked year rows.
        /// </summary>
        private void Delete_Sql_AlleJahre_Diff()
        {
            Table.DataView.Table.Rows.Cast<DataRow>().Where(x => x.Field<string>("xRowTyp") == "D").ToList().ForEach(r => r.Delete());
            Table.DataView.Table.AcceptChanges();
            OnPropertyChanged("DataView");
        }
        /// <summary>
        /// Maps a month number from 1 to 12 to its localized name. Index 1 returns the first entry,
        /// and a value outside 1 to 12 throws.
        /// </summary>
        private string GetMonths(int index)
        {
            List<String> months = new List<String>() { dnI18n.Properties.Resources._tsg_2188, dnI18n.Properties.Resources._tsg_2189, dnI18n.Properties.Resources._tsg_2190, dnI18n.Properties.Resources._tsg_2191, dnI18n.Properties.Resources._tsg_2192, dnI18n.Properties.Resources._tsg_2193, dnI18n.Properties.Resources._tsg_2194, dnI18n.Properties.Resources._tsg_2195, dnI18n.Properties.Resources._tsg_2196, dnI18n.Properties.Resources._tsg_2197, dnI18n.Properties.Resources._tsg_2198, dnI18n.Properties.Resources._tsg_2199 };
            return months[index - 1];
        }

        /// <summary>
        /// Returns the column set for the current mode. All-years mode lists one row per year with
        /// counts and amounts. Otherwise the set is fixed columns, an optional branch column, the
        /// project, then 4 quarter or 12 month columns and a total.
        /// </summary>
        private IList<TableColumnModel> CreateTableColumnModel()
        {
            IList<TableColumnModel> oModel;
            if (xAlleJahre)
            {
                oModel = new List<TableColumnModel>()
                    {
                        new TableColumnModel("xBez", dnI18n.Properties.Resources._tsg_439),
                        new TableColumnModel("xNeuCount", "Neue"){ IsNumberColumn = true },
                        new TableColumnModel("xNeuEur", $"Neue, {ExeStart.DDve._ve006Waehrungskuerzel}"){ IsNumberColumn = true },
                        new TableColumnModel("xAusCount", "Auslaufende"){ IsNumberColumn = true },
                        new TableColumnModel("xAusEur", $"Auslaufende, {ExeStart.DDve._ve006Waehrungskuerzel}"){ IsNumberColumn = true },
                        new TableColumnModel("xNormalCount", "Normale"){ IsNumberColumn = true },
                        new TableColumnModel("xNormalEur", $"Normale, {ExeStart.DDve._ve006Waehrungskuerzel}"){ IsNumberColumn = true },
                        new TableColumnModel("xAlles", $"{dnI18n.Properties.Resources._tsg_312}"){ IsNumberColumn = true },
                        new TableColumnModel("xGes", $"{dnI18n.Properties.Resources._tsg_312}, {ExeStart.DDve._ve006Waehrungskuerzel}")
                    };
            }
            else
            {
                // nCol ends at 3 plus 1 for the branch column if it is added, plus 4 or 12 period
                // columns. The project and total columns are not counted. For example, with the
                // branch column and month display it is 3 + 1 + 12 = 16.
                nCol = 0;
                oModel = new List<TableColumnModel>()
                    {
                        new TableColumnModel("xWartNr", $"{dnI18n.Properties.Resources._tsg_40}"),
                        new TableColumnModel("bskundennr", $"{dnI18n.Properties.Resources._tsg_167}"),
                        new TableColumnModel("xBez", $"{dnI18n.Properties.Resources._tsg_4}")
                    };
                nCol = oModel.Count;
                // The branch column is shown only when the global branch-search flag is off. The
                // Filiale lookup receives the same flag in Init.
                if (ExeStart.DDvbkenn._vb_vkSuchFil == false)
                {
                    oModel.Add(new TableColumnModel("bsfil", ""));
                    nCol++;
                }
                oModel.Add(new TableColumnModel("bsprojekt", ""));
                // lAnzeige comes from the xVierteQuartal box. Both branches create columns named
                // xPer1 onward, so the style on xPer1 works in either display.
                if (lAnzeige)
                {
                    for (int i = 1; i <= 4; i++)
                    {
                        oModel.Add(new TableColumnModel($"xPer{i}", $"{i}. {dnI18n.Properties.Resources._tsg_1485}"));
                        nCol++;
                    }
                }
                else
                {
                    for (int i = 1; i <= 12; i++)
                    {
                        // Month names come from GetMonths, so i must stay within 1 to 12.
                        oModel.Add(new TableColumnModel($"xPer{i}", $"{GetMonths(i)}"));
                        nCol++;
                    }
                }
                oModel.Add(new TableColumnModel("xGes", $"{dnI18n.Properties.Resources._tsg_312}"));
            }
            return oModel;
        }

        /// <summary>
        /// Applies a new column set only when the xJahr mode differs from the one used at the last
        /// lookup. The selection column exists only in all-years mode, which Get_SelectionChange
        /// and Sql_AlleJahre_Diff rely on.
        /// </summary>
        private void Set_TableColumns()
        {
            if (curLookupValue != prevLookupValue)
            {
                Table.Columns = CreateTableColumnModel();
                Table.SelectionColumnName = xAlleJahre ? "xselect" : null;
                // Applies the user's saved column settings to the rebuilt columns, then updates
                // the status text.
                TableColumnService.SetTableColumns<BaseInformViewModel>(Table, User.Settings);
                SetTableStatusText();
            }
        }

        /// <summary>
        /// Refreshes only when the table already has rows. With an empty table it shows the no-data
        /// message instead.
        /// </summary>
        protected override void RefreshCommand_Execute(object parameter)
        {
            if (Table.DataView.Table.Rows.Count > 0)
            {
                base.RefreshCommand_Execute(parameter);
            }
            else
            {
                Dialog.Message = dnI18n.Properties.Resources._t0094_keine_daten_vorhanden;
            }
        }
        /// <summary>
        /// Returns the caption that follows current in the cycle for this search field. Projekt and
        /// Filiale switch between a plain caption and one with "&lt;&gt;", and Bearbeiter cycles
        /// through four captions.
        /// </summary>
        private string Get_CaptionWhenClick(string current, string controlName)
        {
            switch (controlName)
            {
                case "Projekt":
                    tblCaption = new List<string>
                    {
                        $"{dnI18n.Properties.Resources._tsg_798}",
                        $"{dnI18n.Properties.Resources._tsg_798}<>"
                    };
                    break;

                case "Filiale":
                    tblCaption = new List<string>
                    {
                        $"{dnI18n.Properties.Resources._tsg_2589}",
                        $"{dnI18n.Properties.Resources._tsg_2589}<>"
                    };
                    break;

                case "Bearbeiter":
                    tblCaption = new List<string>
                    {
                        $"{dnI18n.Properties.Resources._tsg_12}",
                        $"{dnI18n.Properties.Resources._tsg_2853}",
                        $"{dnI18n.Properties.Resources._tsg_2854}",
                        $"{dnI18n.Properties.Resources._tsg_3016}"
                    };
                    break;
            }
            // If current is not found, IndexOf returns -1 and index + 1 selects the first caption.
            // The last caption wraps to 0, so Bearbeiter goes from its fourth caption back to its
            // first.
            int index = tblCaption.IndexOf(current);
            return tblCaption[index == tblCaption.Count - 1 ? 0 : index + 1];
        }
        /// <summary>
        /// Before the lookup runs, stores the three search-field captions joined with "." in an
        /// extra xcaption column of the lookup row. The base lookup then runs with that row.
        /// </summary>
        protected override void LookupCommand_Execute(object parameter)
        {
            // The first lookup adds the column and fills it with the default captions. Later
            // lookups take whatever caption each search field currently shows.
            if (!LookupRow.Table.Columns.Contains("xcaption"))
            {
                LookupRow.Table.Columns.Add("xcaption", typeof(string));
                LookupRow["xcaption"] = dnI18n.Properties.Resources._tsg_798 + "." + dnI18n.Properties.Resources._tsg_2589 + "." + dnI18n.Properties.Resources._tsg_12;
            }
            else
            {
                // Positions 1 to 3 of LookupControls are the Projekt, Filiale and Bearbeiter
                // panels, each with a single inner control.
                LookupRow["xcaption"] = LookupControls[1].Controls[0].Caption + "." + LookupControls[2].Controls[0].Caption + "." + LookupControls[3].Controls[0].Caption;
            }
            base.LookupCommand_Execute(parameter);
        }
        #endregion Private Methods
    }
}
