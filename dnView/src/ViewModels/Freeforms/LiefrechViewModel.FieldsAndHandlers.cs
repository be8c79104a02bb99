/*
 * Handlers that react to value changes in CurrentRow's columns, plus the constant names of the
 * form's controls and panels. Most handlers only set _beleg.Modified, and only when _anzeigen is
 * false and the column holds a non-empty or positive value. Others recompute dependent columns:
 * the difference, the due date, the skonto fields and the goods-receipt differences. These
 * handlers set _editMode while they write, and any handler that checks the flag returns without
 * work, so their own writes don't start that logic again. TwaehrungValueChanged and
 * TlfzbartComboBoxValueChanged compare the current value with DataRowVersion.Original, and the
 * AcceptChanges calls move Original forward so that a value already handled does not trigger
 * twice.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using zaldeTra;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DC = solvaFen.Enums.ControlTypeCode;
using DI = dnI18n.Properties.Resources;

namespace dnView.ViewModels.Freeforms
{
    internal partial class LiefrechViewModel : BaseFreeFormViewModel
    {

        /// <summary>
        /// Wird verwendet, um Column Changes einmal durchlaufen zu lassen, weil der Vorteil, 
        /// dass _beleg.Modified gesetzt ist auch mal zum Nachteil führen kann.
        /// </summary>
        private bool _editMode;
        /// <summary>
        /// Get_RechlkWeAlsXml serializes this table's DataTable. It starts as an empty result
        /// object and yields XML only once elOk is true.
        /// </summary>
        private DDretDataTable _rechlkWE = new DDretDataTable();
        private DDretDataTable _rechlkWEAlt = new DDretDataTable();

        /// <summary>
        /// Per-document state. In this part of the class only Modified is written and only LiefNr
        /// is read, for the duplicate number query.
        /// </summary>
        private readonly BelegModel _beleg = new BelegModel();

        private string _pressedKey = "";

        /// <summary>
        /// Control names as strings. Most values are the member name in lower case, but ds_Mwst2
        /// maps to "Ds_mwst2" and sWeBetragN to "sWebetragn", so compare with the constant, not
        /// with a lower-cased name.
        /// </summary>
        private struct ControlName
        {
            public const string tlrbeakz = "tlrbeakz";
            public const string tNummer = "tnummer";
            public const string Separator = "separator";
            public const string cbBelegArt = "cbbelegart";
            public const string tlrBelegnr = "tlrbelegnr";
            public const string tlrBrutto = "tlrbrutto";
            public const string tWaehrung = "twaehrung";
            public const string sdmbetrag = "sdmbetrag";
            public const string sve61 = "sve61";
            public const string tlrKrekto = "tlrkrekto";
            public const string tlrVersend = "tlrversend";
            public const string tlrkVersand = "tlrkversand";
            public const string tlrVerpack = "tlrverpack";
            public const string tlrkVerpack = "tlrkverpack";
            public const string tlrVersich = "tlrversich";
            public const string tlrkVersich = "tlrkversich";
            public const string tlrNetto1 = "tlrnetto1";
            public const string tlrkNetto1 = "tlrknetto1";
            public const string cbRcPos = "cbrcpos";
            public const string tlrMwst1 = "tlrmwst1";
            public const string ds_Mwst1 = "ds_mwst1";
            public const string sMwst1Richtig = "smwst1richtig";
            public const string tlrNetto2 = "tlrnetto2";
            public const string tlrkNetto2 = "tlrknetto2";
            public const string tlrMwst2 = "tlrmwst2";
            public const string ds_Mwst2 = "Ds_mwst2";
            public const string sMwst2Richtig = "smwst2richtig";
            public const string tlrtext = "tlrtext";
            public const string projekt = "projekt";
            public const string sStDatum = "sstdatum";
            public const string sStornTxt = "sstorntxt";
            public const string sStBear = "sstbear";
            public const string sEingabe = "seingabe";
            public const string sFil = "sfil";
            public const string tlrDatum = "tlrdatum";
            public const string cbUstDatum = "cbustdatum";
            public const string tlrUstDatum = "tlrustdatum";
            public const string tlrskFae = "tlrskfae";
            public const string tlrskFaed = "tlrskfaed";
            public const string tlrskPrz = "tlrskprz";
            public const string tlfzbArt = "tlfzbart";
            public const string tlrFaelligN = "tlrfaellign";
            public const string tlrFaellig = "tlrfaellig";
            public const string tlrDifferenz = "tlrdifferenz";
            public const string cbRc = "cbrc";
            public const string tUkurs = "tukurs";
            public const string cb_lrumsrelev = "cb_lrumsrelev";
            public const string cbFaellDatev = "cbfaelldatev";
            public const string tzbDatev = "tzbdatev";
            public const string tlrOpk = "tlropk";
            public const string tlrBnummer = "tlrbnummer";
            public const string tlrZanummer = "tlrzanummer";
            public const string tlrintbelnr = "tlrintbelnr";
            public const string btnElo = "btnelo";
            public const string ds_BelNr = "ds_belnr";
            public const string btnSuchen = "btnsuchen";
            public const string cbBelegTyp = "cbbelegtyp";

            public const string sWeBetrag = "swebetrag";
            public const string sWeBetragN = "sWebetragn"; // Bewusst anders geschrieben, um unterscheiden zu können.
            public const string lblRCDifferenz = "lblrcdifferenz";
            public const string sWeBetragEur = "swebetrageur";
            public const string sWeDiffN = "swediffn";
            public const string sWeDiff = "swediff";
            public const string sWeZb = "swezb";
            public const string lblRsv = "lblrsv";
        }

        /// <summary>
        /// Panel keys. Unlike ControlName, these keep their casing and are sometimes shortened, for
        /// example Versicherung is "Versich" and Datev is "datev".
        /// </summary>
        private struct PanelName
        {
            public const string Beleg = "Beleg";
            public const string Betrag = "Betrag";
            public const string Versand = "Versand";
            public const string Versicherung = "Versich";
            public const string Verpackung = "Verpack";
            public const string Netto1 = "Netto1";
            public const string Mwst1 = "Mwst1";
            public const string Netto2 = "Netto2";
            public const string Mwst2 = "Mwst2";
            public const string Storno = "Storno";
            public const string Datum = "Datum";
            public const string Differenz = "Differenz";
            public const string Skonto = "Skonto";
            public const string FaelligNetto = "FaelligNetto";
            public const string Datev = "datev";
            public const string InterneBelegNr = "InterneBelegNr";
            public const string BelegTypUndSuchenBtn = "BelegTypUndSuchenBtn";
        }

        /// <summary>
        /// Feld tlrDifferenz wird berechnet.
        /// </summary>
        private void Tlrdifferenz_Refresh()
        {
            // Writing tlrdifferenz can raise another column change. The flag makes this method
            // skip its work while a write is already in progress.
            if (!_editMode)
            {
                _editMode = true;
                // The gross amount minus freight, packing, insurance, both nets and both VAT
                // amounts. For example, with brutto 119, netto1 100, mwst1 19 and the rest 0, the
                // result is 0. Field<decimal> throws on DBNull, so every one of these columns must
                // hold a value.
                CurrentRow["tlrdifferenz"] =
                    CurrentRow.Field<decimal>("tlrbrutto") - CurrentRow.Field<decimal>("tlrversend") -
                    CurrentRow.Field<decimal>("tlrverpack") - CurrentRow.Field<decimal>("tlrversich") -
                    CurrentRow.Field<decimal>("tlrnetto1") - CurrentRow.Field<decimal>("tlrmwst1") -
                    CurrentRow.Field<decimal>("tlrnetto2") - CurrentRow.Field<decimal>("tlrmwst2");
                _editMode = false;
            }
        }

        /// <summary>
        /// Basis für das, was man bei Rechnung/Gutschrift mit der Währung machen kann / -soll.
        /// </summary>
        private void TwaehrungValueChanged()
        {
            // The handler acts only once per real change: Original is advanced by AcceptChanges
            // below, so the same currency does not run this block again.
            if (!_editMode &&
                (CurrentRow.Field<string>("twaehrung") != CurrentRow.Field<string>("twaehrung", DataRowVersion.Original)))
            {
                _editMode = true;

                // A blank currency skips the currency setup, but the change is still accepted
                // below.
                if (!string.IsNullOrWhiteSpace(CurrentRow.Field<string>("twaehrung")))
                {
                    Waehrungsfelder(true, true);
                    Refresh_sdmBetrag();
                    _beleg.Modified = true;
                    // SingleOrDefault needs exactly one detail control named "tukurs". With none,
                    // the null result throws here, and two such controls also throw.
                    User.Settings.DetailControls.SingleOrDefault(x => x.Name == "tukurs").IsFocused = true;
                }

                // This makes the new currency the Original value, which the comparison at the top
                // checks against.
                CurrentRow.AcceptChanges();
                OnPropertyChanged("CurrentRow");
                _editMode = false;
            }
        }

        /// <summary>
        /// Markiert den Beleg als geändert, wenn ein Wert im Feld tzbdatev gesetzt ist.
        /// </summary>
        private void NurDatevValueChanged()
        {
            if (!_anzeigen && CurrentRow.Field<int>("tzbdatev") > 0)
            {
                _beleg.Modified = true;
            }
        }

        /// <summary>
        /// Auf Prozent im Feld tlrskprz prüfen.
        /// </summary>
        private void ProzentValueChanged()
        {
            // The value is rounded to two decimals by formatting with F2 and parsing back, so
            // 3.456 becomes 3.46. Zero or negative values are neither rounded nor mark the
            // document as changed.
            if (!_anzeigen && CurrentRow.Field<decimal>("tlrskprz") > 0 && !_editMode)
            {
                _editMode = true;
                _beleg.Modified = true;
                CurrentRow.SetField("tlrskprz",
                    Convert.ToDecimal(string.Format("{0:F2}", CurrentRow.Field<decimal>("tlrskprz"))));
                _editMode = false;
            }
        }

        /// <summary>
        /// Shared by several integer columns. The given column must be int-typed, because
        /// Field&lt;int&gt; throws on other types and on DBNull.
        /// </summary>
        private void KontenValueChanged(string columnName)
        {
            if (!_anzeigen && CurrentRow.Field<int>(columnName) > 0)
            {
                _beleg.Modified = true;
            }
        }

        private void InterneBelegNrValueChanged()
        {
            if (!_anzeigen && CurrentRow.Field<int>("tlrintbelnr") > 0)
            {
                _beleg.Modified = true;
            }
        }

        private void ProjektValueChanged()
        {
            if (!_anzeigen && !string.IsNullOrWhiteSpace(CurrentRow.Field<string>("projekt")))
            {
                _beleg.Modified = true;
            }
        }

        /// <summary>
        /// Formatiert das Feld projekt und holt sich aus der Tabelle koproj den zugehörigen Projektbegriff.
        /// </summary>
        private void GetNameProject(string project)
        {
            // The field is cleared first, so an empty project, an unknown project or a failed read
            // all leave projekt empty.
            CurrentRow.SetField("projekt", string.Empty);

            if (!string.IsNullOrWhiteSpace(project))
            {
                var dictKoproj = new Dictionary<string, object> {{"koproj", project}};
                // Reads the koproj rows whose koproj column equals the entered value.
                var ddrdtKoproj = pelveRel.DDFactory.DDFactoryRead.CreateRead("koproj").SelectWhere(dictKoproj, false);

                if (ddrdtKoproj.elOk)
                {
                    // Only the first matching row is used. With no row, the field stays empty and
                    // AdditionalText keeps its previous text.
                    var rowKoproj = ddrdtKoproj.fGetTopOne();

                    if (rowKoproj != null)
                    {
                        CurrentRow.SetField("projekt", project);
                        // Shows the project's kobezeich text beside the projekt control.
                        User.Settings.DetailControls.SingleOrDefault(control => control.Name == "projekt")
                            .AdditionalText = rowKoproj.GetString("kobezeich");
                    }
                }
                else
                {
                    LogException(ddrdtKoproj.fErrToRetBool());
                }
            }
        }

        private void ZahlungsanschriftValueChanged()
        {
            if (!_anzeigen && CurrentRow.GetInt("tlrzanummer") > 0)
            {
                _beleg.Modified = true;
            }
        }

        /// <summary>
        /// Markiert den Beleg als geändert, wenn eine Zahlungssperre gesetzt ist.
        /// </summary>
        private void ZahlungsSperreValueChanged()
        {
            if (!_anzeigen && !string.IsNullOrWhiteSpace(CurrentRow.Field<string>("tlropk")))
            {
                _beleg.Modified = true;
            }
        }

        /// <summary>
        /// Markiert den Beleg als geändert, wenn eine Bank gesetzt ist.
        /// </summary>
        private void BankValueChanged()
        {
            if (!_anzeigen && CurrentRow.Field<int>("tlrbnummer") > 0)
            {
                _beleg.Modified = true;
            }
        }
       
        /// <summary>
        /// Setzt den Belegtyp passend zur gewählten Belegart.
        /// </summary>
        private void BelegArtValueChanged()
        {
            if (!_editMode)
            {
                // weBeleg is reset to a single "0" by WarenEingangsNrValueChanged. Only in that
                // state is the document type derived. First() throws if the list is empty.
                if (weBeleg != null && weBeleg.First() == "0")
                {
                    _editMode = true;

                    // Art 0 gives type 0 and art 1 gives type 2. Any other art leaves cbbelegtyp
                    // unchanged.
                    switch (CurrentRow.Field<int>("cbbelegart"))
                    {
                        case 0:
                            CurrentRow.SetField("cbbelegtyp", 0);
                            break;
                        case 1:
                            CurrentRow.SetField("cbbelegtyp", 2);
                            break;
                    }

                    OnPropertyChanged("CurrentRow");
                    _editMode = false;
                }
            }
        }

        /// <summary>
        /// Berechnet das Fälligkeitsdatum anhand der Zahlungsbedingung.
        /// </summary>
        private void TlfzbartComboBoxValueChanged(bool forceChanging = false)
        {
            // forceChanging lets a caller recompute the due date even when tlfzbart still equals
            // its Original value. The static Equals compares the boxed values, including DBNull.
            if (forceChanging || !Equals(CurrentRow["tlfzbart"], CurrentRow["tlfzbart", DataRowVersion.Original]))
            {
                if (!_editMode)
                {
                    _editMode = true;
                    // The query returns the number of days for the current row's payment terms in
                    // its tagereal column.
                    var ddretTagereal = FreeSelect.fSelect("TAGEREAL", CurrentRow);

                    if (ddretTagereal.elOk)
                    {
                        var rowTagereal = ddretTagereal.fGetTopOne();

                        if (rowTagereal != null)
                        {
                            // Without an invoice date, the days are counted from now. For example,
                            // tagereal 30 puts tlrfaellig 30 days after tlrdatum.
                            var lrdatum = CurrentRow.Field<DateTime?>("tlrdatum") ?? DateTime.Now;
                            var tagereal = Convert.ToInt32(rowTagereal.GetInt("tagereal"));
                            CurrentRow["tlrfaellig"] = lrdatum.AddDays(tagereal);
                            OnPropertyChanged("CurrentRow");
                        }
                    }
                    else
                    {
                        // A failed query shows its message, logs the exception and sets IsSilent,
                        // but the skonto copy and AcceptChanges below still run.
                        DialogService.Show(WindowService.CurrentActivatedWindow, ddretTagereal.ecMessage,
                            DialogTypeCode.Ok, Window.Id);
                        Logger<BaseFreeFormViewModel>.Error(ddretTagereal.eExeption);
                        IsSilent = true;

                    }

                    // Only under this license check, and only when a skonto percentage is set, the
                    // skonto due days and skonto due date take over the net due days and the due
                    // date just computed.
                    if (ExeStart.DDdspath.LizLeft("Valtara") &&
                        CurrentRow.GetDec("tlrskprz") > 0)
                    {
                        CurrentRow.SetField("tlrskfae", CurrentRow.GetInt("tlrfaellign"));
                        CurrentRow.SetField("tlrskfaed", CurrentRow.GetDateTime("tlrfaellig"));
                    }

                    _editMode = false;
                    // This advances Original for tlfzbart, so the next call sees no change unless
                    // the value differs again or forceChanging is passed.
                    CurrentRow.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Feld "4" muss einmalig im Feld eingegeben werden.
        /// </summary>
        private void BelegNrValueChanged()
        {
            // The check runs only for a non-blank number, and every such entry marks the document
            // as changed.
            if (!_anzeigen && !_editMode && !string.IsNullOrWhiteSpace(CurrentRow.Field<string>("tlrbelegnr")))
            {
                _editMode = true;
                _beleg.Modified = true;

                if (ExeStart.DDdspath.LizLeft("IXTELOR") &&
                    !string.IsNullOrWhiteSpace(CurrentRow.Field<string>("tlrbelegnr")))
                {
                    var belegnr = CurrentRow.Field<string>("tlrbelegnr");
                    // Cbbelegart 0 is queried as "R" and every other art as "G", together with the
                    // number and the supplier number from _beleg.
                    var art = CurrentRow.Field<int>("cbbelegart") == 0 ? "R" : "G";
                    var lief = _beleg.LiefNr.ToString();

                    var ddrdtBelegnr = FreeSelect.fSelect("BELEGNR", belegnr, art, lief);

                    // Any matching row triggers a warning. The ve559 setting chooses which of the
                    // two texts is shown; the entry itself is not rejected.
                    if (ddrdtBelegnr.elOk && ddrdtBelegnr.enCount > 0)
                    {
                        Dialog.Warning = ExeStart.DDve._ve559EkRgGleicheNummerMoeglich
                            ? DI._t0325_kass_beleg_erfasst
                            : DI._t1113_belegnummer_bereits_erfasst;
                    }
                }

                _editMode = false;
            }
        }

        /// <summary>
        /// Steuert das Ändern/Neueingabe eines Kurses.
        /// </summary>
        private void TuKursValueChanged()
        {
            if (!_editMode)
            {
                _editMode = true;

                // The user is asked only when the rate came from the goods receipt and proposing
                // it is enabled.
                if (CurrentRow.Field<bool>("kursAusWe") && CurrentRow.Field<bool>("kursAusWeVorschlagen"))
                {
                    var vorgeschlagenenKursUebernehmen = DialogService.Show(null,
                        DI._t1351_waehkurs_we_verwerfen, DialogTypeCode.YesNo, Window.Title);

                    // A null result, meaning the dialog was closed, counts as No. Yes keeps the
                    // typed rate and clears kursAusWe. No restores the Original rate.
                    if (vorgeschlagenenKursUebernehmen.HasValue &&
                        vorgeschlagenenKursUebernehmen.GetValueOrDefault())
                    {
                        CurrentRow["kursAusWe"] = false;
                    }
                    else
                    {
                        CurrentRow["tukurs"] = CurrentRow.Field<decimal>("tukurs", DataRowVersion.Original);
                    }
                }

                // Both amounts are recomputed from the rate now in the row, then accepted. The
                // document is marked as changed even when the old rate was restored.
                Refresh_sdmBetrag();
                BetragAusWeBerechnen();
                CurrentRow.AcceptChanges();
                _beleg.Modified = true;
                _editMode = false;
            }
        }

        /// <summary>
        /// Berechnet die Differenzen in den Feldern 'swediff' und 'swediffn' 
        /// und steuert die Sichtbarkeit des Labels 'lblRCDifferenz'.
        /// </summary>
        private void Tf_Diff_Refresh()
        {
            // Gross difference: the invoice gross amount minus the goods-receipt amount.
            CurrentRow["swediff"] = CurrentRow.Field<decimal>("tlrbrutto") - CurrentRow.Field<decimal>("swebetrag");

            // Net difference: the nets plus freight, packing and insurance, minus the
            // goods-receipt net amount.
            CurrentRow["swediffn"] = CurrentRow.Field<decimal>("tlrnetto1") +
                                     CurrentRow.Field<decimal>("tlrnetto2") +
                                     CurrentRow.Field<decimal>("tlrversend") +
                                     CurrentRow.Field<decimal>("tlrverpack") +
                                     CurrentRow.Field<decimal>("tlrversich") -
                                     CurrentRow.Field<decimal>("sWebetragn");

            // For example, with brutto 119 and swebetrag 100, swediff is 19. With matching nets,
            // swediffn is 0. If cbrcpos is true and cbrc is false, the label becomes visible.
            var cond = (IsControlVisible("lblrsv") || CurrentRow.Field<bool>("cbrcpos")) &&
                       !CurrentRow.Field<bool>("cbrc") &&
                       CurrentRow.Field<decimal>("swediffn") == 0 &&
                       CurrentRow.Field<decimal>("swediff") > 0;

            SetVisibleState(cond, "lblrcdifferenz");
            Refresh();
        }

        /// <summary>
        /// Öffnet das ELO-Dokument zur internen Belegnummer, wenn "tlrintbelnr" einen Wert hat.
        /// </summary>
        private void Click_Elo()
        {
            // Zero means no internal number is set, and then nothing happens.
            if (CurrentRow.Field<int>("tlrintbelnr") != 0)
            {
                var suche = CurrentRow.Field<int>("tlrintbelnr");
                // The file name argument is the number prefixed with "0", so 1234 becomes "01234".
                var dateiName = "0" + suche.ToString().Trim();
                var zusatz = "1";

                var eloDokumentAnzeigenBelegExtern =
                    ExeStart.DDve._ve1994EloDokumentAnzeigenBelegExtern;

                if (System.IO.File.Exists(eloDokumentAnzeigenBelegExtern))
                {
                    // wscript.exe gets the configured script path, the file name, the active
                    // cAktiverMandant value and "1", each quoted.
                    var argument = string.Format("\"{0}\" \"{1}\" \"{2}\" \"{3}\"", eloDokumentAnzeigenBelegExtern,
                        dateiName, ExeStart.DDman.cAktiverMandant, zusatz);
                    var info = new System.Diagnostics.ProcessStartInfo
                    {
                        Arguments = argument,
                        WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal,
                        FileName = "wscript.exe"
                    };
                    try
                    {
                        System.Diagnostics.Process.Start(info);
                    }
                    catch (Exception ex)
                    {
                        // A failed process start is reported as a warning instead of being thrown.
                        Dialog.Warning = ex.Message;
                    }
                }
                else
                {
                    // The configured script path does not exist, so the warning names the path.
                    Dialog.Warning = DI._t0503_datei_nicht_vorhanden + "\r\n" + eloDokumentAnzeigenBelegExtern;
                }
            }
        }

        /// <summary>
        /// Sprung zum Zahlungsbeleg.
        /// </summary>
        private void Click_Zahlungsbeleg()
        {
            // The `is var` pattern always matches, so the null check is what skips an empty
            // result.
            if (_rechlk.elOk && _rechlk.fGetTopOne() is var rowRechlk && rowRechlk != null)
            {
                ViewService.Show("inekzahl", true, rowRechlk.Field<int>("lrbelid"));
            }
        }

        /// <summary>
        /// Wareneingangsnummernauswahl.
        /// </summary>
        private void WarenEingangsNrValueChanged()
        {
            if (!_editMode)
            {
                _editMode = true;
                // The list is reset to the single "0" entry that BelegArtValueChanged requires
                // before it adjusts cbbelegtyp.
                weBeleg = new List<string> {"0"};
                Ds_BelNr_ComboBox();
                OnPropertyChanged("CurrentRow");
                _editMode = false;
            }
        }

        /// <summary>
        /// Erstellt eine XMLDatei aus dem DataTable, ganz einfach.
        /// </summary>
        /// <returns>
        /// A String containing the Xml built from the data stored in the table's
        /// DataSet.
        ///  or empty if the table value has been initialized to null.
        /// </returns>
        private string Get_RechlkWeAlsXml()
        {
            // If _rechlkWE is not elOk, the empty string is returned.
            var str = string.Empty;

            using (var sw = new System.IO.StringWriter())
            {
                if (_rechlkWE.elOk)
                {
                    var dt = _rechlkWE.fGetDataTable();
                    // WriteSchema embeds the table schema, so the XML can be read back into a
                    // DataTable with its column types.
                    dt.WriteXml(sw, XmlWriteMode.WriteSchema);
                    str = sw.ToString();
                }
            }

            return str;
        }

        /// <summary>
        /// Used to track some model values that was manipulated, weither the user opened or created a new booking.
        /// </summary>
        private class BelegModel
        {
            public string WeBelPos { get; set; }
            public string WeBelType { get; set; }

            public bool Anzeigen { get; set; }

            public bool Modified { get; set; }

            public int LiefNr { get; set; }

            public int WeBelNr { get; set; }

            public bool Op_Update { get; set; } = false;

            public bool ModifiedText { get; set; }

            public bool Netto_get { get; set; }

            public bool Sqlprot { get; set; }

            public decimal Ueinh { get; set; }

            public bool Waehrung_init { get; set; }
        }
    }
}
