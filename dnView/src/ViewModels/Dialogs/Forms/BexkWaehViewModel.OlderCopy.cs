/*
 * Drives a dialog form for picking a currency key together with its exchange rate and unit. Init
 * reads numbered parameters, looks up the currency row through CalneRio, works out the starting
 * rate, unit, decimal places and whether the rate is editable into private staging fields, and
 * builds five controls. After the base init has run, those staging fields are copied into
 * CurrentRow and accepted, and the ColumnChanged handler is attached. From then on, editing the
 * key or the rate triggers a new lookup and fresh rate texts. Pressing "UEBERNEHMEN" writes the
 * edited values back into the looked-up row, which the dialog hands out as its selected value.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Dialogs.Forms
{
    /// <summary>
    /// CurrentRow carries the edited columns tukey, tukurs, tueinh, sKursText and slnvers, while
    /// _selectedRow is a row from the "WAEH" query with the columns Koutext, Koukurs, Koueinh,
    /// Koudez, Kouewu and Koudatum.
    /// </summary>
    internal sealed class BexkWaehViewModel : BaseInputViewModel<DataRow>
    {
        #region member
        /// <summary>
        /// Set by Key2IsEmptyOrEuro. It is compared with the key in FelderValueVorbereiten and
        /// passed to both rate-text computations.
        /// </summary>
        private string _mandWaehrung;
        /// <summary>
        /// Only the non-EUR branch of InitControls sets this to true. When true,
        /// FelderValueVorbereiten pins the key "EUR" to rate 1; when false, it pins the mandant
        /// currency instead.
        /// </summary>
        private bool _umrechnenUeberEUR = false;
        private bool _andereWaehrungWaehlen = false;
        private bool _silenceMode = false; //flag to avoid recursion loop
        /// <summary>
        /// Decimal places of the chosen currency, written to Koudez on accept. It becomes 2
        /// whenever the key is pinned to rate 1.
        /// </summary>
        private decimal _uDez;
        /// <summary>
        /// Row from the last successful lookup. SetSelectedValue returns it, and accepting
        /// overwrites its fields with the edited values.
        /// </summary>
        private DataRow _selectedRow = null;

        public override void Init(object parameter)
        {
            _uKey = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);      //Key 1
            decimal uEinh, uKurs;
            DateTime? kursDatum, fuerKursDatum;
            bool waehrungSchluesselAendern = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 4);
            var ubKey2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 5); //Key 2
            var projekt = ParameterService.GetValueFromParamByNumberAsString(parameter, 7);
            _andereWaehrungWaehlen = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, 8);     //unterscheidet bexkwaeh von bexkkurs
            // Must exist before InitControls, because every lookup in WaehrungGetName goes through
            // CalneRio.
            CalneRio = DDFactory.DDFactoryFree.Create("bexkwaeh");
            CalneRio.ClassName = "bexkwaeh";

            // Reads parameters 2, 3, 6 and 9. Any value that does not parse stays 0 or null.
            InitParameters(parameter, out uEinh, out uKurs, out kursDatum, out fuerKursDatum);

            // Has to run before InitControls and FelderValueVorbereiten, since it fills
            // _mandWaehrung, which both of them read.
            var key2IsEmptyOrEuro = Key2IsEmptyOrEuro(ubKey2);
            InitControls(key2IsEmptyOrEuro, uKurs, uEinh);
            //Benutzeroberfläche bestimmen
            ViewControls = new List<ControlModel>
            {
                new ControlModel("tukey", ControlTypeCode.Edit, Resources._tsg_101, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, !waehrungSchluesselAendern, 0, null, "liwaeh", false, false, _waehAddtitionalText, ControlSizeCode.Normal, 0),
                new ControlModel("tukurs", ControlTypeCode.Decimal, Resources._tsg_103 + GetAdditionalText(kursDatum, waehrungSchluesselAendern), "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, 0.000000m, null, false, false, "", ControlSizeCode.Normal, 0),
                new ControlModel("sKursText", ControlTypeCode.Label, "_", "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", ControlSizeCode.Normal, 0),
                new ControlModel("slnvers", ControlTypeCode.Label, "_", "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, true, 0, null, null, false, false, "", ControlSizeCode.Normal, 0),
                new ControlModel("tueinh", ControlTypeCode.Decimal, "_", "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false, "", null, null, true, true, 0, null, null, false, false, "", ControlSizeCode.Normal, 0),
            };

            // Places the two rate-text labels on rows 1 and 2, below the key and rate inputs.
            ViewControls.Single(x => x.Name == "sKursText").Row = 1;
            ViewControls.Single(x => x.Name == "slnvers").Row = 2;

            // Runs only after ViewControls is built, because FelderValueVorbereiten sets
            // IsDisabled on the tukurs entry.
            if (key2IsEmptyOrEuro)
            {
                FelderValueVorbereiten(true, uEinh, uKurs, kursDatum);
            }
            else
            {
                // Example: projekt "EK" with _vb_EkWaehKursAendern false gives false, so
                // FelderValueVorbereiten disables the rate. Any other projekt value gives true.
                bool key2IsEditable = !(!string.IsNullOrWhiteSpace(projekt) && projekt == "EK") || ExeStart.DDvbkenn._vb_EkWaehKursAendern;
                FelderValueVorbereiten(key2IsEditable, uEinh, uKurs, kursDatum);
            }
            // The values are written and accepted before the handler is attached, so these first
            // writes fire no ColumnChanged. The accepted key becomes the Original version that
            // later key comparisons use.
            AfterInitCommandIsExecuted = new Action(() =>
            {
                CurrentRowValueeSetzen();
                UmrechnungBerechnen();
                CurrentRow.Table.ColumnChanged += ColumnChanged;
            });
            SetSelectedValue = new Func<DataRow>(() => { return _selectedRow; });
            DialogResultButtonCaption = Resources._tpbok;
            base.Init(GetCaption(waehrungSchluesselAendern, fuerKursDatum));
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string value && value == "UEBERNEHMEN")
            {
                // If a different currency is required but the key still equals its accepted value,
                // a warning is shown and the dialog stays open because the base command is not
                // called.
                if (_andereWaehrungWaehlen && CurrentRow.Field<string>("tukey").Trim() == CurrentRow.Field<string>("tukey", DataRowVersion.Original).Trim())
                {
                    DialogService.Show(null, Resources._tsg_101, DialogTypeCode.Warn);
                    return;
                }
                // Koutext receives the key itself, matching what InitControls writes in its
                // EUR-era branch.
                _selectedRow["Koutext"] = CurrentRow.Field<string>("tukey");
                _selectedRow["Koukurs"] = CurrentRow.Field<decimal>("tukurs");
                _selectedRow["Koueinh"] = CurrentRow.Field<decimal>("tueinh");
                _selectedRow["Koudez"] = _uDez;
                base.ButtonCommand_Execute(parameter);
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the rate texts current as the rate changes, and reloads all values when the key
        /// differs from its accepted value.
        /// </summary>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column.ColumnName == "tukurs")
            {
                UmrechnungBerechnen();
            }

            if (e.Column.ColumnName == "tukey" && CurrentRow.Field<string>("tukey").Trim() != CurrentRow.Field<string>("tukey", DataRowVersion.Original).Trim())
            {
                // CurrentRowValueeSetzen below writes tukey again, which re-enters this handler.
                // This flag, together with AcceptChanges making current equal Original, stops the
                // nested call from reloading.
                if (_silenceMode == false)
                {
                    _silenceMode = true; // set flag to prevent recursion
                    try
                    {
                        var vorherigeZeile = _selectedRow;
                        _uKey = CurrentRow.Field<string>("tukey");
                        WaehrungGetName(_uKey);
                        // When no row matches the new key, the previous row is restored, so that
                        // accepting and SetSelectedValue still have a row to work with.
                        if (_selectedRow == null)
                        {
                            _selectedRow = vorherigeZeile;
                        }
                        else
                        {
                            // Because uKurs and uEinh are 0, every branch in
                            // FelderValueVorbereiten falls back to the new row's Koukurs and
                            // Koueinh.
                            FelderValueVorbereiten(true, 0m, 0m, null);
                            // The nested tukurs write still reaches the first check above, so the
                            // texts are recomputed there as well as on the next line.
                            CurrentRowValueeSetzen();
                            UmrechnungBerechnen();
                        }
                    }
                    finally
                    {
                        _silenceMode = false; // release flag
                    }
                }
            }
        }

        private string GetAdditionalText(DateTime? kursDatum, bool isWaehrungSchluesselWaehlbar)
        {
            // Empty when the date is invalid or the key may be chosen. Otherwise it gives a space,
            // the lowercased resource text and the short date in the current culture.
            return kursDatum.IsInvalidDateTime() || isWaehrungSchluesselWaehlbar ? string.Empty : $" {Resources._tsg_413.ToLower()} {kursDatum.Value.ToString("d", CultureInfo.CurrentCulture)}";
        }

        private bool Key2IsEmptyOrEuro(string ubKey2)
        {
            // In the DSFINA project the mandant currency comes from DDfimand; in any other project
            // it comes from DDve.
            _mandWaehrung = (ExeStart.DDdspath._ds_Projekt == "DSFINA") ? ExeStart.DDfimand.FMWAEHRUNG : ExeStart.DDve._ve006Waehrungskuerzel;

            if (string.IsNullOrWhiteSpace(ubKey2))
            {
                ubKey2 = _mandWaehrung;
            }

            // The middle terms require a non-blank key, so the first term can only pass for "EUR".
            // The result also depends on the DSFINA project and on the closing current-date term.
            return (string.IsNullOrWhiteSpace(ubKey2) || ubKey2 == "EUR") &&
                    ExeStart.DDdspath._ds_Projekt == "DSFINA" &&
                    !string.IsNullOrWhiteSpace(ubKey2) &&
                    !(DateTime.Now >= new DateTime(1999, 1, 1));
        }

        /// <summary>
        /// Fills the staging fields _kurs, _einheit, _uDez and _waehAddtitionalText from the
        /// parameters and the looked-up row before any control exists.
        /// </summary>
        private void InitControls(bool key2IsEmptyOrEuro, decimal uKurs, decimal uEinh)
        {
            if (key2IsEmptyOrEuro)
            {
                //Wenn key2 leer ist, dann kann hin und herschalten zwischen ui <---> post einheiten
                if (ExeStart.DDdspath._ds_Projekt == "DSFINA" || _uKey != ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    // The lookup must find a row, since the Field call on the next line reads from
                    // it.
                    WaehrungGetName(_uKey);
                    _waehAddtitionalText = _selectedRow.Field<string>("Koutext");
                    _kurs = uKurs;
                    _einheit = uEinh;
                    _uDez = _selectedRow.Field<int>("Koudez");
                }
                else
                {
                    // Here the key is the DDve currency outside DSFINA. FelderValueVorbereiten
                    // then matches it against _mandWaehrung and sets rate 1, unit 1 and 2
                    // decimals.
                    _kurs = 1;
                }
            }
            else
            {
                WaehrungGetName(_uKey);
                _waehAddtitionalText = _selectedRow.Field<string>("Koutext");
                _umrechnenUeberEUR = true;
                _kurs = uKurs;
                _einheit = uEinh;
                decimal ubBez2Kurs = _selectedRow.Field<decimal>("Koukurs");
                decimal ubBez2Einh = _selectedRow.Field<decimal>("Koueinh");
                _uDez = _selectedRow.Field<int>("Koudez");
                int uEwu = _selectedRow.Field<int>("Kouewu");
                DateTime? datum = _selectedRow.GetDateTime("Koudatum");
                // Outside DSFINA, for a row dated 1999 or later whose Kouewu is nonzero or whose
                // key is the DDve currency, the row is rewritten. EUR gets 1/1; otherwise rate and
                // unit are swapped, e.g. Koukurs 1.1 and Koueinh 1 become 1 and 1.1. The swapped
                // values feed FelderValueVorbereiten when uKurs or uEinh is 0.
                if (ExeStart.DDdspath._ds_Projekt != "DSFINA" &&
                    datum >= new DateTime(1999, 1, 1) &&
                    (uEwu != 0 || _uKey == ExeStart.DDve._ve006Waehrungskuerzel) &&
                    !_andereWaehrungWaehlen)
                {
                    _selectedRow["Koutext"] = _uKey;
                    if (_uKey == "EUR")
                    {
                        _selectedRow["Koukurs"] = 1;
                        _selectedRow["Koueinh"] = 1;
                    }
                    else
                    {
                        _selectedRow["Koukurs"] = ubBez2Einh;
                        _selectedRow["Koueinh"] = ubBez2Kurs;
                    }
                    _selectedRow["Koudez"] = _uDez;
                }
            }
        }

        /// <summary>
        /// ColumnChanged treats a null result here as no match.
        /// </summary>
        private void WaehrungGetName(string uKey)
        {
            _selectedRow = CalneRio.fSelect("WAEH", new[] { uKey }).fGetTopOne();
        }


        /// <summary>
        /// Settles the rate, unit, decimals and key text in the staging fields, and decides whether
        /// the tukurs control is disabled.
        /// </summary>
        private void FelderValueVorbereiten(bool enable, decimal uEinh, decimal uKurs, DateTime? kursDatum)
        {
            //flag
            int eWU = 0;
            // Pins the key to rate 1 with 2 decimals and turns off editing: "EUR" when converting
            // via EUR, the mandant currency otherwise.
            if ((enable && _umrechnenUeberEUR && _uKey == "EUR") || (!_umrechnenUeberEUR && _uKey == _mandWaehrung))
            {
                _kurs = 1;
                _einheit = 1;
                _uDez = 2;
                _waehAddtitionalText = string.Empty;
                enable = false;
            }

            if (enable == true)
            {
                _waehAddtitionalText = _selectedRow.Field<string>("Koutext");
                // Example, outside DSFINA: with an invalid rate date the row rate is always used.
                // With a valid date, or in DSFINA, a nonzero uKurs such as 1.25 wins over the row,
                // and 0 falls back to Koukurs.
                _kurs = (ExeStart.DDdspath._ds_Projekt != "DSFINA" && kursDatum.IsInvalidDateTime()) ? _selectedRow.Field<decimal>("Koukurs") : (uKurs != 0) ? uKurs : _selectedRow.Field<decimal>("Koukurs");
                _einheit = (ExeStart.DDdspath._ds_Projekt != "DSFINA" && kursDatum.IsInvalidDateTime()) ? _selectedRow.Field<decimal>("Koueinh") : (uEinh != 0) ? uEinh :  _selectedRow.Field<decimal>("Koueinh");
                _uDez = _selectedRow.Field<int>("Koudez");
                eWU = _selectedRow.Field<int>("Kouewu");
            }
            else
            {
                // Since eWU is 1 whenever enable is false, and enable true never disables, the
                // tukurs control ends disabled exactly when enable is false.
                eWU = 1;
            }

            //Anzeigemaske
            InputMaske();

            //disable/eneble Kurs

            ViewControls.SingleOrDefault(x => x.Name == "tukurs").IsDisabled = (enable == false && eWU != 0);
        }

        /// <summary>
        /// AcceptChanges makes these values the Original version, which the key comparisons in
        /// ColumnChanged and ButtonCommand_Execute check against.
        /// </summary>
        private void CurrentRowValueeSetzen()
        {
            CurrentRow["tukey"] = _uKey;
            CurrentRow["tukurs"] = _kurs;
            CurrentRow["tueinh"] = _einheit;
            CurrentRow.AcceptChanges();
        }

        private void UmrechnungBerechnen()
        {
            // Both texts are built from the same key, rate, unit and mandant currency, and differ
            // only by the final flag. Raising CurrentRow afterwards refreshes the bound view.
            CurrentRow["sKursText"] = BfService.Waeh_KursText(CurrentRow.Field<string>("tukey"), CurrentRow.Field<decimal>("tuKurs"), CurrentRow.Field<decimal>("tueinh"), _mandWaehrung, false);
            CurrentRow["slnvers"] = BfService.Waeh_KursText(CurrentRow.Field<string>("tukey"), CurrentRow.Field<decimal>("tuKurs"), CurrentRow.Field<decimal>("tueinh"), _mandWaehrung, true);
            OnPropertyChanged("CurrentRow");
        }

        private void InitParameters(object parameter, out decimal uEinh, out decimal uKurs, out DateTime? kursDatum, out DateTime? fuerKursDatum)
        {
            kursDatum = null;
            fuerKursDatum = null;
            // Parsing uses the current culture. On failure TryParse leaves the out value at 0.
            decimal.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 2), out uEinh);               //ErgEinh
            decimal.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 3), out uKurs);               //ErgKurs
            if (DateTime.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 6), out DateTime datum)) //Kurs Datum
            {
                kursDatum = datum;
            }

            if (DateTime.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 9), out DateTime datum1))//Bexkkurs Datum
            {
                fuerKursDatum = datum1;
            }
        }

        private string GetCaption(bool waehrungSchluesselAendern, DateTime? fuerKursDatum)
        {
            string caption = waehrungSchluesselAendern ? Resources._twtbexkwaeh : Resources._twtbexkkurs;
            // Example: with a valid date the caption gets " (", the resource text, the short date
            // and ")" appended; with an invalid date it is returned unchanged.
            return fuerKursDatum.IsInvalidDateTime() ? caption : $"{caption} ({Resources._tsg_41} {fuerKursDatum.Value.ToString("d", CultureInfo.CurrentCulture)})";
        }

        private void InputMaske()
        {
            // Rounds the rate half away from zero to 5 places and parses it back, e.g. 1.2345678
            // becomes 1.23457 and 2 becomes 2.00000. The unit is not affected.
            string temp = string.Format("{0:N5}", Math.Round(_kurs, 5, MidpointRounding.AwayFromZero));
            _kurs = decimal.Parse(temp);
        }

        /// <summary>
        /// Staging value for tukurs. CurrentRowValueeSetzen copies it into CurrentRow.
        /// </summary>
        private decimal _kurs;
        private decimal _einheit;
        /// <summary>
        /// Passed to the tukey control when the control list is built.
        /// </summary>
        private string _waehAddtitionalText;
        /// <summary>
        /// Current currency key. ColumnChanged replaces it with the typed key even when the lookup
        /// finds no row.
        /// </summary>
        private string _uKey;
    }
}
