/*
 * Fills the supplier-invoice form row `CurrentRow` with values in one of two ways. If `_anzeigen`
 * is set, it reads an existing invoice from the first row of the form's table. It then adds its
 * VAT breakdown, linked goods-receipt documents, bank, payment address and currency. Otherwise it
 * resets the form for a new entry and takes the supplier's payment terms, currency and VAT status
 * from the supplier record. It also builds the goods-receipt link table from the order positions.
 * The `nurLief_init` flag limits this to the supplier-dependent fields, so the entered document
 * data is kept when only the supplier changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static pelveRel.Extensions;

namespace dnView.ViewModels.Freeforms
{
    internal partial class LiefrechViewModel : BaseFreeFormViewModel
    {
        /// <summary>
        /// Runs with `_editMode` true and `Window.IsBusy` true and resets both at the end. It
        /// finishes with a change notification and `AcceptChanges`, so every value written here
        /// becomes the row's unchanged baseline. Pass `nurLief_init = true` when only the supplier
        /// changed: the `Modified`/`Netto_get` reset, the new-entry defaults, the currency
        /// initialisation and the goods-receipt setup are then skipped.
        /// </summary>
        private void InitBeleg(bool nurLief_init = false)
        {
            // Raised for the whole fill and dropped again at the end;
            // `TlfzbartComboBoxValueChanged` further down is deliberately called with this flag
            // false.
            _editMode = true;
            CurrentRow["tnummer"] = _beleg.LiefNr;
            // The two warning texts start empty and are only filled when a VAT rate read from the
            // invoice breakdown does not match the configured rate.
            CurrentRow["smwst1richtig"] = "";
            CurrentRow["smwst2richtig"] = "";
            // Cleared here; only the display branch puts the stored entry date back.
            CurrentRow["seingabe"] = DBNull.Value;
            CurrentRow["tlropk"] = string.Empty;
            CurrentRow["kursAusWeVorschlagen"] = false;
            CurrentRow["kursAusWe"] = ExeStart.DDve._ve1959EKrgKursFWausWEuebernehmen;

            // für die Anzeige ist später der DatenKontext schon da!
            // wenn ein Lieferant angegeben wird aber noch kein Beleg ausgewählt worden ist
            // sind die Daten schon so geladen, um für Texte, usw auswertbar zu sein
            // nur im Falle eines Belegs der schon initialisiert wurde
            if (!nurLief_init)
            {
                _beleg.Modified = false;
                _beleg.Netto_get = false;
            }

            // Set before any lookups and cleared again just before the method returns.
            Window.IsBusy = true;

            // Belegliste aufbereiten
            // Währung ist vom LIEF und Waehrung_init manuell

            if (!_beleg.Waehrung_init)
            {
                // Without a currency initialised yet, the form falls back to the home currency
                // with rate 1.000000 and unit 1. The display branch can still overwrite these from
                // the invoice, and the new-entry branch from the supplier.
                CurrentRow["twaehrung"] = ExeStart.DDve._ve006Waehrungskuerzel.Trim();
                CurrentRow["tukurs"] = 1.000000m;
                CurrentRow["ueinh"] = 1;
            }

            // Display branch: every field is read from the stored invoice row, not from supplier
            // defaults.
            if (_anzeigen)
            {
                // Belegdaten weitläufiger abfragen, alles schon an entsprechender Stelle aufgeräumt
                if (Table.DataView != null && Table.DataView.Table.Rows[0] is { } rowRechnung)
                {
                    // Runs before any field is copied.
                    DatumMwstRefresh(GetMwstDatum());
                    CurrentRow["sfil"] = rowRechnung.Field<string>("lrfil");
                    // Both VAT rate displays start hidden with "0" and are only made visible when
                    // the VAT breakdown query returns a first or second row.
                    SetVisibleState(false, "ds_mwst1", "Mwst1");
                    CurrentRow["ds_mwst1"] = "0";
                    SetVisibleState(false, "Ds_mwst2", "Mwst2");
                    CurrentRow["Ds_mwst2"] = "0";
                    // A missing entry date becomes `DBNull`, so the field shows empty instead of a
                    // default date.
                    CurrentRow["seingabe"] = rowRechnung.Field<DateTime?>("lreingabe") is { } forEingabe ? forEingabe : DBNull.Value;
                    CurrentRow["mandWaeh"] = rowRechnung.Field<string>("lrmandwaeh");
                    // Invoices without a stored company currency show the home currency code
                    // instead.
                    if (string.IsNullOrWhiteSpace(CurrentRow.Field<string>("mandWaeh")))
                    {
                        CurrentRow["mandWaeh"] = ExeStart.DDve._ve006Waehrungskuerzel;
                    }
                    CurrentRow["tlrbeakz"] = rowRechnung.Field<int>("lrbeakz");
                    CurrentRow["projekt"] = rowRechnung.Field<string>("lrprojekt");
                    // The document kind maps to 0 when the stored type is "R" and to 1 for any
                    // other value.
                    CurrentRow["cbbelegart"] = rowRechnung.Field<string>("lrbelegtyp") == "R" ? 0 : 1;
                    CurrentRow["tlrbelegnr"] = rowRechnung.Field<string>("lrbelegnr");
                    CurrentRow["tlrkrekto"] = rowRechnung.Field<int>("lrkrekto");
                    CurrentRow["tlrkversand"] = rowRechnung.Field<int>("lrkversand");
                    CurrentRow["tlrkverpack"] = rowRechnung.Field<int>("lrkverpack");
                    CurrentRow["tlrkversich"] = rowRechnung.Field<int>("lrkversich");
                    CurrentRow["tlrintbelnr"] = rowRechnung.Field<int>("lrintbelnr");
                    // Amounts are shown without their stored sign, e.g. a stored -119.00 appears
                    // as 119.00; the same holds for the three extra-cost amounts below.
                    CurrentRow["tlrbrutto"] = Math.Abs(rowRechnung.Field<decimal>("lrbrutto"));
                    CurrentRow["tlrversend"] = Math.Abs(rowRechnung.Field<decimal>("lrversend"));
                    CurrentRow["tlrverpack"] = Math.Abs(rowRechnung.Field<decimal>("lrverpack"));
                    CurrentRow["tlrversich"] = Math.Abs(rowRechnung.Field<decimal>("lrversich"));
                    CurrentRow["tlrtext"] = rowRechnung.Field<string>("lrtext");
                    // die Aufschlüsselung der getrennten Mwst-Sätze in LANT verwenden und stimmen prüfen
                    // Anzeige nachtragen falls richtig oder Warnung falsch UND mehrwertsteuereinstellungen sind weg
                    //
                    // MWST: hier kann ein Berechnungsfehler auftreten, wenn die Bruttowerte der MWST im Aufwand zu niedrig sind
                    // weil die Tochter-Rechnungen mit niedrigerer MWST die zusätzliche MWSt durch Versand abdecken, aber erst
                    // nach Korrektur des Bruttos im Aufwand in die Hauptrechnung eingearbeitet werden. Ist der MWST Wert im detail
                    // und der im Beleg nicht übereinstimmt, ist er als Warnung zu sehen, wird das nicht zutreffen, eine zusätzliche
                    // Prüfung ob die eingestellte MWST-Auflistung richtig ist, ist für diese Fälle notwendig!
                    // die obere prüfung soll nur die Warnung auslösen wenn nicht der richtige Satz im Aufwand steht!!
                    pelveRel.DDretDataTable retValMwst = FreeSelect.fSelect("MWST_RECHLK", rowRechnung.GetInt("lrbelid").ToString());
                    // Only the first two breakdown rows are used: row 0 fills the rate-1 fields
                    // and row 1 the rate-2 fields. Any further rows are counted but ignored.
                    if (retValMwst.elOk && retValMwst.enCount > 0)
                    {
                        // Takes the invoice's total VAT from row 0 and keeps it for row 1. A total
                        // of zero skips the check against the configured rates for both rows.
                        decimal _check_berechnung = 0.00m;
                        int _rowCount = 0;
                        foreach (DataRow row in retValMwst.fGetDataTable().AsEnumerable())
                        {
                            decimal _calc = 0.00m;
                            string _errorText = string.Empty;

                            if (_rowCount == 0)
                            {
                                SetVisibleState(true, "ds_mwst1", "Mwst1");
                                CurrentRow["tlrmwst1"] = Math.Abs(row.Field<decimal>("brmwst"));
                                CurrentRow["tlrnetto1"] = Math.Abs(row.Field<decimal>("brnetto"));
                                CurrentRow["tlrknetto1"] = row.Field<int>("brknetto");
                                _check_berechnung = rowRechnung.Field<decimal>("lrmwst");
                                // Converts the 1-based rate id of the breakdown row into a 0-based
                                // index into `SteuerSaetzeAusFormular`, e.g. id 1 → index 0.
                                int wert = row.Field<int>("brmwstid") - 1;
                                // The check only runs when the invoice carries VAT and the index
                                // lies inside the configured rate list; otherwise the rate is
                                // derived directly from the amounts.
                                if (_check_berechnung != 0 && wert < fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count)
                                {
                                    // Adds to the net amount at most one extra cost: the first of
                                    // shipping, packing and insurance that is non-zero and whose
                                    // stored rate index equals this row's index. Example: net
                                    // 100.00 with shipping 10.00 at the same index gives 110.00.
                                    decimal dTmpNetto = CurrentRow.Field<decimal>("tlrnetto1") + (CurrentRow.Field<decimal>("tlrversend") != 0 && wert == rowRechnung.Field<int>("lrmwstvers") ? CurrentRow.Field<decimal>("tlrversend") :
                                        CurrentRow.Field<decimal>("tlrverpack") + 0.00m != 0 && wert == rowRechnung.Field<int>("lrmwstverp") ? CurrentRow.Field<decimal>("tlrverpack") :
                                        CurrentRow.Field<decimal>("tlrversich") + 0.00m != 0 && wert == rowRechnung.Field<int>("lrmwstvrsi") ? CurrentRow.Field<decimal>("tlrversich") : 0.00m);
                                    // The effective rate is VAT divided by the base, rounded to
                                    // two places away from zero, e.g. 20.90 / 110.00 = 0.19. A
                                    // zero base is caught and its exception message becomes the
                                    // warning text.
                                    try
                                    { _calc = Math.Round(CurrentRow.Field<decimal>("tlrmwst1") / dTmpNetto, 2, MidpointRounding.AwayFromZero); }
                                    catch (DivideByZeroException ex)
                                    { _errorText = ex.Message; }
                                    // The configured rates are compared as fractions like 0.19; on
                                    // a match, the rate ×100 is shown through
                                    // `FormatNumberToString(10, 1)` with leading whitespace
                                    // trimmed.
                                    if (string.IsNullOrWhiteSpace(_errorText) && _calc == fenvoBex.Global.SteuerSaetzeAusFormular.Value[wert])
                                    {
                                        CurrentRow["ds_mwst1"] = (_calc * 100m).FormatNumberToString(10, 1).TrimStart();
                                    }
                                    else
                                    {
                                        // On a mismatch or a zero base, the warning field is shown
                                        // with either "(x % !)" for the computed rate or the
                                        // exception text. The rate display falls back to the
                                        // configured rate for this index.
                                        SetVisibleState(true, "smwst1richtig", "Mwst1");
                                        if (string.IsNullOrWhiteSpace(_errorText))
                                        { CurrentRow["smwst1richtig"] = "(" + (_calc * 100m).FormatNumberToString(10, 1).TrimStart() + " % !)"; }
                                        else
                                        { CurrentRow["smwst1richtig"] = _errorText; }
                                        CurrentRow.SetField("ds_mwst1", (fenvoBex.Global.SteuerSaetzeAusFormular.Value[wert] * 100m).FormatNumberToString(10, 1).TrimStart());
                                    }
                                }
                                else
                                {
                                    // Unchecked case: the rate is VAT over the net plus all three
                                    // extra costs, e.g. 20.90 / (100.00 + 10.00 + 0 + 0) × 100 =
                                    // 19.
                                    CurrentRow["ds_mwst1"] = (CurrentRow.Field<decimal>("tlrmwst1") / (CurrentRow.Field<decimal>("tlrnetto1") + CurrentRow.Field<decimal>("tlrversend") + CurrentRow.Field<decimal>("tlrverpack") + CurrentRow.Field<decimal>("tlrversich")) * 100m).FormatNumberToString(10, 1).TrimStart();
                                }
                            }
                            else if (_rowCount == 1)
                            {
                                // Second breakdown row fills the rate-2 fields and is checked the
                                // same way as row 0. It uses the invoice VAT total remembered from
                                // row 0.
                                CurrentRow["tlrmwst2"] = Math.Abs(row.Field<decimal>("brmwst"));
                                CurrentRow["tlrnetto2"] = Math.Abs(row.Field<decimal>("brnetto"));
                                CurrentRow["tlrknetto2"] = row.Field<int>("brknetto");
                                int wert = row.Field<int>("brmwstid") - 1;
                                SetVisibleState(true, "Ds_mwst2", "Mwst2");
                                if (_check_berechnung != 0 && wert < fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count)
                                {
                                    decimal dTmpNetto = CurrentRow.Field<decimal>("tlrnetto2") + (CurrentRow.Field<decimal>("tlrversend") != 0 && wert == rowRechnung.Field<int>("lrmwstvers") ? CurrentRow.Field<decimal>("tlrversend") :
                                        CurrentRow.Field<decimal>("tlrverpack") + 0.00m != 0 && wert == rowRechnung.Field<int>("lrmwstverp") ? CurrentRow.Field<decimal>("tlrverpack") :
                                        CurrentRow.Field<decimal>("tlrversich") + 0.00m != 0 && wert == rowRechnung.Field<int>("lrmwstvrsi") ? CurrentRow.Field<decimal>("tlrversich") : 0.00m);
                                    try
                                    { _calc = Math.Round(CurrentRow.Field<decimal>("tlrmwst2") / dTmpNetto, 2, MidpointRounding.AwayFromZero); }
                                    catch (DivideByZeroException ex)
                                    { _errorText = ex.Message; }
                                    if (string.IsNullOrWhiteSpace(_errorText) && _calc == fenvoBex.Global.SteuerSaetzeAusFormular.Value[wert])
                                    {
                                        CurrentRow["Ds_mwst2"] = (_calc * 100m).FormatNumberToString(10, 1).TrimStart();
                                    }
                                    else
                                    {
                                        SetVisibleState(true, "smwst2richtig", "Mwst2");
                                        if (string.IsNullOrWhiteSpace(_errorText))
                                        { CurrentRow["smwst2richtig"] = "(" + (_calc * 100m).FormatNumberToString(10, 1).TrimStart() + " % !)"; }
                                        else
                                        { CurrentRow["smwst2richtig"] = _errorText; }
                                        CurrentRow.SetField("Ds_mwst2", (fenvoBex.Global.SteuerSaetzeAusFormular.Value[wert] * 100m).FormatNumberToString(10, 1).TrimStart());
                                    }
                                }
                                else
                                {
                                    // Unlike rate 1, the unchecked rate 2 is based on the second
                                    // net amount alone, without any extra costs.
                                    CurrentRow.SetField("Ds_mwst2", (CurrentRow.Field<decimal>("tlrmwst2") / CurrentRow.Field<decimal>("tlrnetto2") * 100m).FormatNumberToString(10, 1).TrimStart());
                                }
                            }
                            // Decides which rate slot the next breakdown row fills.
                            _rowCount++;
                        }
                    }
                    // The cash-discount date is only set when both discount days and an invoice
                    // date exist, e.g. 14 days after the invoice date; otherwise it stays
                    // `DBNull`.
                    CurrentRow["tlrskfaed"] = DBNull.Value;
                    if (rowRechnung.GetInt("lrsktage") != 0 && !rowRechnung.IsFieldEmpty("lrdatum"))
                    {
                        CurrentRow["tlrskfaed"] = rowRechnung.GetDateTime("lrdatum").Value.AddDays(rowRechnung.GetInt("lrsktage"));
                    }
                    CurrentRow["tlrskfae"] = rowRechnung.GetInt("lrsktage");
                    CurrentRow["tlrskprz"] = rowRechnung.GetDec("lrskproz");
                    CurrentRow["tlrfaellig"] = rowRechnung.IsFieldEmpty("lrfaellig") ? DBNull.Value : rowRechnung.GetDateTime("lrfaellig");
                    CurrentRow["tlrdatum"] = rowRechnung.IsFieldEmpty("lrdatum") ? DBNull.Value : rowRechnung.GetDateTime("lrdatum");
                    CurrentRow["tlrustdatum"] = rowRechnung.IsFieldEmpty("lrustdatum") ? DBNull.Value : rowRechnung.GetDateTime("lrustdatum");
                    CurrentRow["cbrc"] = rowRechnung.GetBool("lrrevcharg");
                    // Net days are the whole-day distance from the invoice date to the due date,
                    // e.g. a due date 30 days later gives 30. A missing due date, or one not later
                    // than the invoice date, gives 0.
                    CurrentRow["tlrfaellign"] = CurrentRow.IsFieldEmpty("tlrfaellig") || !(CurrentRow.GetDateTime("tlrfaellig") > CurrentRow.GetDateTime("tlrdatum")) ? 0d : (CurrentRow.GetDateTime("tlrfaellig").Value - CurrentRow.GetDateTime("tlrdatum").Value).TotalDays;
                    // In display mode this field receives a resource text, whereas the new-entry
                    // branch writes numeric payment types into it.
                    CurrentRow["tlfzbart"] = dnI18n.Properties.Resources._tsg_3922;
                    CurrentRow["sstdatum"] = rowRechnung.IsFieldEmpty("lrstdatum") ? DBNull.Value : rowRechnung.GetDateTime("lrstdatum");
                    CurrentRow["sstbear"] = rowRechnung.Field<int>("lrstbear");
                    CurrentRow["sstorntxt"] = rowRechnung.Field<string>("lrbem");
                    // A reversal handler of 0 means the invoice is not reversed, so the three
                    // reversal fields are hidden.
                    if (rowRechnung.Field<int>("lrstbear") == 0)
                    {
                        SetVisibleState(false, "sstdatum", "Storno");
                        SetVisibleState(false, "sstbear", "Storno");
                        SetVisibleState(false, "sstorntxt", "");
                    }

                    // A stored invoice currency overrides the default currency, rate and unit. The
                    // currency description, if found, is shown next to the currency input.
                    if (!string.IsNullOrWhiteSpace(rowRechnung.Field<string>("lrwaehrung")))
                    {
                        CurrentRow["twaehrung"] = rowRechnung.Field<string>("lrwaehrung").Trim();
                        // fSel: Suchbegriff + Mode ("", True, False) + Suchen über Zusatztext ("", False)
                        pelveRel.DDretDataTable retValWaeh = FreeSelect.fSelect("WAEH", new string[] { rowRechnung.Field<string>("lrwaehrung"), bool.TrueString, "" });
                        if (retValWaeh.elOk && retValWaeh.enCount > 0 && retValWaeh.fGetTopOne() is { } rowWaehrung)
                        {
                            GetControl("twaehrung").AdditionalText = rowWaehrung.Field<string>("Koutext");
                        }
                        CurrentRow["tukurs"] = rowRechnung.Field<decimal>("lrukurs");
                        CurrentRow["ueinh"] = rowRechnung.Field<decimal>("lrueinh");
                    }
                    // Compared trimmed and case-insensitively with the home currency;
                    // `Waehrungsfelder` is called without an argument, as in the new-entry branch
                    // for home-currency suppliers.
                    if (CurrentRow.Field<string>("twaehrung").Trim().ToUpper() == ExeStart.DDve._ve006Waehrungskuerzel.ToUpper())
                    {
                        Waehrungsfelder();
                    }

                    // The stored open-item indicator is shown trimmed, while
                    // `ZahlungsperreTextBox` gets the raw value.
                    CurrentRow["tlropk"] = rowRechnung.Field<string>("lropk").Trim();
                    ZahlungsperreTextBox(rowRechnung.Field<string>("lropk"));

                    // Collects the goods-receipt documents linked to this invoice. Without
                    // results, the list holds just "0" and the document type stays 0.
                    pelveRel.DDretDataTable retValBelTyp = FreeSelect.fSelect("WeBelTyp", rowRechnung.Field<int>("lrbelid").ToString());
                    weBeleg = new List<string>() { "0" };
                    CurrentRow["cbbelegtyp"] = 0;
                    if (retValBelTyp.elOk && retValBelTyp.enCount > 0)
                    {
                        // With results, the list holds every linked document number. The type
                        // shown comes from the last row: "H" → 2, "G" → 1, anything else → 0.
                        weBeleg = new List<string>();
                        foreach (DataRow row in retValBelTyp.fGetDataTable().AsEnumerable())
                        {
                            weBeleg.Add(row.Field<int>("lrwbelnr").ToString());
                            CurrentRow["cbbelegtyp"] = row.Field<string>("lrwbeltyp") == "H" ? 2 : row.Field<string>("lrwbeltyp") == "G" ? 1 : 0; // "R"
                        }
                    }
                    // Called only after `weBeleg` and `cbbelegtyp` are set.
                    Ds_BelNr_ComboBox();

                    // Bankendaten laden
                    CurrentRow["tlrbnummer"] = rowRechnung.Field<int>("lrbnummer");
                    // The bank name, when found, is shown as extra text beside the bank number.
                    pelveRel.DDretDataTable returnValueBank = FreeSelect.fSelect("BANK", CurrentRow.Field<int>("tlrbnummer").ToString());
                    if (returnValueBank.elOk && returnValueBank.fGetTopOne() is { } rownBank)
                    {
                        GetControl("tlrbnummer").AdditionalText = rownBank.Field<string>("abbank");
                    }

                    // Zahlungsadresseladen
                    CurrentRow["tlrzanummer"] = rowRechnung.GetInt("lrzanummer").ToString();
                    // The payment-address name is only looked up for a positive address number,
                    // keyed by the invoice's supplier and that address number.
                    if (rowRechnung.Field<int>("lrzanummer") > 0)
                    {
                        pelveRel.DDretDataTable returnValueLiefan = FreeSelect.fSelect("Liefan", rowRechnung.Field<int>("lrliefnr").ToString(), CurrentRow.GetString("tlrzanummer"));
                        if (returnValueLiefan.elOk && returnValueLiefan.fGetTopOne() is { } rownLiefan)
                        {
                            GetControl("tlrzanummer").AdditionalText = rownLiefan.Field<string>("adname2");
                        }
                    }

                    // Extrafelder für Kennzeichen im Text, muss für Speicherung gesplittet werden
                    if (ExeStart.DDdspath.LizLeft("IXTELOR"))
                    {
                        // neu bekommt der text das zeichen "<Faell_datev>" oder "<Pos1_RC>" das muss ausgewertet werden,
                        // die felder müssen gesetzt werden und das string wird leergesetzt
                        string tmpText = CurrentRow.Field<string>("tlrtext").Trim();
                        // Markers in the text become the two checkboxes. Detection ignores case,
                        // and each exact-case marker is replaced by a space. Example: "Miete
                        // <Pos1_RC>" sets `cbrcpos` and leaves "Miete  ".
                        if (!string.IsNullOrWhiteSpace(tmpText))
                        {
                            CurrentRow["cbfaelldatev"] = (tmpText.ToLower().IndexOf("<Faell_datev>".ToLower()) + 1) > 0;
                            CurrentRow["cbrcpos"] = (tmpText.ToLower().IndexOf("<Pos1_RC>".ToLower()) + 1) > 0;
                            tmpText = tmpText.Replace("<Faell_datev>", " ").ToString();
                            tmpText = tmpText.Replace("<Pos1_RC>", " ").ToString();
                            CurrentRow["tlrtext"] = tmpText;
                        }
                    }
                    // Loads the goods-receipt links already stored for this invoice and the
                    // current link table. `BetragAusWeBerechnen`, `Tf_Diff_Refresh` and `Refresh`
                    // run after both are in place.
                    _rechlkWEAlt = FreeSelect.fSelect("RechlkWeAlt", rowRechnung.Field<int>("lrbelid").ToString());
                    _rechlkWE = FreeSelect.fSelect("RechlkWe", "");

                    BetragAusWeBerechnen();
                    Tf_Diff_Refresh();
                    Refresh();
                }
            }
            else
            {
                // New-entry branch: the document fields are reset only for a full init, so a
                // supplier change alone keeps what was already entered.
                if (!nurLief_init) // nicht wenn das Beleg zurückgesetzt wird
                {
                    CurrentRow["sfil"] = ExeStart.DDfil.CFILIALE;
                    SetVisibleState(true, "ds_mwst1", "Mwst1");
                    SetVisibleState(true, "Ds_mwst2", "Mwst2");
                    CurrentRow["mandWaeh"] = ExeStart.DDve._ve006Waehrungskuerzel;
                    CurrentRow["cbbelegart"] = 0;
                    CurrentRow["tlrbelegnr"] = "";
                    CurrentRow["tlrkrekto"] = 0;
                    CurrentRow["tlrkversand"] = 0;
                    CurrentRow["tlrkverpack"] = 0;
                    CurrentRow["tlrkverpack"] = 0;
                    CurrentRow["tlrkversich"] = 0;
                    CurrentRow["tlrknetto1"] = 0;
                    CurrentRow["tlrknetto2"] = 0;
                    CurrentRow["tlrbrutto"] = 0.00m;
                    CurrentRow["tlrversend"] = 0.00m;
                    CurrentRow["tlrverpack"] = 0.00m;
                    CurrentRow["tlrversich"] = 0.00m;
                    CurrentRow["tlrnetto1"] = 0.00m;
                    CurrentRow["tlrmwst1"] = 0.00m;
                    CurrentRow["tlrnetto2"] = 0.00m;
                    CurrentRow["tlrmwst2"] = 0.00m;
                    CurrentRow["tlrtext"] = "";
                    CurrentRow["cbfaelldatev"] = false;
                    CurrentRow["cbrcpos"] = false;
                    CurrentRow["ds_mwst1"] = 0;
                    // In this branch the two rate columns get the numbers 0 and 1, not percentage
                    // text. With at most one configured rate, the second rate input and its VAT
                    // field are disabled.
                    if (fenvoBex.Global.SteuerSaetzeAusFormular != null && fenvoBex.Global.SteuerSaetzeAusFormular.Value.Count > 1)
                    {
                        CurrentRow["Ds_mwst2"] = 1;
                    }
                    else
                    {
                        CurrentRow["Ds_mwst2"] = 0;
                        SetDisablingState(true, "Ds_mwst2", "Mwst2");
                        SetDisablingState(true, "tlrmwst2", "Mwst2");
                    }
                    CurrentRow["tlrskfae"] = 0;
                    CurrentRow["tlrskfaed"] = DBNull.Value;
                    CurrentRow["tlrskprz"] = 0;
                    CurrentRow["tlrfaellign"] = 0;
                    CurrentRow["tlrfaellig"] = DBNull.Value;
                    CurrentRow["tlfzbart"] = 0; // sofortige Zahlung ist Zahlungsart 0
                }
                // The open-item indicator is cleared on every new-entry init, even a supplier-only
                // one, so no value from the previous supplier remains; the direct-debit rule below
                // can set it again.
                CurrentRow["tlropk"] = string.Empty;
                GetControl("tlropk").AdditionalText = "";
                // bei Rückstellung auf Felder mit leerem Beleg
                // diese löschen! Könnten Daten von vorherigem Lieferanten enthalten
                // Felder die je nach vorheriger einstellung vom Lieferanten
                // überschrieben oder befüllt werden müssen möglicherweise
                pelveRel.DDretDataTable retValLief = FreeSelect.fSelect("LIEF", _beleg.LiefNr.ToString());
                // Supplier defaults are only applied when the supplier record is found; otherwise
                // the fields reset above stay as they are.
                if (retValLief.elOk && retValLief.fGetTopOne() is { } rowLieferant)
                {
                    // A non-zero supplier VAT flag means the supplier is handled without VAT.
                    CurrentRow["liefOhneMwst"] = rowLieferant.Field<int>("lfmwstkz") != 0;
                    // Aufruf dieser Maske aus der Inventur ohne Lageradresse,
                    // das Verändert den richtigen Satz beim einkauf auch eines österreichischen Lieferanten
                    // lfmwstkz .= 0 -> Lieferant mit MWSt ; .= 1 -> ohne
                    if (ExeStart.DDdspath.LizLeft("LINDE"))
                    {
                        // Under the LINDE licence, a supplier whose country code is set and
                        // differs from "A" is also treated as without VAT when the company's own
                        // country is "A".
                        if (ExeStart.DDfimand.ADLANDKZ == "A" && !string.IsNullOrWhiteSpace(rowLieferant.Field<string>("adlandkz")) && rowLieferant.Field<string>("adlandkz") != "A")
                        {
                            CurrentRow["liefOhneMwst"] = true;
                        }
                    }
                    // Payment address, discount days, discount percentage, net days and payment
                    // type all come from the supplier's terms.
                    CurrentRow["tlrzanummer"] = rowLieferant.GetInt("lfzanummer").ToString();
                    CurrentRow["tlrskfae"] = rowLieferant.Field<int>("lfsktage");
                    CurrentRow["tlrskprz"] = rowLieferant.Field<decimal>("lfskproz");
                    CurrentRow["tlrfaellign"] = rowLieferant.Field<int>("lfnetage");
                    CurrentRow["tlfzbart"] = Convert.ToInt32(rowLieferant.Field<byte>("lfzbart"));
                    // With discount days, the discount date is the form's invoice date plus those
                    // days. `tlrdatum` must already hold a date here, since `.Value` is read
                    // without a check.
                    CurrentRow["tlrskfaed"] = rowLieferant.Field<int>("lfsktage") > 0 ? CurrentRow.GetDateTime("tlrdatum")!.Value.AddDays(rowLieferant.Field<int>("lfsktage")) : DBNull.Value;
                    // soll kein Eingabefeld enthalten, ist evtl. bei 0 schon belegt, wichtig im Anzeigemodus dann
                    if (CurrentRow.GetInt("tlfzbart") == 0 && CurrentRow.Field<int>("tlrfaellign") == 0)
                    {
                        CurrentRow["tlrfaellig"] = DBNull.Value;
                    }
                    else
                    {
                        // so tun als ist er noch im Anzeigemodus, befüllt falligkeit neu
                        _editMode = false;
                        TlfzbartComboBoxValueChanged(true);
                        _editMode = true;
                    }
                    // anderen Namen nachladen
                    if (rowLieferant.Field<int>("lfzanummer") > 0)
                    {
                        // Shows the supplier's payment-address name beside the address number when
                        // the supplier has one.
                        pelveRel.DDretDataTable retValLiefan = FreeSelect.fSelect("Liefan", _beleg.LiefNr.ToString(), CurrentRow.Field<string>("tlrzanummer"));
                        if (retValLiefan.elOk && retValLiefan.fGetTopOne() is { } rowLiefAn)
                        {
                            GetControl("tlrzanummer").AdditionalText = rowLiefAn.Field<string>("adname2");
                        }
                    }
                    // Currency is taken from the supplier only once per document. The init flag is
                    // set before any lookup, so a failed currency lookup is not retried on later
                    // calls.
                    if (!nurLief_init)
                    {
                        // wenn es schon nicht initialisiert ist muss es auch wieder zurückgesetzt werden
                        if (!_beleg.Waehrung_init)
                        {
                            _beleg.Waehrung_init = true;
                            if (string.IsNullOrWhiteSpace(rowLieferant.Field<string>("lfwae")))
                            {
                                CurrentRow["tukurs"] = 1.000000m;
                                Waehrungsfelder();
                            }
                            else
                            {
                                // A supplier currency is only applied to the rate fields when its
                                // lookup returns a description. The home currency then gets rate
                                // 1.000000 and `Waehrungsfelder()`, any other currency
                                // `Waehrungsfelder(true)`.
                                CurrentRow["twaehrung"] = rowLieferant.Field<string>("lfwae").Trim();
                                // fSel: Suchbegriff + Mode ("", True, False) + Suchen über Zusatztext ("", False)
                                pelveRel.DDretDataTable retValWaeh = FreeSelect.fSelect("WAEH", CurrentRow.Field<string>("twaehrung"), bool.TrueString, "");
                                if (retValWaeh.elOk
                                    && retValWaeh.fGetTopOne() is { } rowWaehrung
                                    && !string.IsNullOrWhiteSpace(rowWaehrung.Field<string>("Koutext")))
                                {
                                    if (CurrentRow.Field<string>("twaehrung") == ExeStart.DDve._ve006Waehrungskuerzel)
                                    {
                                        CurrentRow["tukurs"] = 1.000000m;
                                        Waehrungsfelder();
                                    }
                                    else
                                    {
                                        Waehrungsfelder(true);
                                    }
                                }
                            }
                        }
                    }
                    // bei Lastschrift diese immer als OP-Kennzeichen setzen, leere dann spätere OP-Kz blockieren
                    if (rowLieferant.Field<int>("lfzahlart") == 5 && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve966OPKZ_LIEF_Last))
                    {
                        // Suppliers with payment type 5 get the configured direct-debit open-item
                        // indicator, if one is set, and the payment-block text box is updated to
                        // match.
                        CurrentRow["tlropk"] = ExeStart.DDve._ve966OPKZ_LIEF_Last.Trim();
                        ZahlungsperreTextBox(CurrentRow.Field<string>("tlropk"));
                    }
                }

                if (!nurLief_init)
                {
                    // manuelle Eingaben verfälschen den anzuzeigenden Status
                    // nurLief_init ist wenn der Lieferant gewechselt wird aber nicht der Beleg
                    // manuell, dann wird _beleg_init freigegeben
                    // Beleg muss auf nichts geprüft werden, nur zurücksetzen, damit bei neuer auswahl der aktuellen Beleg initialisiert wird

                    _rechlkWE = FreeSelect.fSelect("RechlkWe", "");
                    // Reads the order positions of the selected goods-receipt document; the link
                    // table is only extended when both this query and the fresh link table
                    // succeeded.
                    pelveRel.DDretDataTable retValBestl = FreeSelect.fSelect("BESTLP", "1", _beleg.WeBelNr.ToString(), _beleg.WeBelType);
                    if (retValBestl.elOk && retValBestl.enCount > 0 && _rechlkWE.elOk)
                    {
                        DataRow drNewRow;
                        // New rows are created from the original table's schema but added by value
                        // into a copy. The copy then replaces the stored link table.
                        DataTable dtRechlkWENew = _rechlkWE.fGetDataTable().Copy();
                        // With position capture on, each order position becomes one link row whose
                        // price is purchase price minus document discount, e.g. 12.50 − 2.50 =
                        // 10.00.
                        if (ExeStart.DDve._ve630EkRechnungenPositionenErfassen) // ve630 := Rechnung-Pos-erfassen
                        {
                            foreach (DataRow rowBestPos in retValBestl.fGetDataTable().AsEnumerable())
                            {
                                drNewRow = _rechlkWE.fGetDataTable().NewRow();
                                drNewRow["lrwbeltyp"] = _beleg.WeBelType;
                                drNewRow["lrwbelnr"] = _beleg.WeBelNr;
                                drNewRow["lrwstatkz"] = rowBestPos.Field<string>("lbstatkz");
                                drNewRow["lrwposnr"] = rowBestPos.Field<int>("lpposnr");
                                drNewRow["lrwidnr"] = rowBestPos.Field<int>("lpidnr");
                                drNewRow["lrwstueck"] = rowBestPos.Field<decimal>("lpstueck");
                                drNewRow["lrwlfpreis"] = (rowBestPos.Field<decimal>("lpekpreis") - rowBestPos.Field<decimal>("lpbelrab"));
                                dtRechlkWENew.Rows.Add(drNewRow.ItemArray);
                                dtRechlkWENew.AcceptChanges();
                            }
                        }
                        else // zusätzliche Zeile für Alternativbuchung hinzufügen
                        {
                            // Without position capture, a single summary row is added with zero
                            // position, item, quantity and price. It carries the status of the
                            // first order position.
                            drNewRow = _rechlkWE.fGetDataTable().NewRow();
                            drNewRow["lrwbeltyp"] = _beleg.WeBelType;
                            drNewRow["lrwbelnr"] = _beleg.WeBelNr;
                            drNewRow["lrwstatkz"] = retValBestl.fGetTopOne().Field<string>("lbstatkz");
                            drNewRow["lrwposnr"] = 0;
                            drNewRow["lrwidnr"] = 0;
                            drNewRow["lrwstueck"] = 0;
                            drNewRow["lrwlfpreis"] = 0;
                            dtRechlkWENew.Rows.Add(drNewRow.ItemArray);
                            dtRechlkWENew.AcceptChanges();
                        }
                        if (dtRechlkWENew.Rows.Count > 0)
                        {
                            // The extended copy becomes the new link table and is also passed on
                            // through `fSpeichern` under "REFRESH_RECHLKWE".
                            _rechlkWE = new pelveRel.DDretDataTable(dtRechlkWENew.Rows.Count, dtRechlkWENew);
                            FreeSelect.fSpeichern("REFRESH_RECHLKWE", dtRechlkWENew);
                        }
                    }
                    // In new-entry mode the document list holds only the selected goods-receipt
                    // number. The type maps "H" → 2, "G" → 1, anything else → 0.
                    weBeleg = new List<string>() { _beleg.WeBelNr.ToString() };
                    CurrentRow["cbbelegtyp"] = _beleg.WeBelType == "H" ? 2 : _beleg.WeBelType == "G" ? 1 : 0;
                    Ds_BelNr_ComboBox();
                    // falsche Kurse im Datevbeleg in Mengeneinheiten, weil Kurskorrektur fehlt
                    if (ExeStart.DDdspath.LizLeft("MAG OFFICE"))
                    {
                        // Under the MAG OFFICE licence, the first order position's rate replaces
                        // the form rate. This happens only when that position's currency equals
                        // the form currency and is not the home currency.
                        if (retValBestl is not null && retValBestl.elOk && retValBestl.fGetTopOne() is not null)
                        {
                            // und der Kurs lautet auch auf die verwendete Währung, Glücksfall?
                            if (retValBestl.fGetTopOne().Field<string>("lpurwae") == CurrentRow.Field<string>("twaehrung") && retValBestl.fGetTopOne().Field<string>("lpurwae") != ExeStart.DDve._ve006Waehrungskuerzel)
                            {
                                CurrentRow["tukurs"] = retValBestl.fGetTopOne().Field<decimal>("lpurkurs");
                            }
                        }
                    }
                    // Computes the amounts from the goods-receipt data just prepared.
                    BetragAusWeBerechnen();
                    // The view refresh and the focus on the document-number input are skipped only
                    // when automatic entry is configured and the document type is "H".
                    if (!ExeStart.DDve._ve828EkBa_GsEingabeAutomatisch || _beleg.WeBelType != "H")
                    {
                        Refresh();
                        GetControl("tlrbelegnr").IsFocused = true;
                    }
                    // evtl. gesetzt, der die Beträge updated masth damit die Eingabefelder freiliegen aber möglicherweise leicht nicht stimmig sind
                    _beleg.Netto_get = false;
                }
                // gilt für alle Lieferanten bzw. wenn der Lieferant gewechselt wird
                if (CurrentRow.GetInt("tnummer") > 0 && !CurrentRow.IsFieldEmpty("tlrbrutto"))
                {
                    // Applies to full and supplier-only inits alike: with a supplier number above
                    // 0 and a gross amount that `IsFieldEmpty` does not report empty, the document
                    // counts as modified.
                    _beleg.Modified = true;
                }
            }

            // Notification first, then `AcceptChanges`, so the bound view updates and none of the
            // filled values count as pending user edits.
            OnPropertyChanged("CurrentRow");
            CurrentRow.AcceptChanges();

            // Busy indicator and edit mode are both released only after the row has been
            // committed.
            Window.IsBusy = false;
            _editMode = false;
        }
    }
}
