/*
 * Sets up a table view of "eigbest" records, optionally narrowed to one "ael" id taken from the
 * first parameter. Init builds the window, lookup fields, grid columns and detail controls, and
 * installs delegates on the base view model's hooks. After the table loads, a totals row summing
 * ebmenge and xxgesamt is appended and given its own styles. The edit, new, save and close hooks
 * call Tf_Settings, which sets the command flags and the status letter in _xSTATUS and then lets
 * alles_refresh enable or disable detail controls. The lookup command and the "Position suchen"
 * button run Tf_Suchen, which turns the lookup row into a RowFilter and selects the first match.
 */
using pelveRel;
using pelveRel.DDFactory;
using zaldeTra;
using zaldeTra.Services;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ControlModel = solvaFen.Models.ControlModel;
using TableColumnModel = solvaFen.Models.TableColumnModel;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// All setup happens in Init; the public fields below carry state between the hook delegates it
    /// installs and the private helpers.
    /// </summary>
    public sealed class TabEigbestViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Set in Init from _ve1030BestaendeJeLagerortbuchen. It is passed to the delete service,
        /// stored in the table's extended properties on save, and gates the kolago1 handling in
        /// alles_refresh.
        /// </summary>
        public bool lLagerortEingabeErforderlich = false;
        /// <summary>
        /// True only when _ve1858EigenBestSammelabwicklung is 1. Editing and adding are then
        /// switched off, saving a row whose artyp is not "L" asks for confirmation, and ebseriennr
        /// stays disabled outside search status.
        /// </summary>
        public bool lSammelabwicklung = false;
        /// <summary>
        /// Status letter written by Tf_Settings and the search commands: "" idle, "A" edit, "N"
        /// new, "S" search. alles_refresh tests it against "NA", "NLA" and "NL".
        /// </summary>
        public string _xSTATUS = "";
        /// <summary>
        /// True only while a search call runs. Tf_Settings checks it first, so it wins over the
        /// edit and new arguments.
        /// </summary>
        public bool _lSuchen = false;
        #region "Init"
        /// <summary>
        /// Configures everything in one pass. The table filter and the window title both depend on
        /// the id read from the first parameter, and every hook delegate closes over the fields set
        /// here.
        /// </summary>
        public override void Init(object parameter)
        {
            SetClassFile(@"C:\Users\developer\Source\Repos\dnView\dnView\ViewModels\Tables\TabEigbestViewModel.cs");
            this.Window = new WindowModel("tabeigbest", dnI18n.Properties.Resources._tmzeigbest,"","","" ,true, true, true, "", "");
            this.CanDirectlyLookUp = true;

            // One group of seven lookup fields. Tf_Suchen reads them back by these exact names, so
            // renaming one here breaks the search. The tebseriennr caption switches with
            // _ve996ChargenNummern.
            this.LookupControls = new System.Collections.Generic.List<ControlModel>
            {
                     new ControlModel("Datum_Lager_Nummer", ControlTypeCode.Group, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, new System.Collections.Generic.List<ControlModel>
                                {
                                    new ControlModel("tebidnr", ControlTypeCode.Search, dnI18n.Properties.Resources._tcbprnr, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "ael", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                    new ControlModel("tebdatum", ControlTypeCode.Date, dnI18n.Properties.Resources._tsg_41, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                    new ControlModel("tebkst", ControlTypeCode.Number, dnI18n.Properties.Resources._tsg_400, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                    new ControlModel("tebort", ControlTypeCode.Empty, dnI18n.Properties.Resources._tsg_7, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                    new ControlModel("tebliefnr", ControlTypeCode.Number, dnI18n.Properties.Resources._tsg_168, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                    new ControlModel("tebinvnr", ControlTypeCode.Empty, dnI18n.Properties.Resources._tsg_1356, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                    new ControlModel("tebseriennr", ControlTypeCode.Empty, ExeStart.DDve._ve996ChargenNummern ? dnI18n.Properties.Resources._tsg_2449 : dnI18n.Properties.Resources._tsg_72, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                                }, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0)
            };
            // Stays empty unless an id is given and the "ael" name lookup returns text. It becomes
            // the initial value of the ebidnr detail control.
            string c_ELIEBTXT_ebidnr = "";
            int nAelAridannr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // Example: a first parameter of 0 gives the filter "", so the whole table loads. A
            // first parameter of 123 gives "123", which is passed to both the reader and the
            // TableModel.
            string cAelFilter = nAelAridannr == 0 ? "" : nAelAridannr.ToString();
            string cAelSrcKey = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            this.User.IsAllowedToDelete = true;
            this.User.IsAllowedToDrucken = true;
            this.IsDialog = false;
            this.User.CanSelect = false;
            this.User.CanConfirm = true;
            this.User.CanSave = true;
            this.User.CanQuit = true;
            this.User.CanLookup = true;
            // With Sammelabwicklung active, rows can only be viewed, saved or deleted. The cancel
            // and table-loaded hooks set CanEdit to false again each time.
            if (ExeStart.DDve._ve1858EigenBestSammelabwicklung == 1)
            {
                this.User.IsAllowedToEdit = false;
                this.User.IsAllowedToAdd = false;
                lSammelabwicklung = true;
            }
            if (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen) lLagerortEingabeErforderlich = true;
            // Only positive ids get a name lookup. A negative id still becomes a non-empty filter
            // but adds no title suffix.
            if (nAelAridannr > 0)
            {
                IDDRead oRead = DDFactoryRead.CreateRead("ael", "", "");
                c_ELIEBTXT_ebidnr = (string)oRead.fGetNamePlus(nAelAridannr);
                if (c_ELIEBTXT_ebidnr != "") 
                {
                    // Example: a title "T" and a name "N" give "T (N)". The right caption gets the
                    // same suffix.
                    this.Window.Title = this.Window.Title + " (" + c_ELIEBTXT_ebidnr + ")";
                    this.Window.RightContentCaption = this.Window.RightContentCaption + " (" + c_ELIEBTXT_ebidnr + ")";
                }
            }
            // The reader gets the same filter as the table, and its ecDbTabName names the table
            // the TableModel loads.
            this.DorteRex = DDFactoryRead.CreateRead("eigbest", cAelFilter, "");
            // The grid columns appear in this order. ebekpreis and xxgesamt are rendered through
            // ntocG(2) instead of their raw decimal value.
            this.Table = new TableModel(this.DorteRex.ecDbTabName, "", null, null, cAelFilter, "")
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>
                        {
                            new TableColumnModel("ebidnr", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "AelAridAranummerConverter", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("ebdatum", "", ControlTypeCode.DateTime, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("aranummer", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("arben", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("ebmenge", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("ebekpreis", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", row => row.GetDec("ebekpreis").ntocG(2),null),
                            new TableColumnModel("xxgesamt", dnI18n.Properties.Resources._tsg_288, ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false, "",row => row.GetDec("xxgesamt").ntocG(2),null),
                            new TableColumnModel("ebbeakz", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("ebkst", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("ebort", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null),
                            new TableColumnModel("ebbelnr", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true,false, false, false, false,"", null, null)
                        }
            };

            // Without an id filter, another arben column is appended after ebbelnr.
            if (nAelAridannr == 0)
            {
                this.Table.Columns.Add(new TableColumnModel("arben", "", ControlTypeCode.Empty, System.Windows.HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null));
            }
            // Default quantity for new rows, handed to the ebmenge control below.
            decimal x_Eingabe = 1.000m;
            
            // Detail controls with their defaults: ebbeakz from _wsbnummer, ebidnr from the
            // looked-up name, eblager from _wslager, ebmenge 1 and ebdatum DateTime.Now as
            // evaluated when this list is built. kolago1 uses the "kolago" source unless _ve1030
            // is on and _ve1031 is off. The button caption must match the text
            // ButtonCommand_Execute compares.
            this.ViewControls = new System.Collections.Generic.List<ControlModel>
            {
                new ControlModel("ebbeakz", ControlTypeCode.Empty, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, ExeStart.DDws._wsbnummer, null, false, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebidnr", ControlTypeCode.Empty, null, "", c_ELIEBTXT_ebidnr, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, (nAelAridannr != 0), 0, null, null, true, false, "", ControlSizeCode.Default, 0),
                new StockControlModel("eblager", StockTypeCode.InAndOut, false, ExeStart.DDws._wslager),
                new ControlModel("ebmenge", ControlTypeCode.Empty, null, "", null, false, null, null, null, 0, 1, 1, 1, false, false, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, x_Eingabe, null, false, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebekpreis", ControlTypeCode.Empty, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebkst", ControlTypeCode.Empty, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, true, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebort", ControlTypeCode.Empty, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, true, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebliefnr", ControlTypeCode.Empty, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "lief", false, null, true, "", null, null, true, false, 0, null, null, true, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebdatum", ControlTypeCode.Empty, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, DateTime.Now, null, true, false, "", ControlSizeCode.Default, 0),
                new ControlModel("arben", ControlTypeCode.Empty, null, "", null, true, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                new ControlModel("kolago1", ControlTypeCode.Empty, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, (ExeStart.DDve._ve1030BestaendeJeLagerortbuchen && !ExeStart.DDve._ve1031EingabeLagerortpruefen) ? "" : "kolago", false, null, ExeStart.DDve._ve1030BestaendeJeLagerortbuchen, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebinvnr", ControlTypeCode.Empty, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, true, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebseriennr", ControlTypeCode.Empty, ExeStart.DDve._ve996ChargenNummern ? dnI18n.Properties.Resources._tsg_2449 : dnI18n.Properties.Resources._tsg_72, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, true, false, "", ControlSizeCode.Default, 0),
                new ControlModel("ebnotizen", ControlTypeCode.Empty, null, "", null, false, null, null, null, 1, 1, 5, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0),

                new ControlModel("btnSuchen", ControlTypeCode.Button, "Position suchen", "", null, false, null, null, null, 1, 1, 1, 1, false, true, true, false, false, true, 0, "", false, null, true, "", null, "Position suchen", true, false, 0, null, null, false, false, "", ControlSizeCode.Default, 0)
            };
            // The test matches the totals row that AfterTableIsLoaded appends, because its arben
            // is set to _tsg_272. That row becomes untouchable, and its arben, ebmenge and
            // xxgesamt cells get the open look.
            this.Table.SetStyle(ContentStyleCode.CellUntouchable, oRow => oRow.Field<string>("arben") == dnI18n.Properties.Resources._tsg_272);
            this.Table.SetStyle(ContentStyleCode.CellOpenLook, oRow => oRow.Field<string>("arben") == dnI18n.Properties.Resources._tsg_272, TableElementCode.Row, "arben");
            this.Table.SetStyle(ContentStyleCode.CellOpenLook, oRow => oRow.Field<string>("arben") == dnI18n.Properties.Resources._tsg_272, TableElementCode.Row, "ebmenge");
            this.Table.SetStyle(ContentStyleCode.CellOpenLook, oRow => oRow.Field<string>("arben") == dnI18n.Properties.Resources._tsg_272, TableElementCode.Row, "xxgesamt");

            /*******BeforeDeleteCommandIsExecuted*****************/
            this.BeforeDeleteCommandIsExecuted =  dt =>
            {
                // Hands the current row and both mode flags to Egbest_Loeschen before the base
                // delete runs.
                bool lRetour = SerienVerwService.Egbest_Loeschen(this.CurrentRow, lLagerortEingabeErforderlich, lSammelabwicklung);
            };
            /*******BeforeSaveCommandIsExecuted*****************/
            this.BeforeSaveCommandIsExecuted = () =>
            {
                // Each save stamps the active mandant into ebmankey.
                this.CurrentRow["ebmankey"] = ExeStart.DDman.nAktiverMandant;
                bool lMeldungFrage = false; 

                // The confirmation only appears in Sammelabwicklung mode for rows whose artyp is
                // not "L". lMeldungFrage becomes true only on an explicit true; a false or null
                // dialog result leaves it false.
                if (lSammelabwicklung && CurrentRow["artyp"].ToString() != "L")
                {
                    bool? lDialogReturnValue = DialogService.Show(null, dnI18n.Properties.Resources._t1371_sammelauftrag_speichern, DialogTypeCode.ConfirmationDialog);
                    if (lDialogReturnValue.HasValue && lDialogReturnValue.Value)
                    {
                        lMeldungFrage = true;
                    }
                }
                // ExtendedProperties is a Hashtable, whose Add throws on an existing key. Each key
                // is therefore removed before it is added again on every save.
                if (this.CurrentRow.Table.ExtendedProperties.Contains("ViewTabelle")) this.CurrentRow.Table.ExtendedProperties.Remove("ViewTabelle");
                if (this.CurrentRow.Table.ExtendedProperties.Contains("lMeldungFrage")) this.CurrentRow.Table.ExtendedProperties.Remove("lMeldungFrage");
                if (this.CurrentRow.Table.ExtendedProperties.Contains("lSammelabwicklung")) this.CurrentRow.Table.ExtendedProperties.Remove("lSammelabwicklung");
                if (this.CurrentRow.Table.ExtendedProperties.Contains("lLagerortEingabeErforderlich")) this.CurrentRow.Table.ExtendedProperties.Remove("lLagerortEingabeErforderlich");
                // These four values ride along on the row's table, so code that receives only the
                // DataRow can read the confirmation result, the full view table and both mode
                // flags.
                this.CurrentRow.Table.ExtendedProperties.Add("lMeldungFrage", lMeldungFrage);
                this.CurrentRow.Table.ExtendedProperties.Add("ViewTabelle", this.Table.DataView.Table);
                this.CurrentRow.Table.ExtendedProperties.Add("lSammelabwicklung", lSammelabwicklung);
                this.CurrentRow.Table.ExtendedProperties.Add("lLagerortEingabeErforderlich", lLagerortEingabeErforderlich);

                // This check runs only when DDdspath passes LizLeft with the given text.
                if(ExeStart.DDdspath.LizLeft("SOLSAVO AUTOMOBILE"))
                {
                    IDDRead oRead = DDFactoryRead.CreateRead("fiskst", "", "");
                    string x_Fis = (string)oRead.fGetNamePlus(this.CurrentRow["ebkst"]);
                    // Example: ebkst 400 with a nonzero FMVONMAN and a blank fiskst name sets a
                    // warning joining the invalid-input text and the field caption. The hook only
                    // sets Dialog.Warning; it returns nothing.
                    if (this.CurrentRow.Field<int>("ebkst") != 0 && ExeStart.DDfimand.FMVONMAN != 0 && string.IsNullOrWhiteSpace(x_Fis))
                    {
                        this.Dialog.Warning = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + " " + dnI18n.Properties.Resources._tsg_400;
                    }
                }
            };
            /*******AfterEditCommandIsExecuted*****************/
            this.AfterEditCommandIsExecuted = () =>
            {
                DataRow CurrentRow1 = this.CurrentRow;
                // Edit state: status "A", with save and cancel on and quit and confirm off.
                Tf_Settings(true, false);
            };
            /*******AfterNewCommandIsExecuted*****************/
            this.AfterNewCommandIsExecuted = () => Tf_Settings(false, true);
            /*******AfterClosingCommandIsExecuted*****************/
            this.AfterClosingCommandIsExecuted = () => Tf_Settings(false, false);
            /*******AfterSaveCommandIsExecuted*****************/
            this.AfterSaveCommandIsExecuted = () => Tf_Settings(false, false);
            /*******AfterDruckenCommandIsExecuted*****************/
            this.AfterDruckenCommandIsExecuted = () =>
            {

            };
            /*******AfterCancelCommandIsExecuted*****************/
            this.AfterCancelCommandIsExecuted = () =>
            {
                // Cancel leaves editing off again in Sammelabwicklung mode.
                if (ExeStart.DDve._ve1858EigenBestSammelabwicklung == 1) this.User.CanEdit = false;
            };
            /*******AfterTableIsLoaded*****************/
            this.AfterTableIsLoaded = () =>
            {
                // Recomputed on every load, so the totals reflect only the rows just loaded.
                decimal menge = 0;
                decimal gesamt = 0;
                if (this.Table.DataView != null && this.Table.DataView.Count > 0)
                {
                    // Finds the ebmenge and xxgesamt columns by name and sums them by index. Every
                    // cell in them must hold a decimal, because Field<decimal> throws on DBNull.
                    // Example: ebmenge values 2 and 3.5 give menge 5.5.
                    for (int i = 0; i < this.Table.DataView.Table.Columns.Count; i++)
                    {
                        if (this.Table.DataView.Table.Columns[i].ColumnName == "ebmenge")
                        { menge = this.Table.DataView.Table.AsEnumerable().Sum(x => x.Field<decimal>(i)); }
                        if (this.Table.DataView.Table.Columns[i].ColumnName == "xxgesamt")
                        {

                            gesamt = this.Table.DataView.Table.AsEnumerable().Sum(x => x.Field<decimal>(i));


                        }
                    }
                }
                // The totals row starts from the control defaults and is then overwritten. The
                // sums go in, eblager becomes empty, ebdatum becomes MinValue, ebbeakz becomes 0,
                // and arben gets the marker text that triggers the styles above.
                this.CurrentRow = Table.DataView.Table.NewRow();
                TableDataService.SetDefaultValuesToDataRow(this.CurrentRow, this.ViewControls);
                this.CurrentRow["ebmenge"] = menge;
                this.CurrentRow["xxgesamt"] = gesamt;
                this.CurrentRow["eblager"] = "";
                this.CurrentRow["ebdatum"] = DateTime.MinValue;
                this.CurrentRow["ebbeakz"] = 0;
                this.CurrentRow["arben"] = dnI18n.Properties.Resources._tsg_272;
                Table.DataView.Table.Rows.Add(this.CurrentRow);
                // After appending, the first row becomes current again. If the table was empty,
                // that first row is the totals row itself.
                this.CurrentRow = this.Table.DataView.Table.Rows[0];
                this.User.CanSelect = false;

                if (ExeStart.DDve._ve1858EigenBestSammelabwicklung == 1) this.User.CanEdit = false;
            };
            /*******AfterDataColumnIsChanged*****************/
            this.AfterDataColumnIsChanged = e =>
            {
                // Only a non-empty new ebidnr triggers a price lookup. Clearing the field leaves
                // ebekpreis unchanged.
                if (e.Column.ColumnName == "ebidnr" && !ValueService.IsValueEmpty(e.ProposedValue))
                {
                    decimal preis = SerienVerwService.Ael_Modi(Convert.ToInt32(e.ProposedValue));
                    // AwayFromZero rounding: 2.345 becomes 2.35 and -2.345 becomes -2.35, unlike
                    // the default banker's rounding, which gives 2.34.
                    this.CurrentRow.SetField("ebekpreis", Math.Round(preis,2,MidpointRounding.AwayFromZero));
                    // The price is set through SetField, so the row property change is raised here
                    // to refresh the bound controls.
                    RaiseCurrentRowPropertyChangedEvent();
                }

            };
        }
        #endregion

        #region"Koll_Settings"
        /// <summary>
        /// Maps the two flags to command availability and a status letter. Example:
        /// Tf_Settings(false, true) outside a search gives CanSave true, CanQuit false and status
        /// "N". Tf_Settings(false, false) gives "" with quit and confirm on.
        /// </summary>
        private void Tf_Settings(bool lEdit, bool lNew)
        {
            this.User.CanCancel = lEdit || lNew;
            this.User.CanSave = lEdit || lNew;
            this.User.CanQuit = !(lEdit || lNew);
            this.User.CanConfirm = !(lEdit || lNew);
            _xSTATUS = _lSuchen ? "S" : lEdit ? "A" : lNew ? "N" : "";
            this.User.Settings.DetailControls = this.User.Settings.DetailControls;

            // In search status the detail controls keep their current enabled state.
            if (_xSTATUS != "S") alles_refresh();
        }
        /// <summary>
        /// Only ever enables the listed controls, never disables them. Every listed name must exist
        /// exactly once in DetailControls, because SingleOrDefault returns null for a missing name
        /// and throws for a duplicate.
        /// </summary>
        private void alles_refresh()
        {
            string[] cDoa1List = {"ebbeakz", "ebmenge", "ebdatum", "ebkst", "ebort", "ebinvnr","eblager"};
            string[] cDoa2List = {"ebdatum", "ebkst", "ebort", "ebinvnr"};
            string cContrNam = "";
            if (_xSTATUS == "N") {
                // The clone gives a separate array, so the new-row state also enables ebbeakz,
                // ebmenge and eblager.
                cDoa2List = (string[]) cDoa1List.Clone();
            }
            int idoa2_count = cDoa2List.Count();

            for(int idoa2=0; idoa2 < idoa2_count; idoa2++)
            {
                cContrNam = cDoa2List[idoa2];
                var ctrl = this.User.Settings.DetailControls.SingleOrDefault(x => x.Name == cContrNam);
                ctrl.IsDisabled = false;
            }
            // Example without Sammelabwicklung: status "N" enables ebseriennr, while "A" or ""
            // disables it. With Sammelabwicklung it stays disabled unless the status is "S".
            this.User.Settings.DetailControls.SingleOrDefault(x => x.Name == "ebseriennr").IsDisabled = (lSammelabwicklung || _xSTATUS != "N") && _xSTATUS != "S";
            // The explicit empty check is needed because "NA".Contains("") is true. Without it,
            // the idle status would enable the notes.
            this.User.Settings.DetailControls.SingleOrDefault(x => x.Name == "ebnotizen").IsDisabled = !(_xSTATUS != "" && "NA".Contains(_xSTATUS));
            // Enabled for statuses N, L or A, but only when the row's artyp is not "L".
            this.User.Settings.DetailControls.SingleOrDefault(x => x.Name == "ebekpreis").IsDisabled = !(_xSTATUS != "" && "NLA".Contains(_xSTATUS) && CurrentRow["artyp"].ToString() != "L");
            // When this condition is false, kolago1 keeps whatever state it last had.
            if (lLagerortEingabeErforderlich && CurrentRow["artyp"].ToString() != "L")
            {
                this.User.Settings.DetailControls.SingleOrDefault(x => x.Name == "kolago1").IsDisabled = !(_xSTATUS != "" && "NL".Contains(_xSTATUS));
            }

        }
        /// <summary>
        /// Needs a loaded DataView. Matching uses the view's RowFilter expression syntax, not a
        /// database query.
        /// </summary>
        private void Tf_Suchen()
        {
            if (this.Table.DataView != null)
            {
                int nSelectedRow = 0;
                Dictionary<string, object> d = new Dictionary<string, object>();


                bool lEmpty = false;
                int tebidnr;
                DateTime tebdatum;
                int tebkst;
                string tebort;
                int tebliefnr;
                string tebinvnr;
                string tebseriennr;

                // Copies the lookup row into a dictionary keyed by column name for the typed reads
                // below.
                foreach (DataColumn col in this.LookupRow.Table.Columns)
                {
                    d.Add(col.ColumnName, this.LookupRow[col.ColumnName]);
                    if (!lEmpty)
                    {
                        lEmpty = this.LookupRow[col.ColumnName] == null;
                    }
                }
                fGetLookUpVal("tebidnr", out tebidnr, d);
                fGetLookUpVal("tebdatum", out tebdatum, d);
                fGetLookUpVal("tebkst", out tebkst, d);
                fGetLookUpVal("tebort", out tebort, d);
                fGetLookUpVal("tebliefnr", out tebliefnr, d);
                fGetLookUpVal("tebinvnr", out tebinvnr, d);
                fGetLookUpVal("tebseriennr", out tebseriennr, d);


                // Each filled field adds a clause, joined by " and ", and single quotes are
                // doubled. Example: tebidnr 12 and tebort "A'B" give "ebidnr=12 and ebort='A''B'".
                // Zero numbers and blank strings add nothing.
                String cEigFilter = "";
                if (tebidnr != 0) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebidnr=" + tebidnr.ToString();  }
                if (!String.IsNullOrWhiteSpace(tebseriennr)) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebseriennr='" + tebseriennr.Replace("'", "''") + "'"; }
                if (!String.IsNullOrWhiteSpace(tebinvnr)) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebinvnr='" + tebinvnr.Replace("'", "''") + "'"; }
                // The date is written with DateTime.ToString(), so it uses the current culture's
                // format.
                if (!pelveRel.Extensions.IsInvalidDateTime(tebdatum)) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebdatum='" + tebdatum.ToString ()+ "'"; }
                if (tebkst != 0) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebkst=" + tebkst.ToString(); }
                if (!String.IsNullOrWhiteSpace(tebort)) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebort='" + tebort.Replace("'", "''") + "'"; }
                if (tebliefnr != 0) { cEigFilter += (String.IsNullOrWhiteSpace(cEigFilter) ? "" : " and ") + "ebliefnr=" + tebliefnr.ToString(); }

                bool lrns0 = false;

                if (!String.IsNullOrWhiteSpace(cEigFilter))
                {
                    // The filtered view picks the first match. Its ebsatzid locates the same row
                    // in the unfiltered table, so the selection works once the filter is cleared,
                    // whatever the view's sort order.
                    this.Table.DataView.RowFilter = cEigFilter;
                    if (this.Table.DataView.ToTable().Rows.Count > 0)
                    {
                        nSelectedRow = Convert.ToInt32(this.Table.DataView.ToTable().Rows[0]["ebsatzid"]);
                        DataRow ret = this.Table.DataView.Table.AsEnumerable().First(x => x.Field<int>("ebsatzid") == nSelectedRow);
                        this.Table.DataView.RowFilter = null;
                        // Selection uses the view entry that wraps the found row, whatever the
                        // view's sort order.
                        this.SelectedRowView = this.Table.DataView.Cast<DataRowView>().First(x => x.Row == ret);
                    }
                    else
                    {
                        lrns0 = true;
                    }
                    this.Table.DataView.RowFilter = null;
                }
                else
                {
                    // An empty filter, meaning no lookup field filled, is reported the same way as
                    // a search with no match.
                    lrns0 = true;
                }
                if (lrns0)
                {
                    // The no-data text is shown by putting it into an Exception assigned to
                    // Dialog.Message.
                    this.Dialog.Message = new System.Exception(dnI18n.Properties.Resources._t0003_zu_diesem_suchbegriff_sind_keine_daten_vorhanden);
                }
            }
        }
        #endregion

        #region "Commands"
        /// <summary>
        /// Marks the search while Tf_Suchen runs and shows the window as busy. _lSuchen is cleared
        /// afterwards, but _xSTATUS stays "S" until the next Tf_Settings call.
        /// </summary>
        protected override void LookupCommand_Execute(object parameter)
        {
            _lSuchen = true;
            _xSTATUS = "S";
            this.Window.IsBusy = true;
            Tf_Suchen();
            _lSuchen = false;
            this.Window.IsBusy = false;
        }
        /// <summary>
        /// The comparison uses ToUpper, so any casing of "Position suchen" matches. Any other
        /// string does nothing here. Only a non-string parameter goes to the base handler.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            string cButtonName = parameter as string;
            if (cButtonName != null)
            {
                if (cButtonName.ToUpper() == "POSITION SUCHEN")
                {
                    _lSuchen = true;
                    _xSTATUS = "S";
                    this.Window.IsBusy = true;
                    Tf_Suchen();
                    _lSuchen = false;
                    this.Window.IsBusy = false;
                }

            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        private Dictionary<string, object> ParameterDictionary { get; set; }
        #endregion

        /// <summary>
        /// Treats null, the type default, a boxed default value and a blank string as empty.
        /// Example: IsNullOrDefault&lt;object&gt;(0) skips the first checks because Equals(0, null)
        /// is false, then matches at the boxed branch because a new Int32 equals 0.
        /// IsNullOrDefault&lt;int?&gt;(5) returns false at the Nullable check.
        /// </summary>
        private bool IsNullOrDefault<T>(T value)
        {
            // Reference Type or Nullable
            if (value == null)
            {
                return true;
            }

            // Value Type
            if (Object.Equals(value, default(T)))
            {
                return true;
            }

            Type type = typeof(T);
            if (Nullable.GetUnderlyingType(type) != null)
            {
                return false;
            }

            // Reached when T is a reference type or interface but the value is a boxed struct. A
            // fresh instance of the runtime type is that type's default for comparison.
            Type valueType = value.GetType();
            if (valueType.IsValueType && valueType != type)
            {
                return Activator.CreateInstance(value.GetType()).Equals(value);
            }
            //Boxed type — value types only

            string stringValue = value as string;
            // Any other reference value counts as empty only if it is a string that is null, empty
            // or all whitespace.
            if (stringValue != null)
            {
                return string.IsNullOrWhiteSpace(stringValue);
            }
            //string type

            return false;
        }
    }
}
