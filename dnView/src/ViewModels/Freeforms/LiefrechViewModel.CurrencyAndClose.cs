/*
 * Fills the currency, exchange-rate and amount fields of the supplier-invoice row and handles
 * closing or reloading the document. Waehrungsfelder resolves the rate for the row's currency,
 * either from the house-currency rate or from a `WAEH` lookup refined by the invoice date. When no
 * dated rate exists, it can ask the user for one and store it. It then adjusts control visibility
 * and captions and can hand off to BetragAusWeBerechnen, which DatumMwstRefresh also calls after
 * reloading the VAT rates. BelegEnde and RefreshCommand_Execute guard unsaved changes through
 * dialogs.
 */
#region

using System;
using System.Data;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

#endregion

namespace dnView.ViewModels.Freeforms
{
    internal partial class LiefrechViewModel : BaseFreeFormViewModel
    {

        private void ZahlungsperreTextBox(string lrOpk)
        {
            // Shows the text of the `OPK` entry next to the field, or clears it when the lookup
            // fails or returns no row.
            var res = FreeSelect.fSelect("OPK", lrOpk);
            GetControl("tlropk").AdditionalText = res.elOk && res.fGetTopOne() is { } top ? top.Field<string>("kotext") : string.Empty;
        }

        /// <summary>
        /// Writes `tukurs` and `ueinh` for the currency in `twaehrung`, then sets the rate and
        /// amount controls; `enable` shows the conversion fields and `betragAusWeBerechnen` also
        /// recomputes the goods-receipt amounts.
        /// </summary>
        private void Waehrungsfelder(bool enable = false, bool betragAusWeBerechnen = false)
        {
            var waehrung = CurrentRow.Field<string>("twaehrung").Trim();

            // Undated lookup; its rate is the fallback for the dated lookup below and the direct
            // source when the rate prompt is switched off.
            var waeh = FreeSelect.fSelect("WAEH", waehrung, "True", string.Empty).fGetTopOne();
            if (!waeh.Field<bool>("HasError"))
            {
                GetControl("twaehrung").AdditionalText = waeh.Field<string>("Koutext");
            }

            // With the setting at zero, foreign rates are looked up by invoice date and the user
            // may be prompted; any other value takes rates without prompting.
            if (ExeStart.DDve._ve1826EkRGGSOhneKursAbfrage == 0)
            {
                var gefundenerKursIstDatumMalMaltenKurs = false;
                var istSystemkursVeraltetVerhandelt = false;

                var datumBerechnungBasis = CurrentRow.GetDateTime("tlrdatum");

                decimal koukurs;
                decimal koueinh;

                if (waehrung == ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    var stdNachkommastellen = 0;

                    // The decimal places come from the field definitions stored on the table, so
                    // the house-currency rate is rounded to what `tukurs` is defined to show;
                    // without them it is rounded to 0 places.
                    if (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef felderDef)
                        stdNachkommastellen = felderDef["tukurs"].enDefaultDecPlaces;

                    var euroKurs = Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuKurs);
                    CurrentRow.SetField("tukurs", Convert.ToDecimal(string.Format("{0:F" + stdNachkommastellen + "}", euroKurs)));

                    CurrentRow["ueinh"] = Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuEinh);
                    CurrentRow.SetField("ueinh", Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuEinh));
                }
                else
                {
                    koukurs = waeh.Field<decimal>("Koukurs");
                    koueinh = waeh.Field<decimal>("Koueinh");
                    var koudatum = waeh.GetDateTime("Koudatum");

                    // In effect this runs whenever the invoice date is set, because a null date
                    // makes the second comparison false.
                    if (datumBerechnungBasis != null || datumBerechnungBasis <= new DateTime(1900, 1, 1))
                    {
                        var vgl = FreeSelect.fSelect("WAEH", waehrung, "False", datumBerechnungBasis.Value.ToShortDateString()).fGetTopOne();
                        // A hit only counts when it carries a non-blank `Koutext`; otherwise the
                        // undated rate is kept and the user is asked.
                        if (!vgl.Field<bool>("HasError") && !string.IsNullOrWhiteSpace(vgl.Field<string>("Koutext")))
                        {
                            koukurs = vgl.Field<decimal>("Koukurs");
                            koueinh = vgl.Field<decimal>("Koueinh");
                        }
                        else
                        {
                            gefundenerKursIstDatumMalMaltenKurs = true;
                            // Storing the entered rate also needs both purchase-rate switches to
                            // be on.
                            istSystemkursVeraltetVerhandelt = (ExeStart.DDvbkenn._vb_sdwaehv && ExeStart.DDvbkenn._vb_EkWaehKursAendern);
                        }
                    }

                    if (gefundenerKursIstDatumMalMaltenKurs)
                    {
                        // The row's values are saved and put back around the dialog, and
                        // AcceptChanges clears the row state, so the dialog cannot leave edits or
                        // a modified state on the row.
                        object[] sink = CurrentRow.ItemArray;
                        object result = ViewService.Show("Bexkwaeh", true, waehrung, koueinh, koukurs, false, ExeStart.DDfimand.FMWAEHRUNG, koudatum, "EK", false, datumBerechnungBasis);
                        CurrentRow.ItemArray = sink;
                        CurrentRow.AcceptChanges();
                        var param = result as ParameterModel[];
                        if (param != null)
                        {
                            if (param != null)
                            {
                                // A blank value in parameter 1 means the dialog returned no rate,
                                // and the looked-up values stay.
                                var id = ParameterService.GetValueFromParamByNumberAsString(param, 1);
                                if (!string.IsNullOrWhiteSpace(id))
                                {
                                    // Parameter 2 supplies the units and parameter 3 the rate; a
                                    // value that fails to parse keeps the earlier number.
                                    var koutext = ParameterService.GetValueFromParamByNumberAsString(param, 2);
                                    var koukursText = ParameterService.GetValueFromParamByNumberAsString(param, 3);
                                    if (decimal.TryParse(koukursText, out var pkoukurs))
                                    {
                                        koukurs = pkoukurs;
                                    }

                                    if (decimal.TryParse(koutext, out var pkoueinh))
                                    {
                                        koueinh = pkoueinh;
                                    }

                                    if (istSystemkursVeraltetVerhandelt)
                                    {
                                        // Only a rate for a date up to today is stored under
                                        // `KOWAEH2`, with parameter 4 as the extra value; a future
                                        // date only gives a warning.
                                        if (DateTime.Now > new DateTime(1900, 1, 1)
                                            && datumBerechnungBasis <= DateTime.Now)
                                        {
                                            var sdnksawaeh = ParameterService.GetValueFromParamByNumberAsInt(param, 4);
                                            var speichernKowaeh2 = FreeSelect.fSpeichern("KOWAEH2", waehrung, koukurs.ToString(), koueinh.ToString(), (datumBerechnungBasis ?? new DateTime(1900, 1, 1)).ToString(), sdnksawaeh.ToString());
                                            if (!(bool)speichernKowaeh2)
                                            {
                                                // A failed save is logged, and the entered rate is
                                                // still written to the row below.
                                                LogException(speichernKowaeh2);
                                            }
                                        }
                                        else
                                        {
                                            Dialog.Warning = Resources._t1376_kursdatum_in_zukunft_weiter + " " + Resources._t1376_1_kein_kurs_in_sa_gespeichert;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    CurrentRow["tukurs"] = koukurs;
                    CurrentRow["ueinh"] = koueinh;
                }
            }
            else
            {
                if (waehrung == ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    // Unlike the prompting path, the house-currency rate is taken here without
                    // rounding.
                    CurrentRow["tukurs"] = Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuKurs);
                    CurrentRow["ueinh"] = Convert.ToDecimal(ExeStart.DDwaeh._aEuroKurs_EuEinh);
                }
                else
                {
                    if (!waeh.Field<bool>("HasError"))
                    {
                        CurrentRow["tukurs"] = waeh.Field<decimal>("Koukurs");
                        CurrentRow["ueinh"] = waeh.Field<Decimal>("Koueinh");
                    }
                }
            }

            GetControl("tlrbrutto", "Betrag").AdditionalText = enable ? "=" : string.Empty;
            SetVisibleState(enable, "sdmbetrag", "Betrag");
            SetVisibleState(enable, "sve61", "Betrag");
            SetVisibleState(enable, "tukurs", string.Empty);
            // Six decimal places are passed for the rate text shown beside `tukurs`.
            GetControl("tukurs").AdditionalText = enable ? BfService.Waeh_KursText(waehrung, CurrentRow.Field<decimal>("tukurs"), CurrentRow.Field<decimal>("ueinh"), CurrentRow.Field<string>("mandWaeh"), false, 6) : string.Empty;

            // From here on `enable` is false for the house currency, so its rate stays locked and
            // the euro amount stays hidden even when conversion is shown.
            enable = enable && waehrung != ExeStart.DDve._ve006Waehrungskuerzel;
            SetDisablingState(!enable, "tukurs", string.Empty);
            SetVisibleState(enable, "swebetrageur");

            GetControl("swebetrag").Caption = Resources._tsg_44 + " " + waehrung;
            GetControl("swediff").Caption = Resources._tsg_274 + " " + waehrung;

            if (betragAusWeBerechnen)
            {
                BetragAusWeBerechnen();
            }

            OnPropertyChanged("CurrentRow");
        }

        /// <summary>
        /// Recomputes the goods-receipt amounts and differences; both warning labels are reset and
        /// hidden first.
        /// </summary>
        private void BetragAusWeBerechnen()
        {
            CurrentRow["lblrsv"] = false;
            SetVisibleState(false, "lblrsv");
            CurrentRow["lblrcdifferenz"] = "Differenz ignorieren. Gemischter RC-Beleg?";
            SetVisibleState(false, "lblrcdifferenz");

            // When `_anzeigen` is set and the earlier goods-receipt lookup has a top row of type
            // `W`, the amounts are simply the gross amount with no difference, e.g. gross 119.00
            // gives `swebetrageur` = `swebetrag` = 119.00 and `swediff` = 0.
            if (_anzeigen && _rechlkWEAlt.elOk && _rechlkWEAlt.fGetTopOne() is { } weAlt && weAlt.Field<string>("lrwbeltyp") == "W")
            {
                CurrentRow["swebetrageur"] = CurrentRow.Field<decimal>("tlrbrutto");
                CurrentRow["swebetrag"] = CurrentRow.Field<decimal>("tlrbrutto");
                CurrentRow["swediff"] = 0;
            }
            else
            {
                var row = FreeSelect.fSelect("Betragausweberechnen", CurrentRow);
                // The whole row is replaced by the computed row, so any column the select does not
                // return is lost from CurrentRow.
                CurrentRow = row.fGetTopOne();
                SetVisibleState(CurrentRow.Field<bool>("nettoBetragAnzeigen"), "sWebetragn");
                SetVisibleState(CurrentRow.Field<bool>("nettoBetragAnzeigen"), "swediffn");
                OnPropertyChanged("CurrentRow");
            }
        }

        private void DatumMwstRefresh(DateTime? mwstDatum)
        {
            // Invoices marked as without VAT keep their rates and amounts untouched.
            if (!CurrentRow.Field<bool>("liefOhneMwst"))
            {
                if (mwstDatum == null)
                {
                    mwstDatum = DateTime.Now;
                }

                // The date goes out as `yyyyMMdd`, today when none is given, e.g. 5 March 2024
                // becomes `20240305`.
                FreeSelect.fSelect("MWST_STSATZ", mwstDatum.Value.ToString("yyyyMMdd"));

                CurrentRow["mwstAusFormularArray1"] = true;
                InitMwstComboBox("Mwst1", "ds_mwst1");

                CurrentRow["mwstAusFormularArray2"] = true;
                InitMwstComboBox("Mwst2", "Ds_mwst2");


                // Amounts are recomputed only when the goods-receipt lookup succeeded with a
                // table.
                if (_rechlkWE.elOk && _rechlkWE.fGetDataTable() is {})
                {
                    BetragAusWeBerechnen();
                    Tf_Diff_Refresh();
                }
            }
        }

        protected override void CancelCommand_Execute(object parameter)
        {
            Click_Ende();
        }

        protected override void RefreshCommand_Execute(object parameter)
        {
            // Only `Modified` triggers the prompt here; a change flagged only by `ModifiedText`
            // reloads nothing.
            if (_beleg is { Modified: true })
            {
                Dialog.Question = Resources._t0007_aenderungen_verwerfen;
                if (DialogResult.HasValue && DialogResult.Value)
                {
                    _beleg.Modified = false;
                    _beleg.ModifiedText = false;
                    InitBeleg(false);
                }
            }
        }

        /// <summary>
        /// Returns success when nothing changed, the user declines saving, or the save succeeds; a
        /// dismissed dialog (null result) returns failure so the caller can stay open.
        /// </summary>
        private DDretBool BelegEnde()
        {
            DDretBool retBool = new DDretBool(true, "", "", 0);
            if (_beleg != null && (_beleg.Modified || _beleg.ModifiedText))
            {
                var result = DialogService.Show(null, Resources._t0033_beleg_speichern, DialogTypeCode.Question, Window.Title);
                if (result != null)
                {
                    var boolean = (bool)result;
                    if (boolean)
                    {
                        retBool = BelegSpeichern();
                    }
                }
                else
                {
                    retBool.elOk = false;
                }
            }

            return retBool;
        }
    }
}
