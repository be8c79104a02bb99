/*
 * Drives a search form over Beleg rows. Init builds the search-field layout and the result
 * TableModel and wires three callbacks: one runs once the table is loaded, one runs for each
 * changed lookup field, and one runs before a selection is taken. The uppercased first parameter,
 * VonFormular, picks the Beleg type list, the BEKK-specific control flags, some result columns and
 * whether LagerPruefen runs on selection. Each search first classifies the filled-in fields in
 * GetBelegAnzeigeArt, which sets AnzeigeArt, BelegTyp and SucheNichtLehr. CreateTableColumns then
 * picks one column layout from those values, and a search that SucheNichtLehr marks as unnarrowed
 * must first pass a data-limit question. On selection the chosen row is queried again with helper
 * flags, optionally checked with LagerPruefen, and packed into one semicolon-joined value.
 */
using pelveRel;
using fenvoBex;
using priteTor;
using garraTro;
using dnI18n;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using dnViewFactory;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace dnView.ViewModels.Liforms
{
    /// <summary>
    /// The calls must come in a fixed order. Init sets VonFormular, AnzeigeArt and the callbacks.
    /// PrepareLookUpControls, run after the table loads, fills defaults and adds helper columns to
    /// LookupRow. LookupCommand_Execute classifies the input and rebuilds the columns.
    /// SelectedValueVorbereiten then relies on the Positions table left by the last search. The
    /// private properties below carry this state from one call to the next.
    /// </summary>
    public sealed class BsvkkopfViewModel : BaseLiformViewModel
    {
        /// <summary>
        /// Reads parameter slots 1 (stored as VonFormular), 2 (AnzeigeArt) and 4 (kdNr). Nothing
        /// here touches LookupRow; the lambdas only reference it and run later.
        /// </summary>
        public override void Init(object parameter)
        {
            // The whole parameter object is kept as given; the typed values below are read from it
            // separately.
            PreSelectedValue = parameter;  
            
            // The id is set before the TableModel further down is created, because that
            // constructor receives Window.Id.
            Window.Id = "bsvkkopf";
            Window.Title = Resources._twtbsek; 
            Window.IsDetailVerticalScrollBarEnabled = true;

            // Uppercasing makes every later comparison with BEKK, BEVK, KDBELEGBEEK, EKKDBEL, WEMO
            // and the codes in PrepareBelegArtComboBox independent of the caller's letter case;
            // for example "bekk" becomes "BEKK".
            VonFormular = ParameterService.GetValueFromParamByNumberAsString(parameter, 1).ToUpper();
            // A blank or whitespace-only slot falls back to BEVK. PrepareBelegArtComboBox sends
            // that code through its default case to _avBelegArt, and SelectedValueVorbereiten runs
            // LagerPruefen for it.
            VonFormular = string.IsNullOrWhiteSpace(VonFormular) ? "BEVK" : VonFormular;

            // Only the starting mode. PrepareLookUpControls uses it as a zero-based index into the
            // keys of the Beleg type list, and GetBelegAnzeigeArt overwrites it with 1 or 2 on
            // every search. A value that is negative, or not below the key count, makes ElementAt
            // throw there.
            AnzeigeArt = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2);
            // Read for every caller but used only in the KDBELEGBEEK case below, where it goes
            // into the title and into the table's filter list.
            int kdNr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);
                         
            // Must run after VonFormular is final, because the list name is chosen from it. The
            // same name feeds the items of cb_BelegArt, the table's FilterValue and the
            // preselection in PrepareLookUpControls.
            string arrayName = PrepareBelegArtComboBox();

            // Main search fields. Each Panel's nested list holds its child controls, and
            // FilialeControlPrufen and GetControl find children through these panel names, so
            // renaming a panel or moving a child must be matched there. tBelegNr and tUrbelegNr
            // are Text controls when _ve871VkBelegeSuchenMitBelegart is set and SignedNumber
            // otherwise. GetBelegAnzeigeArt reads them as string or int by the same setting, so
            // both places must change together. For BEKK callers, cb_UrbelegArt, tUrbelegNr and
            // tText get different flag values than for other callers.
            List<ControlModel> lookupControls = new List<ControlModel>
            {
                new ControlModel("Panel1", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("cb_Beleg", ControlTypeCode.LeftImageCheckBox, Resources._tcbbeleg, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true ),
                                    new ControlModel("cb_BelegArt", ControlTypeCode.TextComboBox, "_", "", null, false, new BaseListStringToStringConverter(), arrayName, DDlistCap.GetListCap(arrayName), 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),
                                    new ControlModel("tBelegNr", ExeStart.DDve._ve871VkBelegeSuchenMitBelegart ? ControlTypeCode.Text : ControlTypeCode.SignedNumber, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),
                                    new ControlModel("tBeakz", ControlTypeCode.SignedNumber, Resources._tsg_12, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabbea", false, null, true, "", null, null, true, false, 0 )                                      
                                }, true, "", null, null, true, false, 0 
                          ),
                new ControlModel("Panel2", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("cb_UrbelegArt", ControlTypeCode.TextComboBox, Resources._tsg_70, "", null, false, new BaseListStringToStringConverter(), "_avUrBelegArt", DDlistCap.GetListCap("_avUrBelegArt"), 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, VonFormular!="BEKK", "", null, null, true, false, 0 ),
                                    new ControlModel("tUrbelegNr", ExeStart.DDve._ve871VkBelegeSuchenMitBelegart ? ControlTypeCode.Text : ControlTypeCode.SignedNumber, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, VonFormular!="BEKK", 0 ),
                                    new ControlModel("tFil", ControlTypeCode.Text, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kofil", false, null, true, "", null, null, true, false, 0 )
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("tEkBeleg", ControlTypeCode.SignedNumber, Resources._tsg_3315, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),
                new ControlModel("Panel3", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("tText", ControlTypeCode.Text, Resources._tsg_2136, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, VonFormular=="BEKK", 0 ),
                                    new ControlModel("tBestNr", ControlTypeCode.Text, Resources._tsg_106 + " " + Resources._tsg_240 , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 )
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("Panel4", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("cb_makat", ControlTypeCode.ComboBox, Resources._tsg_170, "", null, false, new ListZeroIndexConverter("_ahPosArt"), null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),                                         
                                    new ControlModel("tMaNummer", ControlTypeCode.NumberNoSeparator, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "ael", false, null, true, "", null, null, true, false, 0 ),
                                    new ControlModel("tManame", ControlTypeCode.Text, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 )
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("Panel5", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {   
                                    new ControlModel("cb_Lager", ControlTypeCode.LeftImageCheckBox, Resources._tcblager, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),
                                    new StockControlModel("tLager", StockTypeCode.Search, false, ExeStart.DDws._wslager, 0, 1, "_", false)
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("tMaKat", ControlTypeCode.Text, Resources._tsg_37, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "kokatar", false, null, true, "", null, null, true, false, 0 ),
                new ControlModel("tHerst", ControlTypeCode.Text, Resources._tsg_429, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koherst", false, null, true, "", null, null, true, false, 0 ),
                new ControlModel("Panel6", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("tPaket", ControlTypeCode.Text, Resources._tsg_285, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),
                                    new ControlModel("tSammRmaNr", ControlTypeCode.Text, Resources._tsg_3048, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 )
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("tNummer", ControlTypeCode.SignedNumber, Resources._tsg_167, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "sukd", false, null, true, "", null, null, true, false, 0 ),
                new ControlModel("sBeafilter", ControlTypeCode.Text, Resources._tsg_12, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 )

            };

            // Hilfssteuerelemente
            List<ControlModel> hilfsSteuerelemente;

            // Secondary fields, placed by SetControlModelListColumnIndex below. The three date
            // panels each pair a check box with two dates. The date fields carry true in the flag
            // slot where their check boxes carry false, and DatumValueChanged later switches the
            // date fields' disabled state from the check box. The termin panel and cb_Vorb carry
            // BEKK-dependent flags, and GetBelegAnzeigeArt reads cb_Vorb back as an int.
            List<ControlModel> hilfsSteuerelemente2 = new List<ControlModel>
            {
                new ControlModel("Panel7", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("cb_Datum", ControlTypeCode.LeftImageCheckBox, Resources._tcbzeitraum, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0),
                                    new ControlModel("tDatumV", ControlTypeCode.Date, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0),
                                    new ControlModel("tDatumB", ControlTypeCode.Date, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0)
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("Panel8", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("cb_EDatum", ControlTypeCode.LeftImageCheckBox, Resources._tcberstellt, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0),
                                    new ControlModel("tEdatumV", ControlTypeCode.Date, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0),
                                    new ControlModel("tEdatumB", ControlTypeCode.Date, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0)
                                }, true, "", null, null, true, false, 0
                          ),
                new ControlModel("Panel9", ControlTypeCode.Panel, null , "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false,
                          false, true, 0, "", false, new List<ControlModel>
                                {
                                    new ControlModel("cb_DatumT", ControlTypeCode.LeftImageCheckBox, Resources._tcbtermin, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, VonFormular!="BEKK", "", null, null, true, false, 0),
                                    new ControlModel("tDatTerminV", ControlTypeCode.Date, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, VonFormular!="BEKK", "", null, null, true, true, 0),
                                    new ControlModel("tDatTerminB", ControlTypeCode.Date, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, VonFormular!="BEKK", "", null, null, true, true, 0)
                                }, true, "", null, null, true, false, 0
                          ),
                 new ControlModel("tKdArtNr", ControlTypeCode.Text, Resources._tsg_131 + '-' + Resources._tsg_197, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0),
                 new ControlModel("tEingNr", ControlTypeCode.Text, Resources._tsg_228, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "",null, null, true, false, 0 ),
                 new ControlModel("tprojekt", ControlTypeCode.Text, Resources._tsg_798, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "koproj", false, null, true, "", null, null, true, false, 0),
                 new ControlModel("tZb", ControlTypeCode.Text, Resources._tsg_30, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabzb", false, null, true, "", null, null, true, false, 0),
                 new ControlModel("tSerNr", ControlTypeCode.Text, Resources._tsg_1180, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Half96),
                 new ControlModel("tschecknr", ControlTypeCode.Text, Resources._tsg_702, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Half96),
                 new ControlModel("tExtRef", ControlTypeCode.Text, Resources._tsg_2826, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0 ),
                 new ControlModel("cb_Vorb", ControlTypeCode.ComboBox, Resources._tsg_1531, "", null, false, new ListZeroIndexConverter("_aBsvkVorbestellt"), null, DDlistCap.GetListCap("_aBsvkVorbestellt"), 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, VonFormular=="BEKK", 0)
            };

            // Index 1 is applied only to this secondary list, before the merge, so this call
            // leaves the main list's controls untouched.
            dnView.Services.ControlModelService.SetControlModelListColumnIndex(hilfsSteuerelemente2, 1);
            // hilfsSteuerelemente refers to the same list object; the merge appends its entries
            // after all main-list entries.
            hilfsSteuerelemente = hilfsSteuerelemente2;
            lookupControls.AddRange(hilfsSteuerelemente);
            // LookupControls is assigned only after the merge, so it holds both lists;
            // FilialeControlPrufen searches this combined list by name with Single.
            LookupControls = lookupControls;

            // Columns start empty, and PrepareTable replaces them at each search. FilterValue
            // carries the Beleg type list name and FilterValue2 the uppercased VonFormular, both
            // taken from Init's parameter at this point.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>(),
                FilterValue = arrayName, 
                FilterValue2 = VonFormular
            };

            // Only this caller adds kdNr to the title and to the table's FilterValueList.
            if (VonFormular == "KDBELEGBEEK")
            {
                // Appends the label and the number with no space between them; for example, kdNr
                // 4711 adds " (" + _tsg_163 text + "4711)".
                Window.Title += string.Format(" ({0}{1})", Resources._tsg_163, kdNr);
                // Added as its decimal string, for example "4711".
                Table.FilterValueList.Add(kdNr.ToString());
            }

            // The defaults and helper columns are set from this callback rather than in Init,
            // because PrepareLookUpControls writes into LookupRow and its Table, which Init never
            // touches.
            AfterTableIsLoaded = () =>
            {
                // arrayName is captured from Init, so the preselection uses the same list name as
                // the combo box and FilterValue.
                PrepareLookUpControls(arrayName);
            };

            // Called through DataColumnChanged, which is attached to LookupRow.Table.ColumnChanged
            // at the end of PrepareLookUpControls. Writes made before that point, such as the
            // defaults, reach no case here.
            AfterDataColumnIsChanged = e =>
            {
                // The switch compares ColumnName ordinally and case-sensitively, so these
                // lowercase labels match only columns named in exactly this form. Any other
                // changed column is ignored.
                switch (e.Column.ColumnName)
                {
                    case "cb_beleg":
                        // Switches the disabled state of cb_BelegArt from the check box.
                        BelegCheckBox();
                        break;

                    case "cb_lager":
                        // Refills tLager and switches its disabled state from cb_Lager.
                        LagerValueChanged();
                        break;

                    case "cb_datum":
                        // Each date check box passes its own pair of date fields and the panel
                        // that holds them, as laid out in the secondary control list.
                        DatumValueChanged(e.Column.ColumnName, "tDatumV", "tDatumB", "Panel7");
                        break;

                    case "cb_edatum":
                        DatumValueChanged(e.Column.ColumnName, "tEdatumV", "tEdatumB", "Panel8");
                        break;

                    case "cb_datumt":
                        // The termin pair exists for every caller; for BEKK its controls carry
                        // different flags, set in Init.
                        DatumValueChanged(e.Column.ColumnName, "tDatTerminV", "tDatTerminB", "Panel9");
                        break;
                }
            };

            // Runs before the select command; SelectedValueVorbereiten re-queries the chosen row
            // and decides User.CanSelect.
            BeforeSelectCommandIsExecuted = () =>
            {
                SelectedValueVorbereiten();
            };
        }

        /// <summary>
        /// Starts from parameter slot 2, then every GetBelegAnzeigeArt call sets it to 1 or 2.
        /// CreateTableColumns branches on it, and PrepareLookUpControls uses it as a list index.
        /// </summary>
        private int AnzeigeArt { get; set; }
        /// <summary>
        /// False means none of the narrowing conditions in GetBelegAnzeigeArt held, and
        /// LookupCommand_Execute then asks for a data limit before searching. Each
        /// GetBelegAnzeigeArt call recomputes it from scratch.
        /// </summary>
        private bool SucheNichtLehr { get; set; }
        /// <summary>
        /// Uppercased value from parameter slot 1, never blank after Init. It picks the Beleg type
        /// list, the BEKK-specific control flags, the column sets and whether LagerPruefen runs on
        /// selection.
        /// </summary>
        private string VonFormular { get; set; }
        /// <summary>
        /// Created on the first termin caption click, so it stays null until then; GetCaption
        /// checks for that.
        /// </summary>
        private List<string> TerminCaptionlist { get; set; }

        /// <summary>
        /// Holds the per-column switch built in Init; DataColumnChanged forwards every
        /// ColumnChanged event of LookupRow.Table to it.
        /// </summary>
        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

        /// <summary>
        /// Cycle order for the tBeakz caption. The first entry equals tBeakz's initial caption, so
        /// the first click shows the second entry and the fourth click returns to the first.
        /// </summary>
        private readonly List<string> BeaCaptionlist = new List<string> { Resources._tsg_12, Resources._tsg_2853, Resources._tsg_2854, Resources._tsg_3016 };
        /// <summary>
        /// One letter taken from the typed Beleg number, "A" from the combo, or empty. Each
        /// GetBelegAnzeigeArt call resets it. CreateTableColumns tests it with string.Contains,
        /// which treats the empty string as contained in every letter set.
        /// </summary>
        private string BelegTyp { get; set; } = string.Empty;      
        /// <summary>
        /// Result table of the last search that left a DataView, replaced after each such
        /// LookupCommand_Execute.
        /// </summary>
        private DataTable BsForm { get; set; } = new DataTable();      
        /// <summary>
        /// Taken from the result's "pos" extended property; SelectedValueVorbereiten passes it to
        /// LagerPruefen. It starts as an empty table rather than null.
        /// </summary>
        private DataTable Positions { get; set; } = new DataTable(); 

        private void PrepareLookUpControls(string arrayName)
        {
            // For WEMO callers with LFILZENTRALE set, tFil is cleared here. FilialeControlPrufen
            // below writes CFILIALE back into it whenever that value is non-blank, so CFILIALE
            // "01" still leaves tFil as "01".
            if (VonFormular == "WEMO" )          
                if (ExeStart.DDfil.LFILZENTRALE)
                    LookupRow.SetField("tFil", "");

            // cb_makat starts at 0 and cb_vorb at the workstation's _wsbsvkvorb value;
            // GetBelegAnzeigeArt later reads cb_Vorb as an int.
            LookupRow.SetField("cb_makat", 0); 
            LookupRow.SetField("cb_vorb", ExeStart.DDws._wsbsvkvorb);
            // Preselects the key at zero-based position AnzeigeArt in the list's key sequence, so
            // AnzeigeArt 1 picks the second key. ElementAt throws when the index is out of range,
            // and the dictionary indexer throws if arrayName has no entry.
            LookupRow.SetField("cb_BelegArt", DDlistCap.ListStringKeysForListCaption[arrayName].ElementAt(AnzeigeArt));

            // These calls run before the helper columns are added and before the change handler is
            // attached, so none of their writes reaches AfterDataColumnIsChanged.
            Prepare_CaptionClick();
            FilialeControlPrufen();
            Prepare_BearbeiterControl();
            // die folgenden Felder sind nicht im LookUpRow enthalten 
            if (!LookupRow.Table.Columns.Contains("emptySuch"))
            {  
                // The emptySuch guard stops the five helper columns from being added twice if this
                // method runs again; Add would throw on a duplicate name. They hold the data
                // limit, the result alias and the three values that SelectedValueVorbereiten sets
                // around its re-query.
                LookupRow.Table.Columns.Add("emptySuch", typeof(int));
                LookupRow.Table.Columns.Add("alias", typeof(string));
                LookupRow.Table.Columns.Add("bellok", typeof(bool));
                LookupRow.Table.Columns.Add("belegid", typeof(int));
                LookupRow.Table.Columns.Add("vonvo", typeof(string));
                // Commits the table, so its rows read as unchanged after the new columns appear.
                LookupRow.Table.AcceptChanges();
            }

            // Only for the DSFINA project path. The five calls pass false for top-level controls
            // (empty panel name), except tMaNummer, which sits in Panel4.
            if (ExeStart.DDdspath._ds_Projekt == "DSFINA")
            {
                SetVisibleState(false, "tNummer", "", true);
                SetVisibleState(false, "tMaNummer", "Panel4", true);
                SetVisibleState(false, "tprojekt", "", true);
                SetVisibleState(false, "tMaKat", "", true);            
                SetVisibleState(false, "tZb", "", true);
            }

            // Attached last, after every default write, so those writes trigger no change
            // handling; from here on each edit of a lookup field reaches AfterDataColumnIsChanged.
            LookupRow.Table.ColumnChanged += DataColumnChanged;
            // Marks the row unchanged, so the defaults written above become its accepted values.
            LookupRow.AcceptChanges();
        }

        private void Prepare_BearbeiterControl()
        {
            // Runs only when the list exists and has at least one entry; otherwise sBeafilter
            // keeps its earlier value.
            if (ExeStart.DDbea.XVKEIGBEL_BEALIST != null && ExeStart.DDbea.XVKEIGBEL_BEALIST.Any())
            {
                // Entries are joined with commas and no spaces; for example, ["AB", "CD"] gives
                // "AB,CD".
                LookupRow.SetField("sBeafilter", string.Join(",", ExeStart.DDbea.XVKEIGBEL_BEALIST));
                SetVisibleState(false, "sBeafilter", "", false);
                // Both notifications are raised, so listeners of the row and of the control list
                // pick up the new value and the changed state.
                OnPropertyChanged(nameof(LookupRow));
                OnPropertyChanged(nameof(LookupControls));
            }
        }

        private void Prepare_CaptionClick()
        {
            // The column is added only if it is missing, so repeated calls keep a single
            // beaCaption column.
            if (!LookupRow.Table.Columns.Contains("beaCaption")) LookupRow.Table.Columns.Add("beaCaption", typeof(string));
            // The panel name is passed because tBeakz sits inside Panel1.
            ControlModel clickableControl = GetControl("tBeakz", "Panel1", true);
            // The closure captures the variable clickableControl, which is not reassigned, so a
            // click on the staff caption always acts on the staff control.
            clickableControl.CaptionClickAction = () => 
            {
                // The new caption is both shown and stored: tBeakz's caption moves one step along
                // BeaCaptionlist, and the same text goes into beaCaption in LookupRow.
                clickableControl.Caption = GetCaption(clickableControl.Caption);
                LookupRow.SetField<string>("beaCaption", clickableControl.Caption);
            };

            // Termin caption cycling and its terminCaption column exist only with
            // ExtraVerkaufTermine on; CreateTableColumns adds its three termin date columns under
            // the same flag.
            if (fenvoBex.Global.ExtraVerkaufTermine.Value)
            {
                if (!LookupRow.Table.Columns.Contains("terminCaption")) LookupRow.Table.Columns.Add("terminCaption", typeof(string));
                ControlModel terminControl = GetControl("cb_DatumT", "Panel9", true);
                terminControl.CaptionClickAction = () =>
                {
                    // Passes true, so GetCaption steps through TerminCaptionlist instead of
                    // BeaCaptionlist.
                    terminControl.Caption = GetCaption(terminControl.Caption, true);
                    LookupRow.SetField<string>("terminCaption", terminControl.Caption);
                };
            }
        }

        private string GetCaption(string caption, bool terminClick = false)
        {
            if (terminClick)
            {
                // The resource texts are read at the first termin click, not at construction.
                if (TerminCaptionlist==null)
                {
                    TerminCaptionlist = new List<string> { Resources._tcbtermin, Resources._tsg_2394, Resources._tsg_788, Resources._tsg_111 };
                }
                // SkipWhile drops the entries before the current caption, Skip(1) drops the
                // caption itself, and DefaultIfEmpty wraps to the first entry. A caption equal to
                // the second entry returns the third. A caption equal to the last entry, or to no
                // entry, returns the first. If two entries share a text, the first match decides.
                return TerminCaptionlist.SkipWhile(item => item != caption).Skip(1).DefaultIfEmpty(TerminCaptionlist[0]).FirstOrDefault();
            }
            else 
            {
                // Same stepping over BeaCaptionlist. FirstOrDefault cannot yield null here,
                // because DefaultIfEmpty always leaves at least one element.
                return BeaCaptionlist.SkipWhile(item => item != caption).Skip(1).DefaultIfEmpty(BeaCaptionlist[0]).FirstOrDefault();
            }               
        }

        protected override void LookupCommand_Execute(object parameter)
        {
            // Must run first, because it sets AnzeigeArt, BelegTyp and SucheNichtLehr, which the
            // branch below and CreateTableColumns inside PrepareTable both read.
            GetBelegAnzeigeArt();

            // A search that no narrowing condition marked needs a data limit; declining the
            // question skips the search entirely.
            if (!SucheNichtLehr)
            {       
                if (DialogService.ShowDataLimitQuestion(null, null, out var result))
                {
                    // The columns are rebuilt before the search, so the result appears in the
                    // layout chosen for this input.
                    PrepareTable();
                    // The chosen limit reaches the search through the emptySuch helper field and
                    // is set back to 0 right after, so the next search does not carry it.
                    LookupRow.SetField("emptySuch", result.DataLimit);
                    base.LookupCommand_Execute(parameter);
                    LookupRow.SetField("emptySuch", 0);
                }
            }
            else
            {              
                // Narrowed searches skip the limit question, and emptySuch is not written on this
                // path.
                PrepareTable();
                base.LookupCommand_Execute(parameter);
            }

            // Also reached when the limit question was declined; the block then reads whatever
            // DataView an earlier search left, if any.
            if (Table.DataView != null)
            {
                BsForm = Table.DataView.Table;

                // Positions is replaced only when the result carries a "pos" property; otherwise
                // the earlier table stays. The as-cast yields null if the property holds something
                // other than a DataTable.
                if (Table.DataView.Table.ExtendedProperties.Contains("pos"))
                {
                    Positions = (Table.DataView.Table.ExtendedProperties["pos"]) as DataTable;
                }
                // A missing "alias" property gives null, because ExtendedProperties is a Hashtable
                // and its indexer returns null for unknown keys.
                LookupRow.SetField("alias", Table.DataView.Table.ExtendedProperties["alias"] as string);
            }            
        }

        private void PrepareTable()
        {
            // The columns follow the current cb_Beleg, AnzeigeArt, BelegTyp, VonFormular and
            // feature flags.
            Table.Columns = CreateTableColumns();
            // Replaces any earlier settings with a new object flagged AreTableColumnsNewlyCreated,
            // so each search hands TableColumnService freshly created columns.
            User.Settings = new UserSettingsModel { AreTableColumnsNewlyCreated = true };
            TableColumnService.SetTableColumns<BaseLiformViewModel>(Table, User.Settings);
        }

        private IList<TableColumnModel> CreateTableColumns()
        {
            // Stays empty only when no branch matches. Every call from PrepareTable follows
            // GetBelegAnzeigeArt, which sets AnzeigeArt to 1 or 2, so one of the nine branches
            // always applies there.
            var tableColumns = new List<TableColumnModel>();

            // Only BEKK counts as the VK form; every other caller, including the default BEVK,
            // takes the non-VK branches.
            bool isVKForm = VonFormular == "BEKK";

            #region Objekt DataTableFunktionen
            // Every layout uses this single name for the date column, so the setting switches all
            // layouts between bsedatum and bsdatum at once.
            string vkDatumSpalte = ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum";

            // Shared getter for the bstext column: the text end-trimmed, bsbestnr trimmed on both
            // sides, and bsbestdat, joined with single spaces. Empty parts still leave their
            // separating spaces in place.
            Func<DataRow, object> bstextfunc = oRow => string.Format("{0} {1} {2}",oRow.GetStringEndTrimmed("bstext") , oRow.GetStringAllTrimmed("bsbestnr") , oRow.GetDateTime("bsbestdat")); 
            #endregion
            
            // Checked in order. With cb_Beleg set and AnzeigeArt 1, a BEKK caller whose BelegTyp
            // is F, G or empty gets this short list. string.Contains returns true for an empty
            // BelegTyp, so an empty type lands here for BEKK and in the ABKLJ branch below for
            // other callers.
            if (LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 1 && "FG".Contains(BelegTyp) && isVKForm)
            {
                tableColumns = new List<TableColumnModel>
                {
                    new TableColumnModel("bsbelnr")
                    {
                        // The bsstbear column further down shows "S" when the field is filled and
                        // nothing otherwise, never the field's own text.
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xBetrag")
                    {                         
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bswaehrung")
                    {                        
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsstbear","S", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? "" : "S")
                    },
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                };
            }
            else if (LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 1 && !"ABKLJ".Contains(BelegTyp))
            {
                // Reached with cb_Beleg set, AnzeigeArt 1 and a non-empty BelegTyp outside A, B,
                // K, L and J: F or G from a non-BEKK caller, or other letters from any caller. The
                // last column, bsubelnr, stays empty when bsubeltyp is empty. Otherwise it shows
                // the short name from bfBelKalk.RowBelBez, a space, then bsubelnr if that is
                // filled.
                tableColumns = new List<TableColumnModel>
                {
                    #region Spalten Angebot Kursanmeldung
                    new TableColumnModel("bsbelnr")
                    {
                        // bsfaellig shows the due date when bsstbear is empty and the _tsg_66 text
                        // otherwise. xOffen shows something only for rows with bsstbear empty and
                        // bsoffen "R": bsopk when that is filled, else xOffen formatted as "0.0#".
                        // For example, 12 gives "12.0", 12.5 gives "12.5" and 3.456 gives "3.46".
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xStatus")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsgara")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xBetrag")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfaellig")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? oRow.GetDateTime("bsfaellig") : Resources._tsg_66)
                    },
                    new TableColumnModel("bszb")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xOffen")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") && oRow.GetString("bsoffen") == "R" ? (oRow.IsFieldEmpty("bsopk") ? oRow.GetDec("xOffen").ToString("0.0#") : oRow.GetString("bsopk")) : "")
                    },
                    new TableColumnModel("bstext")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = bstextfunc
                    },
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVKopf","V", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bshinweis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("FF_VKPREIS")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xNotiz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    #endregion
                    new TableColumnModel("bsubelnr"){
                        HorizontalAlignment =System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter= row => row.IsFieldEmpty("bsubeltyp") ? "" : bfBelKalk.RowBelBez(row, "V", "bsubeltyp", "","").BelegNameKurz + " " + ( row.IsFieldEmpty("bsubelnr") ? "" : row.GetString("bsubelnr") ) 
                    }
                };
            }
            else if (LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 1 && "ABKLJ".Contains(BelegTyp))
            {
                #region Spaltenspezification ADM-Ausgabe
                // Reached for A, B, K, L and J, and for an empty BelegTyp from non-BEKK callers.
                // Built in parts: number and date, one status column, the shared block, the
                // caller-specific columns, then bslangfrbem last.
                tableColumns = new List<TableColumnModel>
                {
                    new TableColumnModel("bsbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                };
                // "KL".Contains("") is true, so K, L and the empty type show bwstat. A, B and J
                // get the prefixed xStatus column.
                if ("KL".Contains(BelegTyp))
                {
                    tableColumns.Add(new TableColumnModel("bwstat", "St", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                }
                else
                {                           
                    // Puts "S" in front of the status when bsstbear is filled, so status "X"
                    // becomes "SX"; without bsstbear the status is shown as is.
                    tableColumns.Add(new TableColumnModel("xStatus", "St", ControlTypeCode.Text) 
                    { 
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? "" : "S") + ( oRow.GetString("xStatus") )
                    });
                }
                              
                // Shared block. The bsfbelnr getter joins bsfbeltyp and bsfbelnr with no
                // separator, so "X" and "1001" give "X1001", and it stays empty when bsfbelnr is
                // empty.
                tableColumns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("bssammstat")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsgara")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xBetrag")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bszb")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsgezahlt")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xOffen")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bstext")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = bstextfunc
                    },
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVKopf","V", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bshinweis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => ( oRow.IsFieldEmpty("bsfbelnr") ? "" : (oRow.GetString("bsfbeltyp") + oRow.GetString("bsfbelnr") ))
                    },
                    new TableColumnModel("FF_VKPREIS")
                    {
                        HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch
                    },                
                    new TableColumnModel("xNotiz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }                  
                });
                // EKKDBEL and KDBELEGBEEK callers get the xLfBelNr column built from xLfBelTyp and
                // the number; all other callers get bssperr and bskdtermin instead.
                if (VonFormular == "EKKDBEL" || VonFormular == "KDBELEGBEEK")
                {
                    // Empty when xLfBelNr is empty; otherwise the short name from
                    // bfBelKalk.RowBelBez for xLfBelTyp, a space, then the number.
                    tableColumns.Add(new TableColumnModel("xLfBelNr")
                    {
                        HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = row => row.IsFieldEmpty("xLfBelNr") ? "" : bfBelKalk.RowBelBez(row, "E", "xLfBelTyp","").BelegNameKurz + " " + ( row.IsFieldEmpty("xLfBelNr") ? "" : row.GetString("xLfBelNr") )
                    });
                }
                else 
                {
                    tableColumns.Add(new TableColumnModel("bssperr")
                    {
                        HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch
                    });
                    tableColumns.Add(new TableColumnModel("bskdtermin")
                    {
                        HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch
                    });
                }
                // Added after the caller-specific columns in every case of this branch.
                tableColumns.Add(new TableColumnModel("bslangfrbem")
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                });
                #endregion
            }
            else if (LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 2 && !isVKForm)
            {
                #region Artikelspezifische Anzeige/Detail
                // AnzeigeArt 2 with cb_Beleg for non-BEKK callers: xArtypAranummer, xArben,
                // xKCStueck and xVkpreis join the Beleg columns.
                tableColumns = new List<TableColumnModel>
                {
                    new TableColumnModel("bsbelnr")
                    {
                        // The xVkpreis text comes from FuncString.RowNtocG, which also receives
                        // the row's arvkdezB field. In this layout xOffen ignores bsstbear and
                        // bsopk and shows the "0.0#" value whenever bsoffen is "R".
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xStatus")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bssammstat")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },                
                    new TableColumnModel("bsgara")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArtypAranummer")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArben")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xKCStueck")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVkpreis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => FuncString.RowNtocG(oRow, "xVkpreis", "arvkdezB", false, false, false)
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVKopf", "V", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xOffen")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.GetString("bsoffen") == "R" ? oRow.GetDec("xOffen").ToString("0.0#") : "")
                    }
                };
                // Appended after the first block, so bskundennr always follows xOffen in this
                // layout.
                tableColumns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bstext")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = bstextfunc
                    },
                    new TableColumnModel("bshinweis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xNotiz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                });
                // An empty tSernr search field leaves sesernr out. A filled one puts sesernr just
                // before bsbeakz, so bsbeakz ends this group either way.
                if (pelveRel.Extensions.IsFieldEmpty(LookupRow, "tSernr"))
                {
                    tableColumns.Add(new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                }
                else
                {
                    tableColumns.Add(new TableColumnModel("sesernr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                    tableColumns.Add(new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                }
                // Same caller test as in the ABKLJ branch, but no columns are added for other
                // callers.
                if (VonFormular == "EKKDBEL" || VonFormular == "KDBELEGBEEK")
                {
                    tableColumns.Add(new TableColumnModel("xLfBelNr")
                    {
                        HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = row => row.IsFieldEmpty("xLfBelNr") ? "" : bfBelKalk.RowBelBez(row, "E", "xLfBelTyp").BelegNameKurz + " " + ( row.IsFieldEmpty("xLfBelNr") ? "" : row.GetString("xLfBelNr") )
                    });
                }
                // bsfil closes the list, after xLfBelNr when that was added.
                tableColumns.Add(new TableColumnModel("bsfil")
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                });
                #endregion
            }
            else if (LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 2 && isVKForm)
            {
                // BEKK version of the previous branch, without the xStatus, bssammstat, bsgara,
                // xVKopf, xOffen, bstext, bshinweis and xNotiz columns.
                tableColumns = new List<TableColumnModel>
                {
                    #region Artikelspezifische Anzeige/Detail
                    new TableColumnModel("bsbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArtypAranummer")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArben")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xKCStueck")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVkpreis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => FuncString.RowNtocG(oRow, "xVkpreis", "arvkdezB", false, false, false)
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                    #endregion
                };

                // Same tSernr rule as in the non-BEKK branch: sesernr only when that search field
                // is filled, always followed by bsbeakz.
                if (pelveRel.Extensions.IsFieldEmpty(LookupRow, "tSernr"))
                {
                    tableColumns.Add(new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                }
                else
                {
                    tableColumns.Add(new TableColumnModel("sesernr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                    tableColumns.Add(new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                }
                tableColumns.Add(new TableColumnModel("bsfil")
                {
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                });
            }
            else if (!LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 1 && isVKForm)
            {
                // Without cb_Beleg every layout starts with bsbeltyp, shown as the BelegName that
                // bfBelKalk.RowBelBez returns for the row.
                tableColumns = new List<TableColumnModel>
                {
                    #region Artikelspezifische Anzeige/Detail
                    new TableColumnModel("bsbeltyp")
                    {
                        // This BEKK layout applies the same "S" status prefix, bsfaellig and
                        // xOffen rules as the cb_Beleg branches above, and ends with bslangfrbem.
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = row => bfBelKalk.RowBelBez(row, "V", "bsbeltyp").BelegName
                    },
                    new TableColumnModel("bsbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xStatus", "St", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? "" : "S") + oRow.GetString("xStatus")
                    },
                    new TableColumnModel("bssammstat")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsgara")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xBetrag")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfaellig")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? oRow.GetDateTime("bsfaellig") : Resources._tsg_66)
                    },
                    new TableColumnModel("bszb")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xOffen")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") && oRow.GetString("bsoffen") == "R" ? (oRow.IsFieldEmpty("bsopk") ? oRow.GetDec("xOffen").ToString("0.0#") : oRow.GetString("bsopk")) : "")
                    },
                    new TableColumnModel("bstext")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = bstextfunc
                    },
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVKopf", "V", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bshinweis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },               
                    new TableColumnModel("FF_VKPREIS")
                    {
                        HorizontalAlignment= System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xNotiz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bslangfrbem")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                    #endregion
                };
            }
            else if (!LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 1 && !isVKForm)
            {
                // Non-BEKK, AnzeigeArt 1, no cb_Beleg: a short list ending with the bare "S"
                // column, bsbeakz and bsfil.
                tableColumns = new List<TableColumnModel>
                {
                    #region Artikelspezifische Anzeige/Detail
                    new TableColumnModel("bsbeltyp")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = row => bfBelKalk.RowBelBez(row, "V", "bsbeltyp").BelegName
                    },
                    new TableColumnModel("bsbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xBetrag")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },               
                    new TableColumnModel("bsstbear","S", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? "" : "S")
                    },
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                    #endregion
                };
            }
            else if (!LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 2 && !isVKForm)
            {
                // Non-BEKK, AnzeigeArt 2, no cb_Beleg: status and xArtypAranummer, xArben,
                // xKCStueck and xVkpreis together, followed by the optional sesernr and a common
                // tail.
                tableColumns = new List<TableColumnModel>
                {
                    #region Artikelspezifische Anzeige/Detail
                    new TableColumnModel("bsbeltyp")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = row => bfBelKalk.RowBelBez(row, "V", "bsbeltyp").BelegName
                    },
                    new TableColumnModel("bsbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xStatus", "St", ControlTypeCode.Text)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => (oRow.IsFieldEmpty("bsstbear") ? "" : "S") + oRow.GetString("xStatus")
                    },
                    new TableColumnModel("bssammstat")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },                  
                    new TableColumnModel("bsgara")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArtypAranummer")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArben")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xKCStueck")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVkpreis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => FuncString.RowNtocG(oRow, "xVkpreis", "arvkdezB", false, false, false)
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bstext")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = bstextfunc
                    },
                    new TableColumnModel("bshinweis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                    #endregion
                };

                // Unlike the cb_Beleg branches, an empty tSernr adds nothing here, and a filled
                // one adds sesernr before the common tail.
                if (!LookupRow.IsFieldEmpty("tSernr"))
                    tableColumns.Add(new TableColumnModel("sesernr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                // Common tail of this layout: bsbeakz, bsfil, then xNotiz.
                tableColumns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xNotiz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                });
            }
            else if (!LookupRow.GetBool("cb_Beleg") && AnzeigeArt == 2 && isVKForm)
            {
                // BEKK, AnzeigeArt 2, no cb_Beleg: like the non-BEKK variant but without xStatus,
                // bssammstat, bsgara, bstext, bshinweis and xNotiz.
                tableColumns = new List<TableColumnModel>
                {
                    #region Artikelspezifische Anzeige/Detail
                    new TableColumnModel("bsbeltyp")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = row => bfBelKalk.RowBelBez(row, "V", "bsbeltyp").BelegName
                    },
                    new TableColumnModel("bsbelnr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel(vkDatumSpalte, "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArtypAranummer")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xArben")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xKCStueck")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("xVkpreis")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                        CustomValueGetter = oRow => FuncString.RowNtocG(oRow, "xVkpreis", "arvkdezB", false, false, false)
                    },
                    new TableColumnModel("bswaehrung")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bskundennr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("adname2")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                    #endregion
                };
                
                if (!pelveRel.Extensions.IsFieldEmpty(LookupRow, "tSernr"))
                    tableColumns.Add(new TableColumnModel("sesernr")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    });
                tableColumns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("bsbeakz")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsfil")
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                });
            }
            // Applies after whichever branch ran, so with the flag on the three termin date
            // columns always come last.
            if (fenvoBex.Global.ExtraVerkaufTermine.Value)
            {
                tableColumns.AddRange(new List<TableColumnModel>
                {
                    new TableColumnModel("bsTermStart", "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsTermFertig", "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    },
                    new TableColumnModel("bsTermVersand", "", ControlTypeCode.Date)
                    {
                        HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch
                    }
                });
            }
            return tableColumns;
        }

        private void GetBelegAnzeigeArt()
        {
            // Both outputs start over on every call, so nothing from a previous search decides
            // this one.
            SucheNichtLehr = false;
            BelegTyp = string.Empty;
            // tbelegnr stays 0 in text mode, because only the else branch reads it; text-mode
            // entries are judged through tbelegtyp instead.
            int tbelegnr = 0;
            bool bellok = false;
            string tbelegtyp = "";
            // The same setting made tBelegNr a Text control in Init, so the field is read as a
            // string here and as an int otherwise.
            if (ExeStart.DDve._ve871VkBelegeSuchenMitBelegart)
            {
                tbelegtyp = LookupRow.Field<string>("tbelegnr");
                // A leading letter marks a typed entry. "X123" gives BelegTyp "X" and tbelegtyp
                // "X1". "123" keeps BelegTyp empty, while tbelegtyp stays "123". "X" alone gives
                // "X" for both.
                var tbelnrIsString = !string.IsNullOrEmpty(tbelegtyp) && Char.IsLetter(tbelegtyp[0]);
                if (tbelnrIsString)
                {
                    BelegTyp = tbelegtyp.Substring(0, 1);
                    tbelegtyp = tbelegtyp.Substring(0, Math.Min(2, tbelegtyp.Length));
                }
            }
            else
            {
                // In number mode the entry is read as an int, and no type letter is derived.
                tbelegnr = LookupRow.Field<int>("tbelegnr");
            }
            // BelegTyp is cleared at the start of this method, so only a type found in this
            // search counts here.
            if (!string.IsNullOrWhiteSpace(BelegTyp))
                 bellok = true;    
            else if (LookupRow.GetBool("cb_Beleg"))
            {
                // Without a typed letter the checked combo decides. Any value other than "U*" sets
                // bellok. Ax, Ay and Az map BelegTyp to "A", and other values leave it empty.
                string cb_belegart = LookupRow.Field<string>("cb_BelegArt");
                bellok = cb_belegart != "U*";
                BelegTyp = cb_belegart == "Ax" || cb_belegart == "Ay" || cb_belegart == "Az" ? "A" : "";           
            }

            // Read once and used twice. Values 1, 2 and 5 send the search to AnzeigeArt 2 unless a
            // number with bellok is given. Values 3, 4, 6 and 7 set SucheNichtLehr when every
            // other field is empty.
            var vorb = LookupRow.Field<int>("cb_Vorb");

            // Operator precedence groups this as (tbelegnr > 0 & bellok) || (...). AnzeigeArt 1
            // needs either a positive number with bellok, or all listed fields empty with cb_Vorb
            // outside 1, 2 and 5 and cb_Datumt clear. Text-mode input never meets the first part,
            // because tbelegnr stays 0 there.
            if (tbelegnr > 0 & bellok ||
                (
                    LookupRow.IsFieldEmpty("tmanummer") && LookupRow.IsFieldEmpty("tmaname") && LookupRow.IsFieldEmpty("tSernr") &&
                    LookupRow.IsFieldEmpty("tPaket") && LookupRow.IsFieldEmpty("tschecknr") && LookupRow.IsFieldEmpty("tmakat") && LookupRow.IsFieldEmpty("tHerst") && LookupRow.IsFieldEmpty("tKdArtNr") &&
                    (vorb != 1 && vorb != 2 && vorb != 5) && 
                    !LookupRow.GetBool("cb_Datumt")
                )
               )
            {
                #region Beleg-Suche aufgrund Angabe eines Verkaufsbelegs ODER keine Angabe
                // Whether this search counts as narrowed is decided below from what else was
                // entered.
                AnzeigeArt = 1;
                // Only when neither a number nor any typed text was entered is tUrbelegnr
                // consulted and the empty-form test made.
                if (tbelegnr == 0 && string.IsNullOrWhiteSpace(tbelegtyp))
                {
                    string tbelegtyp2 = "";
                    int tbelegnr2;
                    if (ExeStart.DDve._ve871VkBelegeSuchenMitBelegart)
                    {
                        // Same text-mode parsing for tUrbelegnr: a leading letter becomes
                        // tbelegtyp2, and GetBelNr turns the entry into number text for TryParse.
                        // Text that does not parse leaves tbelegnr2 at 0.
                        string tekbeleg = LookupRow.Field<string>("tUrbelegnr");
                        var tekbelegIsString = !string.IsNullOrEmpty(tekbeleg) && Char.IsLetter(tekbeleg[0]);
                        if (tekbelegIsString)
                        {
                            tbelegtyp2 = tekbeleg.Substring(0, 1);
                            tekbeleg = pelveRel.Extensions.GetBelNr(tekbeleg).ToString();
                        }
                        int.TryParse(tekbeleg, out tbelegnr2);
                    }
                    else
                    {
                        tbelegnr2 = LookupRow.Field<int>("tUrbelegnr");
                    }
                    // A positive number without a typed letter takes the first character of
                    // cb_Urbelegart as its type. A blank combo, or a number of 0 or less, leaves
                    // tbelegtyp2 empty.
                    if (string.IsNullOrWhiteSpace(tbelegtyp2) && tbelegnr2 > 0)
                    {
                        string s = LookupRow.Field<string>("cb_Urbelegart");
                        if (!string.IsNullOrWhiteSpace(s))                   
                            tbelegtyp2 = s.Substring(0, 1);
                    }     
                    // True only when no second type was derived and every listed field is empty;
                    // these are fields the outer condition did not already test.
                    bool alleFelderLeer = string.IsNullOrWhiteSpace(tbelegtyp2) &&
                        LookupRow.IsFieldEmpty("tEkBeleg") &&
                        LookupRow.IsFieldEmpty("tbeakz") &&
                        LookupRow.IsFieldEmpty("tFil") &&
                        LookupRow.IsFieldEmpty("tZb") &&
                        LookupRow.IsFieldEmpty("cb_datum") &&
                        LookupRow.IsFieldEmpty("cb_Edatum") &&
                        LookupRow.IsFieldEmpty("tText") &&
                        LookupRow.IsFieldEmpty("tBestNr") &&
                        LookupRow.IsFieldEmpty("tEingNr") &&
                        LookupRow.IsFieldEmpty("tSammRmaNr") &&
                        LookupRow.IsFieldEmpty("tExtRef") &&
                        LookupRow.IsFieldEmpty("tExtRef");
                    // Worked case: cb_Beleg is checked with a value other than U*, nothing is
                    // typed, cb_Vorb is 0 and cb_Datumt is clear. AnzeigeArt becomes 1 and
                    // alleFelderLeer is true, so SucheNichtLehr stays false and
                    // LookupCommand_Execute asks for a data limit. With cb_Vorb at 3 instead,
                    // SucheNichtLehr is set and the question is skipped.
                    if (!alleFelderLeer || vorb == 3 || vorb == 4 || vorb == 6 || vorb == 7)
                    {
                        SucheNichtLehr = true;
                    }
                }
                else
                {                                                          
                    // A given number or any typed entry always counts as narrowing.
                    SucheNichtLehr = true;
                }
                #endregion
            }
            else
            {                
                #region Anzeige bei Angabe eines bestimmten Artikels bzw. BelegTypes
                // Reached when any of the listed fields is filled, cb_Vorb is 1, 2 or 5, or
                // cb_Datumt is checked, without a qualifying number. Such searches never ask for a
                // data limit.
                AnzeigeArt = 2;
                SucheNichtLehr = true;
                #endregion
            }

            // A filled tprojekt or tmanummer always counts as narrowing, even when every other
            // field is empty.
            if (!LookupRow.IsFieldEmpty("tprojekt") || !LookupRow.IsFieldEmpty("tmanummer"))
                SucheNichtLehr = true;
        }

        private string PrepareBelegArtComboBox()
        {
            // Unlisted codes, including the default BEVK and BEKK, fall through to _avBelegArt;
            // the BSVK label shares that default case.
            switch (VonFormular)
            {
                case "STDOKD":
                return "_avDoBelegArt";

                case "STDOLF":
                return "_aeBelegArt";

                case "VSABWUPS_L":
                return "_aUpsLBelegArt";
                   
                case "BSVK":                    
                default:
                return "_avBelegArt";
            }        
        }

        private void LagerValueChanged()
        {
            // Checked: tLager gets the workstation's _wslager value and SetDisablingState receives
            // false. Unchecked: tLager gets the Bezeichnung of the first entry of
            // GetAlleLaeger(false) whose MandantenNr equals nAktiverMandant, and SetDisablingState
            // receives true.
            if (LookupRow.GetBool("cb_Lager"))
            {
                LookupRow.SetField<string>("tLager", ExeStart.DDws._wslager);
                SetDisablingState(false, "tLager", "Panel5", true);
            }
            else
            {               
                   // When no entry matches, the field gets an empty string rather than the null
                   // that FirstOrDefault would return.
                   var result = from n in ExeStart.DDlag.GetAlleLaeger(false) where ExeStart.DDman.nAktiverMandant == n.MandantenNr select n.Bezeichnung;
                   bool hasRows = result.Any();
                   if (hasRows) 
                       LookupRow.SetField<string>("tLager", result.FirstOrDefault());
                   else                   
                       LookupRow.SetField<string>("tLager", "");
                   
                SetDisablingState(true, "tLager", "Panel5", true);
            }
            // Raised once for both cases, so listeners reread the row.
            OnPropertyChanged(nameof(LookupRow));
        }       
            
        private void FilialeControlPrufen()
        {
            // A non-blank CFILIALE is always written to tFil, overriding the WEMO clear in
            // PrepareLookUpControls. The field is then disabled unless _vb_EkSuchFil is set.
            if (!string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILIALE))
            {
                LookupRow.SetField<string>("tfil", ExeStart.DDfil.CFILIALE);
                if (!ExeStart.DDvbkenn._vb_EkSuchFil)
                    LookupControls.Single(x => x.Name == "Panel2").Controls.Single(x => x.Name == "tFil").IsDisabled = true;
            }
            // With LFILIALENDA false, tFil is disabled regardless of CFILIALE, and cb_Vorb loses
            // the _tcbinabwauflinfiliale entry.
            if (!ExeStart.DDfil.LFILIALENDA)
            {
                // Single throws unless LookupControls holds exactly one Panel2 with exactly one
                // tFil inside it, as Init's layout provides.
                LookupControls.Single(x => x.Name == "Panel2").Controls.Single(x => x.Name == "tFil").IsDisabled = true;
                var cb_Vorb = GetControl("cb_Vorb", "", true);
                // Except works as a set difference, so besides removing that entry it also
                // collapses any repeated captions in the list.
                cb_Vorb.ListValues = DDlistCap.GetListCap("_aBsvkVorbestellt").Except(new string[] { Resources._tcbinabwauflinfiliale }).ToArray();
            }
            // Notifies listeners that the row's tfil value may have changed.
            OnPropertyChanged(nameof(LookupRow));
        }

        private void DatumValueChanged(string chkbx, string von, string bis, string panel)
        {
            // Both dates receive the inverse of the check box: checking cb_Datum passes false for
            // tDatumV and tDatumB, and clearing it passes true.
            SetDisablingState(!LookupRow.GetBool(chkbx), von, panel, true);
            SetDisablingState(!LookupRow.GetBool(chkbx), bis, panel, true);
        }

        private void SelectedValueVorbereiten()
        {
            // Runs only with at least one result row, and reads the row that SelectedRowView
            // points at.
            if (Table.DataView.Count> 0)
            {
                // Captured before the re-query below, so the later reads of bsbeltyp, bsbelnr and
                // the keys use the chosen row even though Table.DataView then holds the re-query's
                // result.
                var row = SelectedRowView.Row;

                int belid = row.GetInt("bsbelid");
                string xBelIdKopf = row.GetString("xBelIdKopf");
                // These three helper fields are set only around the base search below. The columns
                // were added in PrepareLookUpControls as bellok, belegid and vonvo, and the column
                // lookup still finds them despite the different letter case.
                LookupRow.SetField("belLok", true);
                LookupRow.SetField("belegID", belid);
                LookupRow.SetField("vonVo", VonFormular);

                // Calls the base implementation directly, so the override's GetBelegAnzeigeArt,
                // PrepareTable and BsForm/Positions updates do not run; Positions still holds the
                // table from the listing search.
                base.LookupCommand_Execute(null);
                // belLok and belegID go back to DBNull right after, so a later listing search runs
                // without them; vonVo keeps VonFormular.
                LookupRow["belLok"] = DBNull.Value;
                LookupRow["belegID"] = DBNull.Value;

                // The re-query's first row carries the verdict: elOk, plus ecMessage when elOk is
                // false.
                bool elOk = Table.DataView.Table.Rows[0].Field<bool>("elOk");

                if (elOk)
                {
                    // Only BEVK and BEKK callers add LagerPruefen over the Positions rows whose
                    // xBelIdKopf matches the chosen row; other callers keep the re-query's elOk.
                    switch (VonFormular)
                    {
                        case "BEVK":
                        case "BEKK":
                        elOk = dnView.Services.BfService.LagerPruefen(Positions, "xLager", r => r.GetString("xBelIdKopf") == xBelIdKopf);
                        break;
                    }

                    if (elOk)
                    {                                              
                        var bsbelid = row.GetInt("bsbelid");
                        // The type letter and the number are joined without a separator.
                        var xBeltypXBelnr = $"{row.GetString("bsbeltyp")}{row.GetInt("bsbelnr")}";
                        var bskundennr = row.GetInt("bskundennr");
                        var bsmankey = row.GetInt("bsmankey");
                        var bskdmankey = row.GetInt("bskdmankey");

                        var cb_BelegArt = LookupRow.GetString("cb_BelegArt");

                        // Packed in this order: bsbelid, type plus number, bskundennr, bsmankey,
                        // bskdmankey, then the combo value. For example, 42, "X1001", 555, 1, 1
                        // and "Ax" give "42;X1001;555;1;1;Ax".
                        var items = new List<string>() { bsbelid.ToString() , xBeltypXBelnr, bskundennr.ToString(), bsmankey.ToString(), bskdmankey.ToString(), cb_BelegArt };
                        // The packed value goes into bsxk of the re-query's first row. The
                        // selection is then pointed at that row and that single column, so the
                        // selected value is this one string.
                        Table.DataView.Table.Rows[0]["bsxk"] = string.Join(";", items);
                        SelectedValueColumnNames = new System.Collections.Specialized.StringCollection { "bsxk" };
                        SelectedRowView = Table.DataView.Table.DefaultView[0];
                        User.CanSelect = true;
                    }
                }
                else
                {
                    // The re-query's message is shown as a warning, and selection is blocked.
                    string msg = Table.DataView.Table.Rows[0].Field<string>("ecMessage");
                    Dialog.Warning = msg;
                    User.CanSelect = false;                   
                }
            }
        }

        /// <summary>
        /// Checking cb_Beleg passes false for cb_BelegArt in Panel1; clearing it passes true.
        /// </summary>
        private void BelegCheckBox() => SetDisablingState(!LookupRow.GetBool("cb_Beleg"), "cb_BelegArt", "Panel1", true);        
    }
}
