/*
 * Edits two shipping settings records in a small dialog for one customer number. One is a
 * business-customer row read by select "11" with that number, and the other is an express row read
 * by select "14". Init configures the window, reads and checks the customer number, and builds one
 * control list per record. It also registers a callback that, once the table is loaded, fetches
 * both rows and finishes the controls. Copies of each row's values, taken after loading and after
 * every successful save, let save and cancel tell whether anything was edited.
 */
using pelveRel;
using garraTro;
using dnI18n.Properties;
using zaldeTra;
using dnView.Converters;
using dnView.Services;
using dnView.Views.Contents;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class VekundpoidViewModel : BaseFreeFormViewModel
    {

        #region PROPERTIES

        /// <summary>
        /// Control models for the express record; built in Init and finished in
        /// FabricateUserInputControls.
        /// </summary>
        public List<ControlModel> ExpressControls { get; set; }
        public List<ControlModel> GeschaeftskundenversandContorls { get; set; }
        public List<ErrorModel> ExpressError { get; set; }
        public List<ErrorModel> GeschaeftskundenversandError { get; set; }
        /// <summary>
        /// Business-customer row from select "11". It is null until LoadPresetDataIntRows runs and
        /// stays null if that select fails.
        /// </summary>
        public DataRow GeschaeftsKunden { get; set; }
        /// <summary>
        /// Express row from select "14". It stays null if either select fails, because the loader
        /// returns early.
        /// </summary>
        public DataRow Express { get; set; }

        private object _content;
        /// <summary>
        /// Setting this raises a change notification, so the view picks up content passed through
        /// NavigateCommand_Execute.
        /// </summary>
        public object Content
        {
            get => _content;
            set
            {
                _content = value;
                OnPropertyChanged(nameof(Content));
            }
        }

        /// <summary>
        /// Customer key taken from the Init parameter; zero is treated as missing and rejected.
        /// </summary>
        private int _kundenNummer;
        /// <summary>
        /// Value snapshots of the two rows. While null, HasUserChangedData is false, so save
        /// reports no changes and cancel asks nothing.
        /// </summary>
        private object[] _savedCustomerModel;
        private object[] _savedExpressModel;
        #endregion

        #region METHODS

        /// <summary>
        /// Compares the live row values with the snapshots taken at load or after the last
        /// successful save. If either row or its snapshot is not loaded, no change is reported.
        /// Any single differing column in either record counts as a
        /// change.
        /// </summary>
        private bool HasUserChangedData => Express != null && _savedExpressModel != null && GeschaeftsKunden != null && _savedCustomerModel != null
            && !(Express.ItemArray.SequenceEqual(_savedExpressModel) && GeschaeftsKunden.ItemArray.SequenceEqual(_savedCustomerModel));

        /// <summary>
        /// The View will be inidialized and the contentview will be set.
        /// </summary>
        public override void Init(object parameter)
        {
            //Content View:
            #region Most used variables
            Window.Id = "vekundpoid";
            Window.Title = "Sammelabwicklung - DHL";
            Window.IsHeaderVisible = false;
            Window.ViewType = ViewTypeCode.EditView;
            Window.IsRightContentVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsModeIconVisible = false;

            IsDialog = true;
            Window.WindowSize = WindowSizeCode.Small;
            ContentView = new Vekundpoid();
            #endregion

            // Only the first parameter value is used, read as an int.
            _kundenNummer = ParameterService.GetFirstValueFromParamAsInt(parameter);

            if (_kundenNummer == 0)
            {
                throw new ArgumentNullException("Kdnummer muss uebergeben werden!");
            }

            //TITLE:
            DDretString name = pelveRel.DDFactory.DDFactoryRead.CreateRead("kunden", "", "").fGetNamePlus(_kundenNummer);
            // Appends the customer name in parentheses, or the number itself if the name lookup
            // fails; for example, number 4711 with a failed lookup appends " ( 4711 )".
            Window.Title += " ( " + (name.elOk ? name.ecString : _kundenNummer) + " )";

            //LEFT CONTENT
            #region CONTROLS
            GeschaeftskundenversandContorls = new List<ControlModel>
            {
                new ControlModel("kupleitcodierung",ControlTypeCode.Textbox, Resources._tve_2168,"") { IsAllowedNull = false },
                new ControlModel("xbenutzer",ControlTypeCode.Textbox, Resources._tsg_3126),
                new ControlModel("xkennwort",ControlTypeCode.PasswordBox, Resources._tsg_522),
                new ControlModel("kupaccountno",ControlTypeCode.Textbox, Resources._tsg_3898),
                new ControlModel("kupsendrefno",ControlTypeCode.Textbox, Resources._tve_2169),
                new ControlModel(Resources._tsg_2208, ControlTypeCode.Seperator),
                new ControlModel("kupktoinhaber",ControlTypeCode.Textbox, Resources._tsg_105),
                new ControlModel("kupktobank", ControlTypeCode.Textbox, Resources._tsg_60),
                new ControlModel("kupktoiban", ControlTypeCode.Textbox, "IBAN"),
                new ControlModel("kupktobix", ControlTypeCode.Textbox, "BIC"),
                new ControlModel("",ControlTypeCode.Seperator),
                new ControlModel("kupspediteur", ControlTypeCode.Textbox, Resources._tsg_814),
                new ControlModel("PanelTermsOfTrade", ControlTypeCode.Panel, null, "")
                {
                    Controls = new List<ControlModel>{
                        new ControlModel("kuptermstrade", ControlTypeCode.Textbox, Resources._tve_2156){ ControlSize = ControlSizeCode.Medium},
                        new ControlModel("kuptermsedit",ControlTypeCode.ComboBox , Resources._tgbauswahl){ Converter = new ListZeroIndexConverter("_vekundpoid")}
                    }
                },
                new ControlModel("PanelExportTyp", ControlTypeCode.Panel , null, "")
                {
                    Controls = new List<ControlModel>{
                        new ControlModel("kupexporttyp",ControlTypeCode.Textbox, Resources._tve_2158){ ControlSize = ControlSizeCode.Medium},
                        new ControlModel("kupexportdesc",ControlTypeCode.Textbox, Resources._tve_2159),
                    }
                },
                new ControlModel("kupzicopies",ControlTypeCode.Textbox, Resources._tsg_4062),
            };

            // Reuses several field names from the list above. Here kupspediteur is a CheckBox
            // instead of a Textbox.
            ExpressControls = new List<ControlModel>
            {
                new ControlModel("kupcontact",ControlTypeCode.Textbox, Resources._tsg_3022) { IsAllowedNull = false },
                new ControlModel("xbenutzer",ControlTypeCode.Textbox, Resources._tsg_3126),
                new ControlModel("xkennwort",ControlTypeCode.PasswordBox, Resources._tsg_522),
                new ControlModel("",ControlTypeCode.Seperator),
                new ControlModel("kupaccountno",ControlTypeCode.Textbox, Resources._tsg_4019),
                new ControlModel(Resources._tsg_2208, ControlTypeCode.Seperator),
                new ControlModel("kupktoinhaber",ControlTypeCode.Textbox, Resources._tsg_105),
                new ControlModel("kupktobank", ControlTypeCode.Textbox, Resources._tsg_60),
                new ControlModel("kupktoiban", ControlTypeCode.Textbox, "IBAN"),
                new ControlModel("kupktobix", ControlTypeCode.Textbox, "BIC"),
                new ControlModel("",ControlTypeCode.Seperator),
                new ControlModel("kupspediteur", ControlTypeCode.CheckBox, Resources._tsg_814)
            };
            #endregion

            #region AfterTableIsLoaded

            // Runs after the base class loads the table. It grants save and cancel but not select
            // or confirm, loads both rows, and then prepares the controls.
            AfterTableIsLoaded = () =>
            {
                User.CanSave = true;

                User.CanCancel = true;
                User.CanSelect = false;
                User.CanConfirm = false;
                User.IsAllowedToEdit = true;

                //1) Daten aus DB holen:
                LoadPresetDataIntRows();

                //2) User Controls erstellen:
                FabricateUserInputControls();
            };
            #endregion
        }

        protected override void NavigateCommand_Execute(object parameter)
        {
            Content = parameter;
            // BeginInvoke queues the focus request on the current dispatcher, so it runs after the
            // present work, including applying the new Content.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => IsFirstControlFocused = true));
        }

        #region Savecommand
        protected override void SaveCommand_Execute(object parameter)
        {
            // Also reached when a row or snapshot failed to load, because HasUserChangedData is
            // then false and nothing is written.
            if (!HasUserChangedData)
            {
                Dialog.Message = "Keine Aenderungen eingetragen";
                return;
            }

            // The customer row is saved first. If it fails, the express row is not attempted and
            // both snapshots keep their old values, so the edits still count as unsaved.
            DDretBool resultCustomer = FreeSelect.fSpeichern("11", GeschaeftsKunden);
            if (!resultCustomer)
            {
                LogException(resultCustomer);
                return;
            }

            DDretBool resultExpress = FreeSelect.fSpeichern("14", Express);
            if (!resultExpress)
            {
                LogException(resultExpress);
                return;
            }

            Dialog.Message = "Änderungen gespeichert!";
            // Snapshots are refreshed only after both saves succeed. An immediate second save then
            // reports no changes.
            _savedCustomerModel = (object[])GeschaeftsKunden.ItemArray.Clone();
            _savedExpressModel = (object[])Express.ItemArray.Clone();
        }
        #endregion

        #region Cancelcommand
        protected override void CancelCommand_Execute(object parameter)
        {

            if (HasUserChangedData)
            {
                Dialog.Question = Resources._t0007_aenderungen_verwerfen;
                // With unsaved edits the user is asked first; a false answer stops the cancel and
                // keeps the edits.
                if (DialogResult == false)
                    return;
            }

            // Saving is disabled before the base cancel handling runs.
            User.CanSave = false;
            base.CancelCommand_Execute(parameter);
        }
        #endregion

        /// <summary>
        /// Loads preset data and binds it to the control models
        /// </summary>
        private void LoadPresetDataIntRows()
        {
            // The customer number is passed as a string filter to select "11".
            DDretDataTable tbGK = FreeSelect.fSelect("11", _kundenNummer.ToString());
            if (!tbGK.elOk)
            {
                LogError(tbGK);
                return;
            }

            DataTable table = tbGK.fGetDataTable();
            // A single returned row is edited in place. With no rows, a new row is created and
            // filled with defaults below.
            GeschaeftsKunden = table.Rows.Count == 1 ? table.Rows[0] : table.NewRow();

            if (table.Rows.Count == 0)
            {
                // The new row must be in the table before AcceptChanges. AcceptChanges then marks
                // the defaults as unchanged, and the snapshot taken next includes them, so
                // defaults alone never count as a user edit.
                table.Rows.Add(GeschaeftsKunden);

                GeschaeftsKunden.SetField("kuptermstrade", ExeStart.DDve._ve2156DHLTermsofTradeConst);
                // The terms setting is stored zero-based to match the ListZeroIndexConverter on
                // the kuptermsedit combo box; for example, a setting of 3 is stored as byte 2. A
                // setting of 0 would give -1, which Convert.ToByte rejects with an
                // OverflowException.
                GeschaeftsKunden.SetField("kuptermsedit", Convert.ToByte(ExeStart.DDve._ve2157DHLTermsofTradeEdit - 1));
                GeschaeftsKunden.SetField("kupexporttyp", ExeStart.DDve._ve2158DHLExporttypConst);
                GeschaeftsKunden.SetField("kupexportdesc", ExeStart.DDve._ve2159DHLExporttypDesc);
                GeschaeftsKunden.SetField("kupleitcodierung", ExeStart.DDve._ve2168DHLLeitcodierungAktiv);
                table.AcceptChanges();
            }

            _savedCustomerModel = (object[])GeschaeftsKunden.ItemArray.Clone();

            // The express select takes no customer filter.
            DDretDataTable tbE = FreeSelect.fSelect("14");
            if (!tbE.elOk)
            {
                // Leaving here keeps Express and its snapshot null, while the customer snapshot is
                // already set.
                LogError(tbE);
                return;
            }

            table = tbE.fGetDataTable();
            // Same one-row-or-new-row rule as above, but a new express row gets no default values.
            Express = table.Rows.Count == 1 ? table.Rows[0] : table.NewRow();

            if (table.Rows.Count == 0)
            {
                table.Rows.Add(Express);
                table.AcceptChanges();
            }

            _savedExpressModel = (object[])Express.ItemArray.Clone();
        }

        private void FabricateUserInputControls()
        {
            // Captions are looked up under the window id set in Init.
            CaptionService.SetControlsCaptions(GeschaeftskundenversandContorls, Window.Id);
            CaptionService.SetControlsCaptions(ExpressControls, Window.Id);

            // Width setup for the controls.
            SetControlMaxLength(GeschaeftskundenversandContorls);
            SetControlMaxLength(ExpressControls);

            ControlModelService.SetControlModelsRowIndex(GeschaeftskundenversandContorls);
            ControlModelService.SetControlModelsRowIndex(ExpressControls);
        }

        /// <summary>
        /// Assigns widths rather than lengths. Panels are walked recursively. A textbox without an
        /// explicit size and every password box become ExtraWide, so kuptermstrade and kupexporttyp
        /// keep Medium. Other control types are left as they are.
        /// </summary>
        private void SetControlMaxLength(IEnumerable<ControlModel> controls)
        {
            foreach (var c in controls)
            {
                if (c.ControlType == ControlTypeCode.Panel)
                {
                    SetControlMaxLength(c.Controls);
                    continue;
                }
                if (c.ControlType == ControlTypeCode.Textbox && c.ControlSize == ControlSizeCode.Nothing)
                {
                    c.ControlSize = ControlSizeCode.ExtraWide;
                    continue;
                }
                if (c.ControlType == ControlTypeCode.PasswordBox)
                {
                    c.ControlSize = ControlSizeCode.ExtraWide;
                    continue;
                }
            }
        }

        /// <summary>
        /// Logs the select's exception, shows its message, and allows the window to close.
        /// </summary>
        private void LogError(DDretDataTable table)
        {
            Logger<VekundpoidViewModel>.Error(table.eExeption);
            DialogService.Show(null, table.ecMessage);
            Window.CanClose = true;
        }

        #endregion
    }
}
