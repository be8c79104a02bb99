using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using dnView.Services;
using dnI18n.Properties;
using pelveRel;
using garraTro;
using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;
using solvaFen.Enums;
using fenvoBex;
using fenvoBex.Models;
using dnView.Extensions;
using dnView.Factories;

// Der Namespace entspricht dem Gruppennamen der Suform => bestimmt zusammen mit dem Namen
// des Benutzercontrols (Katalogname ohne Fileextension) den Facesnamen der Suform.

namespace dnView.ViewModels.Suforms
{
    // Die Klasseninstanz ist das ViewModel der Suform. Der Klassenname muss konstruiert werden wie
    // der Katalogname der Suform + Endung "ViewModel" und sollte in einem Katalog abgelegt sein,
    // der dem Namespace entspricht.
    sealed class SukdViewModel : BaseSuformViewModel
    {
        #region Constants

        /// <summary>
        /// Each of these letters is a key for a column group. Bank and IBan are concatenated into
        /// one key, "BI", for a single group.
        /// </summary>
        private const string Ansprechpartner = "T";

        private const string Kategorie = "K";

        private const string Faktor = "F";

        private const string Bank = "B";

        private const string IBan = "I";

        /// <summary>
        /// This event name identifies the footer button that opens the prospect search.
        /// </summary>
        private const string _openSuInCommand = "#SUIN#";

        #endregion Constants

        #region Init

        // Die Methode wird vom SuformFrameworkTask als einer der ersten Schritte aufgerufen, wenn die Suform gestartet wird
        public override void Init(object parameter)
        {
            // Bindet die WindowModel-Instanz an die Eigenschaft "Window" des ViewModels
            // Alle ID's sollten hier klein geschrieben werden
            Window = new WindowModel("sukd", Resources._twtsukd,
                                        "", "", "", true, true, true, "", "");

            // Setzt den Name der Masterdaten-Ansicht; MasterDataFieldName setzt die Spalte,
            // die mit dem eingegebenen Wert gesucht wird.
            MasterDataFormName = "STKD";
            MasterDataFieldName = "kdnummer";
            // The selection returns kdnummer, which also serves as the master-data lookup field,
            // so a picked row can open its customer directly.
            SelectedValueColumnNames = new StringCollection { "kdnummer" };
            // Default parameters are appended after the master data names are set and before the
            // table is built.
            AppendDefaultParameter(parameter);

            // Erzeugt die Struktur der Tabelle, in der die von der Suche gefundenen Datensätze gespeichert werden
            Table = new TableModel(Window.Id)
            {
                // Definiert die Spalten der Tabellenstruktur. Die Reihenfolge, in der sie der Columns-Eigenschaft hinzugefügt
                // werden bestimmt ihre Reihenfolge in der Suform. Die Spaltennamen müssen mit denen in der Datenbasis
                // übereinstimmen. Damit der Anwender zwischen verschiedenen Spaltenkombinationen auswählen kann,
                // können Spaltengruppen definiert werden.
                Columns = new MentionTableList(this)
                {
                    new TableColumnModel("kdnummer", "", ControlTypeCode.TextBox),
                    new TableColumnModel("xname", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "",
                                         "", true, "", "", true, true, true, false, false, false, false,
                                         xformatter: row => FormatterExtension.GetFormattedAdressNames(row, false, false),
                                         xorderExpression: "adname2 + adname3 + adname1"),
                    // Spaltengruppe mit der der Anwender den Ort sowie Telefon, E-Mail, Fax und Name des 1. Ansprechpartners sehen möchte
                    {
                        Ansprechpartner, new List<TableColumnModel>
                        {
                            AddressOr(),
                            new TableColumnModel("patelefon1", "", ControlTypeCode.TextBox),
                            new TableColumnModel("patelefon2", "", ControlTypeCode.TextBox),
                            new TableColumnModel("patelefon3", "", ControlTypeCode.TextBox),
                            new TableColumnModel("patelefon4", "", ControlTypeCode.TextBox),
                            new TableColumnModel("paemail", "", ControlTypeCode.TextBox),
                            new TableColumnModel("pafax", "", ControlTypeCode.TextBox),
                            new TableColumnModel("paobname", "", ControlTypeCode.TextBox),
                            new TableColumnModel("xpname", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "",
                                                 "", true, "", "", true, true, true, false, false, false, false,
                                                 xformatter: row => FormatterExtension.GetFormattedAdressNames(row, true, true),
                                                 xorderExpression: "paname2 + paname3 + paname1")
                        }
                    },
                    // Spaltengruppe mit der der Anwender den Ort und die Kategorie des Kunden sehen möchte
                    {
                        Kategorie, new List<TableColumnModel>
                        {
                            AddressOr(),
                            new TableColumnModel("kkkat", "", ControlTypeCode.TextBox),
                            new TableColumnModel("katext", "", ControlTypeCode.TextBox)
                        }
                    },
                    // Spaltengruppe mit der der Anwender den Ort und den Faktor sehen möchte
                    {
                        Faktor, new List<TableColumnModel>
                        {
                            AddressOr(),
                            new TableColumnModel("kdfactornr", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "",
                                                 "", true, "", "", false, true, true, false, false, false, true)
                        }
                    },
                    // Spaltengruppe mit der der Anwender die Straße, den Ort,
                    // die Bankkontonummer und die IBan sehen möchte
                    {
                        Bank + IBan, new List<TableColumnModel>
                        {
                            new TableColumnModel("adstrasse", "", ControlTypeCode.TextBox,
                                                 xformatter: r => $"{r.Field<string>("adstrasse")?.TrimEnd()} "+
                                                                  $"{r.Field<string>("adhausnr")?.TrimEnd()}"),
                            AddressOr(),
                            new TableColumnModel("abkonto", "", ControlTypeCode.TextBox),
                            new TableColumnModel("abiban", "", ControlTypeCode.TextBox)
                        }
                    },
                    // Spaltengruppe mit der der Anwender die Straße und den Ort sehen möchte
                    {
                        Default, new List<TableColumnModel>
                        {
                            new TableColumnModel("adstrasse", "", ControlTypeCode.TextBox,
                                                 xformatter: r => $"{r.Field<string>("adstrasse")?.TrimEnd()} " +
                                                                  $"{r.Field<string>("adhausnr")?.TrimEnd()}"),
                            AddressOr()
                        }
                    },
                    new TableColumnModel("kdletztbew", "", ControlTypeCode.TextBox),
                    new TableColumnModel("kdbem", "", ControlTypeCode.TextBox),
                    new TableColumnModel("kdhin", "", ControlTypeCode.TextBox),
                    new TableColumnModel("kdkz", "", ControlTypeCode.TextBox),
                }
            };

            // Definiert Stile für die Zeilen / Zellen in der Datentabelle. Der 1. Parameter
            // ist der Stil, der 2. der Test, der die Stilsetzung auslöst.
            Table.SetStyle(ContentStyleCode.Warning, row => row.Table.Columns.Contains("kdliefsp") &&
                                                            row.Field<int>("kdliefsp") > 1);

            // Definiert die einfache Suche
            SmartSearch = new SmartSearchModel(new[] { "kdnummer", "adname2" } );

            // Definiert die 1. zusammengesetzte Suche
            CompositeControls = new List<CompositeSearchModel>()
            { new CompositeSearchModel(Resources._tsg_67, ControlTypeCode.ComboBox, "kdnummer"),
              new CompositeSearchModel(Resources._tsg_90, ControlTypeCode.TextBox,"adname1", "adname2",
                                       "adname3") };

            // Definiert Parameter der Suche
            SearchControls = new List<BaseDataColumnModel>
            {
                // Definition Gruppe "Kundenadresse"
                new GroupSearchControlModel("KonTkdDat", Resources._tmzsdadr, new List<SearchControlModel>
                {
                    new SearchControlModel("adname1"),
                    new SearchControlModel("adname2"),
                    new SearchControlModel("adname3"),
                    new SearchControlModel("adstrasse"),
                    new SearchControlModel("adlandkz"),
                    new SearchControlModel("adplz"),
                    new SearchControlModel("adort"),
                    new SearchControlModel("kdgebiet", "", ControlTypeCode.ComboBox, "kogebiet")
                }, false),
                // Definition Gruppe "Ansprechpartner 1"
                new GroupSearchControlModel("Anspr", Resources._tsg_629, new List<SearchControlModel>
                {
                    new SearchControlModel("paname1"),
                    new SearchControlModel("paname2"),
                    new SearchControlModel("paname3"),
                    new SearchControlModel("patelint1"),
                    new SearchControlModel("pafaxint"),
                    new SearchControlModel("paemail")
                }, false),
                // Definition Gruppe "Bank"
                new GroupSearchControlModel("Bank", Resources._tsg_60, new List<SearchControlModel>
                {
                    new SearchControlModel("paobname"),
                    new SearchControlModel("abkonto"),
                    new SearchControlModel("abiban")
                }, false),
                // Definition Gruppe "Bedingungen"
                new GroupSearchControlModel("ZsmFassung", "Bedingungen", new List<SearchControlModel>
                {
                    new SearchControlModel("xmitanschriften", Resources._tcbmitanschriften, ControlTypeCode.CheckBox),
                    new SearchControlModel("xnuraktuelle", Resources._tsg_2563, ControlTypeCode.CheckBox)
                }, false),
                new SearchControlModel("kdbnummer", "", ControlTypeCode.ComboBox, "kobea"),
                new SearchControlModel("kdfactornr", "", ControlTypeCode.ComboBox, ""),
                new SearchControlModel("kdkoopnr", "", ControlTypeCode.ComboBox, ""),
                new SearchControlModel("kkkat", "", ControlTypeCode.TextBox, "kokatkd"),
                new SearchControlModel("kdgesber", "", ControlTypeCode.ComboBox, "kogesber"),
                new SearchControlModel("kdkz", "", ControlTypeCode.TextBox, ""),
                new SearchControlModel("ksspez", "", ControlTypeCode.TextBox, ""),
                new SearchControlModel("ksauto", "", ControlTypeCode.TextBox, ""),
                ControlModelFactory.CreateNotActiveSearchControl(true)
            };

            // The button's event name must equal _openSuInCommand, because ButtonCommand_Execute
            // recognises the button only by that string.
            Window.FooterControls = new List<ControlModel>()
            { new ControlModel("BtnSearchOverInterest", ControlTypeCode.Button, Resources._tcbintersuchen,
                               eventName: _openSuInCommand) };
            
            // The first entry lists the columns handed to the evaluation and the second names the
            // key column. kdnummer is the key here as well as the selected value.
            Evaluation = new EvaluationModel("kdnummer,bskundennr", "kdnummer");

            // Parameter 17 is read once at Init. The two closures below capture that value, so
            // later parameter changes do not affect the limit.
            bool textOrRadioValue = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 17);

            // The check runs before every select. It blocks selection only in multi-select mode
            // with parameter 17 set, when more than 4000 rows are marked. Exactly 4000 rows are
            // still allowed.
            BeforeSelectCommandIsExecuted = () =>
                                            {
                                                if (MultipleMarkerChoice && textOrRadioValue &&
                                                    TableDataService.GetSelectedRows(Table).Count() > 4000)
                                                {
                                                    Dialog.Warning = Resources._t1689_1_auswahlgrenze + " 4000 " +
                                                                     Resources._t1689_2_auswahlgrenze +
                                                                     Environment.NewLine + Environment.NewLine +  
                                                                     Window.Title;
                                                    // Selection stays blocked until Get_SelectionChange
                                                    // clears the flag again.
                                                    User.CanSelect = false;
                                                }
                                            };

            // The column-change handler is attached only in the same mode the 4000-row limit
            // applies to. Otherwise User.CanSelect is never reset by this class.
            if (MultipleMarkerChoice && textOrRadioValue)
            {
                AfterTableIsLoaded =
                    () =>
                    {
                        // The handler is attached each time the table is loaded. This runs on the
                        // DataTable behind the view, so every cell change, including changes to
                        // the marker column, triggers the recount.
                        Table.DataView.Table.ColumnChanged += Get_SelectionChange;
                    };
            }
        }

        /// <summary>
        /// Carries the input for the prospect search: default parameters, the optional search row
        /// of a combined search, and whether several rows may be returned.
        /// </summary>
        public struct SuKdInterestedParamter
        {
            public ParameterModel[] DefaultParameter
            { get; set; }

            public DataRow SearchRow
            { get; set; }

            public bool MultipleReturns
            { get; set; }
        }

        private void Get_SelectionChange(object sender, DataColumnChangeEventArgs e)
        {
            // Selection is re-enabled only when it is currently blocked, the view has rows and
            // fewer than 4000 are selected. An empty table therefore keeps the block.
            if (!User.CanSelect && Table.DataView != null && Table.DataView.Count > 0 &&
                    TableDataService.GetSelectedRows(Table).Count() < 4000)
            {
                User.CanSelect = true;
            }
        }

        protected override string BuildSearchMarkInstruction(char searchIndicator, string searchTerm)
        {
            // Only 'A' and 'B' map to a column, the same two columns as the smart search. Any
            // other indicator returns null.
            return searchIndicator switch
            { 'A' => "kdnummer",
              'B' => "adname2",
              _ => null };
        }

        /// <summary>
        /// Runs after each search and may replace searchResult with a second search result.
        /// </summary>
        protected override void ValidateSearchResult(ref DDretSearchDataTable searchResult,
                                                     IEnumerable<string> fields, int searchCount,
                                                     bool isComposite, IEnumerable<string> selectedTags)
        {
            // The automatic retry for inactive customers runs only in a stand-alone search that
            // found nothing and did not already include inactive records. Inside a combined search
            // the empty result is passed on unchanged.
            if (!IsCombinedSearch &&  // Kein Aufruf als Teil von kombinierter Suche
                searchResult.enCount == 0 &&  // Kein Datensatz in Suchergebnis gefunden
                !SearchRow.Field<bool>("xnichtaktiv")) // xnichtaktiv Checkbox nicht gesetzt
            {
                // --> automatisch nach nicht-aktiven Kunden suchen wenn nichts in erster Suche gefunden wurde
                SearchRow.SetField("xnichtaktiv", true);
                // The retry reuses the same SearchRow, which now has xnichtaktiv set, with the
                // same fields, count, composite flag and tags. The two results therefore differ
                // only in whether inactive customers are included.
                DDretSearchDataTable nichtaktivSearchResult =
                    Search.SearchRecords(SearchRow, fields, searchCount, isComposite,
                                         selectedTags, null);
                if (nichtaktivSearchResult.elOk)
                {
                    if (nichtaktivSearchResult.enCount > 0)  // Nicht-aktive Datensätze gefunden
                    {
                        // Abfrage ob nicht-aktive Datensätze angezeigt werden sollen
                        Dialog.Question = Resources._t1620_kunde_nicht_aktiv + Environment.NewLine +
                                          Environment.NewLine + Resources._tcbdokanzeigen + " ?";
                        // searchResult is passed by ref, so the caller receives the inactive
                        // result only when the user confirms. In every other branch it keeps the
                        // empty first result, and xnichtaktiv is reset so the next search starts
                        // active-only again.
                        if (DialogResult == true)  // Benutzer möchte nicht-aktive Datensätze angezeigt haben
                        {
                            // Ergebnis von nicht-aktiver Suche in Hauptergebnis umleiten
                           searchResult = nichtaktivSearchResult;
                        }
                        else  // checkbox wieder deaktivieren
                            SearchRow.SetField("xnichtaktiv", false);
                    }
                    else  // nicht aktiver Filter zurückstellen wenn nichts gefunden wird
                        SearchRow.SetField("xnichtaktiv", false);
                }
                else  // Fehlermeldung aus Backend der nicht-aktiven-Suche an Benutzer weiterleiten
                    LogError(nichtaktivSearchResult);
            }
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            // Only the footer button's event name is handled here. Every other command goes to the
            // base class.
            if (parameter is string program && program.Equals(_openSuInCommand))
            {
                SuKdInterestedParamter paramIn = new SuKdInterestedParamter
                {
                    DefaultParameter = ParameterService.CreateParameter(parameter),
                    MultipleReturns = MultipleMarkerChoice
                };
                // The current search row is forwarded only for a combined search, so a stand-alone
                // call opens suin without preset criteria.
                if (IsCombinedSearch)
                    paramIn.SearchRow = SearchRow;

                // Interessent anzeigen
                object paramOut = ViewService.ShowSuForm("suin", paramIn, true);
                // The conversion is offered only when suin hands back a ParameterModel array and
                // both flags in ExeStart.DDvbkenn are set. A cancelled or differently typed result
                // ends the command without a question.
                if (paramOut is ParameterModel[] parameters && ExeStart.DDvbkenn._vb_sdkunv &&
                    ExeStart.DDvbkenn._vb_sdintv)
                {   // Interessent von suin nach sukd überführen
                    // Exactly one returned parameter may be named "kdnummer" (compared
                    // case-insensitively), or Single throws. A value that does not parse as an
                    // integer leaves interestedCustomerNr at 0, and 0 is then shown in the
                    // question and passed to the form command.
                    _= int.TryParse(parameters.Single(x => x.Name?.ToLower() == "kdnummer").Value, out int interestedCustomerNr);
                    Dialog.Question = $"{Resources._t0352_interessenten_in_kunden_umwandeln}" +
                                      $"{Environment.NewLine}" +
                                      $"{interestedCustomerNr}{Environment.NewLine}" +
                                      $"{string.Join(", ", parameters.Where(x => x.Name.Contains("adname") 
                                                                              && !string.IsNullOrWhiteSpace(x.Value))
                                                                     .Select(x => x.Value))}";

                    // The conversion needs both the user's confirmation and a successful password
                    // check. If either fails, nothing is opened.
                    if (DialogResult == true && BfService.fKennwort(404, Resources._tmz43, "", false, 0))
                    {
                        // Opens customer master data in mode 8 with the prospect number. The
                        // search result here is not refreshed, which is why the message asks for a
                        // new search.
                        CommandService.Execute($"form: stkd 8, {interestedCustomerNr}", this);
                        Dialog.Message = $"Stammdaten Kunden in dsmain geöffnet, nach der erstellung neu suchen";
                    }
                }
            }
            else
                base.ButtonCommand_Execute(parameter);
        }

        /// <summary>
        /// Builds a combined location column from country code, postcode and town, each trimmed and
        /// joined by single spaces. "D", "12345 ", "Berlin" gives "D 12345 Berlin". A null field
        /// becomes an empty entry, which leaves a double space. Sorting uses the raw concatenation,
        /// not the formatted text.
        /// </summary>
        internal static TableColumnModel AddressOr() => new TableColumnModel(
            "xOrt",
            "",
            ControlTypeCode.TextBox,
            HorizontalAlignment.Stretch,
            true,
            "",
            "",
            true,
            "",
            "",
            true,
            true,
            true,
            false,
            false,
            false,
            false,
            xformatter: r =>string.Join(" ", (new [] { "adlandkz", "adplz", "adort" })
                                             .Select(x => r.Field<string>(x)?.Trim())),
            xorderExpression: "adlandkz + adplz + adort");

        #endregion Init

        #region Constructor

        // Klassen-Konstruktor
        public SukdViewModel() { }
        #endregion

    }
}
