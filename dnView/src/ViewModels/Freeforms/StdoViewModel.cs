using pelveRel;
using fenvoBex;
using dnI18n;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    internal class StdoViewModel : BaseFreeFormViewModel
    {
        private int _init_Mit_Wvor = 0;

        private enum Modus
        {
            _stMod0_Suchen,          // Suchmodus ohne Daten       frm_stdo_suchmodus....x3
            _stMod1_Aendern,         // Aendermodus mit Daten      frm_stdo_aenderungsmodus......x1
            _stMod2_Neu,             // Neuanlagemodus ohne Daten  frm_stdo_neumodus......x1
            _stMod3_Copy,            // Kopiermodus mit Daten
            _stMod4_AendernUndRaus,  // Aendermodus mit Daten und rauskopieren    frm_stdo_aenderungsmodus....x2
            _stMod5_NeuUndRaus,       // Neuanlagemodus ohne Daten und rauskopieren  tf_stdo_form....x1
            _stMod8_Tkarten,          // Tkarten den Wert in stdo ermöglichen
        }
        private Modus modus;

        //Variable für die neuen Parameterarten wie z.B. doge
        private int _pManummer;

        private string _vorTyp;
        private string _vorschlag;
        private string _wvor_Typ;
        private int _vorschlag_ID;

        //Values for files
        private string _dokPfad = string.Empty;
        private bool _pfad_direkt;

        private DataRow _rowDokument;
        private DataTable _cloneTabel;
        public override void Init(object parameter)
        {
            int formModus = ParameterService.GetValueFromParamByNumberAsInt(parameter, 1);
            string panummer = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            bool lLock = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 3);
            _wvor_Typ = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);
            string mit_Wvor = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
            _vorTyp = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
            _vorschlag = ParameterService.GetValueFromParamByNumberAsString(parameter, 7);
            _vorschlag_ID = ParameterService.GetValueFromParamByNumberAsInt(parameter, 8);

            CheckPrimaryKeyVorhanden(panummer);

            Window.Id = "Stdo";
            Window.Title = Resources._twtstdo;
            Window.IsDetailVerticalScrollBarEnabled = true;
            CanViewControlsSyncWithTable = true;
            UseNoDataClass = true;
            InitMod(formModus);

            bool IstOffline = true;
            // Voucher, supplier, project, helpdesk and follow-up controls are usable only when the
            // project setting is neither "DSONLINE" nor "DSXML".
            if (ExeStart.DDdspath._ds_Projekt == "DSONLINE" || ExeStart.DDdspath._ds_Projekt == "DSXML") IstOffline = false;

            Table = new TableModel(Window.Id, "", null, null, "", "")
            {
                SelectionColumnName = "xselect",


                Columns = CreateTableColumnModel()
            };

            // ----------------------------------------------------------------------------------------------------------------------------------------------
            var controlModels = new List<ControlModel>();
            controlModels.Add(new ControlModel("tmanummer", ControlTypeCode.TextBox, Resources._tsg_477));
            controlModels.Add(new ControlModel("PanelAutomatisch", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("automatisch", ControlTypeCode.CheckBox, Resources._tcbautomatisch),
                    }, true));
            controlModels.Add(new ControlModel("tmaname", ControlTypeCode.TextBox, Resources._tsg_469));
            controlModels.Add(new ControlModel("PanelDokument2", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("btnbrowse", ControlTypeCode.Button, Resources._totdokwaehlen, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "Browse"),
                        new ControlModel("btnbearbeiten", ControlTypeCode.Button, Resources._fivbcapt_127, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "Bearbeiten"),
                        new ControlModel("loeschendok", ControlTypeCode.Button, Resources._tpbloesch, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "Loeschen", true, modus == Modus._stMod1_Aendern || modus == Modus._stMod4_AendernUndRaus),
                        new ControlModel("placeHolder1", ControlTypeCode.PlaceHolder, null)}, true));
            controlModels.Add(new ControlModel("Paneldatum", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                         new ControlModel("tdodatum", ControlTypeCode.DatumControlTree, Resources._tsg_41),
                         new ControlModel("dokInDbSpeichern", ControlTypeCode.CheckBox, Resources._tcbindatenbankspeichern, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, ExeStart.DDve._ve2033DokumenteInDBSpeichern > 0, "", null, null, true, false, 0, ExeStart.DDve._ve2033DokumenteInDBSpeichern > 0)
                       }));
            controlModels.Add(new ControlModel("sDdatum", ControlTypeCode.DatumControlTree, Resources._tsg_478, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true));
            controlModels.Add(new ControlModel("tmakat", ControlTypeCode.TextBox, Resources._tsg_37, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "KOKATDO", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0));
            controlModels.Add(new ControlModel("placeHolder2", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("tnummerkd", ControlTypeCode.ReferenceTextBox, Resources._tsg_167, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "sukd", false, null, true));
            controlModels.Add(new ControlModel("PanelKategorie", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("tdokatkd", ControlTypeCode.TextBox, Resources._tsg_37, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kokatkd", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0)
                    }));
            controlModels.Add(new ControlModel("PanelBeleg1", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("cbkdbelegart", ControlTypeCode.ComboBox, Resources._tsg_3020, "", null, false, new ListZeroIndexConverter("_avDoBelegArt"), null, DDlistCap.GetListCap("_avDoBelegArt"),0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Two, 0),
                        new ControlModel("tdokdbeleg", ControlTypeCode.ComboBoxWithTree, Resources._tsg_240, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, new string[]{"STDOKD"}, true, false, 0, null, "bsvkkopf", false, false, "", ControlSizeCode.Two, 0),
                        new ControlModel("sdoKdBelid", ControlTypeCode.ReferenceTextBox, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, null, true, true)
                    }));
            controlModels.Add(new ControlModel("placeHolder3", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("tnummerlf", ControlTypeCode.ReferenceTextBox, Resources._tsg_168, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "sulf", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "",ControlSizeCode.Zero,0));
            controlModels.Add(new ControlModel("PanelKategorie2", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("tdokatlf", ControlTypeCode.TextBox, Resources._tsg_37, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kokatlf", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0)
                    }));
            controlModels.Add(new ControlModel("PanelBeleg2", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("cblfbelegart", ControlTypeCode.ComboBox, Resources._tsg_3020, "", null, false, new ListZeroIndexConverter("_aeBelegArt"), null, DDlistCap.GetListCap("_aeBelegArt"),0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Two, 0),
                        new ControlModel("tdolfbeleg", ControlTypeCode.ComboBoxWithTree, Resources._tsg_240, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, new string[] {"STDOLF" }, true, false, 0, null, "bsekkopf", false, false, "", ControlSizeCode.Two, 0),
                        new ControlModel("sdoLfBelid", ControlTypeCode.ReferenceTextBox, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, null, true, true)                    }));
            controlModels.Add(new ControlModel("PanelRgUndGs", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("cblrbelegTyp", ControlTypeCode.ComboBox, Resources._tsg_1767, "", null, false, new ListZeroIndexConverter("_aLiefRechBelegArt"), null, DDlistCap.GetListCap("_aLiefRechBelegArt"), 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline),
                        new ControlModel("tdolrbelegnr", ControlTypeCode.TextBox, Resources._tsg_240, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0)
                    }));
            controlModels.Add(new ControlModel("placeHolder4", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("placeHolder5", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("PanelAel", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("cbArkey", ControlTypeCode.ComboBox, Resources._tsg_107 + " Ael", "", null, false, new ListZeroIndexConverter("_ahPosArt"), null, DDlistCap.GetListCap("_ahPosArt")),
                        new ControlModel("aranummer", ControlTypeCode.ReferenceMarkColorTextBox, null,"", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "ael", false, null, true)
                    }));
            controlModels.Add(new ControlModel("PanelAelKategorie", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("cbkatwahl", ControlTypeCode.ComboBox,"_","",null,false,new ListZeroIndexConverter("_stdoKatwahl"),null,DDlistCap.GetListCap("_stdoKatwahl")),
                        new ControlModel("tdokatar", ControlTypeCode.TextBox, Resources._tsg_37, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kokatar", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0)
                    }));
            controlModels.Add(new ControlModel("tdoherst", ControlTypeCode.TextBox, Resources._tsg_429, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koherst", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0));
            controlModels.Add(new ControlModel("PanelCheckBox", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("tdoonline", ControlTypeCode.CheckBox, Resources._tcbdokonlineschnittstelle),
                        new ControlModel("tdoonlstat", ControlTypeCode.CheckBox, Resources._tcbdokonlstat)
                    }));
            controlModels.Add(new ControlModel("tprojekt", ControlTypeCode.TextBox, Resources._tsg_798, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koproj", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0));
            controlModels.Add(new ControlModel("placeHolder8", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("PanelHelpdesk", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("thdnummer", ControlTypeCode.ReferenceTextBox, Resources._tsg_792, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline),
                        new ControlModel("thdtitel", ControlTypeCode.TextBox, Resources._tsg_886, "", null, false, null, null, null,0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Three, 0)
                    }));
            controlModels.Add(new ControlModel("tdoBem", ControlTypeCode.TextBox, Resources._tsg_18));
            controlModels.Add(new ControlModel("tvollsuch", ControlTypeCode.TextBox, Resources._tsg_476,"",null,false,null,null,null,0,1,1,1,false,true,false,false,false,true,0,"",false,null,true,"",null,null, true, modus != Modus._stMod0_Suchen));
            controlModels.Add(new ControlModel("placeHolder9", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("placeHolder10", ControlTypeCode.PlaceHolder, null, "", null, false, null, null, null, 1));
            controlModels.Add(new ControlModel("Panelsuchen", ControlTypeCode.StackPanel, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new List<ControlModel>
                    {
                        new ControlModel("tdosuchen", ControlTypeCode.CheckBox, "Durchsuchen"),
                    }));



            ViewControls = controlModels;
            Window.FooterControls = new List<ControlModel>();

            if (this.modus == Modus._stMod4_AendernUndRaus)
            {
                Window.FooterControls.Add(new ControlModel("btnNotizen", ControlTypeCode.Button, Resources._tsg_3087, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "#NOTIZEN#"));
            }


            Window.FooterControls.Add(new ControlModel("btnDetail2", ControlTypeCode.Button, Resources._tpbwiedervorlage, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, IstOffline, "", null, "#WVORLAGE#", true));
            Window.FooterControls.Add(new ControlModel("btnAnzeigen", ControlTypeCode.Button, Resources._tpbanz2, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "#ANZEIGEN#"));

            if (this.modus == Modus._stMod2_Neu || this.modus == Modus._stMod5_NeuUndRaus)
            {
                Window.FooterControls.Add(new ControlModel("btnSpeichern", ControlTypeCode.Button, Resources._tpbspeichern, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, "SPEICHERN", true, true));
            }

            FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create("stdo");
            FreeSelect.ecSuchbegriffe = new string[] { _pManummer.ToString() };

            CurrentRow = TableDataService.CreateVirtualDataRowBasedOnControlModels(ViewControls);
            // These steps run once the table is loaded. The load through `Stdo_Init` must happen
            // before `AcceptChanges`, so that loaded values count as original. The handlers are
            // attached last, so loading does not trigger them.
            AfterTableIsLoaded = () =>
                {
                    IsDialog = true;
                    ExtendFilePathLength();
                    Stdo_Init(lLock);
                    OnPropertyChanged(nameof(CurrentRow));
                    CurrentRow.AcceptChanges();
                    CurrentRow.Table.ColumnChanged += DataColumnChanged;
                    CurrentRow.Table.ColumnChanging += DataColumnChanging;
                };

            AfterDataColumnIsChanged = e =>
                {
                    switch (e.Column.ColumnName)
                    {
                        case "tmanummer":
                            TmaNummerValueChanged();
                            break;
                        case "cbkdbelegart":
                            BelegTypValueChanged(true);
                            break;
                        case "cblfbelegart":
                            BelegTypValueChanged(false);
                            break;
                        case "tdokdbeleg":
                            SuchenBelegValueChanged(true);
                            break;
                        case "tdolfbeleg":
                            SuchenBelegValueChanged(false);
                            break;
                        case "cbArkey":
                            AelTypValueChanged();
                            break;
                        case "cbkatwahl":
                            ReferenceTableNameValueChange();
                            break;
                        case "tdosuchen":
                            BtnSpeichernEnable();
                            break;
                        case "automatisch":
                            AutomaticCheckBox();
                            break;
                        case "tdoherst":
                            HerstGetname();
                            break;
                        case "tprojekt":
                            ProjektGetname();
                            break;
                        case "tmaname":
                            Tmaname_Valid();
                            break;
                        case "aranummer":
                            StoreAelValue(CurrentRow.GetInt("aranummer"));
                            break;
                        case "tdodatum":
                            DatumValueChanged();
                            break;
                        case "tmakat":
                            Tmkat_Valid();
                            break;
                    }
                };

            DataColumnIsChanging = e =>
                {
                    switch (e.Column.ColumnName)
                    {
                        case "thdnummer":
                            GetHelpdeskNummer();
                            break;
                        case "thdtitel":
                            GetHelpdeskTitel();
                            break;
                    }
                };

            if (modus == Modus._stMod4_AendernUndRaus || modus == Modus._stMod1_Aendern)
            {
                // The follow-up button gets the document's internal number as the master key with
                // type "DO". The other contact fields are cleared.
                Wiedervorlage_Stamm = () =>
                    {
                        string wvTyp = "DO";
                        if (!_rowDokument.IsFieldEmpty("dointnr"))
                        {
                            Global.Wvor.Value.Art = wvTyp;
                            Global.Wvor.Value.StammNr = _rowDokument.GetStringAllTrimmed("dointnr");
                            Global.Wvor.Value.Ansprech = string.Empty;
                            Global.Wvor.Value.BelegNr = string.Empty;
                            Global.Wvor.Value.PaLfdNr = 0;
                            Global.Wvor.Value.Telefon = string.Empty;
                        }
                    };
            }
        }

        private void ExtendFilePathLength()
        {
            // File names are allowed up to 100 characters and numbers up to 50, overriding the
            // defined field lengths.
            var feldDef = CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] as DDtabFelderDef;
            if (feldDef != null)
            {
                ((Dictionary<string, DDfeldDef>)feldDef)["tmaname"].enLen = 100;
                ((Dictionary<string, DDfeldDef>)feldDef)["tmanummer"].enLen = 50;
            }
        }

        private void DatumValueChanged()
        {
            // `EditRow` is a guard against re-entry. Handlers change fields, which fire
            // ColumnChanged again, and those nested calls are skipped while the flag is set.
            if (!EditRow)
            {
                EditRow = true;
                if (Dokuments.Count > 0)
                {
                    Dokuments[Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row)].LastChange = CurrentRow.GetDateTime("tdodatum");
                }
                EditRow = false;
            }
        }

        #region --- Init_Data ---

        private void Stdo_Init(bool lLock)
        {
            if (modus == Modus._stMod4_AendernUndRaus || modus == Modus._stMod3_Copy)
            {
                // In copy and change-and-copy-out modes, the record is read first. It is locked
                // unless display-only master data is configured and `lLock` is false. A missing
                // record or a failed read closes the window.
                var tableResult = FreeSelect.fSelect("WITHKEY");
                if (tableResult.elOk)
                {
                    if (tableResult.enCount == 1)
                    {
                        if (!ExeStart.DDve._ve112AnzeigeModusStammdaten || lLock)
                        {
                            var result = FreeSelect.fSpeichern("BLOCK", "");
                            if (!result)
                            {
                                LogException(tableResult.fErrToRetBool());
                                Window.CanClose = true;
                            }
                        }
                    }
                    else
                    {
                        DialogService.Show(null, Resources._t0047_stammdaten_nicht_vorhanden, DialogTypeCode.Warning, Window.Title);
                        Window.CanClose = true;
                    }
                }
                else
                {
                    LogException(tableResult.fErrToRetBool());
                    Window.CanClose = true;
                }
            }
            InitModus(); // Modus-abhängige Initialisierung des UI
            OnPropertyChanged(nameof(CurrentRow));
        }

        private void InitModus()
        {
            switch (modus)
            {
                case Modus._stMod1_Aendern:
                case Modus._stMod4_AendernUndRaus:
                    SetDisablingStateFooter(false, "btnDetail2");
                    SetDisablingState(false, "tmanummer");
                    ReadingMode();
                    break;
                default:
                    if (modus == Modus._stMod5_NeuUndRaus)
                    {
                        SetDisablingStateFooter(true, "btnAnzeigen");
                    }
                    SetDisablingStateFooter(true, "btnDetail2"); // Beim Öffnen und Klicken auf kopieren wird der Button "Wiedervorlage" grau
                    SetDisablingState(false, "tmanummer");
                    // Mode 8 first takes the non-change branch, which enables the user-mode
                    // buttons. Only then is it turned into plain change mode, so every later check
                    // treats it as change mode. This switch must stay after the footer buttons are
                    // set.
                    if (this.modus == Modus._stMod8_Tkarten)
                        this.modus = Modus._stMod1_Aendern; // Tkarten
                    UserMode();
                    break;
            }
            P_Stammdaten_Refresh();
        }

        /// <summary>
        /// Kunde/Lief. Auswahl RG/GS in Vorbelegung
        /// </summary>
        private void Tf_Init_Data()
        {
            DDretDataTable ret;
            switch (modus)
            {
                case Modus._stMod0_Suchen:
                case Modus._stMod2_Neu:
                case Modus._stMod5_NeuUndRaus:
                    ret = FreeSelect.fSelect("", "");
                    break;
                default:
                    ret = FreeSelect.fSelect("WITHKEY");
                    break;
            }

            if (ret.elOk)
            {
                TableDokument = ret.fGetDataTable();
                _rowDokument = TableDokument.Rows.Count > 0 ? TableDokument.Rows[0] : TableDokument.NewRow();

                // Passive Controls vorbelegen
                bool getDD = modus == Modus._stMod1_Aendern || modus == Modus._stMod4_AendernUndRaus || modus == Modus._stMod3_Copy;

                CurrentRow.SetField("cbArkey", 0);

                if (getDD)
                {
                    CurrentRow["tmanummer"] = _rowDokument.GetString("donummer"); // tmanummer=nummer
                    CurrentRow["sDdatum"] = !_rowDokument.IsFieldEmpty("doddatum") ? _rowDokument.GetDateTime("doddatum") : System.DBNull.Value;
                    string filepath = Path.Combine(_rowDokument.GetStringEndTrimmed("dopfad"), _rowDokument.GetStringEndTrimmed("dodatei"));
                    if (File.Exists(filepath))
                    {
                        CurrentRow["sDdatum"] = File.GetLastWriteTime(filepath);
                    }
                }
                else
                {
                    CurrentRow["tmanummer"] = _rowDokument.GetString("donummer"); // tmanummer=nummer
                    CurrentRow["sDdatum"] = System.DBNull.Value;
                }

                CurrentRow["tmaname"] = _rowDokument.GetString("dodatei");
                // A new entry takes the category preset from the work station setting, padded to
                // 10 characters. Otherwise the stored category is used.
                CurrentRow["tmakat"] = ((modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus) && !string.IsNullOrWhiteSpace(ExeStart.DDws._wsdokat)) ? ExeStart.DDws._wsdokat.PadRight(10) : _rowDokument.GetString("dokat");
                CurrentRow["thdnummer"] = _rowDokument.GetInt("dohdnummer");
                
                if (CurrentRow.GetInt("thdnummer") > 0)
                {
                    ret = FreeSelect.fSelect("HDMAIN", CurrentRow.GetInt("thdnummer").ToString());
                    CurrentRow["thdtitel"] = ret.elOk && ret.fGetTopOne() is DataRow r ? r.GetString("hdtitel").TrimEnd() : "";
                }
                else
                {
                    CurrentRow["thdtitel"] = string.Empty;
                }
                
                CurrentRow["tdoDatum"] = modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus ? DateTime.Now : !_rowDokument.IsFieldEmpty("dodatum") ? _rowDokument.GetDateTime("dodatum") : System.DBNull.Value;

                StoreLiefValue(_rowDokument.GetInt("dolfnummer"));
                StoreKundeValue(_rowDokument.GetInt("dokdnummer"));

                CurrentRow["cbkatwahl"] = 0;
                // The stored category kind is one-based (1, 2, 3), while the combo index is
                // zero-based. So a stored 2 selects index 1, and an empty field selects index 0.
                // The value 0 written just before this line is overwritten here.
                int art = _rowDokument.IsFieldEmpty("dokatarnr") ? 0 : _rowDokument.GetInt("dokatarnr") - 1;
                CurrentRow["cbkatwahl"] = art;

                CurrentRow["tdoHerst"] = _rowDokument.GetString("doherst").Trim();
                CurrentRow["tdobem"] = _rowDokument.GetString("dobem");
                CurrentRow["tdoKatKd"] = _rowDokument.GetString("dokatkd");
                CurrentRow["tdoKatLf"] = _rowDokument.GetString("dokatlf");
                CurrentRow["tdoKatAr"] = _rowDokument.GetString("dokatar");
                CurrentRow["tdoSuchen"] = _rowDokument.GetBool("dosuchen");
                // In an XML project, new and search entries have the online flag turned on by
                // default.
                CurrentRow["tdoOnline"] = _rowDokument.GetBool("doonline") || (ExeStart.DDdspath._ds_Projekt == "DSXML" && (modus == Modus._stMod0_Suchen || modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus));
                CurrentRow["tdoOnlStat"] = _rowDokument.GetBool("doonlstat");

                if (_rowDokument.IsFieldEmpty("dokdbelnr"))
                {
                    CurrentRow["cbkdbelegart"] = 0;
                    CurrentRow["tdoKdBeleg"] = 0;
                    CurrentRow["sdoKdBelid"] = 0;
                }
                else
                {
                    // The stored voucher type letter is mapped to its position in the fixed letter
                    // list from `ValueExtra`. For example, customer type "G" gives index 2. An
                    // unknown letter gives -1, so the combo falls back to 0 and the number and id
                    // stay as they were.
                    var li = GetListIndex(_rowDokument.GetStringTrimmedInUpperCase("dokdbeltyp"), "kunden");
                    CurrentRow["cbkdbelegart"] = li >= 0 ? li : 0;
                    if (!(li < 0))
                    {
                        CurrentRow["tdoKdBeleg"] = _rowDokument.GetInt("dokdbelnr");
                        CurrentRow["sdoKdBelid"] = _rowDokument.GetInt("dokdbelid");
                    }
                }
                if (_rowDokument.IsFieldEmpty("dolfbelnr"))
                {
                    CurrentRow["cblfbelegart"] = 0;
                    CurrentRow["tdoLfBeleg"] = 0;
                    CurrentRow["sdoLfBelid"] = 0;
                }
                else
                {
                    var li = GetListIndex(_rowDokument.GetStringTrimmedInUpperCase("dolfbeltyp"), "lief");
                    CurrentRow["cblfbelegart"] = li >= 0 ? li : 0;
                    if (!(li < 0))
                    {
                        CurrentRow["tdoLfBeleg"] = _rowDokument.GetInt("dolfbelnr");
                        CurrentRow["sdoLfBelid"] = _rowDokument.GetInt("dolfbelid");
                    }
                }

                if (_rowDokument.IsFieldEmpty("dolrbelegnr"))
                {
                    CurrentRow["cblrbelegTyp"] = 0;
                    CurrentRow["tdoLrBelegNr"] = string.Empty;
                }
                else
                {
                    // This looks up the upper-cased type inside the two-letter string "RG".
                    // "R" gives 0 and "G" gives 1, and an empty type also gives 0. On -1 the
                    // combo falls back to index 0 and the number field keeps its earlier value.
                    var li = "RG".IndexOf(_rowDokument.GetStringTrimmedInUpperCase("dolrbelegtyp"));
                    CurrentRow["cblrbelegTyp"] = li >= 0 ? li : 0;
                    if (!(li < 0))
                    {
                        CurrentRow["tdoLrBelegNr"] = _rowDokument.GetString("dolrbelegnr");
                    }
                }
                if (getDD)
                {
                    if (!CurrentRow.IsFieldEmpty("tmakat"))
                    {
                        GetName("tmakat", "", "kokatdo", CurrentRow.GetString("tmakat"));
                    }

                    if (!CurrentRow.IsFieldEmpty("tdoKatKd"))
                    {
                        GetName("tdoKatKd", "PanelKategorie", "kokatkd", CurrentRow.GetString("tdoKatKd"));
                    }

                    if (!CurrentRow.IsFieldEmpty("tdoKatLf"))
                    {
                        GetName("tdoKatLf", "PanelKategorie2", "kokatlf", CurrentRow.GetString("tdoKatLf"));
                    }

                    if (!CurrentRow.IsFieldEmpty("tdoKatAr"))
                    {
                        // This mapping uses the one-based stored number: 1 maps to "kokatar", 2 to
                        // "kokatael", and any other value to "kokatael3". Keep it in step with the
                        // zero-based mapping in `CheckData` and `ReferenceTableNameValueChange`.
                        string filename = _rowDokument.GetInt("dokatarnr") == 1 ? "kokatar" : _rowDokument.GetInt("dokatarnr") == 2 ? "kokatael" : "kokatael3";
                        GetControl("tdoKatAr", "PanelAelKategorie", false).ReferenceTableName = filename;
                        OnPropertyChanged(nameof(User));
                        var listentext = pelveRel.DDFactory.DDFactoryRead.CreateRead(filename).fGetName(CurrentRow.GetString("tdoKatAr"));
                        var additionalText = listentext.elOk ? listentext.ecString : string.Empty;
                        GetControl("tdoKatAr", "PanelAelKategorie", false).AdditionalText = additionalText;
                    }

                    if (!CurrentRow.IsFieldEmpty("tdoHerst"))
                    {
                        GetName("tdoHerst", "", "koherst", CurrentRow.GetString("tdoHerst"));
                    }
                    
                    if (!_rowDokument.IsFieldEmpty("doidnr"))
                    {
                        StoreAelValue(_rowDokument.GetInt("doidnr")); // Vorbelegung bei Anzeigen
                    }

                    if (!_rowDokument.IsFieldEmpty("doprojekt"))
                    {
                        StoreProjValue(_rowDokument.GetString("doprojekt"));
                    }
                }
                else
                {
                    CurrentRow["tmakat"] = string.Empty;
                    CurrentRow["tprojekt"] = string.Empty;
                }

                if (!string.IsNullOrWhiteSpace(_vorschlag) && (modus == Modus._stMod0_Suchen || modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus))
                {
                    switch (_vorTyp.ToLower().Trim())
                    {
                        case "doidnr":
                            if (int.TryParse(_vorschlag, out int doidnr))
                            {
                                StoreAelValue(doidnr);
                            }
                            break;

                        case "dokdnummer":
                            if (int.TryParse(_vorschlag, out int doknr))
                            {
                                StoreKundeValue(doknr);
                            }
                            break;

                        case "dokdbelnr":
                            // The suggestion string is read as fixed-width fields. Position 0
                            // holds the type letter, positions 1-9 the voucher number, and
                            // positions 10-18 the voucher id. Example: "G000001234000000077" gives
                            // type G, number 1234 and id 77. If the id part is 0 or missing, the
                            // separately passed suggestion id is used.
                            var li = GetListIndex(_vorschlag.Substring(0, 1).Trim().ToUpper(), "kunden");
                            CurrentRow["cbkdbelegart"] = li >= 0 ? li : 0;
                            if (!(li < 0))
                            {
                                CurrentRow["tdoKdBeleg"] = SubStrUndParse(_vorschlag, 1, 9);
                                int belid = SubStrUndParse(_vorschlag, 10, 9);
                                CurrentRow["sdoKdBelid"] = (belid == 0 && _vorschlag_ID > 0) ? _vorschlag_ID : belid;
                            }
                            break;

                        case "dohdnummer":
                            if (int.TryParse(_vorschlag, out int vm))
                            {
                                CurrentRow["thdnummer"] = vm;
                                ret = FreeSelect.fSelect("HDMAIN", CurrentRow.GetInt("thdnummer").ToString());
                                if (ret.elOk && ret.fGetTopOne() is DataRow btn)
                                {
                                    CurrentRow["thdtitel"] = btn.GetString("hdtitel");
                                }
                            }
                            break;

                        case "doprojekt":
                            StoreProjValue(_vorschlag);
                            break;
                    }
                }

                CurrentRow["tVollSuch"] = string.Empty;
                _dokPfad = string.Empty;

                // Wenn Datei-Info vorhanden (via Parameter evtl. als virt. Datensatz, dann keine abfrage
                if ((modus == Modus._stMod1_Aendern || modus == Modus._stMod4_AendernUndRaus) && !_rowDokument.IsFieldEmpty("dointnr"))
                {
                    _dokPfad = _rowDokument.GetStringEndTrimmed("dopfad");

                    var filename = _rowDokument.GetStringEndTrimmed("dodatei");
                    var filepath = Path.Combine(_dokPfad, filename);
                    Dokuments = new List<Dokument> { new Dokument { File = filepath, Name = filename, CreatedName = _rowDokument.GetString("donummer").Trim(), NameWithoutExt = Path.GetFileNameWithoutExtension(filepath), Path = _dokPfad, KatPathBez = _rowDokument.GetString("dokat"), Ext = Path.HasExtension(filepath) ? Path.GetExtension(filepath) : string.Empty, CreationDate = _rowDokument.GetDateTime("doddatum"), Dok_Pfad = _dokPfad } };
                    CurrentRow.SetField("tmaname", Dokuments.First().Name);

                    LoadDokuments();
                }
            }
            else
            {
                LogException(ret.fErrToRetBool());
            }
        }

        #endregion --- Init_Data ---

        #region --- Check_DataNeu ---

        private bool CheckData()
        {
            bool returnValue = true;

            // Validation needs at least one row in the list and one picked document. Otherwise it
            // warns that no file is chosen.
            if (Table.DataView != null && Table.DataView.Table.Rows.Count > 0 && Dokuments.Count > 0)
            {
                foreach (DataRow tag in Table.DataView.Table.AsEnumerable())
                {
                    int z = Table.DataView.Table.Rows.IndexOf(tag);
                    // Check Mussfelder
                    if (string.IsNullOrWhiteSpace(tag.GetString("tmanummer")))
                    {
                        Dialog.Warning = $"{Resources._t0010_eingabe_ungueltig}\r\n{Resources._tsg_477}"; // Nummer
                        SelectedRowView = Table.DataView[z];
                        returnValue = false;
                    }
                    if (returnValue && string.IsNullOrWhiteSpace(tag.GetString("tmaname")))
                    {
                        Dialog.Warning = $"{Resources._t0010_eingabe_ungueltig}\r\n{Resources._tsg_469}"; // Datei
                        SelectedRowView = Table.DataView[z];
                        returnValue = false;
                    }
                    if (returnValue && string.IsNullOrWhiteSpace(tag.GetString("tmakat")))
                    {
                        Dialog.Warning = $"{Resources._t0010_eingabe_ungueltig}\r\n{Resources._tsg_37}"; // Bezeichnung
                        SelectedRowView = Table.DataView[z];
                        returnValue = false;
                    }
                    // Check Pfad und Datei
                    if (returnValue)
                    {
                        var ret = pelveRel.DDFactory.DDFactoryRead.CreateRead("kokatdo").fGetNamePlus(tag.GetString("tmakat"));
                        string kokatdoName = ret.elOk ? ret.ecString : string.Empty;
                        if (string.IsNullOrWhiteSpace(kokatdoName))
                        {
                            DialogService.Show(null, $"{Resources._t0017_1_kategorie} {tag.GetString("tmakat")}\n{Resources._t0017_2_ungueltig_nicht_in_tabelle_definiert}", DialogTypeCode.Warning, Window.Title);
                            SetFocusOnControl("tmakat");
                            returnValue = false;
                        }
                    }
                    if (returnValue && !string.IsNullOrWhiteSpace(tag.GetString("tdokatkd")))
                    {
                        var ret = pelveRel.DDFactory.DDFactoryRead.CreateRead("kokatkd").fGetName(tag.GetString("tdokatkd"));
                        string katKd = ret.elOk ? ret.ecString : string.Empty;
                        if (string.IsNullOrWhiteSpace(katKd))
                        {
                            DialogService.Show(null, $"{Resources._t0017_1_kategorie} {tag.GetString("tdokatkd")}\n{Resources._t0017_2_ungueltig_nicht_in_tabelle_definiert}", DialogTypeCode.Warning, Window.Title);
                            SetFocusOnControl("tdokatkd", "PanelKategorie");
                            returnValue = false;
                        }
                    }
                    if (returnValue && !string.IsNullOrWhiteSpace(tag.GetString("tdokatlf")))
                    {
                        var ret = pelveRel.DDFactory.DDFactoryRead.CreateRead("kokatlf").fGetNamePlus(tag.GetString("tdokatlf"));
                        string katLf = ret.elOk ? ret.ecString : string.Empty;
                        if (string.IsNullOrWhiteSpace(katLf))
                        {
                            DialogService.Show(null, $"{Resources._t0017_1_kategorie} {tag.GetString("tdokatlf")}\n{Resources._t0017_2_ungueltig_nicht_in_tabelle_definiert}", DialogTypeCode.Warning, Window.Title);
                            SetFocusOnControl("tdokatlf", "PanelKategorie2");
                            returnValue = false;
                        }
                    }
                    // The customer and supplier checks read the current row, not the row being
                    // looped over.
                    if (returnValue && CurrentRow.Field<int>("tnummerkd") > 0)
                    {
                        var ret = FreeSelect.fSelect("KD", CurrentRow.Field<int>("tnummerkd").ToString());
                        if (ret.elOk)
                        {
                            if (ret.enCount == 0)
                            {
                                Dialog.Warning = $"{Resources._t0010_eingabe_ungueltig}\r\n{Resources._tsg_167}"; // Kunde
                                returnValue = false;
                            }
                        }
                        else
                        {
                            LogException(ret.fErrToRetBool());
                            returnValue = false;
                        }
                    }
                    if (returnValue && CurrentRow.Field<int>("tnummerlf") > 0)
                    {
                        var ret = FreeSelect.fSelect("LF", CurrentRow.Field<int>("tnummerlf").ToString());
                        if (ret.elOk)
                        {
                            if (ret.enCount == 0)
                            {
                                Dialog.Warning = $"{Resources._t0010_eingabe_ungueltig}\r\n{Resources._tsg_168}"; // Lieferant
                                returnValue = false;
                            }
                        }
                        else
                        {
                            LogException(ret.fErrToRetBool());
                            returnValue = false;
                        }
                    }
                    if (returnValue && !string.IsNullOrWhiteSpace(tag.GetString("tdoKatAr")))
                    {
                        string subtableCaption = "";
                        if (tag.GetInt("cbArkey") == 0) // Artikel
                        {
                            // The mapping here uses the zero-based combo index: 0 maps to
                            // "kokatar", 1 to "kokatael", and any other value to "kokatael3". Ael
                            // entries (cbArkey not 0) are always checked against "kokatar".
                            subtableCaption = tag.GetInt("cbkatwahl") == 0 ? "kokatar" : tag.GetInt("cbkatwahl") == 1 ? "kokatael" : "kokatael3";
                        }
                        else // Ael
                        {
                            subtableCaption = "kokatar";
                        }
                        var ret = pelveRel.DDFactory.DDFactoryRead.CreateRead(subtableCaption).fGetName(tag.GetString("tdoKatAr"));
                        string katAr = ret.elOk ? ret.ecString : string.Empty;
                        if (string.IsNullOrWhiteSpace(katAr))
                        {
                            DialogService.Show(null, $"{Resources._t0017_1_kategorie} {tag.GetString("tdoKatAr")}\n{Resources._t0017_2_ungueltig_nicht_in_tabelle_definiert}", DialogTypeCode.Warning, Window.Title);
                            SetFocusOnControl("tdoKatAr", "PanelAelKategorie");
                            returnValue = false;
                        }
                    }

                    if (returnValue && !string.IsNullOrWhiteSpace(tag.GetString("tdoHerst")) && tag.GetInt("aranummer") > 0)
                    {
                        var ret = FreeSelect.fSelect("Herst", tag.GetInt("aranummer").ToString());
                        if (ret.elOk && ret.enCount == 1 && ret.fGetTopOne() is DataRow btn && btn.GetString("arkzselekt").Trim() != tag.GetString("tdoHerst").Trim())
                        {
                            DialogService.Show(null, Resources._t0357_zuordnung_hersteller_nummer_ungueltig, DialogTypeCode.Warning, Window.Title);
                            SetFocusOnControl("tdoHerst");
                            returnValue = false;
                        }
                    }

                    string filename = Path.Combine(tag.GetStringEndTrimmed("dopfad"), tag.GetString("tmaname"));

                    // The file must exist unless it is stored in the database. The path is joined
                    // from the row's folder column and its file name.
                    if (returnValue && !(ExeStart.DDve._ve2033DokumenteInDBSpeichern == 1 && tag.GetBool("dokInDbSpeichern")) && !File.Exists(filename))
                    {
                        DialogService.Show(null, Resources._t0503_datei_nicht_vorhanden, DialogTypeCode.Warning, Window.Title);
                        SetFocusOnControl("tmaname");
                        returnValue = false;
                    }

                    // A helpdesk number and a title must either both be set or both be empty.
                    if (returnValue && tag.GetInt("thdnummer") > 0 && string.IsNullOrWhiteSpace(tag.GetString("thdtitel")))
                    {
                        DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\n" + Resources._tsg_792 + " " + Resources._tsg_67, DialogTypeCode.Warning, Window.Title);
                        returnValue = false;
                    }
                    if (returnValue && tag.GetInt("thdnummer") == 0 && !string.IsNullOrWhiteSpace(tag.GetString("thdtitel")))
                    {
                        DialogService.Show(null, Resources._t0010_eingabe_ungueltig + "\n" + Resources._tsg_792 + " " + Resources._tsg_886, DialogTypeCode.Warning, Window.Title);
                        returnValue = false;
                    }

                    // Geschäftsvorgang - Kunde
                    if (returnValue && tag.GetInt("tnummerkd") > 0 && tag.GetInt("tdokdbeleg") > 0)
                    {
                        string[] bArtKunde = ValueExtra("kunden");
                        // The combo index is read straight into the customer letter list. The list
                        // has 11 entries, so an index of 11 or more throws.
                        string bArt = bArtKunde[tag.GetInt("cbkdbelegart")];
                        var belegnr = tag.GetInt("sdoKdBelid").ToString();
                        var ret = FreeSelect.fSelect("KDNR", bArt, belegnr);
                        if (ret.elOk && ret.fGetTopOne() is DataRow rowResult)
                        {
                            if (rowResult.GetInt("bskundennr") != tag.GetInt("tnummerkd"))
                            {
                                DialogService.Show(null, Resources._t0355_zuordnung_kunde_beleg_ungueltig, DialogTypeCode.Warning, Window.Title);
                                SetFocusOnControl("tnummerkd");
                                returnValue = false;
                            }
                        }
                    }

                    // Geschäftsvorgang - Lieferant
                    if (returnValue && tag.GetInt("tnummerlf") > 0 && tag.GetInt("tdolfbeleg") > 0)
                    {
                        var btnID = tag.GetInt("sdoLfBelid").ToString();
                        var ret = FreeSelect.fSelect("LFNR", btnID);
                        if (ret.elOk && ret.fGetTopOne() is DataRow rowResult)
                        {
                            if (rowResult.GetInt("lbliefnr") != tag.GetInt("tnummerlf"))
                            {
                                DialogService.Show(null, Resources._t0356_zuordnung_lieferant_beleg_ungueltig, DialogTypeCode.Warning, Window.Title);
                                SetFocusOnControl("tnummerlf");
                                returnValue = false;
                            }
                        }
                    }
                    // Wenn die RG oder GS gewählt wurde
                    if (returnValue && tag.GetInt("tnummerlf") > 0 && !string.IsNullOrWhiteSpace(tag.GetString("tdolrbelegnr")))
                    {
                        // `Substring(n, 1)` with combo index 0 gives "R" and index 1 gives "G".
                        // Any index other than 0 or 1 throws.
                        var btnTyp = "RG".Substring(tag.GetInt("cblrbelegTyp"), 1);
                        var ret = FreeSelect.fSelect("RGS", tag.GetString("tdolrbelegnr"), btnTyp);
                        if (ret.elOk && ret.fGetTopOne() is DataRow rowResult)
                        {
                            if (rowResult.GetInt("lrliefnr") != tag.GetInt("tnummerlf"))
                            {
                                DialogService.Show(null, Resources._t0356_zuordnung_lieferant_beleg_ungueltig, DialogTypeCode.Warning, Window.Title);
                                SetFocusOnControl("tnummerlf");
                                returnValue = false;
                            }
                        }
                    }

                    if (!returnValue)
                    {
                        SelectedRowView = Table.DataView[z];
                        break;
                    }
                }

                if (returnValue)
                {
                    ChangingDuplicateNames();
                }
            }
            else
            {
                DialogService.Show(null, Resources._tsg_469 + " (" + Resources._tsg_3416 + ")", DialogTypeCode.Warning, Window.Title);
                SetFocusOnControl("tmaname");
                returnValue = false;
            }
            return returnValue;
        }
        private void SetFocusOnControl(string control, string panel = "")
        {
            if (!string.IsNullOrWhiteSpace(panel))
            {
                GetControl(control, panel, false).IsFocused = true;
            }
            else
            {
                GetControl(control, "", false).IsFocused = true;
            }
        }

        private int SubStrUndParse(string expression, int startPoint, int length)
        {
            // A field that runs past the end of the string is cut short. A start beyond the end
            // throws. An unparsable piece gives 0 because the result of `TryParse` is ignored.
            var substring = (length + startPoint > expression.Length) ? expression.Substring(startPoint) : expression.Substring(startPoint, length);
            int.TryParse(substring, out var intValue);
            return intValue;
        }

        private int GetListIndex(string belTyp, string comboBoxValueExtra = "")
        {
            var stringarray = ValueExtra(comboBoxValueExtra);
            int index = System.Array.IndexOf(stringarray, belTyp);
            return index;
        }

        private string[] ValueExtra(string combobox)
        {
            // These letter lists define the combo positions for customer and supplier voucher
            // types. Their order must match the entries of the bound lists. Which supplier list
            // applies depends on a licence check, so an index stored under one licence can point
            // to a different type under the other. Any other key gives an empty array, so every
            // lookup returns -1.
            string[] result = combobox switch
            {
                "kunden" => new[] { "A", "B", "G", "K", "H", "O", "F", "L", "N", "M", "J" },
                "lief" => (!ExeStart.DDdspath.LizLeft("INTERSEROH Dienst")) ? new[] { "B", "F", "C", "D", "G", "HG", "HB", "A", "BQ", "FQ" } : new[] { "B", "F", "C", "D", "G", "HG", "HB", "A" },
                _ => new string[] { },
            };
            return result;
        }

        private void GetName<T>(string control, string panel, string tabname, T key)
        {
            var ret = pelveRel.DDFactory.DDFactoryRead.CreateRead(tabname).fGetNamePlus(key);
            var value = ret.elOk ? ret.ecString : string.Empty;
            if (string.IsNullOrWhiteSpace(panel))
            {
                GetControl(control, "", false).AdditionalText = value;
            }
            else
            {
                GetControl(control, panel, false).AdditionalText = value;
            }
        }

        private void StoreKundeValue(int dokdnummer)
        {
            CurrentRow["tnummerkd"] = dokdnummer;
            if (dokdnummer > 0)
            {
                GetName("tnummerkd", "", "kunden", dokdnummer);
            }
        }

        private void StoreLiefValue(int dolfNummer)
        {
            CurrentRow["tnummerlf"] = dolfNummer;
            if (dolfNummer > 0)
            {
                GetName("tnummerlf", "", "lief", dolfNummer);
            }
        }

        private void StoreAelValue(int doidnr)
        {
            if (!EditRow)
            {
                EditRow = true;
                CurrentRow.SetField("aranummer", doidnr);
                var ret = FreeSelect.fSelect("AEL", doidnr.ToString());
                if (ret.elOk && ret.fGetTopOne() is DataRow btn)
                {
                    var arpos = $"{btn.GetStringTrimmedInUpperCase("artyp")}";
                    int idx = System.Array.IndexOf(DDlistCap.ListStringKeysForListCaption["_ahPosArt"], arpos);
                    CurrentRow.SetField("cbArkey", idx < 0 ? 0 : idx);
                    OnPropertyChanged(nameof(CurrentRow));
                }
                EditRow = false;
            }
        }

        private void StoreProjValue(string doprojekt)
        {
            CurrentRow.SetField("tprojekt", doprojekt);
            if (!string.IsNullOrWhiteSpace(doprojekt))
            {
                GetName("tprojekt", "", "koproj", doprojekt);
            }
        }

        private void BtnSpeichernEnable()
        {
            if (!EditRow)
            {
                EditRow = true;
                User.CanSave = CurrentRow.GetBool("tdosuchen");
                EditRow = false;
            }
        }

        #endregion --- Check_DataNeu ---

        #region --- Tf_Speichern ---

        private void DeleteDokument()
        {
            if (!EditRow)
            {
                EditRow = true;
                if (SelectedRowView != null)
                {
                    if (Dokuments.Count > 0)
                    {
                        if (TableDataService.GetSelectionColumnCount(Table.DataView.Table) > 0)
                        {
                            //Mehrere Rows werden gelöscht, die ausgewählt sind. (DataView schafft es nicht, allgemeingültig zu löschen.)
                            List<DataRow> delRows = new List<DataRow>();
                            List<Dokument> doksss = new List<Dokument>();
                            // Documents to remove are matched to rows by file name. A file name
                            // that appears twice removes every matching document. A row with no
                            // matching document adds null here.
                            foreach (DataRow row in Table.DataView.Table.AsEnumerable().Where(x => x.Field<int>("xselect") == 1))
                            {
                                delRows.Add(row);
                                doksss.Add(Dokuments.FirstOrDefault(x => x.Name == row.GetString("dodatei")));
                            }
                            if (delRows.Count() > 0)
                            {
                                foreach (var dok in doksss)
                                {
                                    Dokuments.RemoveAll(x => x.Name == dok.Name);
                                }
                                if (Dokuments.Count == 0)
                                {
                                    _cloneTabel = CurrentRow.Table.Clone();
                                    _cloneTabel.ImportRow(CurrentRow);
                                }
                                foreach (var row in delRows)
                                {
                                    Table.DataView.Table.Rows.Remove(row);
                                }
                            }
                        }
                        else
                        {
                            // When the last remaining document is removed, a copy of the current
                            // row is kept first. It becomes the empty form afterwards.
                            var index = Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row);
                            if (Dokuments.Count == 1)
                            {
                                _cloneTabel = CurrentRow.Table.Clone();
                                _cloneTabel.ImportRow(CurrentRow);
                            }
                            Dokuments.RemoveAt(index);
                            Table.DataView.Table.Rows.RemoveAt(index);
                        }

                        Table.DataView.Table.AcceptChanges();

                        if (Dokuments.Count == 0)
                        {
                            // `_cloneTabel` is filled by the delete branches above before the
                            // last document is removed, or by `EditMode`.
                            CurrentRow = _cloneTabel.Rows[0];
                            CurrentRow.AcceptChanges();
                            CurrentRow.SetField("tmaname", "");
                            CurrentRow.SetField("tmanummer", "");
                            SetDisablingState(false, "tmaname");
                            SetDisablingState(false, "btnbrowse", "PanelDokument2");
                            SetDisablingState(false, "btnbearbeiten", "PanelDokument2");
                            SetDisablingState(false, "loeschendok", "PanelDokument2");
                        }
                    }
                }
                EditRow = false;
            }
            OnPropertyChanged(nameof(CurrentRow));
        }

        private void InitializeOpenFileDialog()
        {
            var dialog = new OpenFileDialog();

            var list = ExeStart.DDve._ve555DokumenteSuchenErw.Split(';').ToList(); // es wird default `All files` genommen aber jeweils Dateityp auswählbar lassen
            var path = LetztPath("sudo");
            var preSelectedPath = "";
            var preSelectedExt = "";
            if (!string.IsNullOrWhiteSpace(path))
            {
                if (Directory.Exists(path))
                {
                    if (!path.EndsWith(@"\"))
                    {
                        path += @"\";
                    }
                    preSelectedPath = Path.GetDirectoryName(path); // Vorbelegung Verzeichnis
                }
                // The saved last path can be a folder or a file. A file also sets its extension as
                // the preferred filter.
                if (File.Exists(path))
                {
                    preSelectedExt = Path.GetExtension(path);
                    try
                    {
                        preSelectedPath = Path.GetDirectoryName(path); // Vorbelegung Verzeichnis
                    }
                    catch
                    {
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(preSelectedExt))
            {
                // The extension is inserted without its leading dot, so it matches the entries of
                // the configured list. The list is split on ';'.
                list.Insert(0, preSelectedExt.Substring(1));
            }

            dialog.Filter = "All files (*.*)|*.*";

            dialog.CheckPathExists = true;

            foreach (var str in list.Where(str => !string.IsNullOrWhiteSpace(str)))
            {
                var defaultFilter = dialog.Filter;
                var suffix = str switch
                {
                    "JPG" => "|JPEG |*." + str,
                    "GIF" => "|" + str + " |*." + str,
                    "TXT" => "|TXT Files |*." + str,
                    "BMP" => "|Bitmap |*." + str,
                    _ => "|." + str + " |*." + str
                };
                dialog.Filter = defaultFilter + suffix;
            }

            dialog.InitialDirectory = preSelectedPath;
            // Für neue Zeile vorbelegen
            dialog.Multiselect = modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus;
            dialog.ShowReadOnly = true;

            if (dialog.ShowDialog() == true)
            {
                Dokuments = new List<Dokument>();
                AutomaticAlreadySet = CurrentRow.GetBool("automatisch");
                foreach (var doc in dialog.FileNames)
                {
                    var dok = new Dokument
                    {
                        File = doc,
                        Name = Path.GetFileName(doc).ToLower(),
                        NameWithoutExt = Path.GetFileNameWithoutExtension(doc),
                        Path = Path.GetDirectoryName(doc),
                        Dok_Pfad = _dokPfad,
                        KatPathBez = CurrentRow.Field<string>("tmakat"),
                        Ext = Path.GetExtension(doc),
                        CreationDate = File.GetCreationTime(doc),
                        LastChange = DateTime.Now
                    };
                    if (AutomaticAlreadySet)
                    {
                        // An automatic number is the first 20 characters of the file name plus
                        // "-ddMMyyyy-HHmm". Example: "rechnung_maerz" at 14:05 on 3 April 2024
                        // gives "rechnung_maerz-03042024-1405". Files picked in the same minute
                        // with the same first 20 characters get the same number until
                        // `ChangingDuplicateNames` separates them.
                        var str = dok.NameWithoutExt.Length > 20 ? dok.NameWithoutExt.Substring(0, 20) : dok.NameWithoutExt;
                        str += $"-{DateTime.Now.ToString("ddMMyyyy-HHmm")}";
                        dok.CreatedName = str;
                    }
                    else if (!CurrentRow.IsFieldEmpty("tmanummer"))
                    {
                        dok.CreatedName = CurrentRow.GetString("tmanummer");
                    }

                    Dokuments.Add(dok);
                }

                if (Dokuments.Count() > 0)
                {
                    var first = Dokuments.First();

                    LastPathSpeichern("SUDO", Dokuments.Last().File, Window.Id);

                    if (CurrentRow.GetBool("automatisch"))
                    {
                        SetDisablingState(true, "tmanummer");
                    }
                    else
                    {
                        EditRow = true;
                        CurrentRow.SetField("tmaname", first.Name);
                        if (first.CreationDate.HasValue)
                            CurrentRow.SetField("sDdatum", first.CreationDate);
                        else
                            CurrentRow.SetField("sDdatum", DBNull.Value);
                        EditRow = false;
                    }

                    if (modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus)
                    {
                        SetDisablingStateFooter(false, "btnSpeichern");
                        SetVisibilityStateFooter(true, "btnSpeichern");
                        OnPropertyChanged(nameof(Window.FooterControls));
                    }

                    File.GetAttributes(first.Path);

                    // wenn Datei versteckt ist Datum immer auf leer setzen und Suchen inhalt auf false setzen
                    if ((int)modus > 0)
                    {
                        FileInfo fileInfo = new FileInfo(first.File);
                        EditRow = true;
                        if (fileInfo.Attributes.HasFlag(FileAttributes.Hidden) || fileInfo.Attributes.HasFlag(FileAttributes.System))
                        {
                            CurrentRow.SetField("sDdatum", DBNull.Value);
                            CurrentRow.SetField("tdosuchen", false);
                        }
                        else
                        {
                            CurrentRow.SetField("sDdatum", first.CreationDate);
                            // The content search flag is set only for exactly these lower-case
                            // extensions. An upper-case ".TXT" gives false.
                            CurrentRow.SetField("tdosuchen", new string[] { ".txt", ".doc", ".xls" }.Contains(first.Ext));
                        }
                        EditRow = false;
                    }

                    if (TableDokument.Rows.Count > 0)
                    {
                        if (Dokuments.AsEnumerable().Any(x => x.Name.Length > 254))
                        {
                            DialogService.Show(null, $"{Resources._t1426_dateiname_länger_als} {TableDokument.Rows[0].GetString("dodatei").Length}!", DialogTypeCode.Warning, Window.Title);
                            // The warning shows the length of the stored file name, but the filter
                            // below uses that same length as its limit. So it can drop names
                            // shorter than 255 characters.
                            Dokuments.RemoveAll(x => x.Name.Length > TableDokument.Rows[0].GetString("dodatei").Length);
                        }
                    }

                    if (Dokuments.Count() > 0)
                    {
                        EditRow = true;
                        _pfad_direkt = true;
                        Set_TableColumns();
                        first = Dokuments.First();
                        SetDisablingStateFooter(false, "btnAnzeigen");
                        if (modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus)
                        {
                            SetDisablingStateFooter(false, "btnSpeichern");
                            SetVisibilityStateFooter(true, "btnSpeichern");
                            OnPropertyChanged(nameof(Window.FooterControls));
                        }

                        DataRow dok;

                        // Zeilen duplizieren
                        var dt = CurrentRow.Table.Clone();
                        // The file name, folder and selection columns live only in this copy and
                        // are added here, so that the current row's own table keeps its schema.
                        if (!dt.Columns.Contains("xselect"))
                        {
                            dt.Columns.Add("xselect", typeof(int));
                            dt.Columns.Add("dodatei", typeof(string));
                            dt.Columns.Add("dopfad", typeof(string));
                        }
                        // The current row is the template. The first document overwrites its
                        // fields. Each further document gets a copy of the template's values and
                        // then its own name, folder, number and dates.
                        dt.ImportRow(CurrentRow);
                        bool first2 = dt.Rows.Count > 0;

                        foreach (var d in Dokuments)
                        {
                            if (first2)
                            {
                                dt.Rows[0]["dodatei"] = d.Name;
                                dt.Rows[0]["dopfad"] = d.Path;
                                if (modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus)
                                {
                                    dt.Rows[0]["tmanummer"] = d.CreatedName;
                                    dt.Rows[0]["tdodatum"] = CurrentRow.GetDateTime("tdodatum");
                                }

                                dt.Rows[0]["tmaname"] = d.Name;
                                dt.Rows[0]["sDdatum"] = d.CreationDate;
                                dt.Rows[0]["xselect"] = 0;
                            }
                            else
                            {
                                dok = dt.NewRow();
                                dok.ItemArray = dt.Rows[0].ItemArray.Clone() as object[];
                                dok.SetField("dodatei", d.Name);
                                dok.SetField("dopfad", d.Path);
                                dok.SetField("tmanummer", d.CreatedName);
                                dok.SetField("tmaname", d.Name);
                                dok.SetField("tdodatum", CurrentRow.GetDateTime("tdodatum"));
                                dok.SetField("sDdatum", d.CreationDate);
                                dt.Rows[0]["xselect"] = 0;

                                dt.Rows.Add(dok);
                            }
                            first2 = false;
                            dt.AcceptChanges(); // Änderungen im Sinne von saven
                        }

                        Table.DataView = dt.AsDataView();

                        // tmaname Eintrag ist nicht mehr änderbar, da Liste des Files
                        SetDisablingState(true, "tmaname");
                        EditRow = false;
                    }
                    OnPropertyChanged(nameof(CurrentRow));
                    OnPropertyChanged(nameof(User.Settings));
                }
            }
            else
            {
                _pfad_direkt = false;
            }
        }

        private void Set_TableColumns()
        {
            Table.Columns = CreateTableColumnModel();
            Table.SelectionColumnName = "xselect";
            TableColumnService.SetTableColumns<Informs.BaseInformViewModel>(Table, User.Settings);
            SetTableStatusText();
        }

        private IList<TableColumnModel> CreateTableColumnModel() => new List<TableColumnModel>
            {
                new TableColumnModel("dodatei", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false),
                new TableColumnModel("dopfad", "", ControlTypeCode.TextBox, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false),
            };

        private void LastPathSpeichern(string kennzeichen, string neuPath, string formname, string neuMemo = "")
        {
            kennzeichen = string.IsNullOrWhiteSpace(kennzeichen) ? "gridexp" : kennzeichen.ToLower();
            if (!string.IsNullOrWhiteSpace(formname))
            {
                formname = formname.TrimAll().ToLower();

                // Form name matching ignores case and whitespace.
                if (Global.KeyForm.Value.Any(x => string.Equals(x.Value.FormName.TrimAll().ToLower(), formname, StringComparison.OrdinalIgnoreCase)))
                {
                    var index = Global.KeyForm.Value.SingleOrDefault(x => string.Equals(x.Value.FormName.TrimAll().ToLower(), formname, StringComparison.OrdinalIgnoreCase)).Key;
                    // The stored entry is updated only if a form entry with this name exists and
                    // its key is less than the count.
                    if (Global.KeyForm.Value.Count > index)
                    {
                        Global.KeyForm.Value[index].FormName = formname;
                        Global.KeyForm.Value[index].Kennzeichen = kennzeichen;
                        Global.KeyForm.Value[index].NeuPath = neuPath;
                        Global.KeyForm.Value[index].Modified = true;
                        Global.KeyForm.Value[index].NeuMemo = neuMemo;
                    }
                }
            }
        }

        private string LetztPath(string kennzeichen)
        {
            foreach (var row in Global.KeyForm.Value.Values)
            {
                // This matches only entries whose flag is exactly "sudo". `LastPathSpeichern`
                // stores "SUDO" lower-cased, so saving and reading meet.
                if (kennzeichen == row.Kennzeichen && Window.Id.ToLower() == row.FormName.ToLower())
                {
                    return (row.NeuPath ?? "").Trim();
                }
            }
            return "";
        }

        private void Tf_Update_Data()
        {
            DDretBool result = null;
            var dokPfadNew = _dokPfad;

            foreach (var dok in Dokuments)
            {
                // The result starts as success for each document, so modes without the "NEU" step
                // go straight to saving.
                result = new DDretBool(true); //falls es im TF_Move_File zu einem Fehler kommt.

                if (modus == Modus._stMod2_Neu || modus == Modus._stMod3_Copy || modus == Modus._stMod5_NeuUndRaus)
                {
                    #region --- SAVE ---

                    // In new and copy modes, each document gets its own new record first. The
                    // returned key is parsed into `_pManummer` and then sent with the file data in
                    // the later "SAVE" call. If the key cannot be parsed, no move happens, but the
                    // save still runs with the current `_pManummer`.
                    result = FreeSelect.fSpeichern("NEU", "");
                    if (result.elOk && int.TryParse(result.ecZusatzText, out _pManummer))
                    {
                        dokPfadNew = Tf_Move_File(dok, out bool moveOk);
                        if (!moveOk)
                        {
                            break;
                        }
                        EditRow = true;
                        CurrentRow.SetField("tmaname", dok.Name);
                        CurrentRow.SetField("tmanummer", dok.CreatedName);
                        EditRow = false;
                    }
                    #endregion

                }

                if (result)
                {
                    string varDobitxt_Name = CurrentRow.GetInt("tdokdbeleg") > 0 ? DDlistCap.ListStringKeysForListCaption["_avDoBelegArt"].ElementAt(CurrentRow.GetInt("cbkdbelegart")) : "";
                    string belCap = CurrentRow.GetInt("tdolfbeleg") > 0 ? DDlistCap.ListStringKeysForListCaption["_aeBelegArt"].ElementAt(CurrentRow.GetInt("cblfbelegart")) : "";
                    // Combo index 0 gives "R" and index 1 gives "G". Any index other than 0 or 1
                    // throws `ArgumentOutOfRangeException`.
                    string objCap = @"RG".Substring(CurrentRow.GetInt("cblrbelegTyp"), 1);

                    string varVollSuch = "";

                    if (ExeStart.DDve._ve2033DokumenteInDBSpeichern == 1 && CurrentRow.GetBool("dokInDbSpeichern")) // clientseitige Load und Save Variante
                    {
                        if (File.Exists(dok.File))
                        {
                            try
                            {
                                // The file is stored as its raw bytes, Base64 encoded, for images and
                                // other files alike. A storage path of "" marks a record whose file is
                                // kept in the database.
                                varVollSuch = $"dodocval = '{Convert.ToBase64String(File.ReadAllBytes(dok.File))}'";
                            }
                            catch (FileNotFoundException e)
                            {
                                DialogService.Show(null, $"{Resources._t0919_datei_nicht_gespeichert}\n[{e.Message}]", DialogTypeCode.Warning, Window.Title);
                                result.elOk = false;
                            }
                        }
                        dokPfadNew = "";
                    }
                    else
                    {
                        if (!(modus == Modus._stMod2_Neu || modus == Modus._stMod3_Copy || modus == Modus._stMod5_NeuUndRaus) || !ExeStart.DDve._ve1166DokumentDateiVerschieben)
                        {
                            dokPfadNew = Path.Combine(_pfad_direkt ? dok.Path : dok.Dok_Pfad);
                        }
                        #region --- Dateiverschiebung ---

                        // Only when the file name is unchanged but the category folder differs
                        // from the stored one, the user is offered a move of the existing file. If
                        // the user declines, or the copy fails or the target is missing, the old
                        // folder is kept.
                        if (!_rowDokument.IsFieldEmpty("dodatei") && CurrentRow.GetStringAllTrimmed("tmaname") == _rowDokument.GetStringAllTrimmed("dodatei") && _rowDokument.GetStringTrimmedInUpperCase("dopfad") != _dokPfad.Trim().ToUpper())
                        {
                            // The stored folder and file name are joined as a path.
                            string srcFile = Path.Combine(_rowDokument.GetStringAllTrimmed("dopfad"), _rowDokument.GetStringAllTrimmed("dodatei"));
                            if (File.Exists(srcFile))
                            {
                                var ret = DialogService.Show(null, $"{Resources._t1094_1_datei} {_rowDokument.GetStringAllTrimmed("dodatei")} {Resources._t1094_2_verschieben}\r\r{Resources._t1094_3_quelle} {_rowDokument.GetStringAllTrimmed("dopfad")}\r\r{Resources._t1094_4_ziel} {_dokPfad.Trim()}", DialogTypeCode.Offer, Window.Title);
                                if (ret.HasValue && ret.Value)
                                {
                                    var destFile = Path.Combine(dok.Dok_Pfad, CurrentRow.GetString("tmaname"));
                                    var exception = CopyFile(srcFile, destFile);
                                    if (!string.IsNullOrWhiteSpace(exception))
                                    {
                                        // Nicht verschoben
                                        dokPfadNew = _rowDokument.GetStringAllTrimmed("dopfad");
                                        DialogService.Show(null, exception, DialogTypeCode.Warning, Window.Title);
                                    }
                                    else
                                    {
                                        if (File.Exists(destFile))
                                        {
                                            exception = DeleteFile(srcFile);
                                            if (!string.IsNullOrWhiteSpace(exception))
                                            {
                                                DialogService.Show(null, exception, DialogTypeCode.Warning, Window.Title);
                                            }
                                            dokPfadNew = dok.Dok_Pfad;
                                        }
                                        else
                                        {
                                            dokPfadNew = _rowDokument.GetStringAllTrimmed("dopfad");
                                        }
                                    }
                                }
                                else
                                {
                                    dokPfadNew = _rowDokument.GetStringAllTrimmed("dopfad");
                                }
                            }
                            else
                            {
                                DialogService.Show(null, $"{Resources._t0503_datei_nicht_vorhanden}\r\n{srcFile}", DialogTypeCode.Warning, Window.Title);
                            }
                        }

                        #endregion --- Dateiverschiebung ---
                    }

                    var allParamters = new string[] {
                        dokPfadNew,
                        varDobitxt_Name,
                        belCap,
                        objCap,
                        varVollSuch,
                        _pManummer.ToString()
                    };
                    // The file folder, the voucher captions, the search text and the key are
                    // passed to the save routine as table extended property "DokInfo". They are
                    // overwritten for each document.
                    if (!CurrentRow.Table.ExtendedProperties.Contains("DokInfo")) CurrentRow.Table.ExtendedProperties.Add("DokInfo", allParamters);
                    else CurrentRow.Table.ExtendedProperties["DokInfo"] = allParamters;

                    result = FreeSelect.fSpeichern("SAVE", CurrentRow);
                    if (result)
                    {
                        EditRow = true;
                        // After each successful save, the saved row is removed from the list. The
                        // remaining documents keep their order relative to `Dokuments`.
                        var i = Table.DataView.Table.Rows.IndexOf(CurrentRow);
                        Table.DataView.Table.Rows.RemoveAt(i);
                        EditRow = false;
                    }
                    else
                    {
                        LogException(result);
                        break;
                    }
                }
                else
                {
                    LogException(result);
                    break;
                }
            }
            ReadingMode();

            // The form closes only when the last processed document saved successfully. A `break`
            // after a failure leaves the form open with the unsaved rows.
            if (result is not null && result)
            {

                User.CanSave = false;
                Window.CanClose = true;


            }
        }

        /// <summary>
        /// Verschieben der Dateien, falls der Parameter gesetzt ist, zum neuen Ablage-Standort
        /// </summary>
        private string Tf_Move_File(Dokument dok, out bool moveOk)
        {
            string cpath = "";
            moveOk = true;//Im Falle von einem False bitte einen Abbruch herbeiführen.

            // Files are moved into the category folder only when moving is switched on and the
            // file is not stored in the database.
            if (ExeStart.DDve._ve1166DokumentDateiVerschieben && (ExeStart.DDve._ve2033DokumenteInDBSpeichern == 0 || !CurrentRow.GetBool("dokInDbSpeichern")))
            {
                string destFile;

                if (File.Exists(dok.File))
                {
                    destFile = Path.Combine(dok.Dok_Pfad, dok.Name);
                    if (!File.Exists(destFile))
                    {
                        string exception = CopyFile(dok.File, destFile);
                        if (!string.IsNullOrWhiteSpace(exception))
                        {
                            cpath = dok.Path;
                            DialogService.Show(null, exception + "\r\n" + dok.Name, DialogTypeCode.Warning, Window.Title);
                            moveOk = false;
                        }
                        else
                        {
                            if (File.Exists(destFile))
                            {
                                exception = DeleteFile(dok.File);
                                if (!string.IsNullOrWhiteSpace(exception))
                                {
                                    DialogService.Show(null, exception + "\r\n" + dok.Name, DialogTypeCode.Warning, Window.Title);
                                    moveOk = false;
                                }
                                cpath = dok.Dok_Pfad;
                            }
                            else
                            {
                                cpath = dok.Path;
                            }
                        }
                    }
                    else
                    {
                        // This handles a target that already exists. 0 warns and still counts as
                        // success, which leaves cpath empty. 1 tries "name_1.ext", "name_2.ext"
                        // and so on until a free name is found. 2 uses "name_ddMMyyyy-HHmm.ext"
                        // and overwrites any file of that name.
                        switch (ExeStart.DDve._ve1167DokumentDateiExistiert)
                        {
                            case 0:
                                DialogService.Show(null, $"{Resources._t0918_1_dateiname_existiert_bereits} {dok.Name} {Resources._t0918_2_dateiname_existiert_bereits} {Resources._t0918_3_dateiname_existiert_bereits}", DialogTypeCode.Warning, Window.Title);
                                moveOk = true;
                                break;
                            case 1:
                                var newName = dok.NameWithoutExt;
                                int cnt = 1;
                                bool hasDone = true;
                                while (hasDone)
                                {
                                    var ext = dok.Ext;
                                    var store_dok_Name = $"{newName}_{cnt}{ext}";
                                    destFile = Path.Combine(dok.Dok_Pfad, store_dok_Name);
                                    if (!File.Exists(destFile))
                                    {
                                        var exception = CopyFile(dok.File, destFile);
                                        if (!string.IsNullOrWhiteSpace(exception))
                                        {
                                            cpath = dok.Path;
                                            DialogService.Show(null, exception + "\r\n" + dok.Name, DialogTypeCode.Warning, Window.Title);
                                            // der Abbruch geht im Fehlerfall über den Ma2.100 Fehler
                                            // daher hier kein moveOk = false setzen
                                            break;
                                        }
                                        else if (File.Exists(destFile))
                                        {
                                            // The source file is deleted after the copy.
                                            exception = DeleteFile(dok.File);
                                            if (!string.IsNullOrWhiteSpace(exception))
                                            {
                                                DialogService.Show(null, exception, DialogTypeCode.Warning, Window.Title);
                                            }
                                            cpath = dok.Dok_Pfad;
                                            dok.Name = store_dok_Name;
                                            EditRow = true;
                                            CurrentRow.SetField("tmaname", dok.Name);
                                            EditRow = false;
                                        }
                                        else
                                        {
                                            // Ausweichpfad verwenden
                                            cpath = dok.Path;

                                            var ret2 = DialogService.Show(null, $"{Resources._t0919_datei_nicht_gespeichert} {dok.Name} {Resources._tf0610_1_weiter}", DialogTypeCode.Offer, Window.Title);
                                            if (ret2.HasValue && ret2.Value)
                                            {
                                                // `continue` retries with the same counter. So the
                                                // same target name is tried again until it works or
                                                // the user declines.
                                                continue;
                                            }
                                            // der Abbruch geht im Fehlerfall über den Ma2.100 Fehler
                                            // daher hier kein moveOk = false setzen
                                            break;
                                        }
                                        hasDone = false;
                                    }
                                    else
                                    {
                                        cnt++;
                                    }
                                }
                                break;
                            case 2:
                                string name = dok.NameWithoutExt;
                                string ext2 = dok.Ext;
                                string store_dok_Name2 = $"{name}_{DateTime.Now.ToString("ddMMyyyy-HHmm")}{ext2}";
                                destFile = Path.Combine(dok.Dok_Pfad, store_dok_Name2);
                                string exception2 = CopyFile(dok.File, destFile);
                                if (!string.IsNullOrWhiteSpace(exception2))
                                {
                                   cpath = dok.Path;
                                   DialogService.Show(null, exception2, DialogTypeCode.Warning, Window.Title);
                                   moveOk = false;                                   
                                }
                                else
                                {
                                    if (File.Exists(destFile))
                                    {
                                        exception2 = DeleteFile(dok.File);
                                        if (!string.IsNullOrWhiteSpace(exception2))
                                        {
                                            DialogService.Show(null, exception2, DialogTypeCode.Warning, Window.Title);
                                            moveOk = false;
                                        }
                                        cpath = dok.Dok_Pfad;
                                        EditRow = true;
                                        CurrentRow.SetField("tmaname", dok.Name);
                                        EditRow = false;
                                    }
                                    else
                                    {
                                        // Ausweichpfad verwenden
                                        cpath = dok.Path;

                                        var ret2 = DialogService.Show(null, $"{Resources._t0919_datei_nicht_gespeichert} {dok.Name} {Resources._tf0610_1_weiter}", DialogTypeCode.Offer, Window.Title);
                                        moveOk = ret2.HasValue && ret2.Value;
                                    }
                                }
                                break;
                        }
                    }
                }
                else
                {
                    var ret2 = DialogService.Show(null, $"{Resources._t0503_datei_nicht_vorhanden}\r\n{dok.Name}\r\n{Resources._tf0610_1_weiter}", DialogTypeCode.Offer, Window.Title);
                    moveOk = ret2.HasValue && ret2.Value;
                }
            }
            return cpath;
        }

        /// <summary>
        /// `Single` throws if the footer button is missing. For example, "btnSpeichern" exists only
        /// in new modes, and "btnNotizen" only in change-and-copy-out mode.
        /// </summary>
        private void SetDisablingStateFooter(bool disabled, string control) => Window.FooterControls.Single(x => x.Name == control).IsDisabled = disabled;

        private void SetVisibilityStateFooter(bool visible, string control) => Window.FooterControls.Single(x => x.Name == control).IsVisible = visible;

        private void P_Stammdaten_Refresh()
        {
            Tf_Init_Data(); //- load data

            // The helpdesk fields are shown only while the licence date for them has not passed.
            GetControl("thdnummer", "PanelHelpdesk", false).IsVisible = DateTime.Now < ExeStart.DDlizenz.HelpDat;
            GetControl("thdtitel", "PanelHelpdesk", false).IsVisible = DateTime.Now < ExeStart.DDlizenz.HelpDat;
            // These cases depend on the enum's numeric order: 0 is search, 2/5/3 are new,
            // new-and-copy-out and copy. Every other mode shows the number and file name of the
            // current row. Reordering the enum changes the window titles.
            Window.Title = (int)modus switch
            {
                0 => Resources._twtstdo,
                2 or 5 or 3 => $"{Resources._twtstdo} - {Resources._tsg_104}",
                _ => $"{Resources._twtstdo} - {CurrentRow.GetString("tmanummer").Trim()} - {CurrentRow.GetString("tmaname").Trim()}",
            };
            // `_init_Mit_Wvor` is 0 unless `InitMod` was given a negative mode. Then it is 1 on
            // the first refresh, and the cleanup runs when it reaches 2.
            if (this._init_Mit_Wvor > 0)
            {
                if (this._init_Mit_Wvor == 2)
                {
                    if (this._wvor_Typ == "I")
                    {
                        // When this view model is opened with a negative mode, the second refresh
                        // runs the cleanup for the pending follow-up. Type "I" runs a command
                        // string through the base button handler. Type "W" deletes the follow-up
                        // entry. Any other type deletes a birthday entry. The first refresh only
                        // raises the counter from 1 to 2, so the cleanup runs at most once for
                        // each counter cycle.
                        string cmd = "DO isdn_loeschen IN isdndll";
                        base.ButtonCommand_Execute(cmd);
                    }
                    else if (this._wvor_Typ == "W")
                    {
                        BfService.Wvor_Loeschen(false);
                    }
                    else
                    {
                        BfService.Geburt_Loeschen(true);
                    }
                }
                else
                {
                    this._init_Mit_Wvor = this._init_Mit_Wvor + 1;
                }
            }
        }

        private void LoadDokuments()
        {
            EditRow = true;
            Set_TableColumns();

            // Zeilen duplizieren
            var dt = CurrentRow.Table.Clone();
            if (!dt.Columns.Contains("xselect"))
            {
                dt.Columns.Add("xselect", typeof(int));
                dt.Columns.Add("dodatei", typeof(string));
                dt.Columns.Add("dopfad", typeof(string));
            }
            dt.ImportRow(CurrentRow);

            DataRow dok;

            // Change modes show exactly one row, taken from the first document.
            if (modus == Modus._stMod1_Aendern || modus == Modus._stMod4_AendernUndRaus)
            {
                dt.Rows[0]["xselect"] = 0;
                dt.Rows[0]["dodatei"] = Dokuments.First().Name;
                dt.Rows[0]["dopfad"] = Dokuments.First().Path;
            }
            else
            {
                bool first2 = true;
                foreach (var d in Dokuments)
                {
                    if (first2)
                    {
                        dt.Rows[0]["xselect"] = 0;
                        dt.Rows[0]["dodatei"] = d.Name;
                        dt.Rows[0]["dopfad"] = d.Path;
                    }
                    else
                    {
                        dok = dt.NewRow();
                        dok.SetField("xselect", 0);
                        dok.SetField("dodatei", d.Name);
                        dok.SetField("dopfad", d.Path);
                        dt.Rows.Add(dok);
                    }
                    first2 = false;
                    dt.AcceptChanges(); // Änderungen im Sinne von saven
                }
            }

            Table.DataView = dt.AsDataView();

            SetDisablingStateFooter(false, "btnAnzeigen");

            if (modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus)
            {
                SetDisablingStateFooter(false, "btnSpeichern");
                SetVisibilityStateFooter(true, "btnSpeichern");
                OnPropertyChanged(nameof(Window.FooterControls));
            }

            EditRow = false;
        }

        private void DokumentBearbeiten(bool Anzeigen = false)
        {
            if (Dokuments.Count > 0)
            {
                // `Dokuments` and the table rows are matched by position. Every add or remove must
                // change both lists in the same order, or the wrong file is opened or changed.
                var doc = Dokuments[Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row)];
                // The folder and the name are joined with `Path.Combine`. Display uses the
                // original folder if one is set; edit always uses the category folder.
                string cpath = Anzeigen ? Path.Combine(new string[] { (string.IsNullOrWhiteSpace(doc.Path) ? doc.Dok_Pfad : doc.Path), doc.Name }) : Path.Combine(new string[] { doc.Dok_Pfad, doc.Name });
                if (File.Exists(cpath))
                {
                    BfService.Datei_Anzeigen(cpath, true, "", Window.Title);
                }
                else
                {
                    DialogService.Show(null, Resources._t0503_datei_nicht_vorhanden, DialogTypeCode.Warning, Window.Title);
                }
            }
        }
        private void OpenWvoreing()
        {
            BfService.WvorNeu(true, false, 0, Wiedervorlage_Stamm);
        }

        #endregion --- Tf_Speichern ---

        #region --- Sonstige Funktionen ---

        private void CheckPrimaryKeyVorhanden(string panummer)
        {
            // Key parameters that start with A, E or L carry a one-letter prefix, which is dropped
            // before parsing. A null key throws here. An unparsable key leaves `_pManummer` at 0.
            if (!panummer.StartsWith("A") && !panummer.StartsWith("E") && !panummer.StartsWith("L"))
                _ = int.TryParse(panummer, out this._pManummer);
            else
                _ = int.TryParse(panummer.Substring(1), out this._pManummer);
        }

        private void Tmaname_Valid()
        {
            if (!EditRow)
            {
                EditRow = true;

                if (!TmanameDisabled() && CurrentRow.Field<string>("tmaname") != CurrentRow.Field<string>("tmaname", DataRowVersion.Original))
                {
                    string filename = CurrentRow.GetString("tmaname").Trim();
                    if (string.IsNullOrWhiteSpace(filename) && Dokuments.Count == 0)
                    {
                        CurrentRow.SetField("tdosuchen", false);
                        CurrentRow.SetField("sDdatum", DBNull.Value);
                        _pfad_direkt = false;
                    }
                    else
                    {
                        string tdossuch = "";
                        if (File.Exists(filename))
                        {
                            if ((modus == Modus._stMod4_AendernUndRaus || modus == Modus._stMod1_Aendern) && SelectedRowView != null)
                            {
                                Dokuments.First().File = filename;
                                Dokuments.First().Name = Path.GetFileName(filename).ToLower();
                                Dokuments.First().NameWithoutExt = Path.GetFileNameWithoutExtension(filename);
                                Dokuments.First().Path = Path.GetDirectoryName(filename);
                                Dokuments.First().Ext = Path.GetExtension(filename);
                                Dokuments.First().CreationDate = File.GetCreationTime(filename);

                                if (!CurrentRow.IsFieldEmpty("tmanummer"))
                                {
                                    Dokuments.First().CreatedName = CurrentRow.GetString("tmanummer");
                                }
                            }
                            else
                            {
                                Dokuments = new List<Dokument> {   new Dokument {
                                    File = filename,
                                    Name = Path.GetFileName(filename).ToLower(),
                                    NameWithoutExt = Path.GetFileNameWithoutExtension(filename),
                                    Path = Path.GetDirectoryName(filename),
                                    Ext = Path.GetExtension(filename),
                                    CreationDate = File.GetCreationTime(filename),
                                    LastChange = File.GetLastWriteTime(filename)
                                }};
                                if (!CurrentRow.IsFieldEmpty("tmanummer"))
                                {
                                    Dokuments.First().CreatedName = CurrentRow.GetString("tmanummer");
                                }
                                LoadDokuments();
                                EditRow = true;
                            }
                            _pfad_direkt = true;
                            tdossuch = Dokuments.First().Ext;
                        }
                        else // evtl. vorhandene Dokumente löschen
                        {
                            _pfad_direkt = false;
                            Dokuments.Clear();
                        }

                        if (modus == Modus._stMod2_Neu || modus == Modus._stMod5_NeuUndRaus)
                        {
                            SetDisablingStateFooter(string.IsNullOrWhiteSpace(tdossuch), "btnSpeichern");
                        }

                        CurrentRow.SetField("tdosuchen", tdossuch == ".txt" || tdossuch == ".doc" || tdossuch == ".xls");
                    }
                    OnPropertyChanged(nameof(CurrentRow));
                }

                EditRow = false;
            }
        }

        /// <summary>
        /// `Single` requires exactly one "tmaname" detail control.
        /// </summary>
        private bool TmanameDisabled() => User.Settings.DetailControls.Single(x => x.Name == "tmaname").IsDisabled;

        private void Tmkat_Valid()
        {
            // This runs only when the category value differs from the last accepted version.
            // `AcceptChanges` at the end makes that value the new base for the next comparison.
            if (CurrentRow.Field<string>("tmakat") != CurrentRow.Field<string>("tmakat", DataRowVersion.Original))
            {
                if (!EditRow)
                {
                    EditRow = true;
                    var ret = FreeSelect.fSelect("PFAD", CurrentRow.GetString("tmakat"));
                    if (ret.elOk && ret.fGetTopOne() is DataRow tmakatRow)
                    {
                        var path = tmakatRow.GetString("kapfad").TrimEnd();
                        // An unknown category folder clears the category. The path given to the
                        // document entry afterwards is then "".
                        if (!System.IO.Directory.Exists(path))
                        {
                            DialogService.Show(null, $"{Resources._t0527_1_pfadangabe}\r\n{Resources._t0527_2_ungueltig}", DialogTypeCode.Info);
                            path = "";
                            CurrentRow["tmakat"] = path;
                            OnPropertyChanged(nameof(CurrentRow));
                        }
                        else
                        {
                            _dokPfad = path;
                            if (Dokuments.Count > 0)
                            {
                                Dokuments[Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row)].Dok_Pfad = path;
                            }
                        }
                        if (Dokuments.Count > 0)
                        {
                            Dokuments[Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row)].Dok_Pfad = path;
                            Dokuments[Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row)].KatPathBez = CurrentRow.GetString("tmakat");
                        }
                    }
                    CurrentRow.AcceptChanges();
                    EditRow = false;
                }
            }
        }
        /// <summary>
        /// `ProjektGetname` reacts to changes of the manufacturer field and `HerstGetname` to
        /// changes of the project field. The handler switch calls them by column name.
        /// </summary>
        private void ProjektGetname()
        {
            if (CurrentRow.Field<string>("tdoherst") != CurrentRow.Field<string>("tdoherst", DataRowVersion.Original))
            {
                if (!EditRow)
                {
                    EditRow = true;
                    GetName("tdoherst", "", "koherst", CurrentRow.GetString("tdoherst"));
                    EditRow = false;
                }
            }
        }

        private void HerstGetname()
        {
            if (CurrentRow.Field<string>("tprojekt") != CurrentRow.Field<string>("tprojekt", DataRowVersion.Original))
            {
                if (!EditRow)
                {
                    EditRow = true;
                    GetName("tprojekt", "", "koproj", CurrentRow.GetString("tprojekt"));
                    EditRow = false;
                }
            }
        }

        private void AutomaticCheckBox()
        {
            if (!EditRow)
            {
                EditRow = true;
                if (CurrentRow.GetBool("automatisch"))
                {
                    if (Dokuments.Count > 0)
                    {
                        string str;
                        for (int i = 0; i < Table.DataView.Table.Rows.Count; i++)
                        {
                            str = Dokuments[i].NameWithoutExt.Length > 20 ? Dokuments[i].NameWithoutExt.Substring(0, 20) : Dokuments[i].NameWithoutExt;
                            str += $"-{DateTime.Now.ToString("ddMMyyyy-HHmm")}";
                            Dokuments[i].CreatedName = str;
                            Table.DataView.Table.Rows[i]["tmanummer"] = str;
                            Table.DataView.Table.Rows[i]["automatisch"] = true;
                        }
                    }
                    SetDisablingState(true, "tmanummer");
                }
                else
                {
                    if (Dokuments.Count > 0)
                    {
                        foreach (DataRow dr in Table.DataView.Table.AsEnumerable())
                        {
                            dr.SetField("automatisch", false);
                        }
                    }
                    SetDisablingState(false, "tmanummer");
                }
                OnPropertyChanged(nameof(CurrentRow));
                EditRow = false;
            }
        }

        private void TmaNummerValueChanged()
        {
            if (!EditRow)
            {
                EditRow = true;
                if (SelectedRowView != null && Dokuments.Count > 0 && !string.IsNullOrWhiteSpace(CurrentRow.Field<string>("tmanummer")))
                {
                    var index = Table.DataView.Table.Rows.IndexOf(SelectedRowView.Row);
                    string newName = Dokuments[index].Path + "\\" + CurrentRow.GetString("tmanummer") + Dokuments[index].Ext;
                    // A message is shown only when the joined path contains no invalid file name
                    // characters. When invalid characters are present, the number is stored.
                    if (newName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0)
                    {
                        DialogService.Show(null, $"{Resources._t0010_eingabe_ungueltig}", DialogTypeCode.Warning, Window.Title);
                        CurrentRow.SetField("tmanummer", "");
                    }
                    else
                    {
                        Dokuments[index].CreatedName = CurrentRow.GetString("tmanummer");
                    }
                }
                OnPropertyChanged(nameof(CurrentRow));

                EditRow = false;
            }
        }

        private void BelegTypValueChanged(bool bsvk = false)
        {
            if (!EditRow)
            {
                EditRow = true;
                if (bsvk)
                {
                    // The combo's parameter must be set before the tree combo opens, because the
                    // tree loads vouchers for the chosen type. Changing the type resets the number
                    // and id to 0.
                    GetControl("tdokdbeleg", "PanelBeleg1", false).CommandParameter = new string[] { "STDOKD", CurrentRow.GetInt("cbkdbelegart").ToString() }; // Vorbelegung muss vor dem Öffnen der comboBox gemacht werden
                    CurrentRow.SetField("tdokdbeleg", 0);
                    CurrentRow.SetField("sdoKdBelid", 0);
                }
                else
                {
                    GetControl("tdolfbeleg", "PanelBeleg2", false).CommandParameter = new string[] { "STDOLF", CurrentRow.GetInt("cblfbelegart").ToString() };
                    CurrentRow.SetField("tdolfbeleg", 0);
                    CurrentRow.SetField("sdoLfBelid", 0);
                }
                OnPropertyChanged(nameof(CurrentRow));
                OnPropertyChanged(nameof(User.Settings.DetailControls));
                EditRow = false;
            }
        }

        private void GetHelpdeskTitel()
        {
            if (!EditRow)
            {
                EditRow = true;
                // Typing a title opens the helpdesk lookup. The first returned value is the number
                // and the second is the title. Clearing the title resets the number to 0.
                if (CurrentRow.Field<string>("thdtitel") != CurrentRow.Field<string>("thdtitel", DataRowVersion.Original))
                {
                    if (!string.IsNullOrWhiteSpace(CurrentRow.GetString("thdtitel")))
                    {
                        var retLiForm = ViewService.ShowLiform("dohdsuch", CurrentRow.GetString("thdtitel"), false, true);
                        if (retLiForm is ParameterModel[] retParameters)
                        {
                            CurrentRow.SetField("thdtitel", retParameters[1].Value);
                            _ = int.TryParse(retParameters[0].Value, out int ret);
                            CurrentRow.SetField("thdnummer", ret);
                            OnPropertyChanged(nameof(User));
                        }
                        OnPropertyChanged(nameof(CurrentRow));
                        CurrentRow.AcceptChanges();
                    }
                    else
                    {
                        CurrentRow.SetField("thdnummer", 0);
                        OnPropertyChanged(nameof(CurrentRow));
                        CurrentRow.AcceptChanges();
                    }
                }
                EditRow = false;
            }
        }

        private void GetHelpdeskNummer()
        {
            if (!EditRow)
            {
                EditRow = true;
                if (CurrentRow.GetInt("thdnummer") > 0)
                {
                    var ret = FreeSelect.fSelect("HDMAIN", CurrentRow.GetInt("thdnummer").ToString());
                    if (ret.elOk && ret.fGetTopOne() is DataRow resultRow)
                    {
                        CurrentRow.SetField("thdtitel", resultRow.GetString("hdtitel"));
                    }
                    else
                    {
                        CurrentRow.SetField("thdtitel", "");
                    }
                    OnPropertyChanged(nameof(CurrentRow));
                    CurrentRow.AcceptChanges();
                }
                EditRow = false;
            }
        }

        private void ReferenceTableNameValueChange()
        {
            string subtableCaption = "";
            // A combo index outside 0..2 leaves the reference table name empty.
            switch (CurrentRow.GetInt("cbkatwahl"))
            {
                case 0:
                    subtableCaption = "kokatar";
                    break;

                case 1:
                    subtableCaption = "KOKATAEL";
                    break;

                case 2:
                    subtableCaption = "KOKATAEL3";
                    break;
            }
            GetControl("tdokatar", "PanelAelKategorie", false).ReferenceTableName = subtableCaption;
            AelTypValueChanged();
            OnPropertyChanged(nameof(User));
        }

        private void AelTypValueChanged()
        {
            if (!EditRow)
            {
                EditRow = true;
                CurrentRow.SetField("tdokatar", "");
                CurrentRow.SetField("aranummer", 0);
                GetControl("tdokatar", "PanelAelKategorie", false).AdditionalText = "";
                OnPropertyChanged(nameof(CurrentRow));
                EditRow = false;
            }
        }

        private void SuchenBelegValueChanged(bool bsvk = false)
        {
            if (!EditRow)
            {
                EditRow = true;
                string value;
                if (bsvk)
                {
                    // The customer branch compares against the text "0", while the supplier branch
                    // below uses the empty-field test. The two branches therefore react
                    // differently to an empty value.
                    if (CurrentRow.GetString("tdokdbeleg") != "0") //Kundennummer darf nicht 0 sein
                    {
                        // This is true for every mode except search, whose enum value is 0.
                        if ((int)modus > 0)
                        {
                            OnPropertyChanged(nameof(Window.FooterControls));
                        }

                        value = CurrentRow.GetString("tdokdbeleg");

                        // The tree combo sends back "id;Tnumber". The part before ';' is the
                        // voucher id. In the part after it, the first character is the type letter
                        // and the rest is the number. Example: "77;G1234" gives id 77, type G and
                        // number 1234. A value without ';' is left as it is.
                        if (value.Contains(";"))
                        {
                            var valueSplit = value.Split(';');
                            var btnID = valueSplit[0];
                            var beltyp = VFPToolkit.Strings.Left(valueSplit[1], 1);
                            var valueNumber = valueSplit[1].Trim().Length > 0 ? valueSplit[1].Substring(1).Trim() : "0";
                            int.TryParse(valueNumber, out int belnr);
                            int beltypSelectedIndex = 0;
                            var list = DDlistCap.ListStringKeysForListCaption["_avDoBelegArt"].ToList();
                            if (list.Contains(beltyp))
                            {
                                beltypSelectedIndex = list.IndexOf(beltyp);
                            }

                            CurrentRow.SetField("cbkdbelegart", beltypSelectedIndex);
                            CurrentRow.SetField("tdokdbeleg", belnr.ToString());
                            CurrentRow.SetField("sdokdbelid", btnID);

                            OnPropertyChanged(nameof(CurrentRow));
                            CurrentRow.AcceptChanges();
                        }
                    }
                }
                else
                {
                    if (!CurrentRow.IsFieldEmpty("tdolfbeleg")) //Lief-Nummer darf nicht 0 sein
                    {
                        if ((int)modus > 0)
                        {
                            OnPropertyChanged(nameof(Window.FooterControls));
                        }

                        value = CurrentRow.GetString("tdolfbeleg");

                        if (value.Contains(";"))
                        {
                            var valueSplit = value.Split(';');
                            var btnID = valueSplit[0];
                            var beltyp = VFPToolkit.Strings.Left(valueSplit[1], 1);
                            var valueNumber = valueSplit[1].Trim().Length > 0 ? valueSplit[1].Substring(1) : "0";
                            int.TryParse(valueNumber, out int belnr);
                            int beltypSelectedIndex = 0;
                            var list = DDlistCap.ListStringKeysForListCaption["_aeBelegArt"].ToList();
                            if (list.Contains(beltyp))
                            {
                                beltypSelectedIndex = list.IndexOf(beltyp);
                            }

                            CurrentRow.SetField("cblfbelegart", beltypSelectedIndex);
                            CurrentRow.SetField("tdoLfBeleg", belnr);
                            CurrentRow.SetField("sdolfbelid", btnID);

                            OnPropertyChanged(nameof(CurrentRow));
                            CurrentRow.AcceptChanges();
                        }
                    }
                }
                EditRow = false;
            }
        }

        #endregion --- Sonstige Funktionen ---

        #region --- NameCheck ---

        private void ChangingDuplicateNames()
        {
            var hashSet = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (var item in Dokuments)
            {
                Dokument added = item;
                int counter = 0;
                // Numbers that match when case is ignored are made unique with an "_n" suffix. The
                // suffix is always built from the document's original number. Example: two "offer"
                // entries become "offer" and "offer_1".
                while (!hashSet.Add(added.CreatedName))
                {
                    added.CreatedName = CreateFileName(item.CreatedName, ref counter);
                }
            }
        }

        private string CreateFileName(string original, ref int counter)
        {
            counter++;
            // `Path` functions treat the number as a file name. So in "a.b" the ".b" is kept as an
            // extension, and the result is "a_1.b".
            var file_name = Path.GetFileNameWithoutExtension(original) + "_" + counter.ToString();
            var extension = Path.GetExtension(original);
            return file_name + extension;
        }

        #endregion --- NameCheck ---

        #region --- CopyFile ---

        private string CopyFile(string sourceFile, string destinationFile)
        {
            string retuenstring = "";
            try
            {
                // `File.Copy` overwrites an existing target. Only I/O errors are turned into a
                // message. Access errors and invalid paths still throw.
                File.Copy(sourceFile, destinationFile, true);
            }
            catch (IOException e)
            {
                retuenstring = e.Message;
            }
            return retuenstring;
        }

        private string DeleteFile(string file)
        {
            string retuenstring = "";
            try
            {
                File.Delete(file);
            }
            catch (IOException e)
            {
                retuenstring = e.Message;
            }
            return retuenstring;
        }

        #endregion --- CopyFile ---

        #region --- Standard functions ---

        protected override void EditCommand_Execute(object parameter)
        {
            EditMode();
        }

        private void UserMode()
        {
            User.CanSave = true;
            User.CanCancel = true;
            User.CanNew = false;
            User.CanConfirm = true;
            User.CanEdit = false;
            User.CanSelect = true;
            User.CanCopy = true;
            User.CanDesign = false;
            User.CanFilter = false;
            User.CanDeny = false;
            User.CanQuit = true;
        }

        private void ReadingMode()
        {
            User.CanLookup = false;
            User.CanSave = false;
            User.CanFilter = true;
            User.CanConfirm = true;
            User.CanNew = true;
            User.CanEdit = ExeStart.DDve._ve112AnzeigeModusStammdaten && ExeStart.DDvbkenn._vb_sddok;
            User.CanCopy = true;
            User.CanSelect = true;
            User.CanDelete = ExeStart.DDvbkenn._vb_sddokv;
            User.CanQuit = true;
            User.IsAllowedToDesign = false;
            User.IsAllowedToEdit = true;
            User.IsAllowedToAdd = false;
        }

        private void EditMode()
        {
            // The record is locked before editing. The copy made here is what
            // `CancelCommand_Execute` restores.
            var result = FreeSelect.fSpeichern("BLOCK", "");
            if (result)
            {
                EditRow = true;

                User.CanNew = false;
                User.CanEdit = false;
                User.CanDrucken = false;
                User.CanCancel = true;
                User.CanSave = true;
                User.CanSelect = false;
                User.CanCopy = false;
                User.CanDelete = false;
                User.CanExport = false;
                User.CanDesign = false;
                User.CanFilter = false;
                User.CanLookup = false;
                User.CanConfirm = false;

                _cloneTabel = CurrentRow.Table.Clone();
                _cloneTabel.ImportRow(CurrentRow);

                CurrentRow?.AcceptChanges();

                EditRow = false;
            }
            else
            {
                LogException(result);
            }
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string btn)
            {
                switch (btn)
                {
                    case "Browse":
                        InitializeOpenFileDialog();
                        break;

                    case "Loeschen":
                        DeleteDokument();
                        break;

                    case "SPEICHERN":
                        SaveCommand_Execute(parameter);
                        break;

                    case "#ANZEIGEN#":
                        DokumentBearbeiten(true);
                        break;

                    case "Bearbeiten":
                        DokumentBearbeiten();
                        break;

                    case "#NOTIZEN#":
                        object all = new object[] { 10, _pManummer };
                        ViewService.ShowFreeForm("bevkntlist", all);
                        break;

                    case "#WVORLAGE#":
                        OpenWvoreing();
                        break;

                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        protected override void SaveCommand_Execute(object parameter)
        {
            if (CheckData())
            {
                // New and copy modes ask whether to save data. Change modes ask whether to apply
                // the changes.
                var ret = DialogService.Show(null, modus is Modus._stMod2_Neu or Modus._stMod3_Copy or Modus._stMod5_NeuUndRaus ? Resources._t0008_daten_speichern : Resources._t0006_aenderungen_durchfuehren, DialogTypeCode.Offer, Resources._twtstdo);
                if (ret.HasValue && ret.Value)
                {
                    Tf_Update_Data();
                }
            }
        }

        protected override void DeleteCommand_Execute(object parameter)
        {
            var ret = DialogService.Show(null, Resources._t0048_stammdaten_loeschen, DialogTypeCode.Offer, Window.Title);
            if (ret.HasValue && ret.Value)
            {
                // The delete uses the key taken from the parameter at start, not the selected row.
                var result = FreeSelect.fDelete("", _pManummer.ToString());
                if (!result)
                {
                    LogException(result);
                }
                else
                {
                    User.CanSave = false;
                    Window.CanClose = true;
                }
            }
        }

        protected override void CancelCommand_Execute(object parameter)
        {
            // Outside change modes, or when saving is not allowed, the base cancel runs.
            if (User.CanSave && (modus == Modus._stMod4_AendernUndRaus || modus == Modus._stMod1_Aendern))
            {
                // Cancel restores the copy taken when editing started, but only if the row really
                // changed. The lock is released in both cases.
                if (CurrentRow != null && CurrentRow.RowState != DataRowState.Unchanged)
                {
                    EditRow = true;
                    CurrentRow = _cloneTabel.Rows[0];
                    EditRow = false;
                }
                FreeSelect.fAbbrechen("");
                ReadingMode();
            }
            else
            {
                base.CancelCommand_Execute(parameter);
            }
        }

        public override DataRowView SelectedRowView
        {
            get { return base.SelectedRowView; }
            set
            {
                // The backing field is written directly. In sync mode the selected row becomes
                // `CurrentRow`, and the change handlers are attached to that row's table on every
                // selection.
                _selectedRowView = value;
                if (CanViewControlsSyncWithTable && ViewControls != null && ViewControls.Count > 0 && value != null)
                {
                    CurrentRow = value?.Row;
                    // Accepting changes makes the selected row's values the original values. The
                    // handlers compare against these to detect user edits.
                    CurrentRow.AcceptChanges();
                    CurrentRow.Table.ColumnChanged += DataColumnChanged;
                    CurrentRow.Table.ColumnChanging += DataColumnChanging;
                }

                try
                {
                    OnPropertyChanged(nameof(SelectedRowView));
                }
                catch { }
            }
        }

        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

        private Action<DataColumnChangeEventArgs> DataColumnIsChanging { get; set; }

        /// <summary>
        /// Both delegates are set in `Init`. An event before that point throws because they are
        /// null.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

        private void DataColumnChanging(object sender, DataColumnChangeEventArgs e) => DataColumnIsChanging(e);

        #endregion --- Standard functions ---

        private void InitMod(int formularModus)
        {
            switch (formularModus)
            {
                case 0:
                    modus = Modus._stMod0_Suchen;
                    break;

                case 1:
                    modus = Modus._stMod1_Aendern;
                    break;

                case 2:
                    modus = Modus._stMod2_Neu;
                    break;

                case 3:
                    modus = Modus._stMod3_Copy;
                    break;

                case 4:
                    modus = Modus._stMod4_AendernUndRaus;
                    break;

                case 5:
                    modus = Modus._stMod5_NeuUndRaus;
                    break;
                case 8:
                    modus = Modus._stMod8_Tkarten;
                    break;
                // A negative form mode means "opened with a follow-up attached". It becomes
                // change-and-copy-out mode and arms the follow-up cleanup in
                // `P_Stammdaten_Refresh`. Any unlisted non-negative value such as 6, 7 or 9 leaves
                // `modus` at its default, which is search mode.
                default:
                    if (formularModus < 0)
                    {
                        // Falls mit angehängt wird (Mit Wvor)
                        this._init_Mit_Wvor = 1;
                        modus = Modus._stMod4_AendernUndRaus;
                    }
                    break;
            }
        }

        private bool EditRow { get; set; }

        private bool AutomaticAlreadySet { get; set; }

        private Action Wiedervorlage_Stamm { get; set; } = null;

        private List<Dokument> Dokuments { get; set; } = new List<Dokument>();

        private DataTable TableDokument { get; set; } = new DataTable();

        /// <summary>
        /// This holds one picked or stored file. `Path` is the file's original folder. `Dok_Pfad`
        /// is the category target folder. `CreatedName` is the record number saved for it.
        /// </summary>
        internal class Dokument
        {
            public DateTime? CreationDate { get; set; }

            public DateTime? LastChange { get; set; }

            public string File { get; set; } = string.Empty;

            public string Name { get; set; } = string.Empty;

            public string NameWithoutExt { get; set; } = string.Empty;

            public string Path { get; set; } = string.Empty;

            public string KatPathBez { get; set; } = string.Empty;

            public string Ext { get; set; } = string.Empty;

            public string CreatedName { get; set; } = string.Empty;

            public string Dok_Pfad { get; set; } = string.Empty;
        }
    }
}
