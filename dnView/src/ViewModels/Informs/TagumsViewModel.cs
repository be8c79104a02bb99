/*
 * Sets up a report window: Init reads positional parameter 1 as the table filter, which defaults
 * to "ROH", and parameter 3 as an XML string. From the XML it derives a person type, a date range
 * and a branch, which feed the window title, the lookup controls and the table columns.
 * Table.FilterValueList gets four entries in a fixed order: the XML, a project-marker string, the
 * branch filter, then the lookup editor kind. After each lookup, UpdateTagumsCaption rebuilds the
 * title from the lookup row's dates.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using System.Collections.Generic;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Provides the data and some methods of Control of the Window 'Tagums'.
    /// </summary>
    public sealed class TagumsViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Initializes this instance with pre-defined settings.
        /// </summary>
        /// <param name="parameter">The parameters of the window.</param>
        public override void Init(object parameter)
        {
            // The id is assigned before the TableModel is created, because the table is keyed by
            // the same id.
            Window.Id = "tagums";
            Table = new TableModel(Window.Id);

            Table.FilterValue = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);

            // The default is applied before the access check, so an empty first parameter is
            // checked against the gross-profit right.
            if (string.IsNullOrWhiteSpace(Table.FilterValue))
            {
                Table.FilterValue = abbreviationGrossProfit;
            }

            // A failed check only shows a warning and sets DialogResult. The rest of Init still
            // runs, so the title, columns and lookups are built either way.
            ValidateUserCanAccessTagums(Table.FilterValue);

            // Parameter 2 is not read here. The XML string from parameter 3 is the source for
            // every value derived below.
            var xml = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            Table.FilterValueList.Add(xml);

            // Second list entry: a fixed marker string telling whether the XML carries the DSSALES
            // project element.
            Table.FilterValueList.Add(XmlContainsProjectElement(xml) ? "xmlContainsProjectElement" : "xmlDoesNotContainProjectElement");

            // Must run after FilterValue is final, because it compares against "ROH". It must also
            // run before CreateTableColumnModels, which reads the flag it sets.
            ValidateFenmerelZusatzSpalten();
            // Order matters: the start date depends on the person type, and the end date depends
            // on both the person type and the start date.
            var personType = GetPersonTypeFromXml(xml);
            var startDate = GetStartDateFromXml(xml, personType);
            var endDate = GetEndDateFromXml(xml, personType, startDate);
            // Only the date part is passed, so any time of day parsed from the XML does not appear
            // in the title.
            Window.Title = CreateTagumsCaption(startDate.Date, endDate.Date, Table.FilterValue);
            var branchFilter = GetBranchFilterFromXml(xml);
            Table.FilterValueList.Add(branchFilter);
            // Appends the fourth FilterValueList entry, so it has to follow the branch filter
            // added just above.
            PrepareLookupControlsForUsage(xml, startDate, endDate, branchFilter);

            Table.Columns = CreateTableColumnModels(GetEditorColumnCaptionFromXml(xml));

            // Rows are styled by their xSort value: "2" is bold and "1" is italic. Any other value
            // keeps the default style.
            Table.SetStyle(ContentStyleCode.Bold, row => row.Field<string>("xSort") == "2");
            Table.SetStyle(ContentStyleCode.Italic, row => row.Field<string>("xSort") == "1");

            // Lets the title follow the dates the user picks in a later lookup, rather than
            // keeping the dates taken from the XML.
            AfterLookupCommandExecuted += UpdateTagumsCaption;
        }

        /// <summary>
        /// Filter value that selects the extended profit column set and the stricter access right.
        /// </summary>
        private readonly string abbreviationGrossProfit = "ROH";

        /// <summary>
        /// Read only in CreateTableColumnModels, to add the two Ek2 columns.
        /// </summary>
        private bool lFenmerelZusatzSpalten = false;

        /// <summary>
        /// Legt fest, ob die FENMEREL-Zusatzspalten beim Rohertrag angezeigt werden.
        /// </summary>
        private void ValidateFenmerelZusatzSpalten() =>
            lFenmerelZusatzSpalten = (!ExeStart.DDve._ve482VKvonEK2 || ExeStart.DDve._ve1344TagesUmsatzImmerMitEk) &&
                                 ExeStart.DDdspath.LizLeft("FENMEREL") &&
                                 Table.FilterValue == abbreviationGrossProfit;

        /// <summary>
        /// Show warning if user does not have the required rights.
        /// </summary>
        /// <param name="searchTermOne">The first search term defines the
        /// functioning of tagums.</param>
        private void ValidateUserCanAccessTagums(string searchTermOne)
        {
            // Zugriffsrechte prüfen.
            if (!ExeStart.DDvbkenn._vb_betum || ((searchTermOne == this.abbreviationGrossProfit && !ExeStart.DDvbkenn._vb_betumr) ||
                                                 (searchTermOne != this.abbreviationGrossProfit && !ExeStart.DDvbkenn._vb_betumn)))
            {
                // Window.Title has not yet been set by this Init at this point (that happens
                // later), so the dialog uses whatever title the window already had.
                DialogService.Show(WindowService.CurrentActivatedWindow, Resources._t0181_keine_berechtigung_fuer_funktion,
                    DialogTypeCode.Warning, Window.Title);
                this.DialogResult = true;
            }
        }

        /// <summary>
        /// Checks if xml contains '<Proj>DSSALES</Proj>'.
        /// </summary>
        /// <param name="xml">The xml object to check.</param>
        /// <returns>judgment <see cref="bool"/>.</returns>
        private bool XmlContainsProjectElement(string xml) =>
            xml.ToUpper().Contains("PROJ") &&
            pelveRel.FuncString.XmlImp<string>(pelveRel.FuncString.XmlGetElem(xml, "PROJ", XmlArea.B).Result).TrimEnd() ==
                "DSSALES";

        /// <summary>
        /// Assigns LookupControls only when the XML is non-empty and lacks the project element.
        /// When the XML also contains "&lt;von&gt;" (any case), the controls are prefilled with the
        /// derived dates and branch. Otherwise the unfilled defaults are used.
        /// </summary>
        private void PrepareLookupControlsForUsage(string xml, DateTime startDate, DateTime endDate,
            string branchFilter)
        {
            // Stays empty unless the "<von>" branch runs. In that branch it takes the Bea value.
            var lookupEditorKind = string.Empty;

            if (!string.IsNullOrWhiteSpace(xml) && !XmlContainsProjectElement(xml))
            {
                if (!XmlContainsProjectElement(xml) && xml.ToLower().Contains("<von>"))
                {
                    lookupEditorKind = this.GetEditorFilterFromXml(xml);
                    LookupControls = this.CreateLookupControls(startDate, endDate, branchFilter);
                }
                else
                {
                    LookupControls = this.CreateLookupControls();
                }
            }

            // Appended on every path, even when empty, so the entry always sits in fourth
            // position.
            Table.FilterValueList.Add(lookupEditorKind);
        }

        private void DisableSearchButton()
        {
            User.CanLookup = false;
        }

        /// <summary>
        /// Returns exactly two controls: first a subgroup holding the DatumVon and DatumBis date
        /// controls, then the Filiale text control. The overload below relies on this order (First
        /// for dates, Last for branch). The branch control looks up "tabfil" and defaults to the
        /// user's _vb_vkSuchFil.
        /// </summary>
        private IList<ControlModel> CreateLookupControls()
        {
            var controlsForTabums = new List<ControlModel>();

            var dateFilter = new ControlModel("DatumVonBis", ControlTypeCode.LookupSubGroup,
                isPanelInView: true, controls: new List<ControlModel>
                {
                    new ControlModel("DatumVon", ControlTypeCode.Date, Resources._tsg_275, isPanelInView: true),
                    new ControlModel("DatumBis", ControlTypeCode.Date, Resources._tsg_276, isPanelInView: true),
                });
            controlsForTabums.Add(dateFilter);

            var branchFilter = new ControlModel("Filiale", ControlTypeCode.Text,
                Resources._tsg_2589, lookupTableTag: "tabfil", defaultValue: ExeStart.DDvbkenn._vb_vkSuchFil, isPanelInView: true);
            controlsForTabums.Add(branchFilter);

            return controlsForTabums;
        }

        /// <summary>
        /// Reads Bea as a number. A value of 0 or below gives an empty string; for example, Bea 7
        /// gives "7".
        /// </summary>
        private string GetEditorFilterFromXml(string xml)
        {
            int person = pelveRel.FuncString.XmlImp(pelveRel.FuncString.XmlGetElem(xml, "Bea", XmlArea.B).Result, "N");
            return person > 0 ? person.ToString() : string.Empty;
        }

        private IList<ControlModel> CreateLookupControls(DateTime startDate, DateTime endDate, string branchFilter)
        {
            var controls = this.CreateLookupControls();
            // First throws if the subgroup ever lacks a control with this exact name.
            controls.First().Controls.First(lookupControl => lookupControl.Name == "DatumVon").DefaultValue = startDate;
            controls.First().Controls.First(lookupControl => lookupControl.Name == "DatumBis").DefaultValue = endDate;
            // Overwrites the _vb_vkSuchFil default with the branch from the XML, even when that
            // branch is empty.
            controls.Last().DefaultValue = branchFilter;

            return controls;
        }

        /// <summary>
        /// Reads Per as a number and maps "0" or blank to "1". For example, Per 2 gives "2", and
        /// Per 0 gives "1".
        /// </summary>
        private string GetPersonTypeFromXml(string xml)
        {
            string person = pelveRel.FuncString.XmlImp(pelveRel.FuncString.XmlGetElem(xml, "Per", XmlArea.B).Result, "N").ToString();
            return string.IsNullOrWhiteSpace(person) || person == "0" ? "1" : person;
        }

        /// <summary>
        /// Ruft das Startdatum aus dem XML-Objekt ab. Beachte, dass bei DSSALES
        /// zusätzliche Berechnungen in einer `elseif`-Weiche durchgeführt werden.
        /// </summary>
        /// <param name="xml">Das XML-String-Objekt.</param>
        private DateTime GetStartDateFromXml(string xml, string personType)
        {
            // The parsed Von date is kept unless the XML is a project XML with person type "1" or
            // "2". Any other type keeps the parsed date even for project XML.
            var startDate = this.GetStartDateFromXml(xml);
            if (XmlContainsProjectElement(xml))
            {
                if (personType == "1")
                {
                    // Type "1" starts on January 1 of the current year.
                    startDate = new DateTime(DateTime.Today.Year, 1, 1);
                }
                else if (personType == "2")
                {
                    // Type "2" starts on the first day of the current month.
                    startDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                }
            }

            return startDate;
        }

        /// <summary>
        /// Ruft das Startdatum aus dem XML-Objekt ab.
        /// </summary>
        /// <param name="xml">Das XML-String-Objekt.</param>
        /// <returns><see cref="DateTime"/>.</returns>
        private DateTime GetStartDateFromXml(string xml)
        {
            var result = DateTime.Today;

            // Parsing uses the current culture. A missing or unparsable Von falls back to today,
            // so a plain XML yields a one-day range of today.
            if (DateTime.TryParse(pelveRel.FuncString.XmlGetElem(xml, "Von", XmlArea.B).Result, out var date))
            {
                result = date;
            }

            return result;
        }

        /// <summary>
        /// Ruft das Enddatum aus dem XML-Objekt ab. Beachte, dass bei DSSALES
        /// zusätzliche Berechnungen in einer `elseif`-Weiche durchgeführt werden.
        /// </summary>
        /// <param name="xml">Das XML-String-Objekt.</param>
        private DateTime GetEndDateFromXml(string xml, string personType, DateTime startDate)
        {
            // Mirrors the start-date logic: the Bis value is replaced only for project XML with
            // person type "1" or "2".
            var endDate = GetEndDateFromXml(xml);
            if (XmlContainsProjectElement(xml))
            {
                if (personType == "1")
                {
                    // Computes December 31 of the current year: for any day in year Y, adding a
                    // year lands in Y+1, January 1 of Y+1 is taken, and one day back gives
                    // December 31 of Y.
                    endDate = DateTime.Today.AddYears(1);
                    var jahr = new DateTime(endDate.Year, 1, 1);
                    endDate = jahr.AddDays(-1);
                }
                else if (personType == "2")
                {
                    // With type "2" the start is always the first of a month, so adding one month
                    // and subtracting a day gives that month's last day. For example, February 1
                    // becomes March 1, then February 28 or 29.
                    endDate = startDate.AddMonths(1);
                    endDate = endDate.AddDays(-1);
                }
            }

            return endDate;
        }

        /// <summary>
        /// Ruft das Enddatum aus dem XML-Objekt ab.
        /// </summary>
        /// <param name="xml">Das XML-String-Objekt.</param>
        /// <returns><see cref="DateTime"/>.</returns>
        private DateTime GetEndDateFromXml(string xml)
        {
            var result = DateTime.Today;

            // Same fallback as Von: a missing or unparsable Bis becomes today.
            if (DateTime.TryParse(pelveRel.FuncString.XmlGetElem(xml, "Bis", XmlArea.B).Result, out var date))
            {
                result = date;
            }

            return result;
        }

        /// <summary>
        /// The dates are nullable so UpdateTagumsCaption can pass unparsable lookup values. A null
        /// date renders as empty text, giving " ( - ) - " around the missing parts.
        /// </summary>
        private string CreateTagumsCaption(DateTime? startDate, DateTime? endDate, string captionEnding) => Resources._twttagum + " (" + startDate?.ToShortDateString() + " - " + endDate?.ToShortDateString() + ") - " + captionEnding;

        private string GetBranchFilterFromXml(string xml)
        {
            // Fil is read as character data. A branch whose name lookup comes back blank is
            // dropped, and the method then returns an empty string instead of null.
            string result = pelveRel.FuncString.XmlImp(pelveRel.FuncString.XmlGetElem(xml, "Fil", XmlArea.B).Result, "C");
            // Prüfen, ob die Filliale einen Eintrag hat.
            if (!DoesBranchExist(result))
            {
                result = null;
            }

            return !string.IsNullOrWhiteSpace(result) ? result : string.Empty;
        }

        /// <summary>
        /// Prüfen, ob die Filliale einen Eintrag hat.
        /// </summary>
        /// <param name="branchFilter">Filialsuchwert.</param>
        private bool DoesBranchExist(string branchFilter)
        {
            // A branch counts as existing when the "kofil" reader returns a non-blank name for it.
            var result = (string)DDFactoryRead.CreateRead("kofil").fGetName(branchFilter);
            return !string.IsNullOrWhiteSpace(result);
        }

        private IList<TableColumnModel> CreateTableColumnModels(string editorColumnCaption)
        {
            // Number and name columns are always first. The name column's caption depends on the
            // Per value.
            var columns = new List<TableColumnModel>
            {
                new TableColumnModel("xbnummer", Resources._tsg_38, ControlTypeCode.Text),
                new TableColumnModel("xbname", editorColumnCaption, ControlTypeCode.Text, HorizontalAlignment.Stretch, true,
                    string.Empty, string.Empty, true, string.Empty, string.Empty, true)
            };

            // For "ROH", twelve profit and net columns follow, with optional discount, IXTELOR and
            // Ek2 groups after them. Any other filter gets only four net columns.
            if (Table.FilterValue == this.abbreviationGrossProfit)
            {
                columns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("xrohertrag", Resources._tsg_269, ControlTypeCode.Text),
                    new TableColumnModel("xrohproz", string.Empty, ControlTypeCode.Text),
                    new TableColumnModel("xnetto", Resources._tsg_270, ControlTypeCode.Text),
                    new TableColumnModel("xrohertragB", "BS-" + Resources._tsg_269, ControlTypeCode.Text),
                    new TableColumnModel("xrohprozB", "BS-" + Resources._tsg_271, ControlTypeCode.Text),
                    new TableColumnModel("xnettoB", "BS-" + Resources._tsg_162, ControlTypeCode.Text),
                    new TableColumnModel("xrohertragS", "SA-" + Resources._tsg_269, ControlTypeCode.Text),
                    new TableColumnModel("xrohprozS", "SA-" + Resources._tsg_271, ControlTypeCode.Text),
                    new TableColumnModel("xnettoS", "SA-" + Resources._tsg_270, ControlTypeCode.Text),
                    new TableColumnModel("xrohertragGesamt", Resources._tsg_312 + "-" + Resources._tsg_269, ControlTypeCode.Text),
                    new TableColumnModel("xrohprozG", Resources._tsg_312 + "-" + Resources._tsg_271, ControlTypeCode.Text),
                    new TableColumnModel("xnettoGesamt", Resources._tsg_312 + "-" + Resources._tsg_162, ControlTypeCode.Text)
                });

                // Adds the two discount profit columns when discount selection is enabled.
                if (ExeStart.DDve._ve1228RabatteAuswaehlen)
                {
                    columns.AddRange(new List<TableColumnModel>
                    {
                        new TableColumnModel("xrohertragP", Resources._tsg_2894, ControlTypeCode.Text),
                        new TableColumnModel("xrohprozP", Resources._tsg_2894 + " %", ControlTypeCode.Text)
                    });
                }

                // The seven shipping and count columns appear only under the IXTELOR licence.
                // Their captions are fixed text, not resources.
                if (ExeStart.DDdspath.LizLeft("IXTELOR"))
                {
                    columns.AddRange(new List<TableColumnModel>
                    {
                        new TableColumnModel("xVersDiff", "Versanddiff.", ControlTypeCode.Text),
                        new TableColumnModel("xRohMitVers", "Rohertrag mit Versand", ControlTypeCode.Text),
                        new TableColumnModel("xRohProzMitV", "Roh % mit Versand", ControlTypeCode.Text),
                        new TableColumnModel("xCountFG", "Anzahl RG/GS", ControlTypeCode.Text),
                        new TableColumnModel("xCountBohneSa", "Anzahl BS", ControlTypeCode.Text),
                        new TableColumnModel("xCountSa", "Anzahl SA", ControlTypeCode.Text),
                        new TableColumnModel("xLauf", Resources._tsg_254, ControlTypeCode.Text)
                    });
                }

                // Set earlier in Init by ValidateFenmerelZusatzSpalten, which already requires the
                // "ROH" filter.
                if (this.lFenmerelZusatzSpalten)
                {
                    columns.AddRange(new List<TableColumnModel>
                    {
                        new TableColumnModel("xrohertragEk2", Resources._tsg_2004, ControlTypeCode.Text),
                        new TableColumnModel("xRohProzVonEk2", Resources._tsg_2004 + " %", ControlTypeCode.Text)
                    });
                }
            }
            else
            {
                columns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("xnetto", Resources._tsg_270, ControlTypeCode.Text),
                    new TableColumnModel("xnettoB", "BS-" + Resources._tsg_162, ControlTypeCode.Text),
                    new TableColumnModel("xnettoS", "SA-" + Resources._tsg_162, ControlTypeCode.Text),
                    new TableColumnModel("xnettoGesamt", Resources._tsg_312 + "-" + Resources._tsg_162, ControlTypeCode.Text)
                });
            }

            return columns;
        }

        private string GetEditorColumnCaptionFromXml(string xml)
        {
            // Per "4" and "5" give combined captions. Every other value, including "0" and "1",
            // gets the default caption.
            switch (this.GetEditorTypeFromXml(xml))
            {
                case "4":
                    return Resources._tsg_40 + "-" + Resources._tsg_1325;
                case "5":
                    return Resources._tsg_131 + "-" + Resources._tsg_1325;
                default:
                    return Resources._tsg_12;
            }
        }

        private string GetEditorTypeFromXml(string xml)
        {
            // Unlike GetPersonTypeFromXml, this keeps "0" as it is; the default caption case
            // covers it.
            string person = pelveRel.FuncString.XmlImp(pelveRel.FuncString.XmlGetElem(xml, "Per", XmlArea.B).Result, "N").ToString();
            return person;
        }

        private void UpdateTagumsCaption()
        {
            // When no lookup controls were assigned, the title built in Init is left as it is.
            if (LookupControls != null)
            {
                DateTime? startDate = null;
                // LookupRow positions 0 and 1 are read as the from and to dates, matching the
                // order of the two date controls. A value that does not parse stays null and shows
                // blank in the title.
                if (DateTime.TryParse(LookupRow[0]?.ToString(), out var rowStartDate))
                {
                    startDate = rowStartDate;
                }

                DateTime? endDate = null;
                if (DateTime.TryParse(LookupRow[1]?.ToString(), out var rowEndDate))
                {
                    endDate = rowEndDate;
                }

                Window.Title = CreateTagumsCaption(startDate, endDate, Table.FilterValue);
            }
        }
    }
}
