/*
 * Validates a supplier invoice or credit note held in CurrentRow before saving it, then starts the
 * save. BelegSpeichern runs one chain of checks on a single DDretBool: each check sets
 * Dialog.Warning, may move focus to the offending field and clears elOk, and every later check is
 * guarded by blRet. Some checks ask the user instead of failing, and the answer becomes the
 * result. Most field checks run only when _anzeigen is false, while a few run only when it is
 * true. If everything passes, the linked goods-receipt table is handed to FreeSelect and the
 * "TRANSBEGIN" call decides the final result.
 */
using dnI18n;
using zaldeTra;
using garraTro;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static dnI18n.Properties.Resources;
using static System.DateTime;
using static System.String;
using static pelveRel.Extensions;
using ES = ExeStart;
using pelveRel;
using fenvoBex;
using solvaFen.Enums;
using dnView.Services;


namespace dnView.ViewModels.Freeforms
{
    internal partial class LiefrechViewModel : BaseFreeFormViewModel
    {
            /// <summary>
            /// Returns the combined result of every check and, when all pass, of the save call.
            /// Callers should treat elOk as the only success signal, because Dialog.Warning holds
            /// just the text of the check that failed.
            /// </summary>
            private DDretBool BelegSpeichern()
            {
                // Holds the configured tax rate for the second tax slot. It stays 0 when the rate
                // list is not yet created or is empty. The ratio question for slot 2 and the
                // mixed-tax check both compare against this value.
                decimal GetSteuer = 0;
                if (Global.SteuerSaetzeAusFormular.IsValueCreated && Global.SteuerSaetzeAusFormular.Value.Count > 0)
                {
                    // When _anzeigen is true the second rate is always read from index 0, not from
                    // the Ds_mwst2 selection.
                    if (_anzeigen)
                    {
                        GetSteuer = Global.SteuerSaetzeAusFormular.Value[0];
                    }
                    else
                    {
                        GetSteuer = Global.SteuerSaetzeAusFormular.Value[CurrentRow.Field<int>("Ds_mwst2")];
                    }
                }

                DDretBool blRet = new(false);
                #region testbereich

                if (_anzeigen)
                {
                    blRet.elOk = true;
                }
                else
                {
                    // Net for tax slot 1 is tlrnetto1 plus shipping, packaging and insurance, each
                    // added only when nonzero and when its configured rate number equals ds_mwst1
                    // + 1. The stored index is zero-based and the setting one-based. Example:
                    // ds_mwst1 = 0, _ve327 = 1 and tlrversend = 5.00 with tlrnetto1 = 100.00 give
                    // 105.00.
                    decimal _dNetto1 = CurrentRow.Field<decimal>("tlrnetto1") + (CurrentRow.Field<decimal>("tlrversend") != 0 && CurrentRow.Field<int>("ds_mwst1") + 1 == ES.DDve._ve327VersandMwStSatzNummer ? CurrentRow.Field<decimal>("tlrversend") : 0.00M)
                  + (CurrentRow.Field<decimal>("tlrverpack") != 0 && CurrentRow.Field<int>("ds_mwst1") + 1 == ES.DDve._ve328VerpackungMwStSatzNummer ? CurrentRow.Field<decimal>("tlrverpack") : 0.00M)
                  + (CurrentRow.Field<decimal>("tlrversich") != 0 && CurrentRow.Field<int>("ds_mwst1") + 1 == ES.DDve._ve329VersicherungMwStSatzNummer ? CurrentRow.Field<decimal>("tlrversich") : 0.00M);

                    // Same sum for slot 2, keyed on Ds_mwst2. An extra charge is counted in both
                    // slots only if both indexes match its rate number.
                    decimal _dNetto2 = CurrentRow.Field<decimal>("tlrnetto2") + (CurrentRow.Field<decimal>("tlrversend") != 0 && CurrentRow.Field<int>("Ds_mwst2") + 1 == ES.DDve._ve327VersandMwStSatzNummer ? CurrentRow.Field<decimal>("tlrversend") : 0.00M)
                                      + (CurrentRow.Field<decimal>("tlrverpack") != 0 && CurrentRow.Field<int>("Ds_mwst2") + 1 == ES.DDve._ve328VerpackungMwStSatzNummer ? CurrentRow.Field<decimal>("tlrverpack") : 0.00M)
                                      + (CurrentRow.Field<decimal>("tlrversich") != 0 && CurrentRow.Field<int>("Ds_mwst2") + 1 == ES.DDve._ve329VersicherungMwStSatzNummer ? CurrentRow.Field<decimal>("tlrversich") : 0.00M);

                    decimal _dSteuerbetrag1 = CurrentRow.Field<decimal>("tlrmwst1");
                    decimal _dSteuerbetrag2 = CurrentRow.Field<decimal>("tlrmwst2");

                    // Total tax amount. The ratio questions near the end are asked only when this
                    // is nonzero.
                    decimal _dSteuerbetrag = _dSteuerbetrag1 + _dSteuerbetrag2;

                    // Effective rate is tax divided by net, rounded to two decimals away from
                    // zero. A zero net gives 0 and avoids dividing by zero. Example: 7.50 / 100.00
                    // = 0.075 becomes 0.08, and 19.00 / 100.00 gives 0.19, which matches a
                    // configured 0.19.
                    decimal _dIstSteuerSatz1 = _dNetto1 != 0 ? Math.Round(_dSteuerbetrag1 / _dNetto1, 2, MidpointRounding.AwayFromZero) : 0.00M;
                    decimal _dIstSteuerSatz2 = _dNetto2 != 0 ? Math.Round(_dSteuerbetrag2 / _dNetto2, 2, MidpointRounding.AwayFromZero) : 0.00M;

                    string _sBasis = "Das kann zu Fehlern bei Import in Finance-Programm führen!";

                    // The rate is stored as a fraction and multiplied by 100 for the text. The
                    // message is built even when it is never shown, so ds_mwst1 must be a valid
                    // index into the rate list.
                    string _sFrage1 = "Das Verhältnis von Betrag Steuersatz_1 zu  Netto_1 entspricht nicht dem angegebenen Steuersatz1 von " +
                                        $"{Global.SteuerSaetzeAusFormular.Value[CurrentRow.Field<int>("ds_mwst1")] * 100} % ! " + "\r\n" + _sBasis + "\r\n" +
                                        $"(Netto_1 = {_dNetto1:N2} Betrag Steuersatz_1 = {_dSteuerbetrag1:N2})" + "\r\nTrotzdem weiter ?";
                    string _sFrage2 = "Das Verhältnis von Betrag Steuersatz_2 zu  Netto_2 entspricht nicht dem angegebenen Steuersatz2 von " +
                                        $"{GetSteuer * 100} % ! " + "\r\n" + _sBasis + "\r\n" +
                                        $"(Netto_2 = {_dNetto2:N2} Betrag Steuersatz_2 = {_dSteuerbetrag2:N2})" + "\r\nTrotzdem weiter ?";

                    string _sBelegNr = CurrentRow.Field<string>("tlrbelegnr");
                    if (!IsNullOrWhiteSpace(_sBelegNr))
                    {
                        _sBelegNr = _sBelegNr.Contains(",") ? _sBelegNr.Replace(",", "") : _sBelegNr;
                        _sBelegNr = _sBelegNr.Contains(".") ? _sBelegNr.Replace(".", "") : _sBelegNr;
                    }
                    // From here each check runs only while blRet still holds. The user therefore
                    // sees only the first failure's warning, and the order of the checks decides
                    // which message wins.
                    blRet.elOk = true;
                    // Supplier number must be positive and accepted by FreeSelect. The "required"
                    // suffix (_tsg_3416) is added only when the number is zero or negative.
                    if (CurrentRow.Field<int>("tnummer") <= 0 ||
                        (CurrentRow.Field<int>("tnummer") > 0 && FreeSelect.fSpeichern("LiefNr", CurrentRow.Field<int>("tnummer").ToString()) == false))
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_168}{(CurrentRow.Field<int>("tnummer") > 0 ? "" : "(" + _tsg_3416 + ")")}";
                        blRet.elOk = false;
                    }
                    // Processor number zero always fails. Any other value, negative included, goes
                    // to the FreeSelect lookup.
                    if (blRet && (CurrentRow.Field<int>("tlrbeakz") == 0 || FreeSelect.fSpeichern("BeaNr", CurrentRow.Field<int>("tlrbeakz").ToString()) == false))
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_12}{(CurrentRow.Field<int>("tlrbeakz") > 0 ? "" : "(" + _tsg_3416 + ")")}";
                        blRet.elOk = false;
                    }
                    // Project, OPK and bank are optional, so they are validated only when filled
                    // in.
                    if (blRet && !IsNullOrWhiteSpace(CurrentRow.Field<string>("projekt")) &&
                        FreeSelect.fSpeichern("Projekt", CurrentRow.Field<string>("projekt")) == false)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_798}";
                        blRet.elOk = false;
                    }
                    if (blRet && !IsNullOrWhiteSpace(CurrentRow.Field<string>("tlropk")) &&
                        FreeSelect.fSpeichern("OPK", CurrentRow.Field<string>("tlropk")) == false)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_350}";
                        blRet.elOk = false;
                    }
                    if (blRet && CurrentRow.Field<int>("tlrbnummer") > 0 &&
                        FreeSelect.fSpeichern("Bank", CurrentRow.Field<int>("tlrbnummer").ToString()) == false)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_60}";
                        blRet.elOk = false;
                    }

                    if (blRet && IsNullOrWhiteSpace(CurrentRow.Field<string>("tlrbelegnr")))
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_240}" +
                             "(" + _tsg_3416 + ")";
                        blRet.elOk = false;
                    }

                    // Fails when the number had commas or dots, or leading or trailing whitespace,
                    // because Trim applies only to the cleaned copy. Example: "12.345" becomes
                    // "12345", which differs from "12.345", so it is invalid.
                    if (blRet && _sBelegNr.Trim() != CurrentRow.Field<string>("tlrbelegnr"))
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_240}";
                        blRet.elOk = false;
                    }

                    if (blRet && CurrentRow.IsFieldEmpty("tlrdatum"))
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_41}" +
                                  "(" + _tsg_3416 + ")";
                        blRet.elOk = false;
                    }
                    // With reverse charge (cbrc) set, neither tax amount may be positive. Focus
                    // goes to the first positive one, slot 1 before slot 2.
                    if (blRet && CurrentRow.Field<bool>("cbrc") && (CurrentRow.Field<decimal>("tlrmwst1") > 0 || CurrentRow.Field<decimal>("tlrmwst2") > 0))
                    {
                        Dialog.Warning = _t1131_rc_einkauf_steuer_gleich_null;
                        if (CurrentRow.Field<decimal>("tlrmwst1") > 0)
                        {
                            SetFocusOnControl("tlrmwst1", nameof(PanelName.Mwst1));
                        }
                        else
                        {
                            SetFocusOnControl("tlrmwst2", nameof(PanelName.Mwst2));
                        }
                        blRet.elOk = false;
                    }
                    // Reverse charge and the reverse-charge position flag may not both be set.
                    if (blRet && CurrentRow.Field<bool>("cbrc") && CurrentRow.Field<bool>("cbrcpos"))
                    {
                        Dialog.Warning = "W1131: Nur eine der Optionen 'RC-Position' ODER 'Steuerschuld beim Empfänger (RC)' kann aktiv sein !";
                        SetFocusOnControl("cbrcpos", nameof(PanelName.Netto1));
                        blRet.elOk = false;
                    }
                    // With cbrcpos set, tax amount 1 must be exactly zero, so negative values fail
                    // too.
                    if (blRet && CurrentRow.Field<bool>("cbrcpos") && CurrentRow.Field<decimal>("tlrmwst1") != 0)
                    {
                        Dialog.Warning = "W1131: Der Vorsteueranspruch für den Betrag Netto 1 wird durch die nach §13b entstandene Umsatzsteuer kompensiert!(Gesamtbetrag Steursatz 1 = 0!)";
                        SetFocusOnControl("tlrmwst1", nameof(PanelName.Mwst1));
                        blRet.elOk = false;
                    }
                    // Flags mixed invoices where both nets are positive but only one slot carries
                    // tax while the other slot's configured rate is above zero. Focus goes to the
                    // second rate selection when its amount is zero and GetSteuer is nonzero,
                    // otherwise to the first.
                    if (blRet && _dNetto1 > 0 && _dNetto2 > 0 && ((_dSteuerbetrag1 > 0 && _dSteuerbetrag2 == 0 && GetSteuer > 0) || (_dSteuerbetrag2 > 0 && _dSteuerbetrag1 == 0 && Global.SteuerSaetzeAusFormular.Value[CurrentRow.Field<int>("ds_mwst1")] > 0)))
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_535}";
                        if (_dSteuerbetrag2 == 0 && GetSteuer != 0)
                        {
                            SetFocusOnControl("Ds_mwst2", nameof(PanelName.Mwst1));
                        }
                        else
                        {
                            SetFocusOnControl("ds_mwst1", nameof(PanelName.Mwst1));
                        }

                        blRet.elOk = false;
                    }

                    // First age limit applies only when it is positive. Example: with 30, any date
                    // earlier than 30 days before now fails.
                    if (blRet && !CurrentRow.IsFieldEmpty("tlrdatum") && ES.DDve._ve1275EkPruefenTerminTage1 > 0 &&
                        CurrentRow.GetDateTime("tlrdatum") < Now.AddDays(-ES.DDve._ve1275EkPruefenTerminTage1))
                    {
                        Dialog.Warning = _t0929_termingrenze_ueberschritten +
                                  " (" + CurrentRow.Field<DateTime?>("tlrdatum")!.Value.ToShortDateString() + " < " + Now.AddDays(-ES.DDve._ve1275EkPruefenTerminTage1).ToShortDateString();
                        SetFocusOnControl("tlrdatum", nameof(PanelName.Datum));
                        blRet.elOk = false;
                    }

                    // Second age limit applies to any nonzero value. A negative setting moves the
                    // threshold into the future. Example: with -10, any date before now plus 10
                    // days fails.
                    if (blRet && !CurrentRow.IsFieldEmpty("tlrdatum") && ES.DDve._ve1276EkPruefenTerminTage2 != 0 &&
                        CurrentRow.GetDateTime("tlrdatum") < Now.AddDays(-ES.DDve._ve1276EkPruefenTerminTage2))
                    {
                        Dialog.Warning = $"{_t0929_termingrenze_ueberschritten}" +
                                  " (" + CurrentRow.Field<DateTime?>("tlrdatum")!.Value.ToShortDateString() + " < " + Now.AddDays(-ES.DDve._ve1276EkPruefenTerminTage2).ToShortDateString();
                        SetFocusOnControl("tlrdatum", nameof(PanelName.Datum));
                        blRet.elOk = false;
                    }

                    if (blRet && ES.DDve._ve035Eink_Belegbetrag_0_zulassen && CurrentRow.Field<decimal>("tlrbrutto") < 0)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_44}(>= 0)";
                        SetFocusOnControl("tlrbrutto", nameof(PanelName.Betrag));
                        blRet.elOk = false;
                    }
                    if (blRet && !ES.DDve._ve035Eink_Belegbetrag_0_zulassen && CurrentRow.Field<decimal>("tlrbrutto") <= 0)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_44}(> 0)";
                        SetFocusOnControl("tlrbrutto", nameof(PanelName.Betrag));
                        blRet.elOk = false;
                    }
                    // Only a positive invoice difference blocks saving. Zero or negative
                    // differences pass this check.
                    if (blRet && CurrentRow.GetDec("tlrdifferenz") > 0)
                    {
                        Dialog.Warning = _t0250_differenz_rg;
                        SetFocusOnControl("tlrdifferenz", "Differenz");
                        blRet.elOk = false;
                    }
                    if (blRet && CurrentRow.Field<int>("tlrskfae") < 0)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_119}(>= 0)";
                        blRet.elOk = false;
                    }
                    if (blRet && CurrentRow.GetDec("tlrskprz") < 0)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\nProzent (>= 0)";
                        blRet.elOk = false;
                    }

                    if (blRet && CurrentRow.Field<int>("tlrfaellign") < 0)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_118}(>= 0)";
                        blRet.elOk = false;
                    }

                    // A cash-discount date or percentage without a due date is invalid. Focus goes
                    // to the days field if days are set, else to the percentage.
                    if (blRet &&
                        ((!CurrentRow.IsFieldEmpty("tlrskfaed")) || (CurrentRow.GetDec("tlrskprz") > 0))
                        && CurrentRow.IsFieldEmpty("tlrfaellig"))
                    {
                        Dialog.Warning = _t0024_skontoangabe_ohne_faelligkeitstage_ungueltig;
                        if (CurrentRow.Field<int>("tlrskfae") > 0)
                        {
                            SetFocusOnControl("tlrskfae", "Skonto");
                        }
                        else
                        {
                            SetFocusOnControl("tlrskprz", "Skonto");
                        }
                        blRet.elOk = false;
                    }

                    // Discount days and percentage must be set together or not at all. Example: 10
                    // days with 0 % fails, and so does 0 days with 2 %.
                    if (blRet && ((CurrentRow.Field<int>("tlrskfae") > 0 || CurrentRow.GetDec("tlrskprz") > 0) &&
                        (CurrentRow.Field<int>("tlrskfae") == 0 || CurrentRow.GetDec("tlrskprz") == 0)))
                    {
                        Dialog.Warning = _t0027_prozentsatz_und_faelligkeit_skonto_muessen;
                        if (CurrentRow.Field<int>("tlrskfae") > 0)
                        {
                            SetFocusOnControl("tlrskfae", "Skonto");
                        }
                        else
                        {
                            SetFocusOnControl("tlrskprz", "Skonto");
                        }
                        blRet.elOk = false;
                    }

                    // The discount date may not fall after the net due date.
                    if (blRet && CurrentRow.Field<int>("tlrskfae") > 0 && !CurrentRow.IsFieldEmpty("tlrfaellig") &&
                        CurrentRow.GetDateTime("tlrskfaed") > CurrentRow.GetDateTime("tlrfaellig"))
                    {
                        Dialog.Warning = _t0022_faelligkeitstage_ungueltig;
                        SetFocusOnControl("tlrskfae", "Differenz");
                        blRet.elOk = false;
                    }

                    // A nonzero amount without a due date needs the user's consent. Declining
                    // keeps the dialog open and focuses the net-days field.
                    if (blRet && CurrentRow.IsFieldEmpty("tlrfaellig") && CurrentRow.Field<decimal>("tlrbrutto") != 0 &&
                  DialogService.Show(null, _t0251_ohne_angaben_zur_faelligkeit_kein_op, DialogTypeCode.Yes) == false)
                    {
                        SetFocusOnControl("tlrfaellign", "FaelligNetto");
                        blRet.elOk = false;
                    }

                    if (blRet && !CurrentRow.IsFieldEmpty("tlrfaellig") && CurrentRow.Field<decimal>("tlrbrutto") == 0)
                    {
                        Dialog.Warning = _t0914_belegbetrag_0_ohnefaelligkeit;
                        SetFocusOnControl("tlrfaellign", "FaelligNetto");
                        blRet.elOk = false;
                    }

                    // TextPruefen handles its own messages. This check only moves focus to the
                    // text field on failure.
                    if (blRet && !TextPruefen())
                    {
                        SetFocusOnControl("tlrtext", "");
                        blRet.elOk = false;
                    }

                    // When both archive settings, _ve530EloPfad and
                    // _ve1994EloDokumentAnzeigenBelegExtern, are filled, a missing internal
                    // receipt number needs confirmation. Only an explicit true answer continues.
                    if (blRet && !IsNullOrWhiteSpace(ES.DDve._ve530EloPfad) && !IsNullOrWhiteSpace(ES.DDve._ve1994EloDokumentAnzeigenBelegExtern) &&
                        CurrentRow.Field<int>("tlrintbelnr") == 0)
                    {
                        blRet.elOk = DialogService.Show(null,
                            "W1353: Keine Interne-Beleg-Nummer angegeben! Verknüpfung mit ELO-Schnittstelle nicht möglich! Trotzdem weiter ?", DialogTypeCode.Hint) == true;
                    }

                    if (blRet)
                    {
                        // Asks about slot 1 when its rounded ratio differs from the configured
                        // rate, or when tax exists without a net. Nets of 1.00 or less skip the
                        // ratio comparison. Example: net 100.00 with tax 7.00 against 0.19 gives
                        // 0.07, so the question appears.
                        if (_dSteuerbetrag != 0 && ((_dNetto1 > 0 && _dNetto1 > 1.00M && _dIstSteuerSatz1 != Global.SteuerSaetzeAusFormular.Value[CurrentRow.Field<int>("ds_mwst1")]) ||
                                                  (_dNetto1 == 0 && _dSteuerbetrag1 != 0)) &&
                            DialogService.Show(null, _sFrage1, DialogTypeCode.Yes) == false)
                        {
                            SetFocusOnControl("ds_mwst1", nameof(PanelName.Mwst1));
                            blRet.elOk = false;
                        }
                        // Same question for slot 2 against GetSteuer. It is asked only if slot 1
                        // passed or the user confirmed it.
                        if (blRet && _dSteuerbetrag != 0 && ((_dNetto2 > 0 && _dNetto2 > 1.00M && _dIstSteuerSatz2 != GetSteuer) ||
                                                  (_dNetto2 == 0 && _dSteuerbetrag2 != 0)) &&
                            DialogService.Show(null, _sFrage2, DialogTypeCode.Yes) == false)
                        {
                            SetFocusOnControl("Ds_mwst2", nameof(PanelName.Mwst2));
                            blRet.elOk = false;
                        }
                    }
                }
                // Document type is "R" when cbbelegart is 0 and "G" for any other value. It feeds
                // the goods-receipt filter, the difference limit and the duplicate lookup.
                string lrBelegTyp = CurrentRow.Field<int>("cbbelegart") == 0 ? "R" : "G";

                if (blRet && _rechlkWE.elOk)
                {
                    // Collects linked goods-receipt rows: "H" rows for type "R", or "F" and "G"
                    // rows for type "G". Each is turned into type letter plus number, for example
                    // "H" and 123 give "H123".
                    var rechlkWE = _rechlkWE.fGetDataTable().AsEnumerable().Where(row =>
                        lrBelegTyp == "R" ? row.Field<string>("lrwbeltyp") == "H" : Array.IndexOf(new[] {"F", "G"},
                            row.Field<string>("lrwbeltyp")) > -1)
                        .Select(row => row.Field<string>("lrwbeltyp") + row.Field<int>("lrwbelnr").ToString()).ToList();

                    if (rechlkWE != null && rechlkWE.Count > 0)
                    {
                        List<string> belTyp = new List<string>();

                        List<string> lstBelegTyp =
                            GetControl("cbbelegtyp", "BelegTypUndSuchenBtn").ListValues.Cast<string>().ToList();
                        foreach (var item in rechlkWE)
                        {
                            if (item.Trim().ToUpper().StartsWith("H"))
                            {
                                // Shows the entry with a two-character label from weBeleg in place
                                // of its type letter: the last entry for "H", the first for "F"
                                // and the second for the rest, followed by the number digits.
                                belTyp.Add(weBeleg.Last().Substring(0, 2) + (item.Length > 0 ? item.Substring(1) : item));
                            }
                            else if (item.Trim().ToUpper().StartsWith("F"))
                            {
                                belTyp.Add(weBeleg.First().Substring(0, 2) + (item.Length > 0 ? item.Substring(1) : item));
                            }
                            else
                            {
                                belTyp.Add(weBeleg.ElementAt(1).Substring(0, 2) + (item.Length > 0 ? item.Substring(1) : item));
                            }
                        }

                        // When any such rows exist, the user's answer alone decides whether saving
                        // continues. The current type label is taken from the cbbelegtyp list at
                        // index cbbelegart.
                        blRet.elOk = DialogService.Show(null,
                            _t1344_falscher_belegtyp_wareneingang + " (" +
                            lstBelegTyp[CurrentRow.Field<int>("cbbelegart")].Substring(0, 2) +
                            ")" + "\r\n" + "(" + Join(", ", belTyp) + ")" + "\r\n" + _t0749_3_weiter, DialogTypeCode.Yes) ==
                           true;
                    }
                }

                // True when the lblrsv control is visible, reverse charge is off, swediffn is zero
                // and swediff is nonzero. In that case the amount-difference limit below is
                // skipped.
                bool eWeDif = IsControlVisible("lblrsv", "") &&
                   CurrentRow.Field<bool>("cbrc") == false && CurrentRow.Field<decimal>("swediffn") == 0 && CurrentRow.Field<decimal>("swediff") != 0;

                // For type "R" in edit mode, a goods-receipt difference beyond a nonzero limit
                // blocks saving. Example: with a limit of 5 and swediff -7.50, the absolute value
                // 7.50 exceeds it. It can pass only through password function 768, and only when
                // that permission function is defined.
                if (blRet && !_anzeigen &&
                    lrBelegTyp == "R" && ES.DDve._ve1869EkDiffRgWe != 0 && !eWeDif && Math.Abs(CurrentRow.Field<decimal>("swediff")) > ES.DDve._ve1869EkDiffRgWe)
                {
                    blRet.elOk = false;
                    if (FreeSelect.fSpeichern("berechtigung_funktion_definiert", CurrentRow))
                    {
                        blRet.elOk = BfService.fKennwort(768, _tmz768ekdiffrgweuebergehen, "", false, 0);
                    }
                    else
                    {
                        Dialog.Warning = _tmz768ekdiffrgweuebergehen;
                    }
                }

                // Unless _ve1125 allows any supplier, the first linked goods receipt is checked
                // against the supplier, skipped when its type is "S".
                if (blRet && !_anzeigen && !ES.DDve._ve1125EkRG_WeAlleLieferanten && _rechlkWE != null && _rechlkWE.fGetTopOne() is var obj && obj is not null && obj.Field<string>("lrwbeltyp") != "S")
                {
                    blRet.elOk = Tf_We_Lief_Pruefen();
                    if (blRet.elOk == false)
                    {
                        Dialog.Warning = _t1126_falsche_zuordnung_we;
                    }
                }
                if (blRet && !_anzeigen)
                {
                    // Looks up the same receipt number for this document type and supplier. A hit
                    // either blocks or asks, depending on _ve559. A failed lookup replaces blRet
                    // with the lookup's error.
                    DDretDataTable getLrBelegnr = FreeSelect.fSelect("BELEGNR",
                        CurrentRow.Field<string>("tlrbelegnr"), lrBelegTyp, _beleg.LiefNr.ToString());

                    if (getLrBelegnr.elOk)
                    {
                        if (getLrBelegnr.enCount > 0)
                        {
                            if (!ES.DDve._ve559EkRgGleicheNummerMoeglich)
                            {
                                Dialog.Warning = _t1113_belegnummer_bereits_erfasst;
                                blRet.elOk = false;
                            }
                            else
                            {
                                blRet.elOk = DialogService.Show(null, _t1113_belegnummer_bereits_erfasst, DialogTypeCode.Yes) ==
                                             true;
                            }
                        }
                    }
                    else
                    {
                        blRet = getLrBelegnr.fErrToRetBool();
                    }
                }

                // In display mode only the text is rechecked, and only when it was modified.
                if (blRet && _anzeigen && _beleg.ModifiedText)
                {
                    blRet.elOk = TextPruefen();
                }

                // A repeated internal receipt number blocks when _ve2056 is set. Otherwise it asks
                // only when both archive settings are filled, and with neither condition it passes
                // silently.
                if (blRet && !_anzeigen && CurrentRow.Field<int>("tlrintbelnr") != 0)
                {
                    DDretDataTable getLrInterneNr = FreeSelect.fSelect("CheckInterenBelNR", CurrentRow.Field<int>("tlrintbelnr").ToString());
                    if (getLrInterneNr.elOk && getLrInterneNr.fGetTopOne() is var obj1 && obj1 is not null)
                    {
                        if (ES.DDve._ve2056EKGleicheIntBelegnrUnzulaessig)
                        {
                            Dialog.Warning = _t1362_interne_belegnr_bereits_erfasst + "\r\n"
                                      + $"((Beleg {obj1.Field<string>("lrbelegtyp")}{obj1.Field<string>("lrbelegnr")} "
                                      + $"Lieferant: {obj1.Field<int>("lrliefnr")}" + ")";
                            blRet.elOk = false;
                        }
                        else if (!IsNullOrWhiteSpace(ES.DDve._ve530EloPfad) && !IsNullOrWhiteSpace(ES.DDve._ve1994EloDokumentAnzeigenBelegExtern))
                        {
                            blRet.elOk = DialogService.Show(null,
                                $"{_t1362_interne_belegnr_bereits_erfasst}\r\n" +
                                $"((Beleg {obj1.Field<string>("lrbelegtyp")}{obj1.Field<string>("lrbelegnr")} " +
                                $"Lieferant: {obj1.Field<int>("lrliefnr")})\r\n{_t0749_3_weiter}", DialogTypeCode.Hint) == true;
                        }
                    }

                }

                // In display mode with goods receipts mandatory, saving fails when the linked list
                // loaded successfully but holds no rows.
                if (blRet && ES.DDve._ve726EinkaufRGWeBelegPflicht && _anzeigen)
                {
                    if (_rechlkWE.elOk && _rechlkWE.enCount == 0)
                    {
                        Dialog.Warning = $"{_t0010_eingabe_ungueltig}\r\n{_tsg_340}";
                        blRet.elOk = false;
                    }
                }

                // Runs only when a creditor account is entered and FMFINKEY is nonzero. An account
                // inside the returned range FMKREKEYV to FMKREKEYB, bounds included, is rejected.
                // Example: range 70000–79999 with account 70500 fails.
                if (blRet && !_anzeigen && CurrentRow.Field<int>("tlrkrekto") != 0 && ES.DDfimand.FMFINKEY != 0)
                {
                    DDretDataTable getLrKrekto = FreeSelect.fSelect("Kreditorenkonto", CurrentRow.Field<int>("tlrintbelnr").ToString());

                    if (getLrKrekto.elOk && getLrKrekto.fGetTopOne() is var obj2 && obj2 is not null)
                    {
                        if (Comparer<int>.Default.Compare(CurrentRow.Field<int>("tlrkrekto"), obj2.Field<int>("FMKREKEYV")) >= 0 &&
                            Comparer<int>.Default.Compare(CurrentRow.Field<int>("tlrkrekto"), obj2.Field<int>("FMKREKEYB")) <= 0)
                        {
                            Dialog.Warning = _tf0626_eingabe_konto_ungueltig_nummernkreis + "\r\n" +
                                      $"{_tsg_740} !";
                            blRet.elOk = false;
                        }
                    }
                }
                if (blRet)
                {
                    // Passes the linked goods-receipt table to FreeSelect before the save starts.
                    // The "TRANSBEGIN" result then replaces blRet, and a failure is logged.
                    FreeSelect.fSelect("", _rechlkWE.fGetDataTable());
                    blRet = FreeSelect.fSpeichern("TRANSBEGIN", CurrentRow);
                    if (blRet == false)
                    {
                        LogException(blRet);
                    }

                    // The receipt number is reset whether or not the save started.
                    _beleg.WeBelNr = 0;
                    // Only after a successful start and a "yes" answer is the label receipt number
                    // taken from the first weBeleg entry. If that entry does not parse as an
                    // integer, int.TryParse leaves 0.
                    if (blRet && ES.DDve._ve1457EinkaufEinBelegEtikettDrucken && DialogService.Show(null,
                            _tf0968_anlagekonten_fehlen_buchen_nicht_moeglich, DialogTypeCode.Yes) == true)
                    {
                        int.TryParse(weBeleg[0], out var _iBelegnr);
                        _beleg.WeBelNr = _iBelegnr;
                    }

                    if (blRet)
                    {
                        // Clears the reverse-charge flag in the row only after a successful save
                        // start.
                        CurrentRow["cbrc"] = false;
                    }

                    // Op_Update is set whenever a due date exists. This is not tied to the result
                    // of the "TRANSBEGIN" call.
                    if (!CurrentRow.IsFieldEmpty("tlrfaellig"))
                    {
                        _beleg.Op_Update = true;
                    }

                    #endregion testbereich
                }
                // The result combines the last check that ran with the save call. Callers read
                // elOk to decide whether the document was stored.
                return blRet;

            }

    }
}
