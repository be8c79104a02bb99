/*
 * Builds a filter entry dialog from filter definitions passed in as numbered parameters. It shows
 * one panel of von and bis inputs per filter and, on confirm, writes the entered values back into
 * the filter list and serializes that list into SelectedValue. Init runs InitParameter, then
 * CreateTableFilterAusApp to turn the app's filter string into a table of prefilled values, then
 * InitFilter, which creates the panels and fills RowValues and ReferenceTables; after the data
 * table loads, SetRowValues copies RowValues into CurrentRow. FilterUserSql selects one of two
 * modes: FilterUser entries with a single value each, or Filters with operator-dependent ranges
 * followed by panels for the internal filters in Global.InternFilter. Panels are named panel_n,
 * von_n and bis_n, and both building and confirming parse n back from the name to find the
 * matching list entry. At most 12 panels are built, and the confirm step drops every Filters entry
 * past the twelfth.
 */
using pelveRel;
using fenvoBex.Models;
using garraTro.Models.Mention;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Text;
using fenvoBex;
using dnI18n.Properties;
using zaldeTra;

namespace dnView.ViewModels.Freeforms
{
    /// <summary>
    /// Eingabemaske der Belegfilter, wenn initfilt oder exeFiltInput genutzt wird.
    /// Hauptaufgabe ist es die Felder anzuzeigen die in den Filtern benutzt werden.
    /// 
    /// tagxy = 1 "first = ..." literal datum
    /// tagxy = 5 "first = ..." literal it
    /// tagxy = 9 "first = ..." literal
    /// tagxy = 20 "first = ..." literal fs/indexnamen
    /// tagxy = 35 "first = ..." literal it_
    /// 
    /// tag 201 "haben/blaettert_vid(,,,)/Var_fr_piv(.f.)" Einlesen d. Dialog_Instanz (Ziel von "ist_vf")
    /// 
    /// tag 202 gs_....ap  idx->gsptab lesen
    /// tag 203 gs_....ap  idx->gsytab lesen
    /// tag 204 gs_....ap
    /// tag 206 gs_....ap
    /// 
    /// tag 209 "FS_/it_....ap"  idx->FStab lesen
    /// tag 210 "FS_/it_....ap"  idx->FStab lesen
    /// 
    /// tag 300 "gs_esvd.ap"
    /// tag 301 "gs_esvd.ap"
    /// 
    /// tag 310 "fs_ortd.ap"
    /// tag 311 "fs_ortd.ap"
    /// </summary>
    sealed class InfofiltViewModel : BaseFreeFormViewModel
    {
        #region Properties

        /// <summary>
        /// Belegfilter nicht über dnview.cfg-OFFSET_MHIST, sondern eigene_filter
        /// </summary>
        internal bool FilterUserSql { get; set; }

        /// <summary>
        /// Belegfilter von der App (Client)
        /// </summary>
        internal string FilterAusApp { get; set; }

        /// <summary>
        /// Beschreibung, die am Ende angezeigt wird
        /// </summary>
        internal string Beschreibung { get; set; }

        /// <summary>
        /// lokale Copie von ExtSysTabFeld für schnelle Übergabe ohne LongNames
        /// </summary>
        internal List<InfoTable> Itab { get; set; }

        /// <summary>
        /// Datatabel mit Filten von der App (Client)
        /// </summary>
        internal DataTable TableFilterAusApp { get; set; }

        /// <summary>
        /// Felder für die Maske, kommt mit dem Statement von der App (Client)
        /// </summary>
        internal List<EvaluationDataModel.FieldModel> Fields { get; set; }

        /// <summary>
        /// Filter von der App (Client)
        /// </summary>
        internal List<EvaluationDataModel.FilterModel> Filters { get; set; }

        /// <summary>
        /// Information nicht über OFFSET_MHIST, sondern als eigene Tabelle (Filterobjekt)
        /// </summary>
        internal List<EvaluationDataModel.FilterAusAppModel> FilterUser { get; set; }

        /// <summary>
        /// Columns im Row auf Werte setzen
        /// </summary>
        internal Dictionary<string, object> RowValues { get; set; }

        /// <summary>
        /// Felder die Referenztabellen [RefTableName] haben
        /// </summary>
        internal Dictionary<string, string> ReferenceTables { get; set; }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Ist für alle FreeForms gleich
        /// </summary>
        /// <param name="parameter"></param>
        public override void Init(object parameter)
        {
            Window.Id = "infofilt";
            Window.Title = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);
            Window.ViewType = ViewTypeCode.Edit;
            UseNoDataClass = true;

            // InitParameter must run first because it fills FilterUserSql, FilterAusApp, Fields
            // and either Filters or FilterUser, and both following calls read those properties.
            InitParameter(parameter);
            // The app filter table has to exist before InitFilter runs, since InitFilter looks up
            // prefilled values in it and skips that lookup when it is null.
            CreateTableFilterAusApp();

            // Controls auf der Maske definieren, Variable mit übergebenen Filtern initialisieren
            InitFilter();

            // kopiert aus BaseDataViewModel
            AfterTableIsLoaded = new Action(() =>
            {
                // These steps run only once the data table is loaded, because SetRowValues writes
                // into CurrentRow and into the field definitions stored on its table. When the app
                // passed a filter string, the UEBERNEHMEN button command runs at once with the
                // prefilled values, without waiting for user input.
                InitUserMode();
                SetRowValues();
                if (!String.IsNullOrWhiteSpace(FilterAusApp)) ButtonCommand_Execute("UEBERNEHMEN");
            });
        }

        /// <summary>
        /// Die Eingabemaske darf nichts tun, außer Übernehmen und Abbrechen
        /// </summary>
        private void InitUserMode()
        {
            // Marks the view as a dialog and switches off every user action except cancel, and
            // also refresh on the window. Confirming is still possible because it goes through the
            // overridden ConfirmCommand_Execute.
            IsDialog = true;
            this.User.CanNew = false;
            this.User.CanEdit = false;
            this.User.CanDrucken = false;
            this.User.CanCancel = true;
            this.User.CanSave = false;
            this.User.CanSelect = false;
            this.User.CanCopy = false;
            this.User.CanDelete = false;
            this.User.CanExport = false;
            this.User.CanDesign = false;
            this.User.CanFilter = false;
            this.User.CanLookup = false;
            this.Window.CanRefresh = false;
        }

        /// <summary>
        /// Übernehmen im Dialog: nur die Filterwerte prüfen und übernehmen, daher base überschreiben
        /// </summary>
        /// <param name="parameter"></param>
        protected override void ConfirmCommand_Execute(object parameter) => SetSelectedValue();

        /// <summary>
        /// Command_Execute der Ok-Taste
        /// </summary>
        private void SetSelectedValue()
        {
            // filterIstEingegeben records whether any panel holds a value. gueltigBisVon stays
            // true unless a range check fails or the user declines to continue without filters.
            // SelectedValue is set and the dialog is closed only while it is still true.
            bool filterIstEingegeben = false;
            bool gueltigBisVon = true;

            if (FilterUserSql)
            {
                // In this mode only the first control (von) of each panel is looked at, because
                // values go back through von alone. One filled panel is enough to count as input.
                foreach (ControlModel panel in ViewControls)
                {
                    if (panel.ControlType == ControlTypeCode.Panel)
                    {
                        ControlModel von = panel.Controls.First();
                        if (!CurrentRow.IsFieldEmpty(von.Name))
                        {
                            filterIstEingegeben = true;
                            break;
                        }
                    }
                }
                if (!filterIstEingegeben)
                {
                    // With no values entered, the user is asked whether to continue. An explicit
                    // no keeps the dialog open, while yes or a null answer lets the result be
                    // written.
                    var res = DialogService.Show(null, Resources._t1005_keine_filter_definiert_in_ordnung, DialogTypeCode.Question, Resources._twtinfofilt);
                    if (res.HasValue && !res.Value) gueltigBisVon = false;
                }

                if (gueltigBisVon)
                {
                    foreach (ControlModel panel in ViewControls)
                    {
                        if (panel.ControlType == ControlTypeCode.Panel)
                        {
                            // The panel name ends in its index after the "_", which is parsed;
                            // a failed parse leaves i at 0.
                            _ = Int32.TryParse(panel.Name.Substring(panel.Name.LastIndexOf('_') + 1), out int i);
                            // Only panels whose index is not above the number of FilterUser
                            // entries write back; the first panel past that count ends the loop.
                            // InitFilter numbers the panels from 1, so FilterUser is indexed with
                            // i - 1.
                            if (!(FilterUser.Count < i))
                            {
                                // StandardWert takes the raw value of the von column from the row.
                                // FilterUser entries that have no panel keep their previous
                                // StandardWert.
                                ControlModel von = panel.Controls.First();
                                FilterUser[i - 1].StandardWert = CurrentRow[von.Name];
                            }
                            else break;
                        }
                    }
                    // The whole FilterUser list, including the entries that were not written
                    // above, is serialized as the dialog result.
                    SelectedValue = XmlDeSerializer.Serialize(FilterUser);
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }
            else
            {
                // Filterprüfung (Von bis)
                // Prüfung auf auszulassende Controls (warte bis =)
                ControlModel lastStoppedControl = null;
                // This first pass only validates. Panels are checked in order until one has an
                // index past the end of Filters or a filter with Konst 1. That panel is remembered
                // as the start of the internal filter panels. For example, three regular filters
                // add six top-level controls, so the first internal panel is panel_7;
                // Filters.Count is 3 and 3 < 7, so the loop stops there.
                foreach (ControlModel panel in ViewControls)
                {
                    if (panel.ControlType == ControlTypeCode.Panel)
                    {
                        _ = Int32.TryParse(panel.Name.Substring(panel.Name.LastIndexOf('_') + 1), out int i);
                        // Filters.Count < i is tested first, so ElementAt(i - 1) is reached only
                        // when the index lies within the list.
                        if (Filters.Count < i || Filters.ElementAt(i - 1).Konst == 1)
                        {
                            lastStoppedControl = panel;
                            break;
                        }
                        else
                        {
                            // CheckFilterEingabeValue sets filterIstEingegeben when von or bis
                            // holds a value. When bis is below von it shows a message and returns
                            // false, and the first invalid panel ends the loop.
                            gueltigBisVon = CheckFilterEingabeValue(panel, ref filterIstEingegeben);
                            if (!gueltigBisVon) break;
                        }
                    }
                }
                // From the stop panel on, panels are paired with the Global.InternFilter keys 0,
                // 1, 2 and so on in order. The first key that is missing ends the check, so panels
                // beyond the defined internal filters are never validated.
                if (lastStoppedControl != null && Global.InternFilter != null && Global.InternFilter.IsValueCreated)
                {
                    // Interne Filter prüfen
                    int u = 0;
                    foreach (ControlModel panel in ViewControls.Where(x => x.ControlType == ControlTypeCode.Panel && ViewControls.IndexOf(x) >= ViewControls.IndexOf(lastStoppedControl)))
                    {
                        if (Global.InternFilter.Value.ContainsKey(u))
                        {
                            gueltigBisVon = CheckFilterEingabeValue(panel, ref filterIstEingegeben);
                            if (!gueltigBisVon) break;
                        }
                        else break;
                        u++;
                    }
                }

                // This is the same confirmation as in the FilterUser branch: an explicit no blocks
                // the result, and yes or null accepts empty filters.
                if (!filterIstEingegeben)
                {
                    var res = DialogService.Show(null, Resources._t1005_keine_filter_definiert_in_ordnung, DialogTypeCode.Question, Resources._twtinfofilt);
                    if (res.HasValue && !res.Value) gueltigBisVon = false;
                }
                if (gueltigBisVon)
                {
                    // Filterdaten speichern
                    // Wenn von der App an infofilt bzw. initfilt main eine Filtergrupppe(-1) übergeben wurde, aber in FFilt nicht definiert:
                    // diese an FilterInfo anhängen und den lastStoppedControl an die Variable ViewControls übergeben
                    lastStoppedControl = null;

                    foreach (ControlModel panel in ViewControls)
                    {
                        if (panel.ControlType == ControlTypeCode.Panel)
                        {
                            _ = Int32.TryParse(panel.Name.Substring(panel.Name.LastIndexOf('_') + 1), out int itmp);
                            // i is the 0-based filter position. For example, panel_3 gives itmp 3
                            // and i 2, which addresses Filters[2].
                            int i = itmp - 1;
                            EvaluationDataModel.FilterModel filter;
                            // The filter is assigned inside the condition only after the count
                            // check passes. Konst 1 filters never got a panel in InitFilter and
                            // are skipped here, so they keep their stored values.
                            if (Filters.Count > i && (filter = Filters.ElementAt(i)) != null && filter.Konst != 1)
                            {
                                // The field definition is matched on both IaId and IaIdDbf.
                                // Without a match the last field is used, so Fields must not be
                                // empty when this runs.
                                EvaluationDataModel.FieldModel dbf = Fields.AsEnumerable().FirstOrDefault(x => x.IaId == filter.IaId && x.IaIdDbf == filter.IaIdDbf) ??
                                    Fields.Last();  // Wenn's nicht gefunden wird, werden Felder aus *.eve rausgefilstert.
                                ControlModel von = panel.Controls.First();
                                ControlModel bis = panel.Controls.Last();

                                // A filter is updated only when at least one of its two inputs has
                                // a value. Otherwise its IaId is set to 0, which makes the cleanup
                                // below remove it from the list.
                                if (!CurrentRow.IsFieldEmpty(von.Name) || !CurrentRow.IsFieldEmpty(bis.Name))
                                {
                                    // Operators 12 to 15 read both inputs as text whatever the
                                    // field type, matching InitFilter, which turned their inputs
                                    // into text boxes.
                                    switch (filter.Operator)
                                    {
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                            filter.VonStr = CurrentRow.GetString(von.Name);
                                            filter.BisStr = CurrentRow.GetString(bis.Name);
                                            break;
                                        default:
                                            // For other operators the value is read by the field's
                                            // calc type: M and C as strings, L as the boolean of
                                            // von only, N as decimals and D as dates. Any other
                                            // type leaves the filter's stored values as they were.
                                            if (dbf.IaCalcTyp.Equals('M') || dbf.IaCalcTyp.Equals('C'))
                                            {
                                                filter.VonStr = CurrentRow.GetString(von.Name);
                                                filter.BisStr = CurrentRow.GetString(bis.Name);
                                            }
                                            if (dbf.IaCalcTyp.Equals('L'))
                                            {
                                                filter.VonStr = CurrentRow.GetBool(von.Name).ToString();
                                            }
                                            if (dbf.IaCalcTyp.Equals('N'))
                                            {
                                                filter.VonNr = CurrentRow.GetDec(von.Name);
                                                filter.BisNr = CurrentRow.GetDec(bis.Name);
                                            }
                                            if (dbf.IaCalcTyp.Equals('D'))
                                            {
                                                filter.VonDatum = CurrentRow.GetDateTime(von.Name);
                                                filter.BisDatum = CurrentRow.GetDateTime(bis.Name);
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    filter.IaId = 0;
                                }
                                // Writing the filter back at its own position keeps the update
                                // whether FilterModel is a class or a struct.
                                Filters[i] = filter;
                            }
                            else
                            {
                                // Any panel without an editable filter, such as an internal filter
                                // panel whose number lies past the end of Filters, ends up here.
                                lastStoppedControl = panel;
                            }
                        }
                    }
                    // Überstehende Filter bereinigen
                    if (Filters.Count > 12)
                    {
                        // Every filter past the twelfth gets IaId 0 and is removed below.
                        foreach (EvaluationDataModel.FilterModel filter in Filters.Where(x => Filters.IndexOf(x) > 11))
                        {
                            // The cut is made by list position. With 14 filters, the entries at
                            // index 12 and 13 get IaId 0 whether or not they had a panel.
                            filter.IaId = 0;
                        }
                    }

                    // Filter aus Liste löschen, die IaId = 0 haben
                    List<EvaluationDataModel.FilterModel> deleteFilter = Filters.Where(x => x.IaId == 0).ToList();
                    // Removal runs over a copied list, because removing from Filters while
                    // enumerating it directly would throw. Filters that were marked above because
                    // both inputs were empty are removed here as well.
                    foreach (EvaluationDataModel.FilterModel filter in deleteFilter)
                    {
                        Filters.Remove(filter);
                    }

                    // noch mal über die Controls gehen, um zu prüfen, ob interne Filter verwendet wurden,
                    // die von der View eingelesen werden sollen.
                    if (lastStoppedControl != null && Global.InternFilter.IsValueCreated && Global.InternFilter.Value.Count > 0)
                    {
                        // This second pass over the internal filter panels pairs them with keys 0,
                        // 1, 2 and so on of Global.InternFilter, as the check above does. Each
                        // match appends entries to Global.InternFilterWerte, keyed by that
                        // dictionary's current count.
                        int ite = 0;
                        foreach (ControlModel panel in ViewControls.Where(x => x.ControlType == ControlTypeCode.Panel && ViewControls.IndexOf(x) >= ViewControls.IndexOf(lastStoppedControl)))
                        {
                            if (Global.InternFilter.Value.ContainsKey(ite))
                            {
                                // The text that Extract returns for the { and } delimiters decides
                                // what is recorded: a FIELD_ prefix with a number before =, or
                                // FILT_D1, FILT_D2 or FILT_C1 to FILT_C8.
                                string intFil = Global.InternFilter.Value[ite].Expression;
                                intFil = intFil.Extract("{", "}");
                                if (intFil.StartsWith("FIELD_"))
                                {
                                    // For an expression such as FIELD_1234=..., the text before =
                                    // is FIELD_1234 and the number 1234 is looked up in Itab. An
                                    // entry with that text and the Itab Name is added, and nothing
                                    // is added when = is missing or the id is not in Itab.
                                    int posegl = intFil.IndexOf("=", StringComparison.Ordinal);
                                    if (posegl > 0)
                                    {
                                        string fieldID = intFil.Substring(0, posegl);
                                        if (Int32.TryParse(fieldID.Replace("FIELD_", "").TrimAll(), out int iaid))
                                        {
                                            InfoTable itab = Itab.Where(x => x.ID == iaid).FirstOrDefault();
                                            if (itab != null) Global.InternFilterWerte.Value.Add(Global.InternFilterWerte.Value.Count,
                                                    new EvaluationDataModel.InternFilterWerteModel()
                                                    {
                                                        Index = Global.InternFilter.Value[ite].Index,
                                                        Text = fieldID.TrimAll(),
                                                        Name = itab.Name
                                                    });
                                        }
                                    }
                                }

                                ControlModel von = panel.Controls.First();
                                ControlModel bis = panel.Controls.Last();

                                // FILT_D1 records the von date, or DateTime.MinValue when von is
                                // empty, as yyyyMMdd inside single quotes.
                                if (intFil.StartsWith("FILT_D1"))
                                {
                                    Global.InternFilterWerte.Value.Add(Global.InternFilterWerte.Value.Count,
                                        new EvaluationDataModel.InternFilterWerteModel()
                                        {
                                            Index = Global.InternFilter.Value[ite].Index,
                                            Text = "FILT_D1",
                                            Name = String.Format("'{0:yyyyMMdd}'", CurrentRow.IsFieldEmpty(von.Name) ? DateTime.MinValue : CurrentRow.GetDateTime(von.Name).Value)
                                        });
                                }
                                // FILT_D2 records the bis date in the same format and falls back
                                // to the fixed date given in the code when bis is empty.
                                if (intFil.StartsWith("FILT_D2"))
                                {
                                    Global.InternFilterWerte.Value.Add(Global.InternFilterWerte.Value.Count,
                                        new EvaluationDataModel.InternFilterWerteModel()
                                        {
                                            Index = Global.InternFilter.Value[ite].Index,
                                            Text = "FILT_D2",
                                            Name = String.Format("'{0:yyyyMMdd}'", CurrentRow.IsFieldEmpty(bis.Name) ? new DateTime(2049, 1, 1) : CurrentRow.GetDateTime(bis.Name).Value)
                                        });
                                }
                                // FILT_C1 to FILT_C8 record the von text, or a single space when
                                // von is empty.
                                for (int x = 1; x <= 8; x++)
                                {
                                    if (intFil.StartsWith($"FILT_C{x}"))
                                    {
                                        Global.InternFilterWerte.Value.Add(Global.InternFilterWerte.Value.Count,
                                            new EvaluationDataModel.InternFilterWerteModel()
                                            {
                                                Index = Global.InternFilter.Value[ite].Index,
                                                Text = $"FILT_C{x}",
                                                Name = CurrentRow.IsFieldEmpty(von.Name) ? " " : CurrentRow.GetString(von.Name)
                                            });
                                    }
                                }
                            }
                            else break;
                            ite++;
                        }
                    }
                    // The remaining filters, with the removed ones gone, become the dialog result.
                    SelectedValue = FilterUserSql ? XmlDeSerializer.Serialize(FilterUser) : XmlDeSerializer.Serialize(Filters);
                    DialogResult = true;
                    Window.CanClose = true;
                }
            }
        }

        /// <summary>
        /// Für jedes Control wird ein Panel aufgebaut.
        /// Damit können auch die Variablen ReferenceTable und RowValues initialisiert werden.
        /// </summary>
        private void InitFilter()
        {
            (var itab, _, var ret) = BfService.CreateItab();    // Variable mit Felddefinition
            // CreateItab returns the field table and an error object. A non-null error skips
            // building the mask entirely, leaves ViewControls unchanged and shows the error
            // message as a warning.
            if (ret == null)
            {
                // Itab is kept because NeuFieldID and the confirm step look fields up in it by ID.
                Itab = itab;
                IList<ControlModel> controls = new List<ControlModel>();
                // Both dictionaries are rebuilt on every call. RowValues is filled here and by
                // NeuFieldID, and SetRowValues reads it once the table has loaded.
                ReferenceTables = new Dictionary<string, string>();
                RowValues = new Dictionary<string, object>();

                FilterPanel fp;
                DataRow dr;
                ControlTypeCode columnType = ControlTypeCode.Unknown;
                string caption = "";

                #region Filtercontrols zu viewControls hinzufügen

                // Each FilterUser entry gets a panel numbered by its 1-based list position, which
                // SetSelectedValue uses to write StandardWert back. Entries past the twelfth panel
                // get no panel.
                if (FilterUserSql)
                {
                    // Filter definiert, die von der jeweiligen View geliestert wird
                    foreach (EvaluationDataModel.FilterAusAppModel ma in FilterUser)
                    {
                        // At most 12 filter panels are created; only panels are counted, since
                        // each filter adds two controls (separator and panel).
                        if (controls.Count(x => x.ControlType == ControlTypeCode.Panel) < 12)
                        {
                            caption = ma.Benennung;
                            columnType = GetColumnType(ma.Typ, ma.Dec);

                            // The last argument places panels 7 to 12 in the second column. For
                            // example, with six panels already built the count is 6, which is
                            // above 5 and gives 1.
                            fp = InitControls(FilterUser.IndexOf(ma) + 1, caption, "", columnType, controls.Count(x => x.ControlType == ControlTypeCode.Panel) > 5 ? 1 : 0);
                            if (TableFilterAusApp != null && TableFilterAusApp.Rows.Count > 0)
                            {
                                // Here xFiltId is compared with the 1-based panel position of the
                                // FilterUser entry. Rows with id 0 are never stored in the table.
                                dr = TableFilterAusApp.AsEnumerable().Where(x => x.Field<int>("xFiltId") == FilterUser.IndexOf(ma) + 1).FirstOrDefault();
                                if (dr != null)
                                {
                                    if (columnType == ControlTypeCode.TextBox)
                                    {
                                        RowValues[fp.Von.Name] = dr.Field<string>("xFiltVal");
                                    }
                                    else if (columnType == ControlTypeCode.DateBox)
                                    {
                                        // The date is read from the "von" value column.
                                        RowValues[fp.Von.Name] = DateTime.TryParse(dr.Field<string>("xFiltVal"), out DateTime dt) ? dt : (DateTime?)null;
                                    }
                                }
                            }
                            // Field number -1 skips the Itab lookup and the reference table, so
                            // the type comes from the entry itself. For numeric types a default is
                            // written to RowValues only if the app did not already supply a value.
                            fp.Von = NeuFieldID(-1, ma.Length, ma.Dec, columnType, 0, fp.Von);
                            // ToList attaches von and bis to the panel and returns the separator
                            // and the panel, so each filter adds two top-level controls.
                            controls = controls.Concat(ToList(fp)).ToList();
                        }
                    }
                }
                else
                {
                    string userSql, unterSelect;
                    // These locals are shared by the filter loop and the internal filter section.
                    // In particular, dbfIdxKey keeps the last filter's operator when an internal
                    // filter has neither the date pair nor FILT_C1.
                    int iaid = 0, dbfIdxKey = 0, length = 0, decstellen, count = 0;
                    EvaluationDataModel.FieldModel dbf = null;

                    foreach (EvaluationDataModel.FilterModel filter in Filters)
                    {
                        // Length and decimals are reset for each filter. count is the number of
                        // panels built so far and drives both the limit of 12 and the choice of
                        // column.
                        length = decstellen = 0;
                        count = controls.Count(x => x.ControlType == ControlTypeCode.Panel);
                        // Konst 1 filters get no panel. They stay in Filters unchanged and are
                        // still serialized on confirm, unless they sit past the twelfth position.
                        if (filter.Konst != 1 && count < 12)
                        {
                            // When no field matches, the search leaves dbf on the last entry of
                            // Fields, which is the same fallback SetSelectedValue uses.
                            foreach (EvaluationDataModel.FieldModel fm in Fields)
                            {
                                dbf = fm;
                                if (fm.IaId == filter.IaId && fm.IaIdDbf == filter.IaIdDbf) break;
                            }
                            dbfIdxKey = filter.Operator;
                            // The caption prefers IaKon1 and uses Long when IaKon1 is blank.
                            caption = dbf != null && !String.IsNullOrWhiteSpace(dbf.IaKon1) ? dbf.IaKon1 : dbf.Long;
                            columnType = GetColumnType(dbf.IaCalcTyp.ToString(), dbf.Dec);

                            // caption + index auf dbf ermitteln
                            string captionOperator = Global.Info_Operator.Value.ElementAt(dbfIdxKey - 1);
                            // The operator caption is the entry at operator - 1 in
                            // Global.Info_Operator, so operator 1 uses the first entry. The panel
                            // number is the filter's 1-based list position, which leaves gaps
                            // where Konst 1 filters sit.
                            fp = InitControls(Filters.IndexOf(filter) + 1, caption, captionOperator, columnType, count > 5 ? 1 : 0);
                            // The separator shows the caption with one of two resource texts,
                            // chosen by filter.Or, and gets a third text appended when the filter
                            // is a group.
                            fp.Seprator.Name = filter.Or ? caption + " (" + Resources._tsg_912 + ")" : caption + " (" + Resources._tsg_911 + ")";
                            if (filter.FilterGr) fp.Seprator.Name += " - " + Resources._tsg_1523;

                            #region aus dbf bestimmen
                            // Length and decimals come from the field. A field with UserSql gets
                            // length 254, and numeric inputs for ids below 1000 get length 25. For
                            // ids of 1000 or more, NeuFieldID reads the length from Itab instead.
                            decstellen = dbf.Dec;
                            length = dbf.Length;

                            if (!String.IsNullOrWhiteSpace(dbf.UserSql)) length = 254;
                            if (filter.IaId < 1000)
                            {
                                switch (fp.Von.ControlType)
                                {
                                    case ControlTypeCode.NumericBoxDecimal:
                                    case ControlTypeCode.NumericBox:
                                        length = 25;
                                        break;
                                }
                            }
                            #endregion aus dbf bestimmen

                            /* *** RowValue setzen *** */
                            if(InList(dbfIdxKey, 12, 13, 14, 15))
                            {
                                RowValues.Add(fp.Von.Name, filter.VonStr);
                                // For list operators both inputs are text and get VonStr; the "bis"
                                // input stays hidden unless the operator is 3 or 16.
                                RowValues.Add(fp.Bis.Name, filter.VonStr);
                                // Bis is forced to a text box here. NeuFieldID then also turns von
                                // into a wide text input for these operators.
                                fp.Bis.ControlType = ControlTypeCode.TextBox;
                            }
                            else if (columnType == ControlTypeCode.DateBox)
                            {
                                if (dbfIdxKey == 16)
                                {
                                    // Operator 16 on a date field prefills a range in the past
                                    // week: von goes back weekday + 7 days and bis goes back
                                    // weekday + 1 days. On a Wednesday (DayOfWeek 3) von is 10
                                    // days back and bis 4 days back, the Sunday and Saturday of
                                    // the previous week, both at the current time of day.
                                    RowValues.Add(fp.Von.Name, DateTime.Now.AddDays(-(((int)DateTime.Now.DayOfWeek) + 7)));
                                    RowValues.Add(fp.Bis.Name, DateTime.Now.AddDays(-(((int)DateTime.Now.DayOfWeek) + 1)));
                                }
                                else
                                {
                                    // Other operators on date fields show the stored VonDatum and
                                    // BisDatum.
                                    RowValues.Add(fp.Von.Name, filter.VonDatum);
                                    RowValues.Add(fp.Bis.Name, filter.BisDatum); 
                                }
                            }
                            else if (columnType == ControlTypeCode.NumericBox || columnType == ControlTypeCode.NumericBoxDecimal)
                            {
                                // Numeric fields show the stored VonNr and BisNr. Because these
                                // are already in RowValues, NeuFieldID does not replace them with
                                // its zero default.
                                RowValues.Add(fp.Von.Name, filter.VonNr);
                                RowValues.Add(fp.Bis.Name, filter.BisNr);
                            }
                            else if(columnType != ControlTypeCode.NumericBox && columnType != ControlTypeCode.NumericBoxDecimal)
                            {
                                // Every remaining type, such as text, boolean or unknown, gets
                                // small inputs filled with the stored strings.
                                fp.Von.ControlSize = ControlSizeCode.small;
                                fp.Bis.ControlSize = ControlSizeCode.small;
                                RowValues.Add(fp.Von.Name, filter.VonStr);
                                RowValues.Add(fp.Bis.Name, filter.BisStr);
                            }
                            // Columns für DInputEingabe initialisieren
                            fp.Von = NeuFieldID(filter.IaId, length, decstellen, columnType, InList(dbfIdxKey, 12, 14) ? 1 : InList(dbfIdxKey, 13, 15) ? 2 : 0, fp.Von);

                            // The von input was set up just above with filterInList 1 for
                            // operators 12 and 14, 2 for 13 and 15, and 0 otherwise. Only
                            // operators 3 and 16 show bis and give it its own setup. For all
                            // others bis stays hidden, and CheckFilterEingabeValue then skips the
                            // range check.
                            if (dbfIdxKey == 3 || dbfIdxKey == 16)
                            {
                                fp.Bis = NeuFieldID(filter.IaId, length, decstellen, columnType, 0, fp.Bis);
                                fp.Bis.IsVisible = true;
                            }
                            else fp.Bis.IsVisible = false;

                            // Values passed by the app override the stored ones. Rows are matched
                            // here on the filter's IaId, not on the panel position as in the
                            // FilterUser branch. Only text and date fields take app values, and a
                            // date that does not parse becomes null.
                            if (TableFilterAusApp != null && TableFilterAusApp.Rows.Count > 0)
                            {
                                dr = TableFilterAusApp.AsEnumerable().Where(x => x.Field<int>("xFiltId") == filter.IaId).FirstOrDefault();
                                if (dr != null)
                                {
                                    if (columnType == ControlTypeCode.TextBox)
                                    {
                                        RowValues[fp.Von.Name] = dr.Field<string>("xFiltVal");
                                        RowValues[fp.Bis.Name] = dr.Field<string>("xFiltBis");
                                    }
                                    else if (columnType == ControlTypeCode.DateBox)
                                    {
                                        RowValues[fp.Von.Name] = DateTime.TryParse(dr.Field<string>("xFiltVal"), out DateTime dt) ? dt : (DateTime?)null;
                                        RowValues[fp.Bis.Name] = DateTime.TryParse(dr.Field<string>("xFiltBis"), out dt) ? dt : (DateTime?)null;
                                    }
                                }
                            }

                            controls = controls.Concat(ToList(fp)).ToList();
                        }
                    }

                    // interne Filter sind nur im Menü vorhanden, können von der AppView gesetzt werden, aber auch Menüeinträge verwenden
                    // weil in der exe intern noch interne mhfilt.def-Verzweigungen exisitieren kann das dann schief laufen.
                    int dec2 = 0;
                    // Internal filters from Global.InternFilter get panels after the regular ones,
                    // still within 12 panels in all. The first one over that limit ends the loop.
                    if (Global.InternFilter != null && Global.InternFilter.IsValueCreated)
                    {
                        foreach (var item in Global.InternFilter.Value.Values)
                        {
                            count = controls.Count(x => x.ControlType == ControlTypeCode.Panel);
                            if (count < 12)
                            {
                                // unterSelect keeps the full expression, which is what
                                // Fields.UserSql is compared with below. userSql holds only the
                                // part between the delimiters, which is used for the FIELD_ and
                                // FILT_ checks.
                                unterSelect = item.Expression;
                                userSql = unterSelect;
                                userSql = userSql.Extract("{", "}");

                                if (userSql.StartsWith("FIELD_"))
                                {
                                    // For a FIELD_ expression, caption, decimals, length and type
                                    // come from the Itab entry with that id. When = is missing or
                                    // no entry matches, the values from the previous filter stay.
                                    int poseq = userSql.IndexOf("=", StringComparison.Ordinal);
                                    if (poseq > 0)
                                    {
                                        string fieldID = userSql.Substring(0, poseq);
                                        fieldID = fieldID.Replace("FIELD_", "").TrimAll();
                                        if (Int32.TryParse(fieldID, out iaid))
                                        {
                                            InfoTable itab2 = Itab.Where(x => x.ID == iaid).FirstOrDefault();
                                            if (itab2 != null)
                                            {
                                                // ExtractCaption turns the Itab long name into
                                                // display text and resolves its resource references.
                                                caption = ExtractCaption(itab2.Long);
                                                dec2 = itab2.Dec;
                                                length = itab2.Length;
                                                columnType = GetColumnType(itab2.ColumnType, dec2);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Non-FIELD expressions reset decimals and length to 0 but
                                    // keep the previous column type and caption.
                                    dec2 = 0;
                                    length = 0;
                                }

                                // A non-empty IaKon overrides whatever caption was derived above.
                                if (!String.IsNullOrWhiteSpace(item.IaKon)) caption = item.IaKon;

                                #region interner Filter kann auch von der AppView befüllt werden, ist daher in diesem Menü nicht gelistet
                                dbf = Fields.AsEnumerable().FirstOrDefault(x => x.UserSql == unterSelect);
                                // An expression containing both FILT_D1 and FILT_D2 becomes a date
                                // range captioned Datum with operator 16, and one containing
                                // FILT_C1 uses operator 1. A Fields entry whose UserSql equals the
                                // full expression adds its Long to the caption; otherwise a
                                // resource text in parentheses is added.
                                caption = userSql.Contains("FILT_D1") && userSql.Contains("FILT_D2") ? "Datum" : caption;
                                caption += dbf != null ? " " + dbf.Long : " (" + Resources._tsg_911 + ")";
                                dbfIdxKey = userSql.Contains("FILT_D1") && userSql.Contains("FILT_D2") ? 16 : userSql.Contains("FILT_C1") ? 1 : dbfIdxKey;
                                string captionOperator = Global.Info_Operator.Value.ElementAt(dbfIdxKey - 1);

                                // The panel number here is the count of top-level controls plus
                                // one, not a filter position. After three regular filters (six
                                // controls) the first internal panel is panel_7, which
                                // SetSelectedValue then treats as lying past the end of Filters.
                                fp = InitControls(controls.Count + 1, caption, captionOperator, columnType, count > 5 ? 1 : 0);

                                if (userSql.Contains("FILT_D1") && userSql.Contains("FILT_D2"))
                                {
                                    // Date ranges and FILT_C1 inputs start empty as DBNull. Other
                                    // internal filters get no row value here.
                                    RowValues.Add(fp.Von.Name, DBNull.Value);
                                    RowValues.Add(fp.Bis.Name, DBNull.Value);
                                }
                                else if (userSql.Contains("FILT_C1"))
                                {
                                    RowValues.Add(fp.Von.Name, DBNull.Value);
                                    RowValues.Add(fp.Bis.Name, DBNull.Value);
                                }
                                #endregion interner Filter kann auch von der AppView befüllt werden, ist daher in diesem Menü nicht gelistet

                                // Von is set up with the id from the FIELD_ expression, or with
                                // whatever iaid last held. Unless the operator is 3 or 16, both
                                // inputs are hidden.
                                fp.Von = NeuFieldID(iaid, length, dec2, columnType, 0, fp.Von);

                                if (dbfIdxKey == 3 || dbfIdxKey == 16)
                                    fp.Bis = NeuFieldID(iaid, length, dec2, columnType, 0, fp.Bis);
                                else
                                {
                                    fp.Von.IsVisible = false;
                                    fp.Bis.IsVisible = false;
                                }
                                controls = controls.Concat(ToList(fp)).ToList();
                            }
                            else break;
                        }
                    }

                    // The description is shown after all panels as a disabled text view named
                    // ihbeschr, and SetRowValues writes Beschreibung into it. It spans two columns
                    // when the last panel count taken in the loops is above 6.
                    if (!String.IsNullOrWhiteSpace(Beschreibung))
                    {
                        ControlModel dsc = new ControlModel
                        {
                            Name = "ihbeschr",
                            ControlType = ControlTypeCode.TextWiev,
                            Caption = Resources._tsg_401,   // erstmal immer Bemerkungen, vielleicht später anders
                            IsDisabled = true
                        };
                        if (count > 6) dsc.ColumnSpan = 2;
                        controls.Add(dsc);
                    }

                }

                #endregion Filtercontrols zu viewControls hinzufügen
                // ViewControls is replaced only when at least one control was built; otherwise the
                // previous controls stay.
                if(controls.Count > 0) ViewControls = controls;
            }
            else
            {
                Dialog.Warning = ret.ecMessage;
                // The exception carried by the error object is logged, and no controls are built
                // in this case.
                Logger<BaseFreeFormViewModel>.Error(ret.eExeption);
            }
        }

        #region Hilfsmethoden Init

        /// <summary>
        /// Hilfsmethode für die Zeilen-Initialsieriung
        /// </summary>
        /// <param name="controlIndex">
        ///     1 - 12 (1 - 6 + 6 links, 7 - 12 rechts)
        /// </param>
        /// <returns></returns>
        FilterPanel InitControls(int controlIndex, string captionSeparator, string captionOperator, ControlTypeCode controlType, int columnIndex) => new FilterPanel
        {
            Seprator = new ControlModel(name: captionSeparator ?? "", controlType: ControlTypeCode.Seperator, lastOnRow: columnIndex),
            Panel = new ControlModel(name: $"panel_{controlIndex}", controlType: ControlTypeCode.Panel, lastOnRow: columnIndex),
            Von = new ControlModel(name: $"von_{controlIndex}", controlType: controlType, caption: captionOperator, lastOnRow: 0),
            Bis = new ControlModel(name: $"bis_{controlIndex}", controlType: controlType, caption: Resources._tsg_620, lastOnRow: 0)
        };

        /// <summary>
        /// Hilfsmethode für die Felder Initialsierung
        /// </summary>
        /// <param name="fieldNr"></param>
        /// <param name="length"></param>
        /// <param name="decStellen"></param>
        /// <param name="typeCode"></param>
        /// <param name="filterInList">
        ///     2 -> In-Filter (IN)
        /// </param>
        /// <param name="control"></param>
        /// <returns></returns>
        ControlModel NeuFieldID(int fieldNr, int length, int decStellen, ControlTypeCode typeCode, int filterInList, ControlModel control)
        {
            // Sets up one input control and returns the same instance after changing it. Field
            // numbers of 1000 and above are looked up in Itab, which supplies the length, the
            // decimals when none were passed, the type and the reference name. If the id is not
            // found, columnType stays Unknown. Below 1000 the type passed in is used.
            InfoTable itab = null;
            string tabname = "";
            ControlTypeCode columnType = ControlTypeCode.Unknown;
            if (fieldNr >= 1000)
            {
                if ((itab = Itab.Where(x => x.ID == fieldNr).FirstOrDefault()) != null)
                {
                    length = itab.Length;
                    if(decStellen == 0) decStellen = itab.Dec;
                    columnType = GetColumnType(itab.ColumnType.TrimEnd(), itab.Dec);
                    tabname = itab.KodeObject.TrimAll().ToUpper();
                }
            }
            else columnType = typeCode;

            // A decimal count of 100 is treated as 0 for the mask below.
            if (decStellen == 100) decStellen = 0;

            List<string> lb = null;

            // A reference name starting with XXX gives the control a ListZeroIndexConverter over
            // an empty list. Any other name, with .SCX removed, is set as ReferenceTableName and
            // recorded in ReferenceTables under the control name, but only while
            // ExeStart.DDman.nAktiverMandant is above 0.
            if (!String.IsNullOrWhiteSpace(tabname) && fieldNr >= 1000)
            {
                if (tabname.StartsWith("XXX"))  // *, = XXX
                {
                    lb = new List<string>();
                    control.ValueConverter = new ListZeroIndexConverter() { ListValues = lb.ToArray() };
                    control.ControlType = ControlTypeCode.RadioButtonlist;
                }
                else
                {
                    if (tabname.EndsWith(".SCX"))
                    {
                        tabname = tabname.Replace(".SCX", "");
                    }

                    if (!String.IsNullOrWhiteSpace(tabname) && ExeStart.DDman.nAktiverMandant > 0)
                    {
                        control.ReferenceTableName = tabname;
                        control.ControlSize = ControlSizeCode.small;
                        control.ControlType = ControlTypeCode.Unknown;
                        ReferenceTables.Add(control.Name, tabname);
                    }
                }
            }

            // The length includes the decimal point, so one is subtracted before building the
            // mask. For example, length 8 with 2 decimals gives 7, so the mask is five #
            // characters, a point and 99.
            if (columnType == ControlTypeCode.NumericBoxDecimal)
            {
                length--;
                control.InputMask = new string('#', length - decStellen) + "." + new string('9', decStellen);
                decimal mindest;
                // The zero default has as many decimal places as the field for 2 to 5 decimals,
                // and one otherwise. It is set only when RowValues has no value yet, so stored
                // filter values win.
                switch (decStellen)
                {
                    case 2: mindest = .00m; break;
                    case 3: mindest = .000m; break;
                    case 4: mindest = .0000m; break;
                    case 5: mindest = .00000m; break;
                    default: mindest = .0m; break;
                }
                if (!RowValues.ContainsKey(control.Name)) RowValues[control.Name] = mindest;
            }
            else if (columnType == ControlTypeCode.NumericBox)
            {
                // Whole numbers get a mask of as many 9 characters as the length, with a default
                // of 0 only when no value is stored.
                control.InputMask = new string('9', length);
                if (!RowValues.ContainsKey(control.Name)) RowValues[control.Name] = 0;
            }
            else if (columnType == ControlTypeCode.TextBox)
            {
                control.InputMask = new string('C', length);
            }
            control.ControlType = columnType;
            // filterInList 1 or 2 turns the input into a large text box with a 255-character mask,
            // and 2 then switches the type to ContentRadioLTRvertical. This runs after the type
            // from columnType is set, so it takes precedence.
            if(filterInList > 0)
            {
                control.ControlType = ControlTypeCode.TextBox;
                control.InputMask = new string('C', 255);
                control.ControlSize = ControlSizeCode.large;
                if (filterInList > 1) control.ControlType = ControlTypeCode.ContentRadioLTRvertical;
            }
            return control;
        }

        /// <summary>
        /// Filter aus dem MANDANT_MANDANTENHISTORIE in einen DataTable verpacken
        /// </summary>
        void CreateTableFilterAusApp()
        {
            // Nothing is parsed for an empty or blank string, and TableFilterAusApp then stays
            // null, which InitFilter checks for.
            if (!String.IsNullOrWhiteSpace(FilterAusApp))
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn()
                {
                    ColumnName = "xFiltId",
                    DataType = typeof(int),
                    DefaultValue = 0
                });
                dt.Columns.Add(new DataColumn()
                {
                    ColumnName = "xFiltVal",
                    DataType = typeof(string),
                    DefaultValue = ""
                });
                dt.Columns.Add(new DataColumn()
                {
                    ColumnName = "xFiltBis",
                    DataType = typeof(string),
                    DefaultValue = ""
                });
                // The string is split on FILTID= and each piece on |. For
                // FILTID=5|FILTVAL=A|FILTBIS=Z the pieces are an empty string and
                // 5|FILTVAL=A|FILTBIS=Z, which yields one row with id 5, von A and bis Z.
                string[] strFilters = FilterAusApp.Split(new string[] { "FILTID=" }, StringSplitOptions.None);
                foreach (string strFilter in strFilters)
                {
                    DataRow r = dt.NewRow();
                    string[] strSeg = strFilter.Split('|');
                    foreach (string seg in strSeg)
                    {
                        // The first segment must be an integer id. If it does not parse, the piece
                        // is abandoned and xFiltId keeps its default 0.
                        if (strSeg.First() == seg)
                        {
                            if (Int32.TryParse(seg, out int fId)) r.SetField("xFiltId", fId);
                            else break;
                        }
                        else
                        {
                            // Segments without = are ignored. The value is everything after the
                            // first =, and segments that start with neither FILTVAL nor FILTBIS
                            // add nothing.
                            int start = seg.IndexOf("=", StringComparison.Ordinal) + 1;
                            if (start > 0)
                            {
                                if (seg.StartsWith("FILTVAL")) r.SetField("xFiltVal", seg.Substring(start));
                                else if (seg.StartsWith("FILTBIS")) r.SetField("xFiltBis", seg.Substring(start));
                            }
                        }
                    }
                    // Only rows with a positive id are kept. This drops the empty piece before the
                    // first FILTID= and any piece whose id failed to parse.
                    if (r.Field<int>("xFiltId") > 0) dt.Rows.Add(r);
                }
                TableFilterAusApp = dt;
            }
        }

        #endregion Hilfsmethoden Init

        /// <summary>
        /// Prüft, aus welchen Controltyp die Eingabemaske besteht und welche Werte geliefert werden sollen
        /// </summary>
        /// <param name="panel"></param>
        /// <param name="filterIstEingegeben"></param>
        /// <returns></returns>
        bool CheckFilterEingabeValue(ControlModel panel, ref bool filterIstEingegeben)
        {
            // Checks one panel. It returns false, after showing a message, when a visible bis is
            // below von, and sets filterIstEingegeben when any input holds a value; it never
            // resets that flag to false.
            ControlModel von, bis;
            bool gueltigBisVon = true;

            // Panels built through ToList always carry von and bis, so they take this branch.
            if (panel.Controls.Count > 1)
            {
                // 2 Controls = Dateberichtsbereich
                von = panel.Controls.First();
                bis = panel.Controls.Last();
                if (!CurrentRow.IsFieldEmpty(von.Name) || !CurrentRow.IsFieldEmpty(bis.Name)) filterIstEingegeben = true;

                // Without a visible bis no range is checked, so a single von value always passes.
                if (bis.IsVisible)
                {
                    switch (von.ControlType)
                    {
                        case ControlTypeCode.NumericBoxDecimal: gueltigBisVon = CurrentRow.GetDec(bis.Name) >= CurrentRow.GetDec(von.Name); break;
                        case ControlTypeCode.NumericBox: gueltigBisVon = CurrentRow.GetInt(bis.Name) >= CurrentRow.GetInt(von.Name); break;
                        // For dates, von filled with bis empty fails. Otherwise the dates are
                        // compared only when IsFieldEmpty for both names is false, and the check
                        // passes in the remaining cases.
                        case ControlTypeCode.DateBox: gueltigBisVon = !CurrentRow.IsFieldEmpty(von.Name) && CurrentRow.IsFieldEmpty(bis.Name) ? false : !CurrentRow.IsFieldEmpty(von.Name, bis.Name)
                                   ? CurrentRow.GetDateTime(bis.Name) >= CurrentRow.GetDateTime(von.Name)
                                   : true; break;
                        // Text ranges compare the trimmed texts in alphabetical order.
                        case ControlTypeCode.TextBox: gueltigBisVon = String.Compare(CurrentRow.Field<String>(bis.Name).Trim(), CurrentRow.Field<String>(von.Name).Trim(), StringComparison.CurrentCulture) >= 0; break;
                    }
                }
                if (!gueltigBisVon)
                {
                    DialogService.Show(null, Resources._t1007_filter_ungueltig_bis_kleiner_von, DialogTypeCode.Exclamation, Resources._twtinfofilt);
                }
            }
            else
            {
                // 1 Control (In-Liste)
                if (!CurrentRow.IsFieldEmpty(panel.Controls.FirstOrDefault().Name)) filterIstEingegeben = true;
            }
            // The return value tells the caller whether to stop; filterIstEingegeben comes back
            // through the ref parameter.
            return gueltigBisVon;
        }

        /// <summary>
        /// Row setzen
        /// </summary>
        void SetRowValues()
        {
            // Writing needs the field definitions stored under EXTPROP_FelderDef in the table's
            // ExtendedProperties; without them nothing is written. Each panel input with a
            // RowValues entry gets that value in the row, and numeric and text inputs pass their
            // InputMask on to the field definition.
            if (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef ddt && ddt != null)
            {
                foreach (ControlModel control in ViewControls)
                {
                    if (control.Controls != null && control.ControlType == ControlTypeCode.Panel)
                    {
                        foreach (ControlModel c in control.Controls)
                        {
                            if (RowValues.ContainsKey(c.Name)) CurrentRow.SetField(c.Name, RowValues[c.Name]);
                            switch (c.ControlType)
                            {
                                case ControlTypeCode.NumericBoxDecimal:
                                case ControlTypeCode.NumericBox:
                                case ControlTypeCode.TextBox:
                                    ddt[c.Name].ecInputMask = c.InputMask;
                                    break;
                            }
                        }
                    }
                    else if (control.ControlType == ControlTypeCode.TextWiev)
                        CurrentRow.SetField(control.Name, Beschreibung);

                }
            }
        }

        /// <summary>
        /// Variablen, die aus AppView, Menuedefinitionen und MaskFilterDefinition an infofilt übergeben werden, sind sind von OpenMandantArt abhängig
        /// </summary>
        /// <param name="parameter"></param>
        void InitParameter(object parameter)
        {
            // Parameters are read by number: 2 picks the mode, 3 is the app filter string, 4 the
            // description, 5 the serialized Fields list and 6 the serialized filter list.
            // Parameter 1, the title, is read in Init.
            FilterUserSql = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 2);
            FilterAusApp = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            Beschreibung = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);

            string sf = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
            // Fields stays null when parameter 5 is blank. The Filters branches of InitFilter and
            // SetSelectedValue rely on it being set.
            if (!String.IsNullOrWhiteSpace(sf)) Fields = XmlDeSerializer.Deserialize(sf, typeof(List<EvaluationDataModel.FieldModel>)) as List<EvaluationDataModel.FieldModel>;

            string f = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
            // infofilt aus dem Client aufgerufen, häufigster Aufruf
            if (FilterUserSql)
            {
                // Only the list for the active mode is filled and the other stays null, so each
                // branch of InitFilter and SetSelectedValue uses only its own list. A blank
                // parameter gives an empty list.
                FilterUser = !String.IsNullOrWhiteSpace(f) ? XmlDeSerializer.Deserialize(f, typeof(List<EvaluationDataModel.FilterAusAppModel>)) as List<EvaluationDataModel.FilterAusAppModel> : new List<EvaluationDataModel.FilterAusAppModel>();
            }
            // exeFiltEvalInput aus dem Menü intern aufgerufen
            else
            {
                Filters = !String.IsNullOrWhiteSpace(f) ? XmlDeSerializer.Deserialize(f, typeof(List<EvaluationDataModel.FilterModel>)) as List<EvaluationDataModel.FilterModel> : new List<EvaluationDataModel.FilterModel>();
            }
        }

        #region Hilfsmethoden
        /// <summary>
        /// Prüft, ob ein Operator in einer Liste (z.B. Like_x) ist
        /// </summary>
        bool InList(int operat, params int[] liste) => liste.Contains(operat);

        /// <summary>
        /// Ermittelt den Controltyp aus Feldtyp und Dezimalstellen
        /// </summary>
        /// <param name="type"></param>
        /// <param name="decStellen"></param>
        /// <returns></returns>
        ControlTypeCode GetColumnType(string type, int decStellen)
        {
            // Maps a one-letter field type: D to a date box, N to a whole or decimal number box
            // depending on whether decimals are above 0, M to a text view, L to a bool box and C
            // to a text box. Any other string, including lowercase or padded text, gives Unknown.
            return type switch
            {
                "D" => ControlTypeCode.DateBox,
                "N" => decStellen <= 0 ? ControlTypeCode.NumericBox : ControlTypeCode.NumericBoxDecimal,
                "M" => ControlTypeCode.TextWiev,
                "L" => ControlTypeCode.BoolBox,
                "C" => ControlTypeCode.TextBox,
                _ => ControlTypeCode.Unknown,
            };
        }

        /// <summary>
        /// Entfernt Oderzeichen
        /// </summary>
        /// <returns></returns>
        string ExtractCaption(string longname)
        {
            // Builds a caption from the lowercased long name split on +. Blank parts add a space
            // and other plain parts are appended as they are. A part starting with _tsg has (
            // replaced by _ and ) dropped, and the whole caption built so far is then used as the
            // resource key. For example, _tsg(911) alone becomes the key _tsg_911, and a key not
            // found in the resources yields null.
            longname = longname.ToLower();
            string caption = "";
            string[] arr = longname.Split('+');
            foreach (string l in arr)
            {
                if (l.StartsWith("_tsg"))
                {
                    caption += l.Replace("(", "_");
                    caption = caption.Replace(")", "").TrimAll();
                    caption = Resources.ResourceManager.GetString(caption);
                }
                else if (String.IsNullOrWhiteSpace(l)) caption += " ";
                else caption += l;
            }
            return caption;
        }

        /// <summary>
        /// Panel mit den Feldern sind Inhalte des Filter-Controls
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static List<ControlModel> ToList(FilterPanel control)
        {
            // Replaces the panel's children with von and bis and returns only the separator and
            // the panel. The view therefore holds two top-level controls per filter and reaches
            // the inputs through panel.Controls, where First() is von and Last() is bis.
            control.Panel.Controls = new List<ControlModel>()
            {
                control.Von, control.Bis
            };
            return new List<ControlModel>()
            {
                control.Seprator, control.Panel
            };
        }

        #endregion Hilfsmethoden

        #endregion Methods

        /// <summary>
        /// Groups the four controls of one filter row: the separator caption, the panel, and the
        /// von and bis inputs. Each property starts as a new ControlModel, and InitControls
        /// replaces all four.
        /// </summary>
        internal class FilterPanel
        {
            public ControlModel Seprator { get; set; } = new ControlModel();
            public ControlModel Panel { get; set; } = new ControlModel();
            public ControlModel Von { get; set; } = new ControlModel();
            public ControlModel Bis { get; set; } = new ControlModel();
        }
    }
}
