/*
 * Builds a lookup dialog that searches purchase-side documents and returns the chosen one as a
 * single packed key. Init lays out the filter controls in two columns and picks the document-type
 * list from the first parameter. It also registers callbacks that the base class runs after the
 * table loads, when a lookup-row column changes, and before a row is selected. Each search
 * recomputes AnzeigeArt from the filters and asks for a row limit when too few criteria are set.
 * It then rebuilds the grid columns for that mode, runs the base search and keeps the result in
 * BsForm. Selection reruns the base search for the one chosen document, reads an ok flag and a
 * message from the first result row, and writes the semicolon-joined "bsxk" value that is handed
 * back.
 */
using dnView.ViewModels.Dialogs;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows;
using dnI18n;
using pelveRel;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;

namespace dnView.ViewModels.Liforms
{
    /// <summary>
    /// Lookup view model whose state lives in LookupRow (filter values), Table (grid columns and
    /// results), AnzeigeArt (current display mode) and BsForm (last result table).
    /// </summary>
    public sealed class BsekkopfViewModel : BaseLiformViewModel
    {
        /// <summary>
        /// Sets up window, controls, table and callbacks, but fills no lookup-row values itself;
        /// those are set later in AfterTableIsLoaded, once LookupRow exists.
        /// </summary>
        public override void Init(object parameter)
        {
            //bsekkopf 3 18 30
            PreSelectedValue = parameter;

            #region Window

            Window.Id = "bsekkopf";
            Window.Title = dnI18n.Properties.Resources._twtbsek;
            Window.IsDetailVerticalScrollBarEnabled = true;

            #endregion Window

            #region LookupControls

            // Upper-cased so that the case labels in PrepareBelegArtComboBox and the "STDOLF",
            // "BEEK" and "KAEINL" comparisons match whatever case the caller used.
            string vonWo = ParameterService.GetValueFromParamByNumberAsString(parameter, 1).ToUpper(); //bs
            // Starting display mode. Before any search it is only used in PrepareLookUpControls,
            // as a position in the document-type key list, so it must be lower than that list's
            // length or ElementAt throws. Every search then overwrites it in GetBelegAnzeigeArt.
            AnzeigeArt = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2); //3
            int defaultSucheWie = ParameterService.GetValueFromParamByNumberAsInt(parameter, 3); //18

            // Left column of the filter area; panels group a checkbox or combo box with the fields
            // it controls, and several handlers later address child controls through their panel
            // name.
            List<ControlModel> lookupControlsColumn0 = new List<ControlModel>
            {
                new ControlModel("Panel1", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_Beleg", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbbeleg, value: true),
                    new ControlModel("cb_BelegArt", ControlTypeCode.StringComboBox),
                    new ControlModel("tBelegNr", ControlTypeCode.NumericTextBox),
                    new ControlModel("tBelegNrStr", isVisible: false),
                    new ControlModel("tBeakz", ControlTypeCode.NumericTextBox, tableKind: "tabbea")
                })
                ,
                new ControlModel("Panel2", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_UrbelegArt", ControlTypeCode.ComboBox, dnI18n.Properties.Resources._tsg_70, valueConverter: new dnView.Converters.ListZeroIndexConverter("_aeUrBelegart")),
                    new ControlModel("tUrbelegNr", ControlTypeCode.NumericTextBox),
                    new ControlModel("tFil", tableKind: "kofil")
                })
                ,
                new ControlModel("tText", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_2136)
                ,
                new ControlModel("Panel3", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_makat", ControlTypeCode.ComboBox,dnI18n.Properties.Resources._tsg_170, valueConverter:new dnView.Converters.ListZeroIndexConverter("_ahPosArt")),
                    new ControlModel("tMaNummer",ControlTypeCode.AutoCompleteTextBox,tableKind:"ael"),
                    new ControlModel("tManame")
                })
                ,
                new ControlModel("Panel4", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_Lager", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcblager),
                    new StockControlModel("tLager", StockTypeCode.Stock, value:ExeStart.DDws._wslager)
                })
                ,
                new ControlModel("tMaKat", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_37,tableKind: "kokatar"),
                new ControlModel("tHerst", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_429,tableKind: "koherst"),
                new ControlModel("tNummer", ControlTypeCode.NumericTextBox, dnI18n.Properties.Resources._tsg_168,tableKind:"sulf"),
                new ControlModel("Panel5", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_Positionen", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbpositionen, isDisabled: true),
                    new ControlModel("cb_ohneStorno", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbohnestorno),
                    new ControlModel("cb_mitRechnung", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbmitrechnung),
                    new ControlModel("cb_offen", ControlTypeCode.CheckBox, "nur offene anzeigen")
                })
            };

            // Right column: date ranges that start disabled until their checkbox is ticked, plus
            // single-value filters.
            List<ControlModel> lookupControlsColumn1 = new List<ControlModel>
            {
                new ControlModel("Panel6", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_Datum", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbzeitraum),
                    new ControlModel("tDatumV", ControlTypeCode.DatePicker, isDisabled: true),
                    new ControlModel("tDatumB", ControlTypeCode.DatePicker, isDisabled: true)
                })
                ,
                new ControlModel("Panel7", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_DatumT", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbtermin),
                    new ControlModel("tDatTerminV", ControlTypeCode.DatePicker, isDisabled: true),
                    new ControlModel("tDatTerminB", ControlTypeCode.DatePicker, isDisabled: true)
                })
                ,
                new ControlModel("Panel8", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_EDatum", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcberstellt),
                    new ControlModel("tEdatumV", ControlTypeCode.DatePicker, isDisabled: true),
                    new ControlModel("tEdatumB", ControlTypeCode.DatePicker, isDisabled: true)
                })
                ,
                new ControlModel("tprojekt", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_798, tableKind: "koproj"),
                new ControlModel("tRmaNr", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_972),
                new ControlModel("Panel9", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("cb_KdBelTyp", ControlTypeCode.ComboBox, dnI18n.Properties.Resources._tsg_1366, valueConverter: new dnView.Converters.ListZeroIndexConverter("_aeKdBelegArt")),
                    new ControlModel("tKdBelNr", ControlTypeCode.NumericTextBox)
                })
                ,
                new ControlModel("tSerNr", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_1180),
                new ControlModel("tschecknr", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_702),
                new ControlModel("tLsNr", ControlTypeCode.TextBox, dnI18n.Properties.Resources._tsg_252),
            };

            // Marks every right-column control with column index 1 before the two lists are
            // merged, so the single LookupControls list still lays out as two columns.
            ControlModelService.SetControlModelListColumnIndex(lookupControlsColumn1, 1);

            lookupControlsColumn0.AddRange(lookupControlsColumn1);
            LookupControls = lookupControlsColumn0;

            //Quickfilter
            string arrayName = PrepareBelegArtComboBox(vonWo);

            #endregion LookupControls

            #region TableModel

            // Starts with no columns; PrepareTable fills them in only when a search runs, because
            // the column set depends on the display mode computed at that time.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>(),
                FilterValue = arrayName
            };

            #endregion TableModel

            #region FooterControls

            // The footer button carries the "#DETAIL#" id that the base class uses to find its
            // action.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("BtnDetail", ControlTypeCode.Button, dnI18n.Properties.Resources._tpbdetail, id: "#DETAIL#")
            };

            #endregion FooterControls

            #region Functions for ViewModelBase

            // Runs once the base class has built LookupRow. The column-change handler is attached
            // only at the end, so the many SetField calls in PrepareLookUpControls do not fire the
            // checkbox handlers; that is why that method enables the date control itself.
            AfterTableIsLoaded = () => //Nach PrepareTable aufgerufen
            {
                // Branch filter first, so the branch value and its disabled state are in place
                // before the rest of the defaults are set.
                FilialeControlPrufen();

                PrepareLookUpControls(vonWo, arrayName);

                // From here on, every column change in the lookup row goes through
                // DataColumnChanged to the switch below.
                LookupRow.Table.ColumnChanged += DataColumnChanged;
            };

            // Dispatches by column name so that ticking a checkbox or changing the document type
            // at once updates which dependent controls are enabled, visible or cleared.
            AfterDataColumnIsChanged = x =>
            {
                switch (x.Column.ColumnName)
                {
                    // A new document type can switch between the numeric and the text
                    // document-number field and enables or clears the check-number and open-only
                    // filters.
                    case "cb_belegart":
                        RefreshGrid();
                        break;

                    case "cb_beleg":
                        CheckBoxBeleg();
                        break;

                    case "cb_lager":
                        LagerValueChanged();
                        break;

                    case "cb_datum":
                        ZeitRaumValueChanged();
                        break;

                    case "cb_datumt":
                        TerminValueChanged();
                        break;

                    case "cb_edatum":
                        ErstelltValueChanged();
                        break;
                }
            };
            // Runs before the base class completes a selection; it may cancel the selection by
            // setting User.CanSelect to false.
            BeforeSelectCommandIsExecuted = () => //Vor Selektion der Zeile aufgerufen
            {
                SelectedValueVorbereiten(vonWo);
            };

            #endregion Functions for ViewModelBase
        }

        /// <summary>
        /// Maps the caller key to the name of the caption list that fills the document-type combo
        /// box. For example, "STDOLF" and "HDMAINEK" share "_aeBelegArt", and an empty or unknown
        /// key falls to "_aeBelegArtRg".
        /// </summary>
        private string PrepareBelegArtComboBox(string vonWo)
        {
            string arrayName;

            switch (vonWo)
            {
                case "STDOKD":
                    arrayName = "_avDoBelegArt";
                    break;

                case "STDOLF":
                case "HDMAINEK":
                    arrayName = "_aeBelegArt";
                    break;

                case "VSABWUPS_L":
                    arrayName = "_aUpsLBelegArt";
                    break;

                case "SERE":
                    arrayName = "_aSerEkBelegArt";
                    break;

                default:
                    arrayName = "_aeBelegArtRg";
                    break;
            }

            return arrayName;
        }

        /// <summary>
        /// Order matters: the display mode must be known before PrepareTable builds columns for it,
        /// and columns must be set before the base search fills the grid.
        /// </summary>
        protected override void LookupCommand_Execute(object parameter)
        {
            //Anzeigeart bestimmen
            GetBelegAnzeigeArt();

            // A search with enough criteria runs directly; otherwise the user is asked for a row
            // limit first and may cancel the whole search.
            if (SucheNichtLehr()) //Wenn nicht lehr gesucht wird
            {
                //TableColums für Lookup ändern
                PrepareTable();

                base.LookupCommand_Execute(parameter);
            }
            else
            {
                if (DialogService.ShowDataLimitQuestion(null, null, out DataLimitInfo dataLimitInfo))
                {
                    //TableColums für Lookup ändern
                    PrepareTable();

                    // The limit travels to the search as the extra lookup-row column "emptySuch",
                    // which AddExtraFilterToLookupRow added. It is reset to 0 right after, so
                    // later searches, including the selection search, run without it.
                    LookupRow.SetField("emptySuch", dataLimitInfo.DataLimit);
                    base.LookupCommand_Execute(parameter);
                    LookupRow.SetField("emptySuch", 0);
                }
            }
            // BsForm keeps the last result table for the stock permission check in
            // SelectedValueVorbereiten; it is left as it was if no view was produced.
            if (Table.DataView != null)
            {
                BsForm = Table.DataView.Table;
            }
        }

        /// <summary>
        /// Returns true when the filters are specific enough to search without a row limit. With
        /// document type "R" any one of seven fields is enough; for example, only tFil filled gives
        /// true, and nothing filled gives false.
        /// </summary>
        private bool SucheNichtLehr()
        {
            bool isRechnung = LookupRow.GetString("cb_belegart") == "R";
            bool ret = false;

            if (!isRechnung)
            {
                // For other types the result is true when the outer condition fails. Inside it, a
                // document number always gives true; without one, the original-document number,
                // tbeakz or either of two date checkboxes must be set.
                if (!LookupRow.IsFieldEmpty("tbelegnr", "cb_Beleg") || LookupRow.IsFieldEmpty("tmanummer", "tmaname", "tSernr", "tHerst", "tmakat", "tRmaNr", "cb_Datumt"))
                {
                    //nur mit Beleg gesucht, also nicht lehr
                    if (LookupRow.IsFieldEmpty("tbelegnr"))
                    {
                        if (!LookupRow.IsFieldEmpty("tUrbelegnr")) ret = true;
                        if (!LookupRow.IsFieldEmpty("tbeakz")) ret = true;
                        if (!LookupRow.IsFieldEmpty("cb_datum")) ret = true;
                        if (!LookupRow.IsFieldEmpty("cb_Edatum")) ret = true;
                    }
                    else //mit tbelegnr gibt es immer eine Suche, nicht mehr lehr
                    {
                        ret = true;
                    }
                }
                else
                {
                    ret = true;
                }
            }
            else
            {
                if (!LookupRow.IsFieldEmpty("tbelegnr")) ret = true;
                if (!LookupRow.IsFieldEmpty("tbeakz")) ret = true;
                if (!LookupRow.IsFieldEmpty("cb_datum")) ret = true;
                if (!LookupRow.IsFieldEmpty("tNummer")) ret = true;
                if (!LookupRow.IsFieldEmpty("tschecknr")) ret = true;
                if (!LookupRow.IsFieldEmpty("cb_OhneStorno")) ret = true;
                if (!LookupRow.IsFieldEmpty("tFil")) ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Fills the document-type combo box and sets the startup defaults (stock, branch, date
        /// range, combo indexes). It also adds the hidden filter columns before any search can use
        /// them.
        /// </summary>
        private void PrepareLookUpControls(string vonWo, string arrayName)
        {
            //Jeweilige BelegArt ControlZugriff
            List<string> cbBelegArtList = dnI18n.DDlistCap.GetListCap(arrayName).ToList();
            // Keys run parallel to the captions: position n of both lists is the same document
            // type, and the converter and the default selection below depend on that alignment.
            List<string> cbBelegArtTabFieldList = dnI18n.DDlistCap.ListStringKeysForListCaption[arrayName].ToList();

            ControlModel cbBelegArt = GetControl("cb_BelegArt", "Panel1", true);

            if (vonWo == "STDOLF")
            {
                // When the license check passes, two extra types are appended, one caption and one
                // key each, which keeps both lists the same length.
                if (ExeStart.DDdspath.LizLeft("INTERSEROH Dienst"))
                {
                    cbBelegArtList.Add("QB - " + dnI18n.Properties.Resources._tmneknbq);
                    cbBelegArtList.Add("QW - " + dnI18n.Properties.Resources._tmneknfq);

                    cbBelegArtTabFieldList.Add("BQ");
                    cbBelegArtTabFieldList.Add("FQ");
                }
            }


            // The converter translates between a displayed caption and its key by shared array
            // position, so the row stores keys such as "R" while the user sees captions.
            cbBelegArt.ValueConverter = new dnView.Converters.BaseListStringToStringConverter()
            {
                ListValues = cbBelegArtList.ToArray(),
                ListValuesTabFeld = cbBelegArtTabFieldList.ToArray()
            };

            cbBelegArt.ListValues = cbBelegArtList;
            // Default document type by position; for example AnzeigeArt 3 selects the fourth key
            // of the list.
            LookupRow.SetField("cb_BelegArt", cbBelegArtTabFieldList.ElementAt(AnzeigeArt));

            // Only this local copy changes; the captured vonWo used later for selection keeps its
            // original empty value.
            if (string.IsNullOrWhiteSpace(vonWo))
            {
                vonWo = "BEEK";
            }

            if (vonWo == "BEEK")
            {
                if (ExeStart.DDws._wsbsekbea)
                {
                    // Pre-fills the handler filter from workstation settings and shows the name
                    // beside the number.
                    LookupRow.SetField("tBeakz", ExeStart.DDws._wsbnummer);
                    LookupControls.Single(x => x.Name == "Panel1").Controls.Single(x => x.Name == "tBeakz").AdditionalText = ExeStart.DDws._wsbname;
                }
                if (ExeStart.DDws._wsbsektage > 0)
                {
                    // With _wsbsektage = 7 the range runs from now minus 8 days to now. The date
                    // checkbox is ticked directly, and because the change handler is not attached
                    // yet, the from-date control is enabled here by hand.
                    LookupRow.SetField("tDatumV", DateTime.Now.AddDays(-(ExeStart.DDws._wsbsektage + 1)));
                    LookupRow.SetField("tDatumB", DateTime.Now);
                    LookupRow.SetField("cb_Datum", true);
                    SetDisablingState(false, "tDatumV", "Panel6");
                }
            }


            // filiale holen
            if (ExeStart.DDve._ve1545LagerAusFiliale && !string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILLAGERVK))
            {
                // Only the label next to the stock field changes here; the field value keeps the
                // workstation stock given when the control was created.
                LookupControls.Single(x => x.Name == "Panel4").Controls.Single(x => x.Name == "tLager").AdditionalText = ExeStart.DDfil.CFILLAGERVK;
            }
            else
            {
                LookupControls.Single(x => x.Name == "Panel4").Controls.Single(x => x.Name == "tLager").AdditionalText = ExeStart.DDws._wslager;
            }

            // Index 0 of each zero-index combo box is the default entry.
            LookupRow.SetField("cb_UrbelegArt", 0);
            LookupRow.SetField("cb_makat", 0);
            LookupRow.SetField("cb_KdBelTyp", 0);

            //Controls richtig stellen und setzen
            RefreshGrid();

            //LookupRow um einen Filter erweitern
            AddExtraFilterToLookupRow();

            // For this project value, several item and project filters are hidden entirely.
            if (ExeStart.DDdspath._ds_Projekt == "DSFINA")
            {
                SetVisibleState(false, "tNummer");
                SetVisibleState(false, "tMaNummer", "Panel3");
                SetVisibleState(false, "tprojekt");
                SetVisibleState(false, "tMaKat");
                SetVisibleState(false, "tZb");
                
            }
        }

        /// <summary>
        /// Returns the grid columns for the current AnzeigeArt. Modes 1 and 2 list documents, modes
        /// 3 and 4 list document positions, and modes 8 and 9 add due-date and payment columns. Any
        /// other value gives an empty list.
        /// </summary>
        private IList<TableColumnModel> CreateTableColumns()
        {
            List<TableColumnModel> tableColumns = new List<TableColumnModel>();

            // One setting decides whether the date column shows the creation date or the document
            // date.
            string nameDatCol = ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "lbedatum" : "lbdatum";

            // Status text by precedence: the resource text when lbstbear is set, another resource
            // text when lberled is set, else lbstatkz, else lbantwort.
            Func<DataRow, object> xStorno = row =>
                    !row.IsFieldEmpty("lbstbear") ? dnI18n.Properties.Resources._tsg_66 ://Erledigt
                    !row.IsFieldEmpty("lberled") ? dnI18n.Properties.Resources._tsg_2113 ://Erledigt
                    !row.IsFieldEmpty("lbstatkz") ? row.GetString("lbstatkz") ://storniert???
                    row.GetString("lbantwort"); //storniert???
            // Text field end-trimmed, followed by the order date as a short date when one exists,
            // else just the text and a trailing space.
            Func<DataRow, object> xFeldBezug = row => row.GetStringEndTrimmed("lbtext") + " " + (!row.IsFieldEmpty("lbbestdat") ? row.GetDateTime("lbbestdat").Value.ToShortDateString() : string.Empty);
            // Short name of the original document type followed by its number, or only the type
            // name when there is no number.
            Func<DataRow, object> xUbelegnr = row => $"{pelveRel.bfBelKalk.RowBelBez(row, "E", "lbubeltyp").BelegNameKurz} {(row.IsFieldEmpty("lbubelnr") ? "" : row.GetString("lbubelnr"))}";

            // Without the cb_Beleg filter, modes 1, 2 and 4 put a document-type column first,
            // because the results can then mix several types.
            switch (AnzeigeArt)
            {
                case 1:
                    if (LookupRow.GetBool("cb_Beleg"))
                    {
                        //Normalmodus 7
                        tableColumns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("lbbelnr"),
                            new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                            new TableColumnModel("XSTORNO,", getter: xStorno),
                            new TableColumnModel("lbekpreis"),
                            new TableColumnModel("lbwaehrung"),
                            new TableColumnModel("lbliefnr"),
                            new TableColumnModel("adname2"),
                            new TableColumnModel("lrbelegnr"),
                            new TableColumnModel("xFeldBezug", getter: xFeldBezug),
                            new TableColumnModel("lbbeakz"),
                            new TableColumnModel("lbubelnr", getter: xUbelegnr),
                            new TableColumnModel("lbhinweis"),
                            new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                            new TableColumnModel("lbkdnummer", isEditable: true),
                            new TableColumnModel("lbsperr")
                        };
                    }
                    else
                    {
                        //lehr 7
                        tableColumns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("lbbeltyp", getter: row => row.IsFieldEmpty("lbbeltyp") ? string.Empty : pelveRel.bfBelKalk.RowBelBez(row, "E", "lbbeltyp", "lbstatkz").BelegName),
                            new TableColumnModel("lbbelnr"),
                            new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                            new TableColumnModel("xStorno,", getter: xStorno),
                            new TableColumnModel("lbekpreis"),
                            new TableColumnModel("lbwaehrung"),
                            new TableColumnModel("lbliefnr"),
                            new TableColumnModel("adname2"),
                            new TableColumnModel("lrbelegnr"),
                            new TableColumnModel("xFeldBezug", getter: xFeldBezug),
                            new TableColumnModel("lbbeakz"),
                            new TableColumnModel("lbubelnr", getter: xUbelegnr),
                            new TableColumnModel("lbhinweis"),
                            new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                            new TableColumnModel("lbkdnummer", isEditable: true),
                            new TableColumnModel("lbsperr")
                        };
                    }
                    // lbhinweis cells become hyperlinks only where the field holds a value.
                    Table.SetStyle(ContentStyleCode.IsHyperlink,
                    row => !row.IsFieldEmpty("lbhinweis"), TableElementCode.Cell, "lbhinweis");

                    break;

                case 2:
                    if (LookupRow.GetBool("cb_Beleg"))
                    {
                        //Normalmodus 1
                        tableColumns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("lbbelnr"),
                            new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                            new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234, getter: xStorno),
                            new TableColumnModel("lbekpreis"),
                            new TableColumnModel("lbwaehrung"),
                            new TableColumnModel("lbliefnr"),
                            new TableColumnModel("adname2"),
                            new TableColumnModel("xFeldBezug",getter: xFeldBezug),
                            new TableColumnModel("lbbeakz"),
                            new TableColumnModel("lbubelnr", getter: xUbelegnr),
                            new TableColumnModel("lbhinweis"),
                            new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                            new TableColumnModel("lbkdnummer", isEditable: true),
                            new TableColumnModel("lbsperr")
                        };
                    }
                    else
                    {
                        //lehr 1
                        tableColumns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("lbbeltyp", getter: row => row.IsFieldEmpty("lbbeltyp") ? string.Empty : pelveRel.bfBelKalk.RowBelBez(row, "E", "lbbeltyp", "lbstatkz").BelegName),
                            new TableColumnModel("lbbelnr"),
                            new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                            new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234, getter: xStorno),
                            new TableColumnModel("lbekpreis"),
                            new TableColumnModel("lbwaehrung"),
                            new TableColumnModel("lbliefnr"),
                            new TableColumnModel("adname2"),
                            new TableColumnModel("xFeldBezug",getter: xFeldBezug),
                            new TableColumnModel("lbbeakz"),
                            new TableColumnModel("lbubelnr", getter: xUbelegnr),
                            new TableColumnModel("lbhinweis"),
                            new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                            new TableColumnModel("lbkdnummer", isEditable: true),
                            new TableColumnModel("lbsperr")
                        };
                    }
                    Table.SetStyle(ContentStyleCode.IsHyperlink,
                    row => !row.IsFieldEmpty("lbhinweis"), TableElementCode.Cell, "lbhinweis");
                    break;

                case 3:
                    //lieferantenPositionen 8
                    tableColumns = new List<TableColumnModel>()
                    {
                        new TableColumnModel("lbbelnr"),
                        new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                        new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234, getter: xStorno),
                        new TableColumnModel("xArtikel"),
                        new TableColumnModel("arben"),
                        new TableColumnModel("lpstueck", getter: row => row.RowNtocG("lpstueck", "ardez")),
                        new TableColumnModel("lpekpreis", getter: row => row.RowNtocG("lpekpreis", "ardez", isprice:true)),
                        new TableColumnModel("lbwaehrung"),
                        new TableColumnModel("lbliefnr"),
                        new TableColumnModel("lrbelegnr"),
                        new TableColumnModel("xFeldBezug",getter: xFeldBezug),
                        new TableColumnModel("lbhinweis"),
                        new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                        new TableColumnModel("lbkdnummer", isEditable: true)
                    };
                    // The serial-number column is shown only when the search used a serial number,
                    // since only then does the result carry it.
                    if (!LookupRow.IsFieldEmpty("tSernr")){
                        tableColumns.Add(new TableColumnModel("sesernr"));
                    }
                    tableColumns.Add(new TableColumnModel("lbbeakz"));
                    tableColumns.Add(new TableColumnModel("lbubelnr",getter: xUbelegnr));
                    tableColumns.Add(new TableColumnModel("lbsperr"));

                    Table.SetStyle(ContentStyleCode.IsHyperlink,
                    row => !row.IsFieldEmpty("lbhinweis"), TableElementCode.Cell, "lbhinweis");
                    break;

                case 4:
                    if (LookupRow.GetBool("cb_Beleg"))
                    {
                        //lieferantenPositionen 1
                        tableColumns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("lbbelnr"),
                            new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                            new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234,getter: xStorno),
                            new TableColumnModel("xArtikel"),
                            new TableColumnModel("arben"),
                            new TableColumnModel("lpstueck", getter: row => row.RowNtocG("lpstueck", "ardez")),
                            new TableColumnModel("lpekpreis", getter: row => row.RowNtocG("lpekpreis", "ardez", isprice:true)),
                            new TableColumnModel("lbwaehrung"),
                            new TableColumnModel("lbliefnr"),
                            new TableColumnModel("xFeldBezug",getter: xFeldBezug),
                            new TableColumnModel("lbhinweis"),
                            new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                            new TableColumnModel("lbkdnummer", isEditable: true)
                        };
                    }
                    else
                    {
                        //lieferantenPositionen 4
                        tableColumns = new List<TableColumnModel>()
                        {
                            new TableColumnModel("lbbeltyp", getter: row => row.IsFieldEmpty("lbbeltyp") ? string.Empty : pelveRel.bfBelKalk.RowBelBez(row, "E", "lbbeltyp", "lbstatkz").BelegName),
                            new TableColumnModel("lbbelnr"),
                            new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                            new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234,getter: xStorno),
                            new TableColumnModel("xArtikel"),
                            new TableColumnModel("arben"),
                            new TableColumnModel("lpstueck", getter: row => row.RowNtocG("lpstueck", "ardez")),
                            new TableColumnModel("lpekpreis", getter: row => row.RowNtocG("lpekpreis", "ardez", isprice:true)),
                            new TableColumnModel("lbwaehrung"),
                            new TableColumnModel("lbliefnr"),
                            new TableColumnModel("xFeldBezug",getter: xFeldBezug),
                            new TableColumnModel("lbhinweis"),
                            new TableColumnModel("xRma", dnI18n.Properties.Resources._tsg_972),
                            new TableColumnModel("lbkdnummer", isEditable: true)
                        };
                    }
                    if (!LookupRow.IsFieldEmpty("tSernr"))
                    {
                        tableColumns.Add(new TableColumnModel("sesernr"));
                    }
                    tableColumns.Add(new TableColumnModel("lbbeakz"));
                    tableColumns.Add(new TableColumnModel("lbubelnr", getter: xUbelegnr));
                    tableColumns.Add(new TableColumnModel("lbsperr"));
                    Table.SetStyle(ContentStyleCode.IsHyperlink,
                    row => !row.IsFieldEmpty("lbhinweis"), TableElementCode.Cell, "lbhinweis");
                    break;

                // In this mode the hyperlink style no longer marks cells that merely have text; it
                // marks rows with lroffen "R" whose due date is not after now.
                case 8:
                    //Rechnungsbruch
                    tableColumns = new List<TableColumnModel>()
                    {
                        new TableColumnModel("lbbelnr"),
                        new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                        new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234,getter: xStorno),
                        new TableColumnModel("lbbeltyp,", dnI18n.Properties.Resources._tsg_43,getter: row => row.GetStringTrimmedInUpperCase("lbbeltyp") == "R" ? dnI18n.Properties.Resources._tsg_77 : dnI18n.Properties.Resources._tsg_78),
                        new TableColumnModel("lrbrutto"),
                        new TableColumnModel("lbwaehrung"),
                        new TableColumnModel("lrfaellig,", dnI18n.Properties.Resources._tsg_65,getter: row => row.IsFieldEmpty("lbstbear") ? row.IsFieldEmpty("lrfaellig") ? string.Empty : row.GetDateTime("lrfaellig").Value.ToShortDateString() : dnI18n.Properties.Resources._tsg_66),
                        new TableColumnModel("xOffen", dnI18n.Properties.Resources._tsg_71,isEditable: true),
                        new TableColumnModel("lrzahlkenn", "Z",getter: row => "  SÜLSÜL  ".Substring(row.GetInt("lrzahlkenn"), 1)),
                        new TableColumnModel("lrzahlbet", dnI18n.Properties.Resources._tsg_334,getter: row => !row.IsFieldEmpty("lropk") ? row.GetString("lropk") : !row.IsFieldEmpty("lrzahlbet") ? row.GetDec("lrzahlbet") : string.Empty),
                        new TableColumnModel("lrzahldat", dnI18n.Properties.Resources._tsg_41 + "(Z)", ControlTypeCode.DatePicker),
                        new TableColumnModel("lbbeakz"),
                        new TableColumnModel("lbliefnr"),
                        new TableColumnModel("adname2"),
                        new TableColumnModel("lbhinweis"),
                        new TableColumnModel("lbtext"),
                    };
                    // The difference column is added only when invoice positions are not entered
                    // by setting.
                    if (!ExeStart.DDve._ve630EkRechnungenPositionenErfassen)
                    {
                        tableColumns.Add(new TableColumnModel("xRgWeDiff"));
                    }
                    tableColumns.Add(new TableColumnModel("lbsperr"));
                    Table.SetStyle(ContentStyleCode.IsHyperlink,
                    row => row.GetStringTrimmedInUpperCase("lroffen") == "R" && row.GetDateTime("lrfaellig") <= DateTime.Now, TableElementCode.Cell, "lbhinweis");
                    break;

                case 9:
                    //Rechnungsposbruch
                    tableColumns = new List<TableColumnModel>()
                    {
                        new TableColumnModel("lbbelnr"),
                        new TableColumnModel(nameDatCol, "", ControlTypeCode.DatePicker),
                        new TableColumnModel("xStorno,", dnI18n.Properties.Resources._tsg_234,getter: xStorno),
                        new TableColumnModel("lbbeltyp,", dnI18n.Properties.Resources._tsg_43,getter: row => row.GetStringTrimmedInUpperCase("lbbeltyp") == "R" ? dnI18n.Properties.Resources._tsg_77 : dnI18n.Properties.Resources._tsg_78),
                        new TableColumnModel("xArtikel"),
                        new TableColumnModel("arben"),
                        new TableColumnModel("lpstueck",  getter: row => row.RowNtocG("lpstueck", "ardez")),
                        new TableColumnModel("lpekpreis", getter: row => row.RowNtocG("lpekpreis", "ardez", isprice:true)),
                        new TableColumnModel("lbwaehrung"),
                        new TableColumnModel("lrfaellig,", dnI18n.Properties.Resources._tsg_65,getter: row => row.IsFieldEmpty("lbstbear") ? row.IsFieldEmpty("lrfaellig") ? string.Empty : row.GetDateTime("lrfaellig").Value.ToShortDateString() : dnI18n.Properties.Resources._tsg_66),
                        new TableColumnModel("xOffen", dnI18n.Properties.Resources._tsg_71, isEditable: true),
                        new TableColumnModel("lrzahlkenn", "Z",getter: row => "  SÜLSÜL  ".Substring(row.GetInt("lrzahlkenn"), 1)),
                        new TableColumnModel("lrzahlbet", dnI18n.Properties.Resources._tsg_334,getter: row => !row.IsFieldEmpty("lropk") ? row.GetString("lropk") : !row.IsFieldEmpty("lrzahlbet") ? row.GetDec("lrzahlbet") : string.Empty),
                        new TableColumnModel("lrzahldat", dnI18n.Properties.Resources._tsg_41 + "(Z)", ControlTypeCode.DatePicker),
                        new TableColumnModel("lbbeakz"),
                        new TableColumnModel("lbliefnr"),
                        new TableColumnModel("adname2"),
                        new TableColumnModel("lbhinweis"),
                        new TableColumnModel("lbsperr")
                    };
                    // The check-number column appears only when that filter was used; RefreshGrid
                    // clears the filter whenever it is disabled.
                    if (!LookupRow.IsFieldEmpty("tschecknr"))
                    {
                        tableColumns.Add(new TableColumnModel("qschecknr", dnI18n.Properties.Resources._tsg_702));
                    }

                    break;

                default:
                    tableColumns = new List<TableColumnModel>();
                    break;
            }

            return tableColumns;
        }

        /// <summary>
        /// Called right before each search so that the grid always matches the mode just computed
        /// by GetBelegAnzeigeArt.
        /// </summary>
        private void PrepareTable()
        {
            //TableColums für Lookup ändern
            Table.Columns = CreateTableColumns();

            //auf das bs.tabcol setzen damit beim Filter funzt
            User.Settings = new UserSettingsModel
            {
                AreTableColumnsNewlyCreated = true
            };
            // A fresh settings object flagged as newly created is passed on every call, so the
            // column setup is rebuilt from Table.Columns instead of reusing a layout from an
            // earlier mode.
            TableColumnService.SetTableColumns<BaseLiformViewModel>(Table, User.Settings);
        }

        /// <summary>
        /// Sets AnzeigeArt to 1, 2, 3, 4, 8 or 9. Example: cb_Beleg on, type "F", cb_MitRechnung on
        /// and a document number given gives 1; the same with type "L" gives 2. Type "R" with
        /// cb_Beleg on gives 8, or 9 when an item number, item name or manufacturer is set.
        /// </summary>
        private void GetBelegAnzeigeArt()
        {
            bool lehr = false;

            string belArt = LookupRow.GetString("cb_belegart");
            if (LookupRow.GetBool("cb_Beleg"))
            {
                if (belArt == "R") //Beleg ist aktiv und Rechnung/Gutschrift ausgewählt
                {
                    lehr = true;
                }
            }
            else
            {
                //auf RG und GU prüfen
                belArt = string.Join("", dnI18n.DDlistCap.ListStringKeysForListCaption["_aeBelegArtRg"]);
            }

            if (!lehr)
            {
                // The first branch (modes 1 and 2) covers document-level searches. Position-level
                // filters such as item, serial number, manufacturer, RMA or appointment date lead
                // to modes 3 and 4.
                if ((!LookupRow.IsFieldEmpty("tbelegnr") && LookupRow.GetBool("cb_Beleg")) ||
                    (LookupRow.IsFieldEmpty("tmanummer") && LookupRow.IsFieldEmpty("tmaname") && LookupRow.IsFieldEmpty("tSernr") && LookupRow.IsFieldEmpty("tHerst") && LookupRow.IsFieldEmpty("tmakat") && LookupRow.IsFieldEmpty("tRmaNr") && !LookupRow.GetBool("cb_Datumt")))
                {
                    // && binds tighter than ||, so the test is !cb_Beleg || ((F or G) &&
                    // cb_MitRechnung); with cb_Beleg off the result is always 1.
                    AnzeigeArt = !LookupRow.GetBool("cb_Beleg") || (belArt.Contains("F") || belArt.Contains("G")) && LookupRow.GetBool("cb_MitRechnung") ? 1 : 2;
                }
                else
                {
                    // Mode 3 needs all three of cb_Beleg, type F or G, and cb_MitRechnung;
                    // anything else gives 4.
                    AnzeigeArt = LookupRow.GetBool("cb_Beleg") && (belArt.Contains("F") || belArt.Contains("G")) && LookupRow.GetBool("cb_MitRechnung") ? 3 : 4;
                }
            }
            else
            {
                AnzeigeArt = !LookupRow.IsFieldEmpty("tmanummer") || !LookupRow.IsFieldEmpty("tmaname") || !LookupRow.IsFieldEmpty("tHerst") ? 9 : 8;
            }
        }

        /// <summary>
        /// A branch set in the session pre-fills the branch filter and locks it unless the
        /// branch-search setting allows changes. When LFILIALENDA is false the field is locked in
        /// any case.
        /// </summary>
        private void FilialeControlPrufen()
        {
            //Wenn Filiale angegeben dann nur auf diese Filiale anzeigen
            if (!string.IsNullOrWhiteSpace(ExeStart.DDfil.CFILIALE))
            {
                LookupRow.SetField("tfil", ExeStart.DDfil.CFILIALE);
                if (!ExeStart.DDvbkenn._vb_EkSuchFil)
                {
                    LookupControls.SingleOrDefault(x => x.Name == "Panel2").Controls.Single(x => x.Name == "tFil").IsDisabled = true;
                }
            }

            if (!ExeStart.DDfil.LFILIALENDA)
            {
                LookupControls.SingleOrDefault(x => x.Name == "Panel2").Controls.Single(x => x.Name == "tFil").IsDisabled = true;
            }

            //update a Control
            OnPropertyChanged(nameof(LookupRow));
        }

        /// <summary>
        /// Current display mode. It is read by CreateTableColumns and SelectedValueVorbereiten, set
        /// from the start parameter in Init and recomputed on every search.
        /// </summary>
        private int AnzeigeArt { get; set; }

        /// <summary>
        /// Type "R" searches by a text document number, so the numeric field is hidden and the text
        /// field shown, and the other way round for every other type.
        /// </summary>
        private void RefreshGrid()
        {
            if (LookupRow.GetString("cb_belegart") == "R")
            {
                SetVisibleState(true, "tBelegNrStr", "Panel1");
                SetVisibleState(false, "tBelegNr", "Panel1");
            }
            else
            {
                SetVisibleState(false, "tBelegNrStr", "Panel1");
                SetVisibleState(true, "tBelegNr", "Panel1");
            }

            // Check number and open-only apply only to the "R" document search with cb_Beleg on;
            // in every other case they are disabled and cleared so that hidden values cannot
            // narrow the search.
            bool isDisabled = !LookupRow.GetBool("cb_Beleg") || LookupRow.GetString("cb_belegart") != "R";

            SetDisablingState(isDisabled, "tschecknr");
            SetDisablingState(isDisabled, "cb_offen", "Panel5");

            if (isDisabled)
            {
                LookupRow.SetField("tschecknr", "");
                LookupRow.SetField("cb_offen", false);
            }
        }

        /// <summary>
        /// Ticked: the workstation stock is filled in and can be edited. Unticked: the first stock
        /// whose client number equals the active client is filled in, or an empty value when none
        /// matches, and the field is locked.
        /// </summary>
        private void LagerValueChanged()
        {
            if (LookupRow.GetBool("cb_Lager"))
            {
                //Lager
                LookupRow.SetField("tLager", ExeStart.DDws._wslager);
                SetDisablingState(false, "tLager", "Panel4");
            }
            else
            {
                // Each stock's client number is compared with the active client, and the loop
                // stops at the first match.
                IEnumerable<Stock> stocks = DDlag.GetAlleLaeger(false);

                bool foundStock = false;

                int mandant = DDman.nAktiverMandant;
                string found = "";
                foreach (Stock stock in stocks)
                {
                    if (mandant == stock.MandantenNr)
                    {
                        foundStock = true;
                        found = stock.Bezeichnung;
                        break;
                    }
                }

                if (foundStock) //Mandanten Übereinstimmung gefunden
                {
                    LookupRow.SetField("tLager", found);
                }
                else
                {
                    //alles Läger
                    LookupRow.SetField("tLager", "");
                }
                SetDisablingState(true, "tLager", "Panel4");
            }

            //update a Control
            OnPropertyChanged(nameof(LookupRow));
        }

        /// <summary>
        /// Adds the hidden filter columns used by the empty-search limit and the selection search.
        /// The Contains guard keeps a second call from adding duplicate columns, and AcceptChanges
        /// keeps the new columns from showing up as unsaved edits.
        /// </summary>
        private void AddExtraFilterToLookupRow()
        {
            if (!LookupRow.Table.Columns.Contains("emptySuch"))
            {
                LookupRow.Table.Columns.Add("emptySuch", typeof(int));
                LookupRow.Table.Columns.Add("bellok", typeof(bool));
                LookupRow.Table.Columns.Add("belegid", typeof(int));
                LookupRow.Table.Columns.Add("vonvo", typeof(string));
                LookupRow.Table.AcceptChanges();
            }
        }

        /// <summary>
        /// Each date checkbox enables or disables its from and to pickers together; the three
        /// handlers differ only in panel and field names.
        /// </summary>
        private void ErstelltValueChanged()
        {
            SetDisablingState(!LookupRow.GetBool("cb_EDatum"), "tEdatumV", "Panel8");
            SetDisablingState(!LookupRow.GetBool("cb_EDatum"), "tEdatumB", "Panel8");
        }

        private void TerminValueChanged()
        {
            SetDisablingState(!LookupRow.GetBool("cb_DatumT"), "tDatTerminV", "Panel7");
            SetDisablingState(!LookupRow.GetBool("cb_DatumT"), "tDatTerminB", "Panel7");
        }

        private void ZeitRaumValueChanged()
        {
            SetDisablingState(!LookupRow.GetBool("cb_Datum"), "tDatumV", "Panel6");
            SetDisablingState(!LookupRow.GetBool("cb_Datum"), "tDatumB", "Panel6");
        }

        /// <summary>
        /// Reruns the base search with belLok, belegID and vonVo set, so the search returns the
        /// chosen document's check result in its first row; the three fields are then reset so that
        /// later searches are normal. The selection goes ahead only if elOk is true, the mode is
        /// not 8 or 9 unless vonWo is "KAEINL", and the optional stock check passes.
        /// </summary>
        private void SelectedValueVorbereiten(string vonWo)
        {
            if (Table.DataView.Count > 0)
            {
                //Auswahl laden

                DataRow curRow = SelectedRowView.Row;

                // Read from the selected row before the rerun search replaces the grid contents.
                int belegID = curRow.GetInt("lbbelid");

                // These names differ in case from the columns added in AddExtraFilterToLookupRow;
                // ADO.NET column lookup by name falls back to a case-insensitive match.
                LookupRow.SetField("belLok", true);
                LookupRow.SetField("belegID", belegID);
                LookupRow.SetField("vonVo", vonWo);

                //nach Row suchen
                base.LookupCommand_Execute(null);
                LookupRow.SetField("belLok", false);
                LookupRow.SetField("belegID", 0);
                LookupRow.SetField("vonVo", "");

                //prüfung ob das ok ist
                bool myOk = Table.DataView.Table.Rows[0].Field<bool>("elOk");

                bool isPosition = false;
                // Modes 8 and 9 are blocked from selection unless the caller is "KAEINL".
                switch (AnzeigeArt)
                {
                    case 8:
                    case 9:
                        isPosition = true;
                        break;
                }

                if (myOk && (!isPosition || isPosition && vonWo == "KAEINL")) //KAEINL ist eine Ausnahme
                {
                    // Berechtigung für Lager prüfen
                    if (ExeStart.DDve._ve962EkLagerBerechtigungAusVk && vonWo == "BEEK")
                    {
                        // Only the rows of BsForm whose lpbelid equals the chosen document are
                        // checked for stock permission, and only for the "BEEK" caller.
                        myOk = BfService.LagerPruefen(BsForm, "lplager", r => r.GetInt("lpbelid") == belegID);
                    }

                    if (myOk)
                    {
                        // Type and number joined without a separator, for example type "B" and
                        // number 4711 give "B4711".
                        string belegLfnr = $"{curRow.GetString("lbbeltyp")}{curRow.GetInt("lbbelnr")}";
                        int bsLiefnr = curRow.GetInt("lbliefnr");
                        int manrL = curRow.GetInt("lbmankey");
                        int manrA = curRow.GetInt("lblfmankey");
                        string belegArt = LookupRow.GetString("cb_BelegArt");

                        List<string> xk = new List<string>
                        {
                            belegID.ToString(),
                            belegLfnr.ToString(),
                            bsLiefnr.ToString(),
                            manrL.ToString(),
                            manrA.ToString(),
                            belegArt,
                        };

                        // Packed as id;typeNumber;supplier;client;supplierClient;documentType, for
                        // example "12;B4711;100;1;1;B". It is stored in the first result row, and
                        // that column is the only value returned.
                        Table.DataView.Table.Rows[0]["bsxk"] = string.Join(";", xk);

                        SelectedValueColumnNames = new StringCollection
                        {
                            "bsxk"
                        };

                        // The first row of the rerun result becomes the selected row, because that
                        // is where "bsxk" was written.
                        SelectedRowView = Table.DataView.Table.DefaultView[0];
                        User.CanSelect = true;
                    }
                }
                else
                {
                    //man soll nicht den beleg auswählen
                    string msg = Table.DataView.Table.Rows[0].Field<string>("ecMessage");
                    // The message from the search result is shown as a warning, and the selection
                    // is blocked.
                    Dialog.Warning = msg;

                    User.CanSelect = false;
                }
            }
        }

        /// <summary>
        /// The document-type combo box is active only while the document checkbox is ticked.
        /// </summary>
        private void CheckBoxBeleg()
        {
            SetDisablingState(!LookupRow.GetBool("cb_Beleg"), "cb_BelegArt", "Panel1");
        }

        #region Funktionen

        private bool InEditMode { get; set; }

        /// <summary>
        /// Result table of the last search; it starts empty so the stock check never sees null
        /// before the first search.
        /// </summary>
        System.Data.DataTable BsForm { get; set; } = new System.Data.DataTable();

        #region Trigger für cells

        /// <summary>
        /// Set in Init; DataColumnChanged forwards every lookup-row column change to it.
        /// </summary>
        private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

        /// <summary>
        /// Subscribed in AfterTableIsLoaded to the lookup row's table, so it fires for any column
        /// of that table.
        /// </summary>
        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

        #endregion Trigger für cells

        #endregion Funktionen
    }
}
