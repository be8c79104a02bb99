/*
 * Sets up and drives a supplier invoice entry form whose fields live in CurrentRow and whose
 * document state lives in _beleg. The _anzeigen flag switches between display mode, which reads
 * stored values, and entry mode, which fills in defaults and moves focus. InitLiefrech must run
 * first: it seeds the row, sets up the VAT fields and calls InitBeleg. After that,
 * ButtonCommand_Execute sends each button to its handler. The search handler fills _rechlkWE and
 * weBeleg and then recomputes the amounts.
 */
using pelveRel;
using zaldeTra;
using dnView.Services;
using solvaFen;
using solvaFen.Enums;
using solvaFen.ViewModels;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace dnView.ViewModels.Freeforms
{
    internal partial class LiefrechViewModel : BaseFreeFormViewModel
    {

        /// <summary>
        /// Splits a receipt code into its type (the first character) and a number taken from the
        /// rest. For example, "H 123" gives type "H" and number 123, and "XAB12C34" gives type "X"
        /// and number 12 from the first run of digits.
        /// </summary>
        private void SetWeBelegTypAndNr(string webelNr)
        {
            // A blank or null code becomes type "F" with blanks behind it, so the number falls
            // through to 0.
            webelNr = string.IsNullOrWhiteSpace(webelNr) ? "F       " : webelNr;
            _beleg.WeBelType = webelNr.Substring(0, 1);
            // A one-character code such as "G" leaves nothing after the type, so the number
            // becomes 0.
            if (webelNr.Substring(1).Trim().Length > 0)
            {
                string str = webelNr.Substring(1).Trim();
                int result;
                // int.TryParse also accepts a leading sign, so "-5" stores -5. A digit run too
                // long for an int fails both parses and stores 0.
                if (int.TryParse(str, out result))
                {
                    _beleg.WeBelNr = result;
                }
                else
                {
                    // IsNumeric Logik manuell implementieren:
                    if (str.Any(char.IsDigit)) // Enhält es numerische Zeichen?
                    {
                        // Erste zusammenhängende Ziffernfolge übernehmen
                        str = new string(str.SkipWhile(c => !char.IsDigit(c)).TakeWhile(c => char.IsDigit(c)).ToArray());

                        // Wandeln und speichern
                        _beleg.WeBelNr = int.TryParse(str, out int result1) ? result1 : 0;
                    }
                    else
                    {
                        // There are no digits at all, for example "HABC", so no number can be
                        // recovered.
                        _beleg.WeBelNr = 0;
                    }
                }
            }
            else
            {
                _beleg.WeBelNr = 0;
            }
        }

        /// <summary>
        /// Adjusts field lengths, input masks and default decimal places on the field definitions
        /// attached to the current table. Nothing happens when the extended property is missing or
        /// holds another type.
        /// </summary>
        private void InputMaskSetzen()
        {
            if (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef felderDef)
            {
                // The length and the 36-character mask are set together so that the mask matches
                // the allowed length.
                felderDef["tlrbelegnr"].enLen = 36;
                felderDef["tlrbelegnr"].ecInputMask = new string('C', 36);
                felderDef["tlrbrutto"].ecInputMask = "########.99";
                felderDef["tlrbrutto"].enDefaultDecPlaces = 2;
                felderDef["tzbdatev"].ecInputMask = new string('9', 4);
                felderDef["tukurs"].ecInputMask = "######.999999";
                felderDef["tukurs"].enDefaultDecPlaces = 6;
                felderDef["tlrversend"].ecInputMask = "########.99";
                felderDef["tlrversend"].enDefaultDecPlaces = 2;
                felderDef["tlrverpack"].ecInputMask = "########.99";
                felderDef["tlrverpack"].enDefaultDecPlaces = 2;
                felderDef["tlrversich"].ecInputMask = "########.99";
                felderDef["tlrversich"].enDefaultDecPlaces = 2;
                felderDef["tlrnetto1"].ecInputMask = "########.99";
                felderDef["tlrnetto1"].enDefaultDecPlaces = 2;
                felderDef["tlrnetto2"].ecInputMask = "########.99";
                felderDef["tlrnetto2"].enDefaultDecPlaces = 2;
                felderDef["tlrmwst1"].ecInputMask = "########.99";
                felderDef["tlrmwst1"].enDefaultDecPlaces = 2;
                felderDef["tlrmwst2"].ecInputMask = "########.99";
                felderDef["tlrmwst2"].enDefaultDecPlaces = 2;
                felderDef["tlrkrekto"].ecInputMask = "9999999";
                felderDef["tlrkverpack"].ecInputMask = "9999999";
                felderDef["tlrkversand"].ecInputMask = "9999999";
                felderDef["tlrkversich"].ecInputMask = "9999999";
                felderDef["tlrknetto1"].ecInputMask = "9999999";
                felderDef["tlrknetto2"].ecInputMask = "9999999";
                // The three-character length matches the three mask characters that follow the
                // leading ">".
                felderDef["tlropk"].enLen = 3;
                felderDef["tlropk"].ecInputMask = ">" + new string('C', 3);
                felderDef["tlrskprz"].ecInputMask = "##.99";
                felderDef["tlrskprz"].enDefaultDecPlaces = 2;
            }
        }

        /// <summary>
        /// Seeds the current row and the receipt, and then sets up controls by mode. In entry mode
        /// it may also save at once for automatically created "H" receipts.
        /// </summary>
        void InitLiefrech(bool rgOderGs, string project, bool automatisch, string webelnr)
        {
            CurrentRow["sve61"] = ExeStart.DDve._ve006Waehrungskuerzel;      // Diesen Feldern bereits hier die richtigen Wert zuweisen,
            CurrentRow["cbbelegart"] = 0;                                   // bzw. initialisieren. Sonst wird die AktuelleRow auf 
                                                                            // Cahnged gesetzt und es kommt zu Folgefehlern
            CurrentRow["tlrdatum"] = DateTime.Now.Date;
            CurrentRow["tlrustdatum"] = DBNull.Value;
            InitMwstComboBox("Mwst1", "ds_mwst1", false);
            InitMwstComboBox("Mwst2", "Ds_mwst2", false);
            // The VAT rates are refreshed for the date from GetMwstDatum. That is the stored date
            // in display mode and the current moment in entry mode.
            DatumMwstRefresh(GetMwstDatum());

            // The receipt-number combo box is filled before InitBeleg loads the receipt's master
            // data.
            Ds_BelNr_ComboBox();

            InitBeleg(false);        // Stammdaten Beleg initialisieren und aktualisieren

            if (_anzeigen)
            {
                SetVisibleState(!string.IsNullOrWhiteSpace(ExeStart.DDve._ve530EloPfad) && !string.IsNullOrWhiteSpace(ExeStart.DDve._ve1994EloDokumentAnzeigenBelegExtern), "btnelo", "InterneBelegNr", false);
                GetControl("tlrtext", "", false).IsFocused = true;
            }
            else
            {
                // A true rgOderGs selects document kind 0, and false selects 1.
                CurrentRow["cbbelegart"] = rgOderGs ? 0 : 1;
                CurrentRow["tlrbeakz"] = ExeStart.DDws._wsbnummer;
                GetControl("tlrbeakz", "", false).AdditionalText = ExeStart.DDws._wsbname;
                // Once a receipt number is known, the document kind can no longer be changed.
                if (_beleg.WeBelNr != 0)
                {
                    SetDisablingState(true, "cbbelegart", "", false);
                }

                GetNameProject(project);
                // The VAT date field is enabled only while the cbustdatum checkbox is set.
                SetDisablingState(!CurrentRow.Field<bool>("cbustdatum"), "tlrustdatum", "Datum", false);
                // Without a supplier, focus moves to the enabled supplier-number field and the
                // document kind resets to 0. This overrides the value set from rgOderGs above.
                if (_beleg.LiefNr == 0)
                {
                    GetControl("tlrbelegnr", "", false).IsFocused = false;
                    CurrentRow["cbbelegart"] = 0;
                    SetDisablingState(false, "tnummer", "", false);
                    GetControl("tnummer", "", false).IsFocused = true;
                }

                // For automatic "H" receipts, the document number is "BA " plus webelnr without
                // its first character, for example "H4711" gives "BA 4711". The receipt is then
                // saved at once, and a failed save is only logged.
                if (automatisch && _beleg.WeBelType == "H")
                {
                    CurrentRow["tlrbelegnr"] = ("BA " + webelnr.Substring(1));
                    {
                        DDretBool ok = BelegSpeichern();
                        if (!ok)
                        {
                            LogException(ok);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a button name to its handler. Names not listed here, and parameters that are not
        /// strings, go to the base class.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            var buttonName = parameter as string;
            if (buttonName != null)
            {
                switch (buttonName)
                {
                    case "SUCH":
                        Click_Suchen();
                        break;
                    case "BTNELO":
                        Click_Elo();
                        break;
                    case "ZAHLUNGBELEG":
                        Click_Zahlungsbeleg();
                        break;
                    case "ETIKETT":
                        Click_Etikett();
                        break;
                    case "ABBRECHEN":
                        // Confirmation is asked only when the receipt or its text has changed.
                        // Only a true answer discards the changes and reloads the receipt.
                        if (_beleg != null && (_beleg.Modified || _beleg.ModifiedText))
                        {
                            Dialog.Question = dnI18n.Properties.Resources._t0007_aenderungen_verwerfen;
                            if (DialogResult == true)
                            {
                                _beleg.Modified = false;
                                _beleg.ModifiedText = false;
                                // Hier muss wieder ein Refresh stattfinden, da evtl noch das IsCanged-Flag
                                // der Row zurückgestezt werden muss. Sonst kann es zu weiteren Problemen kommen.
                                InitBeleg(false);
                            }
                        }
                        break;
                    case "SPEICHERN":
                        // Saving continues only when BelegEnde returns true. A changed receipt is
                        // then reloaded before its change flags are cleared.
                        if (BelegEnde())
                        {
                            if (_beleg != null && (_beleg.Modified || _beleg.ModifiedText))
                            {
                                InitBeleg(false);        // Stammdaten Beleg initialisieren und aktualisieren
                                _beleg.Modified = false;
                                _beleg.ModifiedText = false;
                            }
                        }
                        break;
                    default:
                        base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        private void Click_Etikett()
        {
            // The dialog service asks for confirmation, and only a true answer goes on.
            if (Services.DialogService.Show(null, dnI18n.Properties.Resources.t0968_eingangsbeleg_etikett_drucken) == true)
            {
                Dialog.Message = "In DotNet noch nicht implmentiert";
            }
        }

        private void Click_Suchen()
        {
            // A cbbelegtyp of 0 maps to "F" and 1 maps to "G". Every other value maps to "H".
            string belType = (CurrentRow.Field<int>("cbbelegtyp") == 0) ? "F" :
                            (CurrentRow.Field<int>("cbbelegtyp") == 1) ? "G" :
                            "H";
            string xml = Get_RechlkWeAlsXml();
            // The search view gets the current receipts as XML and returns the selection as XML.
            // It returns "#ABORT#" on cancel, and null or blank when nothing was chosen, and both
            // leave the form unchanged.
            object result = ViewService.Show("liwebel", true, belType, _beleg.LiefNr, xml);
            if (result == null || string.IsNullOrWhiteSpace(result.ToString()))
            {
                return;
            }
            if (result.ToString() != "#ABORT#")
            {
                var newTabelle = GetRechlkWe(result.ToString());
                // A changed row count or a selection other than the one handed to the search
                // rebuilds the receipts from the search result; an unchanged selection keeps them.
                if (_rechlkWE.enCount != newTabelle.Rows.Count || result.ToString() != xml)   // Wenn Datensätze gelöscht wurden, muss tabelle neu mit Daten aufgebaut werden
                {
                    _rechlkWE = FreeSelect.fSelect("", newTabelle);
                }
                // The receipt-number list is rebuilt from scratch on every search.
                weBeleg = new List<string>();
                IEnumerable<int> ext = null;
                if (_anzeigen)
                {
                    // In display mode the current and previous receipt rows are merged. Distinct
                    // with DataRowComparer then drops rows whose column values are equal, which
                    // Union alone would keep because it compares references.
                    var distinctRows = _rechlkWE.fGetDataTable().AsEnumerable()
                                                        .Union(_rechlkWEAlt.fGetDataTable().AsEnumerable()) // Array->IEnumerable<DataRow>
                                                        .Distinct(DataRowComparer.Default)  // Die Items in den IEnum<GataRow> mit Distinct 
                                                        .ToList();
                    // CopyToDataTable throws on an empty sequence, so an empty merge gives null
                    // instead.
                    var distinctDataTable = distinctRows.Count > 0 ? distinctRows.CopyToDataTable() : null;

                    if (distinctDataTable != null)
                    {
                        // This yields each distinct lrwbelnr once, in ascending order. For
                        // example, rows with 7, 3 and 7 give 3 and 7.
                        ext = from row in distinctDataTable.AsEnumerable()
                              group row by row.Field<int>("lrwbelnr") into g
                              orderby g.Key
                              select g.Key;
                    }
                }
                else
                {
                    ext = from row in _rechlkWE.fGetDataTable().AsEnumerable()
                          group row by row.Field<int>("lrwbelnr") into g
                          orderby g.Key
                          select g.Key;
                }
                if (ext != null)
                {
                    foreach (int num in ext)
                    {
                        weBeleg.Add(num.ToString());
                    }
                }
                // An empty result becomes the single entry "0", so the combo box always has one
                // item.
                if (weBeleg == null || weBeleg.Count == 0)
                {
                    weBeleg = new List<string> { "0" };
                }
                // The combo box, the amount taken from the receipts, the converted amount and the
                // difference are recomputed in that order, and then the row is reported as
                // changed.
                Ds_BelNr_ComboBox();
                BetragAusWeBerechnen();
                Refresh_sdmBetrag();
                Tlrdifferenz_Refresh();
                OnPropertyChanged("CurrentRow");

                // The receipt is marked as changed, so cancelling will ask before discarding and
                // saving will reload it.
                _beleg.Modified = true;

                // Focus moves to the gross amount only in entry mode with a supplier set.
                if (!_anzeigen && _beleg.LiefNr > 0)
                {
                    GetControl("tlrbrutto", "Betrag", false).IsFocused = true;
                }
            }
        }
        /// <summary>
        /// Reads XML that carries its inline schema into a new DataSet and returns the first table.
        /// XML without any table makes the index access fail.
        /// </summary>
        private DataTable GetRechlkWe(string rechlkwe)
        {
            var sr = new StringReader(rechlkwe);
            var ds = new DataSet();
            ds.ReadXml(sr, XmlReadMode.ReadSchema);
            return ds.Tables[0];
        }

        /// <summary>
        /// Fills sdmbetrag with the amount converted from the row's currency and updates the
        /// exchange-rate text. A blank currency, or the default currency, gives 0.00.
        /// </summary>
        private void Refresh_sdmBetrag()
        {
            // Die Zusatzinfo setzen
            if (!string.IsNullOrWhiteSpace(CurrentRow.Field<string>("twaehrung")) &&
                    CurrentRow.Field<string>("twaehrung") != ExeStart.DDve._ve006Waehrungskuerzel)
            {
                // If the named select fails or returns no row, sdmbetrag keeps its previous value,
                // while the exchange-rate text below is still updated.
                DDretDataTable ok = FreeSelect.fSelect("Betragmitkursumrechnen", CurrentRow);
                if (ok.elOk && ok.fGetTopOne() is {} r0)
                {
                    CurrentRow["sdmbetrag"] = r0.Field<decimal>("sdmbetrag");
                }
                GetControl("tukurs", "", false).AdditionalText = BfService.Waeh_KursText(
                                                                                CurrentRow.Field<string>("twaehrung"),
                                                                                CurrentRow.Field<decimal>("tukurs"),
                                                                                CurrentRow.Field<decimal>("ueinh"),
                                                                                CurrentRow.Field<string>("mandWaeh"));

            }
            else
            {
                CurrentRow["sdmbetrag"] = 0.00m;
            }
        }

        /// <summary>
        /// Chooses the date that sets which VAT rates apply. Display mode with no rows in the view
        /// returns null.
        /// </summary>
        private DateTime? GetMwstDatum()
        {
            DateTime? mwstdatumReturn = null;
            DataRow mwstRow = null;
            if (_anzeigen)
            {
                if (Table.DataView.Count > 0 &&
                    Table.DataView.Table.Rows[0] is {} ro)
                {
                    // The row read here is row 0 of the view's underlying table.
                    mwstRow = Table.DataView.Table.Rows[0];
                    if (mwstRow.Table.Columns.Contains("lrUstDatum"))
                    {
                        mwstdatumReturn = mwstRow.GetDateTime("lrUstDatum");
                    }
                    // When lrUstDatum is missing as a column or yields no value, the entry date
                    // lreingabe is used instead.
                    if (!mwstdatumReturn.HasValue)
                    {
                        mwstdatumReturn = mwstRow.GetDateTime("lreingabe");
                    }
                }
            }
            else
            {
                // Entry mode uses the current moment, including the time of day.
                mwstdatumReturn = DateTime.Now;
            };
            return mwstdatumReturn;
        }
    }
}
