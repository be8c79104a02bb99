using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen;
using solvaFen.Models;
using solvaFen.Models.AnalyticModels;
using Thread = System.Threading.Thread;

namespace dnView.ViewModels.Analytics
{
    /// <summary>
    /// Dieses viewmodel soll als Basis zur Realisierung der Analytics dienen. 
    /// Die Methode LoadData() initializiert und setzt das <see cref="IDDReadAnalytics"></see>. Darüber werden 
    /// die Daten aus der Datenbank abgefragt und im Dictionary <see cref="_tableInformations"></see> gehalten.
    /// Das Anfrage und das dafür nötige Initialisieren sind absichtlich hier außerhalb der <see cref="Init"></see>Methode,
    /// da dies vom abgeleiteten ViewModel individuell methodisch durchgeführt werden soll 
    /// (Initialisieren von Analyticview über eigenem AnalyticSettings und eventuell einem SqlFilterPraemisse f. die Datenbankabfrage).
    /// </summary>
    public abstract class BaseAnalyticsViewModel : BaseViewModel
    {
        /// <summary>
        /// Node name used both as the XML root when settings are serialized and deserialized, and
        /// as the property name passed to OnPropertyChanged for AnalyticSettings.
        /// </summary>
        private const string _analyticVeformsSettingsNodeName = "AnalyticSettings";
        /// <summary>
        /// Prefix combined with Window.Id to form the per-user settings key, e.g. "aly" +
        /// "kdBelege" gives "alykdBelege"; loading and saving must build it the same way.
        /// </summary>
        private const string _analyticVeformsShortName = "aly";

        /// <summary>
        /// Keyed by DataTable.TableName, so two result tables with the same name make
        /// Dictionary.Add throw while loading.
        /// </summary>
        private Dictionary<string, DataTable> _tableInformations = new Dictionary<string, DataTable>();
        private IDDReadAnalytics _iDorteRex;
        private AnalyticSettingsModel _analyticSettings = new AnalyticSettingsModel();

        /// <summary>
        /// Defines if inserting SqlFilterPraemisse in sql queries works
        /// </summary>
        public bool IsParameterSqlFilter = false;

        /// <summary>
        /// Initializieren notwendige Analytic Informationen, z.B. <see cref="Window.Id"></see> und <see cref="Window.Title"></see>
        /// oder auch <see cref="IsParameterSqlFilter"></see>
        /// </summary>
        public abstract void InitAnalytics();

        /// <summary>
        /// Setzt CheckBoxFilter, TabTitle und Worktable
        /// </summary>
        /// <param name="datatables"></param>
        /// <returns>Ein <see cref="AnalyticFilterModel"></see>, welches alle benötigten Daten zur Filterung enthält und das Grundgerüst für die Analytic View stellt.</returns>
        public abstract AnalyticFilterModel[] SetWorktable(DataTable[] datatables);

        /// <summary>
        /// Kreiert ein <see cref="ChartModel"></see>, dasd die wichtigen Informationen zur Kreierung von verschiedenen Charts enthalten
        /// </summary>
        /// <param name="worktable">Liste mit dem dazugehöhrigen Namen (Tabellenname) als Key</param>
        /// <param name="selectedItems">Welche Checkboxed wurden ausgewählt für diesen Filter</param>
        /// <param name="isNumber">Soll Anzahl genommen werden of absatz ($)</param>
        /// <param name="gesamtsumme">gesamtabsatz</param>
        /// <returns>Chart Model</returns>
        public abstract ChartModel ChartModelCreator(KeyValuePair<string, object> worktable, string[] selectedItems, bool isNumber, out string gesamtsumme);

        /// <summary>
        /// Der TabTitle auf den Header des Analysis Tabs
        /// </summary>
        public string FilterTitle { get; set; }

        public DelegateCommand PropertiesChangedCommand { get; set; }

        public DelegateCommand DateChangedCommand { get; set; }

        /// <summary>
        /// Die Analytic Settings enthalten die <see cref="AnalyticFilterModel"></see>, die die Daten für die Filterung enthält.
        /// </summary>
        public AnalyticSettingsModel AnalyticSettings
        {
            get => _analyticSettings;
            set
            {
                _analyticSettings = value;
                // Raises the change under the node name constant, so bindings react only if that
                // string matches what the view listens for.
                OnPropertyChanged(_analyticVeformsSettingsNodeName);
            }
        }

        /// <summary>
        /// Order matters: InitAnalytics must set Window.Id and IsParameterSqlFilter before LoadData
        /// uses them, and LoadData must fill the tables and stored settings before
        /// ConstructAnalyticSettings merges them.
        /// </summary>
        public override void Init(object parameter)
        {
            Window.IsResizable = true;
            Window.IsHeaderVisible = false;
            Window.IsFooterVisible = false;
            Window.IsStatusBarVisible = true;
            Window.IsRightContentVisible = false;
            Window.ViewType = solvaFen.Enums.ViewTypeCode.Analytics;

            ContentView = new Views.Charts.AnalyticView();

            // Subclass hook; Window.Id set here is used for the reader, the timing entry and the
            // settings key.
            InitAnalytics();

            ExeStart.AppZeitmessung.Start(Window.Id, "STARTUP");
            LoadData(parameter);
            AnalyticSettings = 
                ConstructAnalyticSettings(
                    SetWorktable(
                        this._tableInformations.Select(x => x.Value).ToArray())
                    );

            // Commands are created only after the first chart build, so they are null while Init
            // runs.
            PropertiesChangedCommand = new DelegateCommand(PropertiesChangedCommand_Execute);
            DateChangedCommand = new DelegateCommand(DateChangedCommand_Execute);
        }

        /// <summary>
        /// Laden der Daten Vorbereitung f AnalyticSettings
        /// </summary>
        private void LoadData(object parameter)
        {
            // Runs only once per instance; a second Init keeps the earlier tables and settings.
            if (_iDorteRex == null)
            {
                _iDorteRex = DDFactoryReadSelect.CreateAnalytic(Window.Id);

                if (IsParameterSqlFilter)
                {
                    // The parameter is used as a filter only when the subclass enabled it and it
                    // is a string; otherwise the reader keeps its default filter.
                    if (parameter is string sqlFilter)
                    {
                        _iDorteRex.FilterWert = sqlFilter;
                    }
                }

                DDretDataTable[] ddRetResults = _iDorteRex.fGetAnalyticReads();
                foreach (DDretDataTable ddRetResult in ddRetResults)
                {
                    if (ddRetResult.elOk)
                    {
                        // DDretDataTable converts to the DataTable it holds.
                        DataTable dataTable = (DataTable)ddRetResult;
                        _tableInformations.Add(dataTable.TableName, dataTable);
                    }
                    else // Error Handling
                    {
                        // If the result carries neither an exception nor a message, anymessage
                        // stays null and the ToString call below throws a NullReferenceException
                        // instead.
                        Exception anymessage = null;
                        if (ddRetResult.eExeption != null)
                        {
                            anymessage = ddRetResult.eExeption;
                        }
                        else if (!string.IsNullOrWhiteSpace(ddRetResult.ecMessage))
                        {
                            anymessage = new Exception(ddRetResult.ecMessage);
                        }

                        Dialog.Message = anymessage;
                        // Any failed result aborts the whole load after showing the message, so
                        // tables added before it stay in the dictionary.
                        throw new Exception(anymessage.ToString());
                    }
                }

                IDDReadVeForms iDD = DDFactoryRead.CreateVeForms();
                DDretString ddRetUserSettings = iDD.fUserSettingsLesen(_analyticVeformsShortName + Window.Id);
                // With no stored settings the default AnalyticSettingsModel from the field
                // initializer is kept.
                if (!string.IsNullOrEmpty(ddRetUserSettings.ecString))
                {
                    try
                    {
                        AnalyticSettings = XmlDeSerializer.Deserialize(
                            ddRetUserSettings.ecString,
                            typeof(AnalyticSettingsModel),
                            _analyticVeformsSettingsNodeName) as AnalyticSettingsModel;
                    }
                    catch (Exception)
                    {
                        // Unreadable stored XML is replaced with fresh, enabled settings instead
                        // of failing the view.
                        AnalyticSettings = new AnalyticSettingsModel { IsEnabled = true };
                    }
                }
            }
        }

        /// <summary>
        /// Analysis für alle Charts wird durchgeführt, von der Subklass, und alle analysierten Charts
        /// werden in den <see cref="AnalyticSettings"></see> gehalten.
        /// </summary>
        /// <param name="filterModels"><see cref="AnalyticFilterModel"></see>, welches die Information bzw Checkboxvalues,Tabname, Worktable 
        /// für die Analysenrechnung  enthält</param>
        /// <returns><see cref="AnalyticSettingsModel">AnalyticSettingsModel</see>, das letztendlich alle <see cref="ChartModel">ChartModels</see> enthält</returns>
        private AnalyticSettingsModel ConstructAnalyticSettings(AnalyticFilterModel[] filterModels)
        {
            // Works on the current settings object in place, so the stored filter models are
            // overwritten by the merged ones.
            var analyticSettings = AnalyticSettings;
            // A count mismatch (also when none were stored) discards all stored filter models;
            // with equal counts they are matched by position, not by name.
            if (analyticSettings.AnalyticFilterModels?.Count() != filterModels.Length)
            {
                analyticSettings.AnalyticFilterModels = new AnalyticFilterModel[filterModels.Length];
            }

            for (var i = 0; i < filterModels.Length; i++)
            {
                // Stored options are merged into the fresh model only when the table name at the
                // same index matches, case-insensitively; otherwise stored state for that slot is
                // dropped.
                AnalyticFilterModel analyticFilterModel =
                    filterModels[i].TableName.ToLower() == analyticSettings.AnalyticFilterModels[i]?.TableName.ToLower()
                        ? filterModels[i] += analyticSettings.AnalyticFilterModels[i]
                        : filterModels[i];

                if (analyticFilterModel.HasDateFilter)
                {
                    // The stored date range is applied before the first chart so the initial
                    // totals reflect it.
                    analyticFilterModel.WorkTable = ApplyDateFilterToWorkTable(
                        new Tuple<DateTime, DateTime>(analyticFilterModel.DateTimeFrom, analyticFilterModel.DateTimeTo),
                        analyticFilterModel);
                }

                // Stays null without a checkbox filter; ChartModelCreator receives null then.
                string[] selectedCheckboxItems = null;
                if (analyticFilterModel.HasCheckBoxFilter)
                {
                    selectedCheckboxItems = analyticFilterModel.CheckBoxComponents.Where(x => x.IsChecked).Select(y => y.Caption).ToArray();
                }

                var model = ChartModelCreator(
                    new KeyValuePair<string, object>(
                        analyticFilterModel.TableName,
                        analyticFilterModel.WorkTable),
                    selectedCheckboxItems,
                    analyticFilterModel.IsItemCount,
                    out string gesamtsumme
                    );

                analyticFilterModel.Gesamtsumme = gesamtsumme;
                analyticFilterModel.Model = ChartService.CreateChartBasedOnChartType(model, analyticFilterModel.CurrentChartType);
                analyticFilterModel.Model.HasNoValue = ChartService.HasEveryChartSeriesValueEmptydData(model.ChartSeries);

                analyticSettings.AnalyticFilterModels[i] = analyticFilterModel;
            }

            // Snapshot of the state at start; CloseCommand_Execute compares against it to decide
            // whether to save.
            analyticSettings.AnalyticSettingsOnStart = XmlDeSerializer.Serialize(
                analyticSettings,
                _analyticVeformsSettingsNodeName);

            return analyticSettings;
        }

        /// <summary>
        /// Rebuilds the chart from the current WorkTable and checked captions; the chart is
        /// replaced only when a model comes back.
        /// </summary>
        private void PropertiesChangedCommand_Execute(object parameter)
        {
            if (parameter is AnalyticFilterModel analyticFilterModel)
            {
                var workTable = analyticFilterModel.WorkTable;
                var selectedItems = analyticFilterModel.CheckBoxComponents
                    .Where(x => x.IsChecked)
                    .Select(y => y.Caption)
                    .ToArray();
                var model = ChartModelCreator(
                    new KeyValuePair<string, object>(analyticFilterModel.TableName, analyticFilterModel.WorkTable), 
                    selectedItems,
                    analyticFilterModel.IsItemCount,
                    out string gesamtsumme
                    );

                if (model != null)
                {
                    analyticFilterModel.Gesamtsumme = gesamtsumme;
                    analyticFilterModel.Model = ChartService.CreateChartBasedOnChartType(model, analyticFilterModel.CurrentChartType);
                    analyticFilterModel.Model.HasNoValue = ChartService.HasEveryChartSeriesValueEmptydData(model.ChartSeries);
                }
                    
            }
        }

        /// <summary>
        /// async void, so exceptions here are not observed by the command caller.
        /// </summary>
        private async void DateChangedCommand_Execute(object parameter)
        {
            // Short wait before filtering, so the date values from the view are read after the
            // delay.
            await Task.Delay(500);
            // Expects an array of filter model, from-date string and to-date string.
            if (parameter is object[] parameterArray && parameterArray[0] is AnalyticFilterModel filterModel)
            {
                DateTime oldDateTimeFrom = filterModel.DateTimeFrom;
                DateTime oldDateTimeTo = filterModel.DateTimeTo;

                // An unparsable or empty from-date opens the range to DateTime.MinValue.
                filterModel.DateTimeFrom = zaldeTra.StringToDate.ValidOutputFormat(parameterArray[1] as string)
                    ? zaldeTra.StringToDate.Parse(parameterArray[1] as string)
                    : DateTime.MinValue;
                // An unparsable or empty to-date opens the range to DateTime.MaxValue.
                filterModel.DateTimeTo = zaldeTra.StringToDate.ValidOutputFormat(parameterArray[2] as string)
                    ? zaldeTra.StringToDate.Parse(parameterArray[2] as string)
                    : DateTime.MaxValue;

                // The filter is computed on a worker thread; the assignment and chart refresh
                // resume after the await.
                filterModel.WorkTable = await Task.Run(() =>
                    ApplyDateFilterToWorkTable(
                        new Tuple<DateTime, DateTime>(
                            filterModel.DateTimeFrom,
                            filterModel.DateTimeTo),
                    filterModel)
                );

                PropertiesChangedCommand_Execute(filterModel);
            }
        }

        /// <summary>
        /// Schließt das View und prüft ob Veraenderungen im <see cref="AnalyticSettings">AnalyticSettings</see> gab
        /// und wenn ja, wird es in Datenbank gespeichert.
        /// </summary>
        /// <param name="parameter"></param>
        protected override void CloseCommand_Execute(object parameter)
        {
            // Settings are compared as serialized XML, so any change in a serialized property
            // counts.
            var newStringSettings = XmlDeSerializer.Serialize(
                AnalyticSettings,
                _analyticVeformsSettingsNodeName);

            // Saves only when the start snapshot and the current XML differ.
            if (UserSettingsXmlService.AreSettingsDifferent(AnalyticSettings.AnalyticSettingsOnStart, newStringSettings))
            {
                DDretBool ret = DDFactoryWrite.CreateVeForms().fXmlUserSettingsSpeichern(_analyticVeformsShortName + Window.Id, newStringSettings);

                // A failed save only shows the message; the view still closes.
                if (!ret)
                {
                    Dialog.Message = new Exception(ret.ecMessage);
                }
            }

            DialogResult = true;
            ViewStack.Remove(Window.Id);
        }

        /// <summary>
        /// Default returns null, so subclasses with a date filter must override it or the work
        /// table is cleared.
        /// </summary>
        protected virtual object ApplyDateFilterToWorkTable(Tuple<DateTime, DateTime> dates, AnalyticFilterModel worktable) => null;
    }
}
