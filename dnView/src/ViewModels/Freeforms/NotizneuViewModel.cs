/*
 * Runs the dialog for entering a new note and, optionally, a follow-up (Wiedervorlage) attached to
 * it. Init reads the numbered call parameters, builds the control layout and registers a callback.
 * Once the row exists, that callback fills the note category list, applies the follow-up defaults
 * and attaches the column-change handler. The handler keeps the follow-up fields, the weekday
 * checkboxes and the control date consistent while the user edits the single row. On confirm, the
 * note is saved first and the follow-up only after that succeeds. With a local note table, the
 * table is returned to the caller as XML.
 */
using pelveRel.Linq;
using fenvoBex;
using fenvoBex.Interfaces;
using dnView.Converters;
using solvaFen.Enums;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Threading;
using dnView.Factories;
using dnView.Services;
using solvaFen.Models;
using pelveRel;
using pelveRel.DDFactory;
using static fenvoBex.Global;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class NotizneuViewModel : BaseFreeFormViewModel
    {
        #region private variables
        /// <summary>
        /// Command value shared by the "btntxtn" button built in Init and the check in
        /// ButtonCommand_Execute; both must use the same string for the text-table lookup to fire.
        /// </summary>
        private const string COMMAND_TABTXTN = "#TXTN";

        /// <summary>
        /// Casts FreeSelect on every access, so FreeSelect must implement
        /// IListValueInit&lt;string&gt;; otherwise each list lookup here throws
        /// InvalidCastException.
        /// </summary>
        private IListValueInit<string> ListvalueInitializer => (IListValueInit<string>)FreeSelect;

        /// <summary>
        /// Wiedervorlage wird ausgeschaltet, wenn eine lokale Tabelle verwendet wird oder keine Wiedervorlageart hinterlegt ist
        /// </summary>
        private bool UseWiedervorlage { get; set; } = true;

        /// <summary>
        /// DDdataX.DDget Parameter: [1] (control nummer)
        /// Form detail Controls hinzufuegen.
        /// <para>1  = Adresskunde</para>
        /// <para>2  = Artikelkunde</para>
        /// <para>3  = Auftragkunde</para>
        /// <para>4  = Bestellungkunde</para>
        /// <para>5  = Einsatzkunde</para>
        /// <para>6  = Auftrag</para>
        /// <para>7  = Bestellung</para>
        /// <para>8  = Lieferschein</para>
        /// <para>9  = Rechnung</para>
        /// <para>10 = Gutschrift</para>
        /// <para>11 = Kalendernotiz</para>
        /// <para>12 = WartungKunde</para>
        /// <para>13 = wenn nummer > 0 => Notizen zur entsprechenden Nummer</para>
        /// <para>0  = zeigt einen SuKd</para>
        /// </summary>
        private int Control { get; set; }

        /// <summary>
        /// Flag, ob eine Notizentabelle lokal verwendet wird. Diese muss an den Aufruber uebergeben werden.
        /// DDdataX.DDget Parameter: [2]
        /// </summary>
        private bool LokaleDatenTabelle { get; set; }

        /// <summary>
        /// uebergebenere Tabelle der Notizen, falls Flag <see cref="LokaleDatenTabelle"/> true wird
        /// DDdataX.DDget Parameter: <b>[10]</b>
        /// </summary>
        private DataTable NotizTabelle { get; set; }

        /// <summary>
        /// Nummer der uebergebenere control
        /// DDdataX.DDget Parameter: [3]
        /// </summary>
        private int Nummer { get; set; }

        /// <summary>
        /// Wiedervorlage KUKZ fuer kuBelegTyp;
        /// DDdataX.DDget Parameter: [4]
        /// </summary>
        private string BelegTyp { get; set; }

        /// <summary>
        /// Belegnummer (doknu + bannr + ...)
        /// DDdataX.DDget Parameter: [5]
        /// </summary>
        private int BelegNr { get; set; }

        /// <summary>
        /// Position im Beleg
        /// DDdataX.DDget Parameter: [6]
        /// </summary>
        private int PaLfdNr { get; set; }

        /// <summary>
        /// Ansprechpartner fuer Kunden
        /// DDdataX.DDget Parameter: [7]
        /// </summary>
        private string Ansprechpartner { get; set; }

        /// <summary>
        /// Telefonnummer fuer Kunden
        /// DDdataX.DDget Parameter: [8]
        /// </summary>
        private string Telefon { get; set; }

        /// <summary>
        /// Bereitschaft der Wochentage, abhaengig vom viewcontrol wvperwoche
        /// </summary>
        private bool IsWeekRangeDisabled
        {
            // The state of the "mo" checkbox stands for the whole weekday panel, because the
            // setter always switches all seven together.
            get => GetControl("mo", "panelweekrange", false).IsDisabled;
            set
            {
                // Only a real change does any work, so repeated assignments of the same value
                // leave the row and the checkboxes untouched.
                if(value != this.IsWeekRangeDisabled)
                {
                    var controls = this.User.Settings.DetailControls.Single(x => x.Name.ToLower() == "panelweekrange")
                                                                                .Controls;
                    // Maps today to the column name of its weekday checkbox; Sunday falls through
                    // to "so".
                    var weekDay = DateTime.Now.DayOfWeek switch
                    {
                        DayOfWeek.Monday => "mo",
                        DayOfWeek.Tuesday => "di",
                        DayOfWeek.Wednesday => "mi",
                        DayOfWeek.Thursday => "do",
                        DayOfWeek.Friday => "fr",
                        DayOfWeek.Saturday => "sa",
                        _ => "so"
                    };

                    // Every weekday checkbox gets the new state. The row values are touched only
                    // while the follow-up box is ticked: disabling clears every day, and enabling
                    // ticks just today's day. For example, enabling on a Wednesday sets only "mi"
                    // to true and leaves the other days as they were.
                    foreach(var byWeekDay in controls)
                    {
                        byWeekDay.IsDisabled = value;

                        if(CurrentRow.Field<bool>("wiedervorlage"))
                        {
                            if(value)
                            {
                                this.CurrentRow[byWeekDay.Name] = false;
                            }
                            else if(weekDay == byWeekDay.Name)
                            {
                                this.CurrentRow[byWeekDay.Name] = true;
                            }
                        }

                    }

                    // The row object itself is not replaced, so the change is announced explicitly
                    // for the bound view to re-read the weekday fields.
                    OnPropertyChanged(nameof(CurrentRow));
                }
            }
        }

        /// <summary>
        /// Listen der Felder, die keine Kontrolle brauchen
        /// </summary>
        private readonly List<string> _disabledControls = new() { "nummer", "wvansprech", "vonbea", "wvmankey", "wvbelnr", "wvvom" };

        /// <summary>
        /// Last category key looked up by NotizFeldTextVervollstanedigen, so a repeat of the same
        /// key skips the database read.
        /// </summary>
        private string _lastUpdatedNotizSearch = null;
        #endregion


        #region Overrider/Initializer
        public override void Init(object parameter)
        {
            CanViewControlsSyncWithTable = false;
            // Window.Id has to be set before the TableModel is created further down, because the
            // table is built from that id.
            Window.Title = dnI18n.Properties.Resources._twtbexknt;
            Window.Id = "NotizNeu";
            Window.ViewType = ViewTypeCode.DetailFreeForm;
            Window.CanRefresh = false;

            // Parameters are read before the layout is built because InitParameter may turn
            // UseWiedervorlage off, and that flag decides whether the follow-up controls are added
            // at all.
            InitParameter(parameter);

            Table   = new TableModel(Window.Id, "");
            ViewControls = new List<ControlModel>{
            new ControlModel("bea", ControlTypeCode.CmnInt, dnI18n.Properties.Resources._tsg_12),
            new ControlModel("PanelNotizauswahl", ControlTypeCode.PanelHorizontal)
            {
                ColumnIndex = 1,
                Controls = new List<ControlModel> {
                    new ControlModel("notizauswahl", ControlTypeCode.ComboBox, "Notiz") {
                        Size = ControlSizeCode.Large, Minlength = 1, Required = true
                    },
                    new ControlModel("btntxtn", ControlTypeCode.Button, "_" + dnI18n.Properties.Resources._tpbtexten) {
                        CommandValue = COMMAND_TABTXTN
                    }
                }
            },
            new ControlModel("notiz", ControlTypeCode.EditBox) { HasRows = true, Rows = 2, Columns = 1 }
            };

            // When the version string matches this value, the second child of the selection panel,
            // the text-table button, is removed, and only the combo box remains.
            if(ExeStart.AppGlob.MentionVersion == "V2022.0")
                ViewControls.FirstOrDefault(x => x.Name == "PanelNotizauswahl").Controls.RemoveAt(1);

            // The follow-up block is split in two lists: the first stays in the default column,
            // and hpControls is moved to column 1 next to the note selection panel.
            if(this.UseWiedervorlage)
            {
                var wiedervorlageControls = new List<ControlModel>();
                wiedervorlageControls.Add(new ControlModel("panelwiedervorlage", ControlTypeCode.PanelHorizontal)
                {
                    Controls = new List<ControlModel> {
                        new ControlModel("wiedervorlage", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tcbwiedervorlage),
                        new ControlModel("xkenn", ControlTypeCode.ComboBox, dnI18n.Properties.Resources._tsg_46),
                    }
                });
                wiedervorlageControls.Add(new ControlModel("panelerinnerung", ControlTypeCode.PanelHorizontal)
                {
                    Controls = new List<ControlModel> {
                        new ControlModel("wvam", ControlTypeCode.CmnDate) { ToolTip = dnI18n.Properties.Resources._tsg_414 },
                        new ControlModel("wvum", ControlTypeCode.CmnTime) { ToolTip = dnI18n.Properties.Resources._tsg_415 },
                    }
                });

                wiedervorlageControls.Add(new ControlModel("wvfaellig", ControlTypeCode.CmnDate));
                wiedervorlageControls.Add(new ControlModel("nummer", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_67)
                    { IsDisabled = true });
                wiedervorlageControls.Add(new ControlModel("wvansprech", ControlTypeCode.TextBox) { IsDisabled = true });
                wiedervorlageControls.Add(new ControlModel("wvbnummer", ControlTypeCode.CmnInt, dnI18n.Properties.Resources._tsg_417));
                wiedervorlageControls.Add(new ControlModel("libeawahl", ControlTypeCode.ComboBoxGrouped, dnI18n.Properties.Resources._tsg_480)
                {
                    IdListToEnsureSelection = "libea"
                });
                // Adds a paired date panel bound to "wvbegin" and "wvend", which
                // WiedervorlageSpeichern later sends as the begin and end dates.
                wiedervorlageControls.Add(ControlModelFactory.GetDatePanelModel("wvbegin", "wvend"));

                wiedervorlageControls.Add(new ControlModel("panelaufwand", ControlTypeCode.PanelHorizontal)
                {
                    Controls = new List<ControlModel> {
                        new ControlModel("wvaufwandp", ControlTypeCode.CmnDecimal) { Size = ControlSizeCode.Small },
                        new ControlModel("wvaufwandf", ControlTypeCode.CmnDecimal) { Size = ControlSizeCode.Small },
                    }
                });

                wiedervorlageControls.Add(new ControlModel("wverled", ControlTypeCode.CmnDecimal));
                wiedervorlageControls.Add(new ControlModel("wvmerkmal", ControlTypeCode.TextBox));
                var hpControls = new List<ControlModel>
                {
                    new ControlModel("wvvom", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_49) { IsDisabled = true },
                    new ControlModel("panelalletw", ControlTypeCode.PanelHorizontal)
                    {
                        Controls = new List<ControlModel> {
                        new ControlModel("wvpertag", ControlTypeCode.CmnInt, dnI18n.Properties.Resources._tcbdokalle) { ToolTip = dnI18n.Properties.Resources._tsg_403 },
                        new ControlModel("wvperwoche", ControlTypeCode.CmnInt, dnI18n.Properties.Resources._tcbdokalle) { ToolTip = dnI18n.Properties.Resources._tsg_411 },
                    }
                    },
                    GetWeekRange(),
                    new ControlModel("wvbelnr", ControlTypeCode.TextBox) { IsDisabled = true },
                    new ControlModel("wvmankey", ControlTypeCode.TextBox) { IsDisabled = true },
                    new ControlModel("panelkontrolle", ControlTypeCode.PanelHorizontal)
                    {
                        Controls = new List<ControlModel> {
                        new ControlModel("kontrolled", ControlTypeCode.CmnDate, dnI18n.Properties.Resources._tsg_796 + " "
                            + dnI18n.Properties.Resources._tsg_359) { IsDisabled = true },
                        new ControlModel("kontrollet", ControlTypeCode.CmnTime, dnI18n.Properties.Resources._tsg_276) { IsDisabled = true}
                    }
                    },
                    new ControlModel("vonbea", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_359) { IsDisabled = true },
                    new ControlModel("wvstatus", ControlTypeCode.CmnCbo)
                    {
                        Size = ControlSizeCode.Medium
                    },
                    new ControlModel("wvaktion", ControlTypeCode.CmnCbo)
                    {
                        Size = ControlSizeCode.Medium
                    },
                    new ControlModel("wvprio", ControlTypeCode.CmnCbo)
                    {
                        Size = ControlSizeCode.Medium
                    },
                };
                // Moves every control in the second group into column 1, the same column index as
                // PanelNotizauswahl.
                ControlModelService.SetControlModelListColumnIndex(hpControls, 1);
                wiedervorlageControls.AddRange(hpControls);
                (ViewControls as List<ControlModel>).AddRange(wiedervorlageControls);
            }

            // Runs after the table row exists, since every step here reads or writes CurrentRow.
            // The order matters. Categories are filled first. The follow-up controls start
            // disabled until the user ticks "wiedervorlage". The column handler is attached before
            // PrepareWiedervorlage, so the defaults written there pass through it.
            AfterTableIsLoaded = () =>
            {
                User.CanSave = true;
                User.CanNew = false;
                DeployNotizen();

                if(this.UseWiedervorlage)
                {
                    // Starts with the weekday panel locked. The setter only writes row values if
                    // "wiedervorlage" is already true.
                    IsWeekRangeDisabled = true;
                    ChangeWiedervorlageEditMode(disable: true);
                    UpdateFieldDefinition();
                }
                // From here on, each column change of the row's table reaches
                // CurrentRowColumnChanaged. The null written to "kontrolled" in
                // PrepareWiedervorlage does not trigger the warning, because comparing a null
                // DateTime? with a date yields false.
                CurrentRow.Table.ColumnChanged += CurrentRowColumnChanaged;

                if(this.UseWiedervorlage)
                {
                    PrepareWiedervorlage();
                }
            };
        }

        /// <summary>
        /// Reads call parameters by position: 1 control kind, 2 local-table flag, 3 number, 4
        /// document type, 5 document number, 6 position, 7 contact person, 8 phone, and 10 the note
        /// table as XML.
        /// </summary>
        private void InitParameter(object parameter)
        {
            Control                 = ParameterService.GetValueFromParamByNumberAsInt(parameter, 1);
            LokaleDatenTabelle      = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 2);
            Nummer                  = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3);
            this.BelegTyp           = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);
            this.BelegNr            = ParameterService.GetValueFromParamByNumberAsInt(parameter, 5);
            this.PaLfdNr            = ParameterService.GetValueFromParamByNumberAsInt(parameter, 6);
            this.Ansprechpartner    = ParameterService.GetValueFromParamByNumberAsString(parameter, 7);
            this.Telefon            = ParameterService.GetValueFromParamByNumberAsString(parameter, 8);
            
            // A control kind of 0 becomes 13. If no number was passed either, the customer search
            // form is shown, and only a non-zero int result is taken; cancelling leaves Nummer at
            // 0.
            if(this.Control == 0)
            {
                this.Control = 13;
                if(this.Nummer == 0)
                {
                    if(ViewService.ShowSuForm("sukd") is int sukdInt and not 0)
                    {
                        this.Nummer = sukdInt;
                    }
                }
            }

            // LokaleDatenTabelle, mit Uebergabe der Tabelle kontext-relevanten Daten (wieviel Tage, ob wiedervorlage,...)
            if(LokaleDatenTabelle)
            {
                UseWiedervorlage = false;
                // With the local-table flag set, parameter 10 is mandatory, and a blank value
                // stops initialisation with an ArgumentException. Follow-ups are always off in
                // this mode.
                var xmlTxtNotizen = ParameterService.GetValueFromParamByNumberAsString(parameter, 10);
                if(string.IsNullOrWhiteSpace(xmlTxtNotizen))
                {
                    throw new ArgumentException("10 Parameter wurde nicht uebergeben! 2 Parameter (bool) ist auf true");
                }
                NotizTabelle = xmlTxtNotizen.XmlStringToDataTable();
            }
            else if(string.IsNullOrWhiteSpace(ControlNotizen.Value[Control].WiedervorlageArt))
            {
                // Without a configured follow-up kind for this control kind, the follow-up block
                // is neither built nor saved. Control must already be remapped from 0 to 13 here,
                // because it indexes ControlNotizen.
                this.UseWiedervorlage = false;
            }
        }
        #endregion


        #region Methods
        /// <summary>
        /// Notizen vorbereiten
        /// </summary>
        private void DeployNotizen()
        {
            // Pre-fills the editor field with the logged-in editor number; KOBNUMMER has to hold
            // an integer text, or int.Parse throws.
            CurrentRow.SetField("bea", int.Parse(ExeStart.DDbea.KOBNUMMER));

            // Loads the note categories for this control kind. A failed lookup is only logged, and
            // the combo box then keeps no list.
            var ret = ListvalueInitializer.GetList("kontkat", Control.ToString());
            if(ret.elOk)
            {
                IEnumerable<string> notizauswahlListe = ret.fGetList();
                GetControl("notizauswahl", "PanelNotizauswahl", false).ListValues = notizauswahlListe;

                if(notizauswahlListe != null && notizauswahlListe.Count() > 0)
                {
                    // For control kind 2 with a document type contained in "KLMN" (such as "K"),
                    // the configured category is preselected. If it is not in the list, IndexOf
                    // gives -1 and the first entry is used instead.
                    if(Control == 2 && !string.IsNullOrWhiteSpace(BelegTyp) && "KLMN".Contains(BelegTyp))
                    {
                        var selectedIndex = notizauswahlListe.IndexOf(ExeStart.DDve._ve759WaNotizenKategorie);
                        if(selectedIndex < 0)
                            selectedIndex = 0;
                        CurrentRow.SetField("notizauswahl", notizauswahlListe.ElementAt(selectedIndex));
                    }
                    else
                    {
                        CurrentRow.SetField("notizauswahl", notizauswahlListe.ElementAt(0));
                    }
                }
                else
                {
                    // With an empty list, the category combo box is locked, because nothing could
                    // be selected.
                    SetDisablingState(true, "notizauswahl", "PanelNotizauswahl", false);
                    _disabledControls.Add("notizauswahl");
                }
            }
            else
            {
                LogException(ret.fErrToRetBool());
            }
        }

        /// <summary>
        /// Wiedervorlage fuer neue uebernehmen;
        /// </summary>
        private void PrepareWiedervorlage()
        {
            // A null result from the "hpinit" select is treated like success. Only a returned
            // error stops the follow-up defaults, and that error is logged silently.
            var retOwner = FreeSelect.fSelect("hpinit");
            if(retOwner == null || retOwner.elOk)
            {
                var artKennung      = ControlNotizen.Value[Control].WiedervorlageArt;
                // Fetches the entries of the configured follow-up kind for this number. Each
                // entry's key is the text before the first '-', trimmed. For example, an entry "A
                // - Call" gives the key "A".
                var kennungen       = ListvalueInitializer.GetList("art", artKennung, false.ToString(), Nummer.ToString()).fGetList();

                var wvXkennControl  = GetControl("xkenn", "panelwiedervorlage", false);
                var wvStatusList    = kennungen.Select(x => x.Split('-').FirstOrDefault()?.Trim() ?? string.Empty);

                // The converter pairs the display entries with their keys by position, so the row
                // stores the short key while the combo box shows the full entry.
                wvXkennControl.ValueConverter   = new BaseListStringToStringConverter { ListValues = kennungen.ToArray(), ListValuesTabFeld = wvStatusList.ToArray() };
                wvXkennControl.ListValues       = kennungen;

                // If the type list is empty, xkenn is set to an empty string.
                CurrentRow.SetField("xkenn", kennungen.FirstOrDefault()?.Split('-').FirstOrDefault()?.Trim() ?? string.Empty);
                // The reminder date is today plus the globally configured number of days. For
                // example, with 3 configured, a note entered on the 10th gets the 13th.
                CurrentRow.SetField("wvam", DateTime.Today.AddDays(ExeStart.DDwsglob._wsglobwvortage));
                CurrentRow.SetField<DateTime?>("wvfaellig", null);
                CurrentRow.SetField<DateTime?>("kontrolled", null);

                // Each list default is configured one-based and stored as a zero-based index; see
                // InitWvList.
                InitWvList("wvstatus", ExeStart.DDws._wswvneustatus);
                InitWvList("wvaktion", ExeStart.DDws._wswvneuaktion);
                InitWvList("wvprio", ExeStart.DDws._wswvneuprio);
                
                CurrentRow.SetField("wvbnummer", ExeStart.DDwsglob._wsglobbnummer);
                CurrentRow.SetField("wvmankey", ExeStart.DDman.nAktiverMandant);
                CurrentRow.SetField("wvvom", DateTime.Now.ToShortDateString());
                // The null-conditional returns null when no reader is created, and "vonbea" is
                // then written as null.
                CurrentRow.SetField("vonbea", DDFactoryRead.CreateRead("kobea")?.fGetNamePlus(ExeStart.DDwsglob._wsglobbnummer).ecString);

                var artList = WiederVorlageArten.Value;
                // Looks up the follow-up kind's settings by its key. Only kinds with a master type
                // get the number, contact person and document reference; the others get empty
                // strings. For example, BelegTyp "A" with BelegNr 123 gives "A123", while BelegNr
                // 0 gives an empty string.
                var wvAppInfos = artList.FirstOrDefault(x => x.Value.Kennung == artKennung).Value;
                if(!string.IsNullOrWhiteSpace(wvAppInfos.StammTyp))
                {
                    CurrentRow.SetField("nummer",       Nummer == 0 ? string.Empty : Nummer.ToString());
                    CurrentRow.SetField("wvansprech",   this.Ansprechpartner);
                    CurrentRow.SetField("wvbelnr",      this.BelegNr == 0 ? string.Empty : this.BelegTyp + this.BelegNr);
                }
                else
                {
                    CurrentRow.SetField("nummer",       string.Empty);
                    CurrentRow.SetField("wvansprech",   string.Empty);
                    CurrentRow.SetField("wvbelnr",      string.Empty);
                }

                // Runs once more after all defaults, so the control date and time start locked and
                // cleared if the assigned editor is the current user.
                CheckAndUpdateKontrolle();
            }
            else
            {
                IsSilent = true;
                LogException(retOwner.fErrToRetBool());
            }
        }

        /// <summary>
        /// Derives the list key by removing every "wv" from the control name, so "wvstatus" reads
        /// the "status" list. The row holds a zero-based index that the converter turns into list
        /// text. A default of 2 becomes index 1, while 0 stays 0.
        /// </summary>
        private void InitWvList(string name, int defaultValue)
        {
            var comboBoxControl = GetControl(name);
            comboBoxControl.ListValues = ListvalueInitializer.GetList(name.Replace("wv", string.Empty)).fGetList();
            comboBoxControl.ValueConverter = new ListZeroIndexConverter(string.Empty) { ListValues = ((IEnumerable<string>)comboBoxControl.ListValues).ToArray() };
            if(defaultValue > 0) defaultValue--;
            CurrentRow.SetField(name, defaultValue);
        }

        /// <summary>
        /// The checkbox names must match the day codes produced in IsWeekRangeDisabled and the row
        /// columns read in WiedervorlageSpeichern.
        /// </summary>
        private ControlModel GetWeekRange()
        {
            return new ControlModel("panelweekrange", ControlTypeCode.PanelHorizontal)
            {
                Controls = new List<ControlModel> {
                        new ControlModel("mo", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_404),
                        new ControlModel("di", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_405),
                        new ControlModel("mi", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_406),
                        new ControlModel("do", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_407),
                        new ControlModel("fr", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_408),
                        new ControlModel("sa", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_409),
                        new ControlModel("so", ControlTypeCode.CmnBool, dnI18n.Properties.Resources._tsg_410)
                }
            };
        }

        /// <summary>
        /// Switches every detail control except the fixed note fields, the weekday panel and those
        /// in _disabledControls. Even when enabling, the control date and time stay locked if the
        /// assigned editor is the current user. globalDisable keeps their values unchanged.
        /// </summary>
        private void ChangeWiedervorlageEditMode(bool disable)
        {
            ControlModelService.SetDisableStateToControlModels(
                this.User.Settings.DetailControls,
                x => !_disabledControls.Contains(x.Name.ToLower()) && !x.Name.In("bea", "notizauswahl", "notiz", "wiedervorlage", "panelweekrange", "btntxtn"),
                disable);

            if(!disable)
            {
                disable = CurrentRow.Field<int>("wvbnummer") == ExeStart.DDwsglob._wsglobbnummer;
            }

            SetKontrolleDisableState(disable, globalDisable: true);
        }

        /// <summary>
        /// ColumnChanged fires after the write, and ProposedValue holds the new value. The handler
        /// does nothing when follow-ups are off.
        /// </summary>
        private void CurrentRowColumnChanaged(object sender, DataColumnChangeEventArgs e)
        {
            if(UseWiedervorlage)
            {
                if(e.Column.ColumnName == "wiedervorlage")
                {
                    bool wiedervorlageIsChecked = (bool)e.ProposedValue;
                    // Ticking the box unlocks the follow-up fields, and the weekdays open only if
                    // a per-week interval of at least 1 is already set; unticking locks both.
                    ChangeWiedervorlageEditMode(disable: !wiedervorlageIsChecked);
                    if(!wiedervorlageIsChecked)
                    {
                        this.IsWeekRangeDisabled = true;
                    }
                    else
                    {
                        this.IsWeekRangeDisabled = CurrentRow.Field<int>("wvperwoche") < 1;
                    }
                }
                else if(e.Column.ColumnName == "wvperwoche")
                {
                    // Only a per-week value of exactly 0 locks the weekdays; the value is parsed
                    // from its text form.
                    this.IsWeekRangeDisabled = int.Parse(e.ProposedValue.ToString()) == 0;
                }
                else if(e.Column.ColumnName == "wvbnummer")
                {
                    CheckAndUpdateKontrolle();
                }
                else if(e.Column.ColumnName == "kontrolled" && (CurrentRow.Field<DateTime?>("kontrolled") < DateTime.Now.Date))
                {
                    ShowInvalidInputOnField(dnI18n.Properties.Resources._tsg_796 + " " + dnI18n.Properties.Resources._tsg_359);
                    Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                    {
                        GetControl("kontrolled", "panelkontrolle", false).IsFocused = true;
                        CurrentRow.SetField<DateTime?>("kontrolled", null);
                    }), DispatcherPriority.DataBind);
                }
            }
        }

        /// <summary>
        /// Input masks are set only if the table carries field definitions under this extended
        /// property; without it, the fields keep their defaults.
        /// </summary>
        private void UpdateFieldDefinition()
        {
            if(CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"]
                is DDtabFelderDef felderDefs)
            {
                const string inputMask             = @"#9.99";
                felderDefs["wvaufwandp"].ecInputMask    = inputMask;
                felderDefs["wvaufwandf"].ecInputMask    = inputMask;
                felderDefs["wverled"].ecInputMask       = @"###9.99";
                // Limits the characteristic text to 20 characters.
                felderDefs["wvmerkmal"].enLen           = 20;
                felderDefs["kontrollet"].ecInputMask    = @"99:99";
                felderDefs["wvum"].ecInputMask          = @"99:99";
            }
        }

        /// <summary>
        /// Sends the follow-up as a positional string array, so the order must match what the
        /// "wiedervorlage" save expects. A valid control date combined with Nummer equal to the
        /// assigned editor number switches the owner to the current user, and the control date and
        /// time replace the reminder date and time.
        /// </summary>
        private DDretBool WiedervorlageSpeichern()
        {
            var wvEndTime = CurrentRow.Field<DateTime?>("wvam");
            var wvStatusTime = CurrentRow.Field<string>("wvum");

            var artSavingorgBnummer = Nummer;
            if(!CurrentRow.Field<DateTime?>("kontrolled").IsInvalidDateTime() && Nummer == CurrentRow.Field<int>("wvbnummer"))
            {
                artSavingorgBnummer = ExeStart.DDwsglob._wsglobbnummer;
                wvEndTime = CurrentRow.Field<DateTime?>("kontrolled");
                wvStatusTime = CurrentRow.Field<string>("kontrollet");
            }
            // A null DateTime? turns into an empty string through ToString. The weekdays are
            // joined as seven booleans in Monday-to-Sunday order, for example
            // "True,False,False,False,False,False,False".
            var param = new[]
            {
                artSavingorgBnummer.ToString(),
                CurrentRow.Field<string>("xkenn"),
                CurrentRow.Field<string>("libeawahl"),
                CurrentRow.Field<int>("wvbnummer").ToString(),
                wvEndTime.ToString(),
                wvStatusTime ?? string.Empty,
                BelegTyp + BelegNr,
                CurrentRow.Field<string>("notizauswahl"),
                CurrentRow.Field<string>("notiz"),

                CurrentRow.Field<int>("wvpertag").ToString(),
                CurrentRow.Field<int>("wvperwoche").ToString(),
                string.Join(",",
                    CurrentRow.Field<bool>("mo"),
                    CurrentRow.Field<bool>("di"),
                    CurrentRow.Field<bool>("mi"),
                    CurrentRow.Field<bool>("do"),
                    CurrentRow.Field<bool>("fr"),
                    CurrentRow.Field<bool>("sa"),
                    CurrentRow.Field<bool>("so")
                    ),

                PaLfdNr.ToString(),
                Ansprechpartner,
                Telefon,

                CurrentRow.Field<DateTime?>("wvfaellig").ToString(),
                CurrentRow.Field<DateTime?>("wvbegin").ToString(),
                CurrentRow.Field<DateTime?>("wvend").ToString(),
                CurrentRow.Field<decimal>("wvaufwandp").ToString(),
                CurrentRow.Field<decimal>("wvaufwandf").ToString(),
                CurrentRow.Field<decimal>("wverled").ToString(),
                CurrentRow.Field<int>("wvstatus").ToString(),
                CurrentRow.Field<int>("wvaktion").ToString(),
                CurrentRow.Field<int>("wvprio").ToString(),
                CurrentRow.Field<string>("wvmerkmal"),
            };

            return FreeSelect.fSpeichern("wiedervorlage", param);
        }

        /// <summary>
        /// Builds the note's positional parameters from the call parameters and the edited fields.
        /// With a local table, the parameters travel inside the table and the table is saved;
        /// otherwise the array is saved directly.
        /// </summary>
        private DDretBool NotizSpeichern()
        {
            string[] param = {
                Control.ToString(),
                Nummer.ToString(),
                BelegTyp,
                BelegNr.ToString(),
                CurrentRow.Field<int>("bea").ToString(),
                CurrentRow.Field<string>("notizauswahl"),
                Ansprechpartner,
                CurrentRow.Field<string>("notiz"),
            };

            if(LokaleDatenTabelle)
            {
                // The indexer replaces existing parameters, so saving twice on the same local
                // table passes the current values.
                NotizTabelle.ExtendedProperties["EXTPROP_PARAMETER"] = param;
            }

            return LokaleDatenTabelle
                ? FreeSelect.fSpeichern("insert", NotizTabelle)
                : FreeSelect.fSpeichern("insert", param);
        }

        /// <summary>
        /// The control date and time are only editable when the follow-up is assigned to someone
        /// other than the current user; otherwise they are locked and cleared.
        /// </summary>
        private void CheckAndUpdateKontrolle()
        {
            SetKontrolleDisableState(CurrentRow.Field<int>("wvbnummer") == ExeStart.DDwsglob._wsglobbnummer);
        }

        private void SetKontrolleDisableState(bool disable, bool globalDisable = false)
        {
            SetDisablingState(disable, "kontrolled", "panelkontrolle", false);
            SetDisablingState(disable, "kontrollet", "panelkontrolle", false);

            // Clearing happens only on a targeted disable. The "0000" time and the null date reset
            // any earlier entry, and the view is told to re-read the row.
            if(disable && !globalDisable)
            {
                CurrentRow.SetField<DateTime?>("kontrolled", null);
                CurrentRow.SetField("kontrollet", "0000");
                OnPropertyChanged(nameof(CurrentRow));
            }
        }
        #endregion


        #region Event basis ICommands + Tools
        /// <summary>
        /// Ends the dialog after a successful save. Saving is switched off, and in local-table mode
        /// the updated table goes back as XML with a positive dialog result.
        /// </summary>
        private void AlterEnd()
        {
            User.CanSave = false;
            if(LokaleDatenTabelle)
            {
                SelectedValue = NotizTabelle.ToXmlString();
                DialogResult = true;
            }
            Window.CanClose = true;
        }


        /// <summary>
        /// Button-clicks
        /// </summary>
        /// <param name="parameter"></param>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if(parameter is string cmd && cmd == COMMAND_TABTXTN)
            {
                // The text table returns parameter "1" as the note text and "2" as the category
                // key. The key is padded to 30 characters so it can equal a list entry of that
                // width. The category is taken over only if the padded key is in the current list.
                object retVal = ViewService.ShowTable("tabtxtn", Control);
                if(retVal is ParameterModel[] pma)
                {
                    string txt = pma.FirstOrDefault(x => x.Nr == "1").Value;
                    string notiz = pma.FirstOrDefault(x => x.Nr == "2").Value.PadRight(30);
                    CurrentRow["notiz"] = txt;

                    if(GetControl("notizauswahl", "PanelNotizauswahl", false).ListValues is IEnumerable<string> ListValues
                        && ListValues.Contains(notiz))
                    {
                        CurrentRow["notizauswahl"] = notiz;
                    }
                    OnPropertyChanged(nameof(CurrentRow));
                }
            }
        }



        /// <summary>
        /// Save Notiz + Wiedervorlage When wanted (uses BaseFreeFormViewModel.SelectedValue)
        /// </summary>
        /// <param name="parameter"></param>
        protected override void ConfirmCommand_Execute(object parameter)
        {
            // The checks run in order, editor number then note text. The first failure shows a
            // message, focuses the field and stops before anything is saved.
            if(CurrentRow.Field<int>("bea") == 0)
            {
                ShowInvalidInputOnField(dnI18n.Properties.Resources._tsg_12);
                GetControl("bea").IsFocused = true;
                return;
            }
            else if(string.IsNullOrWhiteSpace(CurrentRow.Field<string>("notiz")))
            {
                ShowInvalidInputOnField(dnI18n.Properties.Resources._tsg_401);
                GetControl("notiz").IsFocused = true;
                return;
            }

            // The note is saved first, and the follow-up only if the note succeeded and the box is
            // ticked. A follow-up failure is logged after the note is already stored, and the
            // window stays open.
            var saveNotiz = NotizSpeichern();
            if(saveNotiz.elOk)
            {
                if(UseWiedervorlage && CurrentRow.Field<bool>("wiedervorlage"))
                {
                    var saveWvl = WiedervorlageSpeichern();
                    if(saveWvl.elOk)
                    {
                        AlterEnd();
                    }
                    else
                    {
                        LogException(saveWvl);
                    }
                }
                else
                {
                    AlterEnd();
                }
            }
            else
            {
                LogException(saveNotiz);
            }
        }

        /// <summary>
        /// Prefixes the localized "invalid input" text to the given field label.
        /// </summary>
        private void ShowInvalidInputOnField(string field)
        {
            Dialog.Message = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + " " + field;
        }

        /// <summary>
        /// Setzt Notiz text wenn vorhandenes KZ in der Notiz-Tabelle gefunden wird 
        /// </summary>
        /// <param name="notizKennzeichen"></param>
        [Obsolete("TODO, hierfuer muss man aus den Focus rausgehen, momentan sind TextBoxen noch PropertyChanged statt LostFocus")]
        private void NotizFeldTextVervollstanedigen(string notizKennzeichen)
        {
            // Skips a lookup for the same key as last time, whatever that lookup returned.
            if(_lastUpdatedNotizSearch == notizKennzeichen)
            {
                return;
            }
            var @where = new Dictionary<string, object> { { "txkz", notizKennzeichen } };
            var ret = DDFactoryRead.CreateRead("stdtxtn", ControlNotizen.Value[Control].KategorieTabelle)
                .SelectWhere(@where, IsDialog);
            
            DataRow dr;
            // The note text is replaced only when the first hit has a "txkz" column. The write is
            // queued on the dispatcher so it runs after the current binding update.
            if(ret.elOk && (dr = ret.fGetTopOne()) != null && dr.ContainsColumn("txkz"))
            {
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    CurrentRow.SetField("notiz", dr.Field<string>("tx"));
                }), DispatcherPriority.DataBind);
            }
            // The key is remembered even when nothing was found, so the next call with it returns
            // early.
            _lastUpdatedNotizSearch = notizKennzeichen;
        }
        #endregion
    }
}
