/*
 * Shows a small dialog for a currency key with its exchange rate and unit, and hands back the
 * currency's text, unit, rate and decimals as four numbered parameters. Init reads numbered
 * parameters, builds three controls and defers all row work to AfterTableIsLoaded. There,
 * InitControls looks up the currency row and may end the dialog at once through the
 * "RETURNWITHOUTOPEN" path. FelderValueVorbereiten decides which rate and unit to show and whether
 * the rate is editable. ColumnChanged repeats the lookup or the conversion text when the key or
 * rate is edited. The looked-up row in _selectedRow is shared by every step and is written back on
 * confirm before GetSelectedValue reads it.
 */
using pelveRel;
using zaldeTra;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows;

namespace dnView.ViewModels.Freeforms
{
    internal sealed class BexkwaehViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Company currency, set by Key2IsEmptyOrEuro from one of two sources depending on the
        /// project. Used both as the fallback key and in the conversion text.
        /// </summary>
        private string _mandWaehrung;
        /// <summary>
        /// Set to true only on the InitControls branch taken when Key2IsEmptyOrEuro returned false.
        /// It changes which key FelderValueVorbereiten treats as rate 1.
        /// </summary>
        private bool _umrechnenUeberEUR;
        private bool _andereWaehrungWaehlen;
        /// <summary>
        /// Re-entry guard. ColumnChanged ignores changes while it is true, so field writes made in
        /// reaction to an edit do not trigger another reaction.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Decimal places of the chosen currency, written to "Koudez" on confirm.
        /// </summary>
        private decimal _uDez;
        /// <summary>
        /// Currency row from the last successful WaehrungGetName lookup. It is both the source of
        /// the Kou* values shown and the target they are written back to.
        /// </summary>
        private DataRow _selectedRow;
        private string _uKey;
        /// <summary>
        /// Key passed in, kept so ConfirmCommand_Execute can require a different key when
        /// _andereWaehrungWaehlen is set.
        /// </summary>
        private string _startKey;

        public override void Init(object parameter)
        {
            decimal uKurs;
            decimal uEinh;
            DateTime? kursDatum;
            // Parameters are read by position: 1 key, 4 whether the key may be changed, 5 second
            // key, 7 a marker compared with "EK", 8 whether a different currency must be picked.
            // InitParameters reads 2, 3, 6 and 9.
            _uKey = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);
            _startKey = _uKey;
            var waehrungSchluesselAendern = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 4);
            var ubKey2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
            var vKeK = ParameterService.GetValueFromParamByNumberAsString(parameter, 7);
            _andereWaehrungWaehlen = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 8);
            Window.Id = "bexkwaeh";
            FreeSelect = pelveRel.DDFactory.DDFactoryFree.Create(Window.Id);
            Window.ViewType = ViewTypeCode.Free;
            Window.TableAlignment = AlignmentCode.Center;
            Window.WindowSize = WindowSizeCode.Default;
            Window.LayoutSize = LayoutSizeCode.Small;
            Window.IsRightContentVisible = false;
            Window.CanRefresh = false;
            DateTime? fuerKursDatum;
            InitParameters(parameter, out uEinh, out uKurs, out kursDatum, out fuerKursDatum);
            // Computed before the table exists because it also fills _mandWaehrung, which the
            // callback relies on.
            var key2IsEmptyOrEuro = Key2IsEmptyOrEuro(ubKey2);
            Window.Title = GetCaption(waehrungSchluesselAendern, fuerKursDatum);
            Table = new TableModel(Window.Id, "", null, null, "", "");
            ViewControls = new List<ControlModel>
            {
                new ControlModel("tukey", ControlTypeCode.ComboBox, dnI18n.Properties.Resources._tsg_101, "",
                null, false, null, null, null, 0, 2, 1, 1, false, true, false, false, false, true, 0,
                "", false, null,
                true, "", null, null, true, !waehrungSchluesselAendern, 0, null, "liwaeh", false, false, "", ControlSizeCode.Large),

                new ControlModel("tukurs", ControlTypeCode.VbDecimal, dnI18n.Properties.Resources._tsg_103 + GetAdditionalText(kursDatum, waehrungSchluesselAendern), "",
                null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0,
                "", false, null,
                true, "", null, null, true, false),

                new ControlModel("tueinh", ControlTypeCode.VbDecimal, "_", "",
                null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0,
                "", false, null,
                false, "", null, null, true, true),

            };
            UseNoDataClass = true;
            // Runs only once the table is loaded, because every step below reads or writes
            // CurrentRow.
            AfterTableIsLoaded = () =>
            {
                IsDialog = true;

                // A false result means InitControls has already written the final values into
                // _selectedRow. The dialog then confirms silently without being shown.
                if (InitControls(key2IsEmptyOrEuro, uKurs, uEinh))
                {
                    if (key2IsEmptyOrEuro)
                    {
                        FelderValueVorbereiten(true, uEinh, uKurs, kursDatum);
                    }
                    else
                    {
                        // The rate stays editable unless the marker is exactly "EK" and the
                        // rate-change flag is off. For example, "EK" with the flag false passes
                        // enable = false, which disables the rate.
                        var enable = string.IsNullOrWhiteSpace(vKeK) || vKeK != "EK" ||
                                     ExeStart.DDvbkenn._vb_EkWaehKursAendern;

                        FelderValueVorbereiten(enable, uEinh, uKurs, kursDatum);
                    }

                    SetInputMask();
                    UmrechnungBerechnen();
                    OnPropertyChanged("CurrentRow");
                    // Subscribed only after the initial values are set, so loading them does not
                    // trigger key or rate handling.
                    CurrentRow.Table.ColumnChanged += ColumnChanged;
                    // Makes the loaded key the Original version that ColumnChanged compares
                    // against.
                    CurrentRow.AcceptChanges();
                }
                else
                {
                    ConfirmCommand_Execute("RETURNWITHOUTOPEN");
                }
            };
        }

        /// <summary>
        /// Builds parameters numbered 1 to 4 in list order, for example "Koutext" becomes parameter
        /// 1 named "koutext" with that column's value. Without a selected row it returns an empty
        /// array.
        /// </summary>
        private ParameterModel[] GetSelectedValue()
        {
            List<ParameterModel> s = new List<ParameterModel>();
            if (_selectedRow != null)
            {
                var list = new List<string> { "Koutext", "Koueinh", "Koukurs", "Koudez" };
                foreach (var column in list)
                {
                    s.Add(ParameterService.CreateParameter(list.IndexOf(column) + 1,
                        column.ToLower(), _selectedRow.GetString(column)));
                }
            }
            return s.ToArray();
        }

        protected override void ConfirmCommand_Execute(object parameter)
        {
            // Rejects confirming the starting key when another currency must be chosen; both sides
            // are trimmed. The silent path never reaches this because InitControls only returns
            // false when _andereWaehrungWaehlen is false.
            if (_andereWaehrungWaehlen && CurrentRow.Field<string>("tukey").Trim() == _startKey.Trim())
            {
                DialogService.Show(null,
                    dnI18n.Properties.Resources._t0010_eingabe_ungueltig +
                    "\r\n" + dnI18n.Properties.Resources._tsg_101, DialogTypeCode.Ok);
            }
            else if (!(parameter is string && (string)parameter == "RETURNWITHOUTOPEN") && CurrentRow.Field<decimal>("tukurs") <= 0)
            {
                DialogService.Show(null, dnI18n.Properties.Resources._t0010_eingabe_ungueltig +
                                         "\r\n" + GetControl("tukurs").Caption, DialogTypeCode.Ok);
            }
            else
            {
                if (parameter is string && (string)parameter == "RETURNWITHOUTOPEN")
                {
                    IsSilent = true;
                }
                else
                {
                    // Copies the edited dialog values into the looked-up row so GetSelectedValue
                    // returns them.
                    _selectedRow["Koutext"] = CurrentRow.GetString("tukey");
                    _selectedRow["Koukurs"] = CurrentRow.GetDec("tukurs");
                    _selectedRow["Koueinh"] = CurrentRow.GetDec("tueinh");
                    _selectedRow["Koudez"] = _uDez;
                }
                SelectedValue = GetSelectedValue();
                DialogResult = true;
                Window.CanClose = true;
            }
        }

        #region Events

        /// <summary>
        /// Handles two cases: a rate edit refreshes the conversion text, and a real key change
        /// (trimmed value differs from Original) reloads the currency and resets the fields.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!_editMode)
            {
                _editMode = true;
                if (e.Column.ColumnName == "tukurs")
                {
                    UmrechnungBerechnen();
                }
                else if (e.Column.ColumnName == "tukey" && CurrentRow.Field<string>("tukey").Trim() !=
                         CurrentRow.Field<string>("tukey", DataRowVersion.Original).Trim())
                {
                    _uKey = CurrentRow.Field<string>("tukey");
                    WaehrungGetName(_uKey);
                    // Zero rate and unit make FelderValueVorbereiten take both from the newly
                    // looked-up row, whichever branch it picks, since neither is greater than
                    // zero.
                    FelderValueVorbereiten(true, 0, 0, null);
                    UmrechnungBerechnen();
                    OnPropertyChanged("CurrentRow");
                    // Makes the new key the baseline for the next comparison.
                    CurrentRow.AcceptChanges();
                }

                _editMode = false;
            }
        }

        #endregion Events

        #region System

        /// <summary>
        /// Appends the lowercased resource text and the short date only when the date is valid and
        /// the key is not selectable; otherwise the caption stays unchanged.
        /// </summary>
        private string GetAdditionalText(DateTime? kursDatum, bool isWaehrungSchluesselWaehlbar)
        {
            if (kursDatum.IsInvalidDateTime() == false && isWaehrungSchluesselWaehlbar == false)
            {
                return " " + dnI18n.Properties.Resources._tsg_413.ToLower() + " " +
                                                kursDatum.Value.ToString("d", CultureInfo.CurrentCulture);
            }
            return string.Empty;
        }

        private bool Key2IsEmptyOrEuro(string ubKey2)
        {
            // Also stores the company currency for later steps.
            _mandWaehrung = ExeStart.DDdspath._ds_Projekt == "DSFINA" ? ExeStart.DDfimand.FMWAEHRUNG : ExeStart.DDve._ve006Waehrungskuerzel;
            if (string.IsNullOrWhiteSpace(ubKey2))
            {
                ubKey2 = _mandWaehrung;
            }

            // True when the effective key is not "EUR". If the key is still blank outside
            // "DSFINA", the result depends on the current time against a fixed cut-off. Example: a
            // blank ubKey2 with a company currency "CHF" becomes "CHF" and yields true, while
            // "EUR" yields false.
            return (string.IsNullOrWhiteSpace(ubKey2) || ubKey2 != "EUR") &&
                   (!(ExeStart.DDdspath._ds_Projekt != "DSFINA" && string.IsNullOrWhiteSpace(ubKey2)) || !(DateTime.Now >= new DateTime(1999, 1, 1)));
        }

        private bool InitControls(bool key2IsEmptyOrEuro, decimal uKurs, decimal uEinh)
        {
            // Writes the key before any lookup, so the combo box shows it on every path.
            CurrentRow.SetField("tukey", _uKey);
            if (key2IsEmptyOrEuro)
            {
                // Outside "DSFINA", the company currency itself gets rate 1. Unit and decimals
                // then come from FelderValueVorbereiten.
                if (ExeStart.DDdspath._ds_Projekt == "DSFINA" || _uKey != ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    WaehrungGetName(_uKey);
                    GetControl("tukey").AdditionalText = _selectedRow.Field<string>("Koutext");
                    CurrentRow.SetField("tukurs", uKurs);
                    CurrentRow.SetField("tueinh", uEinh);
                    _uDez = _selectedRow.Field<int>("Koudez");
                }
                else
                {
                    WaehrungGetName(_uKey);
                    CurrentRow.SetField("tukurs", 1.000000m);
                }
            }
            else
            {
                WaehrungGetName(_uKey);
                GetControl("tukey").AdditionalText = _selectedRow.Field<string>("Koutext");
                CurrentRow.SetField("tukurs", uKurs);
                CurrentRow.SetField("tueinh", uEinh);
                _umrechnenUeberEUR = true;
                // The row's stored rate and unit are read before the row fields are overwritten
                // below.
                decimal Koukurs = _selectedRow.Field<decimal>("Koukurs");
                decimal Koueinh = _selectedRow.Field<decimal>("Koueinh");
                _uDez = _selectedRow.Field<int>("Koudez");
                int Kouewu = _selectedRow.Field<int>("Kouewu");
                DateTime? Koudatum = _selectedRow.GetDateTime("Koudatum");
                // Outside "DSFINA", the dialog is skipped when the row's date is not before a
                // fixed cut-off, the currency has a positive "Kouewu" value or is the company
                // currency, and no other currency must be chosen.
                if (ExeStart.DDdspath._ds_Projekt.Trim() != "DSFINA".Trim() && Koudatum >= new DateTime(1999, 1, 1) &&
                    (Kouewu > 0 || _uKey.Trim() == ExeStart.DDve._ve006Waehrungskuerzel.Trim()) &&
                    !_andereWaehrungWaehlen)
                {
                    _selectedRow["Koutext"] = _uKey;
                    if (_uKey == "EUR")
                    {
                        _selectedRow["Koukurs"] = 1.000000m;
                        _selectedRow["Koueinh"] = 1;
                    }
                    else
                    {
                        // Rate and unit are swapped. For example, a stored rate 1.08 with unit 1
                        // is returned as rate 1 and unit 1.08.
                        _selectedRow["Koukurs"] = Koueinh;
                        _selectedRow["Koueinh"] = Koukurs;
                    }
                    _selectedRow["Koudez"] = _uDez;
                    // Tells the load callback to confirm without opening the dialog.
                    return false;
                }
            }

            return true;
        }

        private void WaehrungGetName(string uKey)
        {
            // On success, the first row is used. If there is none, a new empty row from the result
            // table is used, so later column reads still find the columns. On failure,
            // _selectedRow keeps its previous value and the view is set silent.
            var ret = FreeSelect.fSelect("WAEH", uKey);
            if (ret.elOk)
            {
                if (ret.fGetTopOne() is DataRow row)
                {
                    _selectedRow = row;
                }
                else
                {
                    _selectedRow = ret.fGetDataTable().NewRow();
                }
            }
            else
            {
                DialogService.Show(WindowService.CurrentActivatedWindow, ret.ecMessage, DialogTypeCode.Error, Window.Id);
                Logger<BaseFreeFormViewModel>.Error(ret.eExeption);
                IsSilent = true;
            }
        }

        private void FelderValueVorbereiten(bool enable, decimal uEinh, decimal uKurs, DateTime? kursDatum)
        {
            _editMode = true;
            // && binds tighter than ||. Rate 1, unit 1 and two decimals apply either to "EUR" when
            // converting via EUR and enabled, or to the company currency when not converting via
            // EUR. For example, key "CHF" with company currency "CHF" and no EUR conversion takes
            // this branch and disables the rate.
            if (enable && _umrechnenUeberEUR && _uKey == "EUR" ||
                _umrechnenUeberEUR == false && _uKey == _mandWaehrung)
            {
                GetControl("tukey").AdditionalText = "";
                CurrentRow.SetField("tukurs", 1.000000m);
                CurrentRow.SetField("tueinh", 1.000000m);
                _uDez = 2;
                enable = false;
            }
            int uFwe;
            if (enable)
            {
                GetControl("tukey").AdditionalText = _selectedRow.Field<string>("Koutext");
                // The passed rate is used only when positive and either the project is "DSFINA" or
                // the rate date is valid; otherwise the row's stored rate is used. The unit
                // follows the same rule.
                CurrentRow.SetField("tukurs", ExeStart.DDdspath._ds_Projekt == "DSFINA" || !kursDatum.IsInvalidDateTime() ?
                    (uKurs > 0 ? uKurs : _selectedRow.Field<decimal>("Koukurs")) : _selectedRow.Field<decimal>("Koukurs"));
                CurrentRow.SetField("tueinh", ExeStart.DDdspath._ds_Projekt == "DSFINA" || !kursDatum.IsInvalidDateTime() ?
                    (uEinh > 0 ? uEinh : _selectedRow.Field<decimal>("Koueinh")) : _selectedRow.Field<decimal>("Koueinh"));
                _uDez = _selectedRow.Field<int>("Koudez");
                uFwe = _selectedRow.Field<int>("Kouewu");
            }
            else
            {
                uFwe = 1;
            }

            _editMode = false;
            CanViewControlsSyncWithTable = false;
            User.CanCancel = true;
            User.CanNew = false;
            User.CanConfirm = true;
            User.CanEdit = false;
            User.CanSelect = false;
            User.CanCopy = false;
            User.CanDelete = false;
            User.CanDesign = false;
            User.CanFilter = false;
            User.CanDeny = false;
            User.CanQuit = false;
            // The rate is editable only when enabled and the row's "Kouewu" value is zero; the
            // forced-1 case sets uFwe to 1 and so always disables it.
            GetControl("tukurs").IsDisabled = !enable || uFwe != 0;
            UmrechnungBerechnen();
        }

        /// <summary>
        /// Shows two lines of rate text under the rate field, from the same key, rate and unit with
        /// the boolean argument false and then true, at six places. It reads CurrentRow, so it must
        /// run after the fields are set.
        /// </summary>
        private void UmrechnungBerechnen()
        {
            var uStr = BfService.Waeh_KursText(CurrentRow.Field<string>("tukey"), CurrentRow.Field<decimal>("tuKurs"),
                CurrentRow.Field<decimal>("tueinh"), _mandWaehrung, false, 6);
            uStr += Environment.NewLine + BfService.Waeh_KursText(CurrentRow.Field<string>("tukey"),
                        CurrentRow.Field<decimal>("tuKurs"),
                        CurrentRow.Field<decimal>("tueinh"), _mandWaehrung, true, 6);
            GetControl("tukurs").AdditionalText = uStr;
        }

        private void InitParameters(object parameter, out decimal uEinh, out decimal uKurs, out DateTime? kursDatum, out DateTime? fuerKursDatum)
        {
            kursDatum = null;
            fuerKursDatum = null;
            // A missing or unparsable unit or rate leaves 0, which later steps treat as "take the
            // row's value".
            decimal.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 2), out uEinh);
            decimal.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 3), out uKurs);
            string kd = ParameterService.GetValueFromParamByNumberAsString(parameter, 6);
            // First tries the current culture's date formats, then the compact "yyyyMd" form. If
            // both fail, including on null input, the date stays null.
            if (DateTime.TryParse(kd, out DateTime outKursDatum))
            {
                kursDatum = outKursDatum;
            }
            else
            {
                try
                {
                    kursDatum = DateTime.ParseExact(kd, "yyyyMd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
                }
                catch
                {
                    // ignored
                }
            }
            string fkd = ParameterService.GetValueFromParamByNumberAsString(parameter, 9);
            if (DateTime.TryParse(fkd, out DateTime outFuerKursDatum))
            {
                fuerKursDatum = outFuerKursDatum;
            }
            else
            {
                try
                {
                    fuerKursDatum = DateTime.ParseExact(fkd, "yyyyMd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
                }
                catch
                {
                    // ignored
                }
            }
        }

        private string GetCaption(bool waehrungSchluesselAendern, DateTime? fuerKursDatum)
        {
            // The title depends on whether the key may be changed. A valid "for" date is appended
            // in parentheses in short date form.
            string caption = waehrungSchluesselAendern
                ? dnI18n.Properties.Resources._twtbexkwaeh
                : dnI18n.Properties.Resources._twtbexkkurs;
            if (fuerKursDatum.IsInvalidDateTime() == false)
            {
                caption += " (" + dnI18n.Properties.Resources._tsg_41 + " " + fuerKursDatum.Value.ToString("d", CultureInfo.CurrentCulture) + ")";
            }

            return caption;
        }

        private void SetInputMask()
        {
            // Only applies when the table carries field definitions. The rate then accepts six
            // decimal places, matching the six places used in UmrechnungBerechnen.
            if (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef felderDef)
            {
                felderDef["tukurs"].ecInputMask = "######.999999";
                felderDef["tukurs"].enDefaultDecPlaces = 6;
            }
        }

        #endregion System
    }
}
