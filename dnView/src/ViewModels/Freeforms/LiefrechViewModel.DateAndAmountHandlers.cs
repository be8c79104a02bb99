/*
 * Holds the field-change handlers and helper checks of the supplier invoice form, which keep the
 * invoice date, due date, discount date, tax date and amounts of the current row consistent with
 * each other. Each value handler compares the column's current value with its
 * DataRowVersion.Original, writes the dependent columns, then calls AcceptChanges so the new value
 * becomes the Original for the next comparison. The shared _editMode flag serves as a guard: while
 * one handler runs, the others that check it skip their work, so the writes they make don't start
 * a second pass. Control lookups go through User.Settings.DetailControls, either at the top level
 * or inside a named panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using garraTro.Enums;
using dnView.Converters;
using Microsoft.Win32;
using dnView.Services;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using solvaFen.Models;
using pelveRel;

namespace dnView.ViewModels.Freeforms
{
    partial class LiefrechViewModel : BaseFreeFormViewModel
    {

        /// <summary>
        /// Returns false as soon as one row of _rechlkWE has no BESTLK record for its document
        /// number and type under the current supplier. It returns true when _rechlkWE itself failed
        /// or every row matched. Rows whose BESTLK query fails are not counted against the result.
        /// </summary>
        private bool Tf_We_Lief_Pruefen()
        {
            bool b = true;
            if (_rechlkWE.elOk)
            {
                DataRow[] wertListe = _rechlkWE.fGetDataTable().AsEnumerable().ToArray();
                foreach (DataRow weRow in wertListe)
                {
                    // The query parameters are, in order, the document number as text, the
                    // document type and the supplier number of the current document.
                    DDretDataTable rechlk = FreeSelect.fSelect("BESTLK", new string[] {weRow.Field<int>("lrwbelnr").ToString(), 
                                                                                       weRow.Field<string>("lrwbeltyp"), 
                                                                                       _beleg.LiefNr.ToString() });


                    if (rechlk.elOk)
                    {
                        if (rechlk.enCount == 0)
                        {
                            b = false;
                            break;
                        }
                    }
                }


            }

            return b;
        }

        private bool TextPruefen()
        {
            bool b = true;
            // The length is measured after trimming, so leading or trailing blanks don't count
            // toward the 254-character limit shown in the warning.
            if (CurrentRow.Field<string>("tlrtext").Trim().Length > 254)
            {
                Dialog.Warning = dnI18n.Properties.Resources._tsg_273 + "\r\n(" + dnI18n.Properties.Resources._tsg_2320 + " <= 254)";
                b = false;
            }

            return b;
        }

        /// <summary>
        /// With a panel name, the control is searched inside that panel; without one, among the
        /// top-level detail controls. A name that is absent makes SingleOrDefault return null, so
        /// the property access throws, and a duplicate name makes SingleOrDefault throw.
        /// </summary>
        private void SetFocusOnControl(string control, string panel = "")
        {
            if (!(string.IsNullOrWhiteSpace(panel)))
            {
                User.Settings.DetailControls.SingleOrDefault(x => x.Name == panel).Controls.SingleOrDefault(y => y.Name == control).IsFocused = true;
            }
            else
            {
                User.Settings.DetailControls.SingleOrDefault(x => x.Name == control).IsFocused = true;
            }
        }

        /// <summary>
        /// Kommt vom ende Click
        /// </summary>
        private void Click_Ende()
        {
            // When protocol logging is on, the text is logged once before and once after BelegEnde
            // succeeds, so the log shows whether the text changed while the document was closed.
            if (_beleg.Sqlprot)
            {
                FreeSelect.fSpeichern("SQLPROT", new string[] { "OK_Cl_1", "CurrentRow[tlrText] = "+CurrentRow.Field<string>("tlrtext") });
            }

            var output = BelegEnde();
            // Only a successful BelegEnde closes the dialog. On false the window stays open with
            // its save state unchanged.
            if (output)
            {
                if (_beleg.Sqlprot)
                {
                    FreeSelect.fSpeichern("SQLPROT", new string[] { "OK_Cl_2", "CurrentRow[tlrText] = " + CurrentRow.Field<string>("tlrtext") });
                }


                DialogResult = true;
                User.CanSave = false;
                Window.CanClose = true;
                // Hands the document's Op_Update value to the caller as the dialog result.
                SelectedValue = _beleg.Op_Update;
            }



        }

        /// <summary>
        /// Fills the tax-rate list of a combo box with rates formatted as percentages, for example
        /// 0.07 becomes 7.00 (separator per current culture). The rates come either from the form's
        /// own rate list or from the global rates whose matching SteuerSaetzeJa flag is set.
        /// Nothing happens in display mode.
        /// </summary>
        private void InitMwstComboBox(string panelName, string ctrlName, bool mwstAusFormularArray = false)
        {
            if (!_anzeigen)
            {
                var mwstValues = new List<string>();
                // The column holds an index into the list, not the rate, so it is read before the
                // list is replaced and written back afterwards.
                int currValue = CurrentRow.GetInt(ctrlName);
              
                if (mwstAusFormularArray)
                {
                    if (fenvoBex.Global.SteuerSaetzeAusFormular.Value != null)
                    {
                        foreach (var mwst in fenvoBex.Global.SteuerSaetzeAusFormular.Value)
                        {
                            mwstValues.Add(string.Format("{0:0.00}", mwst * 100M));
                        }
                    }
                }
                else
                {
                    var lstRaw = fenvoBex.Global.SteuerSaetzeJa;

                    for (int i = 0; i < lstRaw.Value.Count; i++)
                    {
                        if (lstRaw.Value[i] && !(fenvoBex.Global.SteuerSaetze.Value.Count < i))
                        {
                            decimal v = fenvoBex.Global.SteuerSaetze.Value[i];
                            mwstValues.Add(string.Format("{0:0.00}", v * 100M));
                        }
                    }
                }



                var ctrl = GetControl(ctrlName, panelName, false);

                if (ctrl.ValueConverter == null)
                {
                    // A new converter receives the list. An existing ListZeroIndexConverter has
                    // its list replaced, and the control's own list is set as well.
                    ctrl.ValueConverter = new ListZeroIndexConverter("") { ListValues = mwstValues.ToArray() };
                }
                else
                {
                    if (ctrl.ValueConverter is ListZeroIndexConverter conv) conv.ListValues = mwstValues.ToArray();
                    ctrl.ListValues = mwstValues.ToArray();
                }

                CurrentRow.SetField(ctrlName, currValue);
                // Accepting here keeps the restore of the index from being seen as a user change
                // by the Original comparisons in the handlers.
                CurrentRow.AcceptChanges();
            }
        }

        /// <summary>
        /// Fills the document-number combo from weBeleg, which falls back to a single "0" entry
        /// when it was never set, then resets the selected index to 0.
        /// </summary>
        private void Ds_BelNr_ComboBox()
        {
            ControlModel ctrl = GetControl("ds_belnr", "BelegTypUndSuchenBtn", false);
            if (weBeleg == null)
            {
                weBeleg = new List<string> { "0" };
            }
            if (ctrl.ValueConverter == null)
            {
                ctrl.ValueConverter = new ListZeroIndexConverter("") { ListValues = weBeleg.ToArray() };
            }
            else
            {
                if (ctrl.ValueConverter is ListZeroIndexConverter conv) conv.ListValues = weBeleg.ToArray();
            }

            ctrl.ListValues = weBeleg.ToArray();
            CurrentRow["ds_belnr"] = 0;
        }

        private void GetRechlkTableAndSetDataView(int belId)
        {
            // On success the grid view is replaced only when rows came back, so an empty result
            // leaves the previous view in place.
            _rechlk = FreeSelect.fSelect(string.Empty, belId.ToString());
            if (_rechlk.elOk)
            {
                if (_rechlk.enCount > 0)
                {
                    Table.DataView = _rechlk.fGetDefaultView();
                }
            }
            else
            {
                // Sets IsSilent before logging the error from the failed query.
                IsSilent = true;
                LogException(_rechlk.fErrToRetBool());
            }
        }

        /// <summary>
        /// Clears the guard first so that the three refreshes are not skipped by a stale _editMode.
        /// The date handler only acts if tlrdatum differs from its Original.
        /// </summary>
        private void Refresh()
        {
            _editMode = false;
            Tlrdifferenz_Refresh();
            Refresh_sdmBetrag();
            TlrDatumValueChanged();
        }

        /// <summary>
        /// Uses the same panel and top-level lookup as SetFocusOnControl, with the same throw
        /// behaviour for missing or duplicate names.
        /// </summary>
        private bool IsControlVisible(string control, string panelName = "")
        {
            bool output;
            if (!(string.IsNullOrWhiteSpace(panelName)))
            {
                output = User.Settings.DetailControls.SingleOrDefault(panel => panel.Name == panelName).Controls.SingleOrDefault(ctrl => ctrl.Name == control).IsVisible;
            }
            else
            {
                output = User.Settings.DetailControls.SingleOrDefault(ctrl => ctrl.Name == control).IsVisible;
            }
            return output;
        }

        private bool IsControlDisabled(string control, string panelName = "")
        {
            bool output;

            if (!(string.IsNullOrWhiteSpace(panelName)))
            {
                output = User.Settings.DetailControls.SingleOrDefault(panel => panel.Name == panelName).Controls.SingleOrDefault(ctrl => ctrl.Name == control).IsDisabled;
            }
            else
            {
                output = User.Settings.DetailControls.SingleOrDefault(ctrl => ctrl.Name == control).IsDisabled;
            }

            return output;
        }

        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

        /// <summary>
        /// Locks the form down to Save and Quit; every other user action is switched off and the
        /// view stops syncing controls with the table.
        /// </summary>
        private void UserMode()
        {
            Window.CanRefresh = false;
            CanViewControlsSyncWithTable = false;
            UseNoDataClass = true;

            User.CanSave = true;
            User.CanCancel = false;
            User.CanNew = false;
            User.CanConfirm = false;
            User.CanAffirm = false;
            User.CanEdit = false;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanDelete = false;
            User.CanDesign = false;
            User.CanFilter = false;
            User.CanDeny = false;
            User.CanQuit = true;
        }

        private void LieferantValueChanged()
        {
            // Acts only outside display mode, for a positive supplier number that differs from the
            // last accepted one.
            if (!(_anzeigen) && CurrentRow.Field<int>("tnummer") > 0 &&
                !(CurrentRow.Field<int>("tnummer") == CurrentRow.Field<int>("tnummer", DataRowVersion.Original)))
            {
                if (!_editMode)
                {
                    _editMode = true;
                    // Stores the new supplier number. Only when that succeeds is it copied to the
                    // document and the document initialised again.
                    DDretBool b = FreeSelect.fSpeichern("LiefNr", CurrentRow.Field<int>("tnummer").ToString());
                    if (b)
                    {
                        _beleg.LiefNr = CurrentRow.Field<int>("tnummer");
                        InitBeleg(true);
                    }
                    // Row and table are accepted whether or not the save worked, so the entered
                    // number becomes the new Original either way.
                    CurrentRow.AcceptChanges();
                    CurrentRow.Table.AcceptChanges();
                    _editMode = false;
                }
            }
        }

        private void TlrFaelligValueChanged()
        {
            // Runs only while the due-date field is enabled and its value really changed. The
            // document is marked modified even if the guard then skips the work.
            if (!(IsControlDisabled("tlrfaellig", "FaelligNetto")) && 
                !(CurrentRow.Field<DateTime?>("tlrfaellig") == CurrentRow.Field<DateTime?>("tlrfaellig", DataRowVersion.Original)))
            {
                _beleg.Modified = true;
                if (!_editMode)
                {
                    _editMode = true;
                    // A due date after the invoice date is turned into a day count; for example,
                    // 30 days after tlrdatum gives tlrfaellign 30 and resets the payment-terms
                    // type tlfzbart to 0. An empty date, or one not after the invoice date, clears
                    // all three fields.
                    if (!(CurrentRow.IsFieldEmpty("tlrfaellig")) && 
                          CurrentRow.GetDateTime("tlrfaellig") > CurrentRow.GetDateTime("tlrdatum"))
                    {
                        TimeSpan diff = CurrentRow.Field<DateTime>("tlrfaellig").Subtract(CurrentRow.Field<DateTime>("tlrdatum"));
                        int tlrFaelligN = (int)Math.Abs(diff.TotalDays);

                        // More than 999 days puts back the last accepted due date, or DBNull when
                        // there was none, and leaves the day count unchanged.
                        if (tlrFaelligN > 999)
                        {
                            CurrentRow["tlrfaellig"] = CurrentRow.Field<DateTime?>("tlrfaellig", DataRowVersion.Original) == null ? DBNull.Value : CurrentRow.Field<DateTime?>("tlrfaellig", DataRowVersion.Original);
                        }
                        else
                        {
                            CurrentRow["tlrfaellign"] = tlrFaelligN;
                            CurrentRow["tlfzbart"] = 0;
                        }
                    }
                    else
                    {
                        CurrentRow["tlrfaellign"] = 0;
                        CurrentRow["tlrfaellig"] = DBNull.Value;
                        CurrentRow["tlfzbart"] = 0;
                    }

                    CurrentRow.AcceptChanges();
                    OnPropertyChanged("CurrentRow");
                    _editMode = false;
                }
            }
        }

        /// <summary>
        /// Turns the due-day count back into a due date. Zero or fewer days with payment-terms type
        /// 0 clears the date.
        /// </summary>
        private void TlrFaelligNValueChanged()
        {
            if (!(CurrentRow.Field<int>("tlrfaellign") == CurrentRow.Field<int>("tlrfaellign", DataRowVersion.Original)))
            {
                _beleg.Modified = true;
                if (!_editMode)
                {
                    _editMode = true;

                    if (CurrentRow.GetInt("tlrfaellign") <= 0 &&
                            CurrentRow.GetInt("tlfzbart") == 0)
                    {
                        CurrentRow["tlrfaellig"] = DBNull.Value;
                    }
                    else
                    {
                        // The base date is the invoice date, or the current time when the invoice
                        // date is empty.
                        DateTime lrDatum = CurrentRow.IsFieldEmpty("tlrdatum") ? DateTime.Now : CurrentRow.Field<DateTime?>("tlrdatum").Value;


                        // The days added come from the first row of the TAGEREAL query for the
                        // current row, not directly from tlrfaellign.
                        int tagerealN = FreeSelect.fSelect("TAGEREAL", CurrentRow).fGetTopOne().Field<int>("tagereal");
                        CurrentRow["tlrfaellig"] = lrDatum.AddDays(tagerealN);
                    }

                    CurrentRow.AcceptChanges();
                    OnPropertyChanged("CurrentRow");
                    _editMode = false;
                }
            }
        }

        /// <summary>
        /// Accepts a discount date only when it lies after the invoice date and at most 999 days
        /// later, and stores the difference as the day count tlrskfae. Anything else shows the same
        /// message and restores the last accepted discount date.
        /// </summary>
        private void TlrskFaedValueChanged()
        {
            if (!(IsControlDisabled("tlrskfaed", "Skonto")) &&
                    !(CurrentRow.Field<DateTime?>("tlrskfaed") == CurrentRow.Field<DateTime?>("tlrskfaed", DataRowVersion.Original)))
            {
                _beleg.Modified = true;
                if (!_editMode)
                {
                    _editMode = true;

                    if (CurrentRow.Field<DateTime?>("tlrskfaed") != null &&
                        CurrentRow.Field<DateTime?>("tlrskfaed") > CurrentRow.Field<DateTime?>("tlrdatum"))
                    {
                        TimeSpan diff = CurrentRow.Field<DateTime>("tlrskfaed").Subtract(CurrentRow.Field<DateTime>("tlrdatum"));

                        int tlrskfaeN = (int)Math.Abs(diff.TotalDays);

                        if (tlrskfaeN > 999)
                        {
                            Dialog.Message = dnI18n.Properties.Resources._tsg_119;
                            CurrentRow["tlrskfaed"] = CurrentRow.Field<DateTime?>("tlrskfaed", DataRowVersion.Original);
                        }
                        else
                        {
                            diff = CurrentRow.Field<DateTime>("tlrskfaed").Subtract(CurrentRow.Field<DateTime>("tlrdatum"));
                            tlrskfaeN = (int)Math.Abs(diff.TotalDays);
                            CurrentRow["tlrskfae"] = tlrskfaeN;
                        }

                    }
                    else
                    {
                        Dialog.Message = dnI18n.Properties.Resources._tsg_119;
                        CurrentRow["tlrskfaed"] = CurrentRow.Field<DateTime?>("tlrskfaed", DataRowVersion.Original) == null ? DBNull.Value : CurrentRow.Field<DateTime?>("tlrskfaed", DataRowVersion.Original);
                    }

                    CurrentRow.AcceptChanges();
                    OnPropertyChanged("CurrentRow");
                    _editMode = false;
                }
            }
        }

        /// <summary>
        /// A positive discount-day count sets the discount date to invoice date plus that many
        /// days. For example, 14 days with no due days yet also sets tlrfaellign to 14 and the due
        /// date to the same day. Zero or a negative count clears only the discount date.
        /// </summary>
        private void TlrskFaeValueChanged()
        {
            if (!(CurrentRow.Field<int>("tlrskfae") == CurrentRow.Field<int>("tlrskfae", DataRowVersion.Original)))
            {
                _beleg.Modified = true;
                if (!_editMode)
                {
                    _editMode = true;

                    if (CurrentRow.Field<int>("tlrskfae") > 0)
                    {
                        CurrentRow["tlrskfaed"] = CurrentRow.Field<DateTime>("tlrdatum").AddDays(CurrentRow.Field<int>("tlrskfae"));
                        if (CurrentRow.Field<int>("tlrfaellign") == 0)
                        {
                            CurrentRow["tlrfaellign"] = CurrentRow.Field<int>("tlrskfae");
                            CurrentRow["tlrfaellig"] = CurrentRow.Field<DateTime>("tlrdatum").AddDays(CurrentRow.Field<int>("tlrskfae"));
                        }
                    }
                    else
                    {
                        CurrentRow["tlrskfaed"] = DBNull.Value;
                    }

                    CurrentRow.AcceptChanges();
                    OnPropertyChanged("CurrentRow");
                    _editMode = false;
                }
            }
        }

        /// <summary>
        /// Here the guard is raised before the change test. The row is accepted before the tax
        /// rates are refreshed for the new tax date.
        /// </summary>
        private void TlrUstValueChanged()
        {
            if (!_editMode)
            {
                _editMode = true;
                if (!(CurrentRow.Field<DateTime?>("tlrustdatum") == CurrentRow.Field<DateTime?>("tlrustdatum", DataRowVersion.Original)))
                {
                    _beleg.Modified = true;
                    CurrentRow.AcceptChanges();
                    DatumMwstRefresh(CurrentRow.Field<DateTime?>("tlrustdatum"));
                }
                _editMode = false;
            }
        }

        /// <summary>
        /// The checkbox enables the separate tax-date field. Ticking it copies the invoice date in
        /// and refreshes rates for it. Unticking clears the tax date and refreshes rates for the
        /// invoice date instead.
        /// </summary>
        private void CbUstDatumValueChanged()
        {
            if (!_editMode)
            {
                _editMode = true;
                bool isChecked = CurrentRow.Field<bool>("cbustdatum");
                SetDisablingState(!isChecked, "tlrustdatum", "Datum");
                if (isChecked)
                {
                    CurrentRow.SetField("tlrustdatum", CurrentRow.Field<DateTime>("tlrdatum"));
                    DatumMwstRefresh(CurrentRow.Field<DateTime?>("tlrustdatum"));
                }
                else
                {
                    CurrentRow.SetField("tlrustdatum", DBNull.Value);
                    DatumMwstRefresh(CurrentRow.Field<DateTime?>("tlrdatum"));
                }

                OnPropertyChanged("CurrentRow");
                CurrentRow.AcceptChanges();
                _editMode = false;

            }
        }

        /// <summary>
        /// Only the change test and the modified flag run at once. The rest is queued on the
        /// current thread's dispatcher and runs later, so the guard is checked when the queued work
        /// starts, not when the value changed.
        /// </summary>
        private void TlrDatumValueChanged()
        {
            if (!IsControlDisabled("tlrdatum", "Datum") &&
                    !(CurrentRow.Field<DateTime?>("tlrdatum") == CurrentRow.Field<DateTime?>("tlrdatum", DataRowVersion.Original)))
            {
                _beleg.Modified = true;
                Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                {
                    {
                        if (!_editMode)
                        {
                            _editMode = true;
                            // A missing invoice date shows an invalid-input message, puts back the
                            // last accepted date and moves focus to the date field.
                            if (CurrentRow.Field<DateTime?>("tlrdatum") == null || !CurrentRow.Field<DateTime?>("tlrdatum").HasValue)
                            {
                                Dialog.Message = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + "\r\n" + dnI18n.Properties.Resources._tsg_41 + " (" + dnI18n.Properties.Resources._tsg_3416 + ")";
                                CurrentRow["tlrdatum"] = CurrentRow.Field<DateTime?>("tlrdatum", DataRowVersion.Original);
                                GetControl("tlrdatum", "Datum", false).IsFocused = true;
                            }
                            else
                            {
                                // Non-zero day counts carry the discount date and due date along
                                // with the new invoice date; for example, 10 discount days give
                                // tlrskfaed = tlrdatum + 10.
                                if (CurrentRow.Field<int>("tlrskfae") != 0)
                                {
                                    CurrentRow["tlrskfaed"] = CurrentRow.Field<DateTime>("tlrdatum").AddDays(CurrentRow.Field<int>("tlrskfae"));
                                }

                                if (CurrentRow.Field<int>("tlrfaellign") != 0)
                                {
                                    CurrentRow["tlrfaellig"] = CurrentRow.Field<DateTime>("tlrdatum").AddDays(CurrentRow.Field<int>("tlrfaellign"));
                                }

                                // Tax rates follow the invoice date only while no separate tax
                                // date is ticked.
                                if (!(CurrentRow.Field<bool>("cbustdatum")))
                                {
                                    DatumMwstRefresh(CurrentRow.Field<DateTime?>("tlrdatum"));
                                }

                                //tf_Waehrung_Pruefen
                                if (ExeStart.DDve._ve1826EkRGGSOhneKursAbfrage == 0 && CurrentRow.Field<string>("twaehrung").ToUpper() != ExeStart.DDve._ve006Waehrungskuerzel.ToUpper())
                                {
                                    // Reached when setting _ve1826EkRGGSOhneKursAbfrage is 0 and
                                    // the document currency differs, ignoring case, from the home
                                    // currency code; the currency fields are then handled.
                                    Waehrungsfelder(true, true);
                                }
                            }

                            CurrentRow.AcceptChanges();
                            OnPropertyChanged("CurrentRow");
                            _editMode = false;
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// A gross change is rejected when it is zero, or negative while
        /// _ve035Eink_Belegbetrag_0_zulassen is set; the last accepted gross is then restored.
        /// Otherwise, unless net was entered directly, net and tax are derived from gross.
        /// </summary>
        private void TlrBruttoValueChanged()
        {
            if (!(CurrentRow.Field<decimal>("tlrbrutto") == CurrentRow.Field<decimal>("tlrbrutto", DataRowVersion.Original)))
            {
                _beleg.Modified = true;
                if (!_editMode)
                {
                    _editMode = true;
                    if ((ExeStart.DDve._ve035Eink_Belegbetrag_0_zulassen && (CurrentRow.Field<decimal>("tlrbrutto") < 0)) || 
                         CurrentRow.Field<decimal>("tlrbrutto") == 0)
                    {
                        Dialog.Warning = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + "\r\n" +
                                GetControl("tlrbrutto", "Betrag", false).Caption;
                        CurrentRow.SetField("tlrbrutto", CurrentRow.Field<decimal>("tlrbrutto", DataRowVersion.Original));
                    }
                    else if (!_beleg.Netto_get)
                    {
                        decimal tlrmwstN1 = 0.0M;
                        // The rate is read from the form's rate list at index ds_mwst1 only when
                        // the supplier is not tax-free or cbrc is set, and only when that list
                        // reports IsValueCreated and has entries. Otherwise the rate is 0 and net
                        // equals gross.
                        if(!CurrentRow.Field<bool>("liefOhneMwst") || CurrentRow.Field<bool>("cbrc"))
                        {
                            if(fenvoBex.Global.SteuerSaetzeAusFormular.IsValueCreated)
                            {
                                if(fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count > 0)
                                {
                                    tlrmwstN1 = fenvoBex.Global.SteuerSaetzeAusFormular.Value[CurrentRow.Field<int>("ds_mwst1")];
                                }
                            }
                        }

                        // Worked example: gross 119.00 at rate 0.19 gives net 100.00 and tax
                        // 19.00. With 5.00 shipping and no packing or insurance, tlrnetto1 becomes
                        // 95.00. The tax is taken from the rounded net, so the two parts always
                        // add back to the gross.
                        decimal tlrnetto1 = Math.Round(CurrentRow.Field<decimal>("tlrbrutto") / (1.0M + tlrmwstN1), 2, MidpointRounding.AwayFromZero);
                        CurrentRow["tlrnetto1"] = (tlrnetto1 - CurrentRow.Field<decimal>("tlrversend") -
                                                               CurrentRow.Field<decimal>("tlrverpack") - 
                                                               CurrentRow.Field<decimal>("tlrversich"));
                        CurrentRow["tlrmwst1"] = (CurrentRow.Field<decimal>("tlrbrutto") - tlrnetto1);
                    }


                    // Refresh_sdmBetrag and Tf_Diff_Refresh run with the guard raised, while
                    // Tlrdifferenz_Refresh runs with _editMode false between them.
                    Refresh_sdmBetrag();
                    _editMode = false;
                    Tlrdifferenz_Refresh();
                    _editMode = true;
                    Tf_Diff_Refresh();
                    CurrentRow.AcceptChanges();
                    OnPropertyChanged("CurrentRow");
                    _editMode = false;
                }
            }
        }

        /// <summary>
        /// Shared by the net columns; columnName and panel pick the column and the control whose
        /// caption names it in the warning. Setting Netto_get stops later gross changes from
        /// overwriting net and tax.
        /// </summary>
        private void TlrNetto1ValueChanged(string columnName, string panel)
        {
            if (!_editMode)
            {
                _editMode = true;
                _beleg.Netto_get = true;
                _beleg.Modified = true;

                if (CurrentRow.Field<decimal>(columnName) < 0)
                {
                    Dialog.Warning = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + "\r\n" +
                                     GetControl(columnName, panel, false).Caption;


                    // A negative amount restores the last accepted value, and no difference
                    // refresh runs in that case.
                    CurrentRow.SetField(columnName, CurrentRow.Field<decimal>(columnName, DataRowVersion.Original));
                }
                else
                {
                    // Rounds the value to two decimals by formatting and parsing it again, for
                    // example 10.456 becomes 10.46.
                    CurrentRow.SetField(columnName, Convert.ToDecimal(string.Format("{0:F2}", CurrentRow.Field<decimal>(columnName))));
                    Tlrdifferenz_Refresh();
                    Tf_Diff_Refresh();
                }

                CurrentRow.AcceptChanges();
                OnPropertyChanged("CurrentRow");
                _editMode = false;
            }
        }

        /// <summary>
        /// Wird bei TLRTEXT KeyPressed aufgerufen
        /// </summary>
        private void TlrTextValueChanged()
        {
            // In display mode a text change is only flagged on the document and written to the
            // protocol.
            if (_anzeigen)
            {
                _beleg.ModifiedText = true;
                FreeSelect.fSpeichern("SQLPROT", new string[] { "InterChang", "CurrentRow[tlrText] = " + CurrentRow.Field<string>("tlrtext") });
            }

            if (_beleg.Sqlprot)
            {
                // With protocol logging on, each text change is logged together with the last key
                // recorded by KeyCommand_Execute.
                FreeSelect.fSpeichern("SQLPROT", new string[] { "KeyP_V", "nkey = " + _pressedKey + "; CurrentRow[tlrText] = " + CurrentRow.Field<string>("tlrtext") });
            }
        }

        /// <summary>
        /// Records Escape, Tab or Return as a key name for the text protocol, and cancels the form
        /// on Alt+E. The base handler runs in every case, also after a cancel.
        /// </summary>
        protected override void KeyCommand_Execute(object parameter)
        {
            if (parameter is KeyGesture key)
            {
                switch (key.Key)
                {
                    case Key.Escape:
                        _pressedKey = "_ESC_KEY";
                        break;
                    case Key.Tab:
                        _pressedKey = "_TAB_KEY";
                        break;
                    case Key.Return:
                        _pressedKey = "_ENTER";
                        break;
                    case Key.E:
                        if (key.Modifiers == ModifierKeys.Alt)
                        {
                            CancelCommand_Execute(parameter);
                        }
                        break;
                }
            }

            base.KeyCommand_Execute(parameter);
        }

        /// <summary>
        /// Betrag darf nicht kleiner 0 sein.
        /// </summary>
        private void Tlr_Versich_Verpack_Versend_ValueChanged(string colName, string panel)
        {
            if (!_editMode)
            {
                _beleg.Modified = true;
                _editMode = true;

                if (CurrentRow.Field<decimal>(colName) < 0)
                {
                    Dialog.Warning = dnI18n.Properties.Resources._t0010_eingabe_ungueltig + "\r\n" +
                                     GetControl(colName, panel, false).Caption;

                    CurrentRow.SetField(colName, CurrentRow.Field<decimal>(colName, DataRowVersion.Original));
                }
                else
                {
                    CurrentRow.SetField(colName, Convert.ToDecimal(string.Format("{0:F2}", CurrentRow.Field<decimal>(colName))));

                    // Unless net was entered directly, net moves by the change of this cost. For
                    // example, net 100.00 with shipping changed from 0 to 5 becomes 95.00. The
                    // Original is still the old amount here because the row is only accepted
                    // afterwards, and a result below zero is set to 0.
                    if (!(_beleg.Netto_get))
                    {
                        decimal netto = CurrentRow.Field<decimal>("tlrnetto1") - CurrentRow.Field<decimal>(colName) + CurrentRow.Field<decimal>(colName, DataRowVersion.Original);

                        if (netto < 0)
                        {
                            netto = 0;
                        }

                        CurrentRow.SetField("tlrnetto1", Convert.ToDecimal(string.Format("{0:F2}", netto)));
                    }

                    // The guard is lowered before the two refreshes, so they run with _editMode
                    // false.
                    _editMode = false;
                    Tlrdifferenz_Refresh();
                    Tf_Diff_Refresh();
                }

                CurrentRow.AcceptChanges();
                OnPropertyChanged("CurrentRow");
                _editMode = false;
            }
        }
    }
}
