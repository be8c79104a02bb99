/*
 * Shows a dialog for choosing a currency key and editing its exchange rate and unit, then writes
 * the chosen values back into the currency record that the dialog returns. Init reads the call
 * parameters and loads the currency record through CalneRio. It works out the rate, unit, decimals
 * and extra text in fields, builds the controls, and then decides whether the rate box is
 * editable. The after-init command copies those fields into CurrentRow and computes the two
 * display texts. Only after that does it subscribe to ColumnChanged, so later edits to key or rate
 * recompute the record and texts. On UEBERNEHMEN the row values are copied into the same record.
 */
using pelveRel;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Resources=dnI18n.Properties.Resources;

namespace dnView.ViewModels.Dialogs.Forms
{
    internal sealed class BexkwaehViewModel : BaseInputViewModel<DataRow>
    {
        #region property

        private string _mandWaehrung;
        private bool _umrechnenUeberEUR;
        /// <summary>
        /// From parameter 8; when set, confirming with the unchanged start key is refused.
        /// </summary>
        private bool _andereWaehrungWaehlen;
        /// <summary>
        /// Guards the key-change branch of ColumnChanged against re-entry while that branch itself
        /// writes to CurrentRow.
        /// </summary>
        private bool _silenceMode;
        private decimal _uDez;
        /// <summary>
        /// Currency record from the last successful WAEH lookup; it is read for defaults,
        /// overwritten on UEBERNEHMEN and handed back through SetSelectedValue.
        /// </summary>
        private DataRow _selectedRow;
        private decimal _kurs;
        private decimal _einheit;
        private string _waehAddtitionalText;
        private string _uKey;
        private string _startKey;

        #endregion property

        #region public

        /// <summary>
        /// Im Init solken alle Parameter, Titel en überschrieben.
        /// Die Basismethode kümmer sich Im Anschluss um die Initialisierung des oberen Teils der Maske.
        /// </summary>
        /// <param name="parameter"></param>
        public override void Init(object parameter)
        {
            #region Parameter

            _uKey = ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 1);
            // The start key is kept unchanged so that UEBERNEHMEN can compare the final key with
            // it, while _uKey follows later key changes.
            _startKey = _uKey;
            // Parameter 4 decides three things: whether the key combobox is enabled, whether the
            // rate label gets a date suffix, and which caption is used.
            bool kurseFesterBetragKann = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, paramNr: 4);
            string ubKey2 = ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 5);
            string ubKey = ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 7);
            _andereWaehrungWaehlen = ParameterService.GetValueFromParamByNumberAsBoolean(parameter, paramNr: 8);

            // CalneRio must exist before InitControls, because WaehrungGetName queries through it.
            CalneRio = pelveRel.DDFactory.DDFactoryFree.Create("bexkwaeh");

            CalneRio.ClassName = "bexkwaeh";

            #endregion Parameter

            // Parameters 2, 3, 6 and 9 come back as unit, rate, rate date and for-date; unparsable
            // values stay 0 or null.
            InitParameters(parameter, out decimal uEinh, out decimal uKurs, out DateTime? kursDatum, out DateTime? fuerKursDatum);

            bool key2IsEmptyOrEuro = Key2IsEmptyOrEuro(ubKey2);
            // InitControls must run before ViewControls is built, because the key control reads
            // _waehAddtitionalText from it.
            InitControls(key2IsEmptyOrEuro, uKurs, uEinh);

            #region CurrentRow vorbereiten

            // intialisieren des Views für Anlegen
            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ("tukey", ControlTypeCode.ComboBox)
                {
                    Label = Resources._tsg_101,
                    IsDisabled = !kurseFesterBetragKann,
                    XFieldName = "liwaeh",
                    AdditionalText = _waehAddtitionalText
                },
                new ("tukurs", ControlTypeCode.DecimalBox)
                {
                    Label = Resources._tsg_103 + GetAdditionalText(kursDatum, kurseFesterBetragKann),
                    DefaultValue = 0.000000m
                },
                new ("sKursText", ControlTypeCode.TextBox)
                {
                    Label = "_",
                    IsDisabled = true,
                    Row = 1
                },
                new ("slnvers", ControlTypeCode.TextBox)
                {
                    Label = "_",
                    IsDisabled = true,
                    Row = 2
                },
                new ControlModel("tueinh", ControlTypeCode.DecimalBox)
                {
                    Label = "_",
                    IsAutoFill = false,
                    IsDisabled = true
                }
            };

            #endregion CurrentRow vorbereiten

            if (key2IsEmptyOrEuro)
            {
                // In the euro or empty case, editing stays enabled unless FelderValueVorbereiten
                // forces the fixed 1/1 values.
                FelderValueVorbereiten(enable: true, uEinh, uKurs, kursDatum);
            }
            else
            {
                // Reduces to false only when ubKey is exactly "EK" and
                // DDvbkenn._vb_EkWaehKursAendern is false; for any other or blank ubKey the rate
                // stays editable.
                bool kursEnable = ubKey == "EK" && ExeStart.DDvbkenn._vb_EkWaehKursAendern || string.IsNullOrWhiteSpace(ubKey) || ubKey != "EK";
                // FelderValueVorbereiten indexes ViewControls, so it can only run after the list
                // above exists.
                FelderValueVorbereiten(kursEnable, uEinh, uKurs, kursDatum);
            }

            // CurrentRow is first touched here. The values are written and AcceptChanges is called
            // before the handler is attached, so setting them raises no ColumnChanged, and the
            // accepted key becomes the Original version the tukey check compares against.
            AfterInitCommandIsExecuted = new(() =>
            {
                CurrentRowValueeSetzen();
                UmrechnungBerechnen();
                CurrentRow.Table.ColumnChanged += ColumnChanged;
            });

            SetSelectedValue = () => _selectedRow;

            DialogResultButtonCaption = Resources._tpbok;

            // The caption built here is passed as the base parameter.
            base.Init(parameter: GetCaption(kurseFesterBetragKann, fuerKursDatum));
        }

        protected override void ButtonCommand_Execute(object? parameter)
        {
            if (parameter is string code)
            {
                if (code == "UEBERNEHMEN")
                {
                    // With parameter 8 set, keeping the start key (ignoring surrounding blanks)
                    // shows a message and returns early, so the base command is not run and the
                    // dialog stays open.
                    if (_andereWaehrungWaehlen && CurrentRow.Field<string>("tukey").Trim() == _startKey.Trim())
                    {
                        DialogService.Show(null, Resources._tsg_101);
                        return;
                    }

                    // The edited key, rate and unit overwrite the loaded record, which is what
                    // SetSelectedValue returns to the caller.
                    _selectedRow["Koutext"] = CurrentRow.Field<string>("tukey");
                    _selectedRow["Koukurs"] = CurrentRow.Field<decimal>("tukurs");
                    _selectedRow["Koueinh"] = CurrentRow.Field<decimal>("tueinh");
                    _selectedRow["Koudez"] = _uDez;
                }

                base.ButtonCommand_Execute(parameter);
            }
            else
            {
                base.ButtonCommand_Execute(parameter);
            }
        }

        /// <summary>
        /// Überwachung der Fieldwerte 'tukurs' & tukey'
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataColumnChangeEventArgs</param>
        private void ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            switch (e.Column.ColumnName)
            {
                case "tukurs":
                    UmrechnungBerechnen();
                    break;

                // Reacts only when the trimmed key differs from its Original version; after each
                // reload, AcceptChanges resets that baseline to the new key.
                case "tukey" when CurrentRow.Field<string>("tukey").Trim() != CurrentRow.Field<string>("tukey", DataRowVersion.Original).Trim():
                    {
                        if (!_silenceMode)
                        {
                            // While silenced, the tukey write inside CurrentRowValueeSetzen is
                            // ignored, but the tukurs write still triggers a recalculation through
                            // the first case.
                            _silenceMode = true;

                            _uKey = CurrentRow.Field<string>("tukey");
                            WaehrungGetName(_uKey);
                            // Passing 0 for rate and unit means neither is above zero, so both are
                            // taken from the newly loaded record unless the fixed 1/1 case
                            // applies.
                            FelderValueVorbereiten(true, 0, 0, null);
                            CurrentRowValueeSetzen();
                            UmrechnungBerechnen();

                            _silenceMode = false;
                        }
                    }
                    break;
            }
        }

        #endregion public

        #region private

        /// <summary>
        /// Zusammenstellung eines Zusatztextes für die Label des Feldes 'tukurs'
        /// </summary>
        /// <returns><string/></returns>
        /// <param name="kursDatum"></param>
        /// <param name="isWaehrungSchluesselWaehlbar"></param>
        private string GetAdditionalText(DateTime? kursDatum, bool isWaehrungSchluesselWaehlbar)
        {
            // Returns an empty string when IsInvalidDateTime reports kursDatum as invalid or when
            // the key is selectable; otherwise it returns a space, the lowercased resource text
            // and the date in the current culture's short format.
            return kursDatum.IsInvalidDateTime() || isWaehrungSchluesselWaehlbar ? string.Empty :
                " " + $"{Resources._tsg_413.ToLower()} {kursDatum.Value.ToString("d", CultureInfo.CurrentCulture)}";
        }

        /// <summary>
        /// Euro Erkennung mit Übergabe/Vergleich Mändaten-Währung
        /// </summary>
        /// <param name="ubKey2"></param>
        /// <returns></returns>
        private bool Key2IsEmptyOrEuro(string ubKey2)
        {
            // The client currency comes from DDfimand for the DSFINA project and from DDve for any
            // other project; FelderValueVorbereiten and the rate texts use it later.
            _mandWaehrung = ExeStart.DDdspath._ds_Projekt == "DSFINA" ? ExeStart.DDfimand.FMWAEHRUNG : ExeStart.DDve._ve006Waehrungskuerzel;

            if (string.IsNullOrWhiteSpace(ubKey2))
            {
                ubKey2 = _mandWaehrung;
            }

            // With a system clock past the date in the code, the result is true for "EUR" in any
            // project. A blank key, which stays blank after the fallback to the client currency,
            // gives true only in DSFINA.
            return (string.IsNullOrWhiteSpace(ubKey2) || ubKey2 == "EUR") && (!(ExeStart.DDdspath._ds_Projekt != "DSFINA" && string.IsNullOrWhiteSpace(ubKey2)) || !(DateTime.Now >= new DateTime(1999, 01, 01)));
        }

        /// <summary>
        /// Vorbelegung von Kurs, Einheit, Dezimalstellen und Zusatztext aus dem Währungssatz.
        /// </summary>
        /// <param name="key2IsEmptyOrEuro"></param>
        /// <param name="uKurs"></param>
        /// <param name="uEinh"></param>
        private void InitControls(bool key2IsEmptyOrEuro, decimal uKurs, decimal uEinh)
        {
            // In the euro or empty case, the client's own currency outside DSFINA gets a fixed
            // rate of 1.
            if (key2IsEmptyOrEuro)
            {
                if (ExeStart.DDdspath._ds_Projekt == "DSFINA" || _uKey != ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    WaehrungGetName(_uKey);

                    _waehAddtitionalText = _selectedRow.Field<string>("Koutext");
                    _kurs = uKurs;
                    _einheit = uEinh;
                    // Koudez is read as int, while the fallback in FelderValueVorbereiten and the
                    // copy on UEBERNEHMEN treat _uDez as decimal.
                    _uDez = _selectedRow.Field<int>("Koudez");
                }
                else
                {
                    WaehrungGetName(_uKey);
                    // In this branch only the rate is set, so unit, decimals and extra text keep
                    // their earlier values until FelderValueVorbereiten possibly sets them.
                    _kurs = 1M;
                }
            }
            else
            {
                WaehrungGetName(_uKey);

                _waehAddtitionalText = _selectedRow.Field<string>("Koutext");
                // Marks conversion via EUR, which FelderValueVorbereiten checks to choose its
                // fixed 1/1 case.
                _umrechnenUeberEUR = true;
                _kurs = uKurs;
                _einheit = uEinh;

                decimal uKoukurs = _selectedRow.Field<decimal>("Koukurs");
                decimal uKoueinh = _selectedRow.Field<decimal>("Koueinh");
                _uDez = _selectedRow.Field<int>("Koudez");
                int uKouewu = _selectedRow.Field<int>("Kouewu");

                // A null Koudatum makes the date comparison below false, so the record is left
                // unchanged.
                DateTime? uKoudatum = _selectedRow.GetDateTime("Koudatum");

                // Applies outside DSFINA only, when the record is dated on or after the cutoff,
                // has a non-zero Kouewu or is the client's own currency, and parameter 8 is off.
                if ((ExeStart.DDdspath._ds_Projekt != "DSFINA" && uKoudatum >= new DateTime(1999, 01, 01) && (uKouewu != 0 || _uKey == ExeStart.DDve._ve006Waehrungskuerzel) && !_andereWaehrungWaehlen))
                {
                    _selectedRow["Koutext"] = _uKey;

                    if (_uKey == "EUR")
                    {
                        _selectedRow["Koukurs"] = 1;
                        _selectedRow["Koueinh"] = 1;
                    }
                    else
                    {
                        // Rate and unit are swapped in the loaded record; for example, Koukurs 1.5
                        // with Koueinh 1 becomes Koukurs 1 with Koueinh 1.5.
                        _selectedRow["Koukurs"] = uKoueinh;
                        _selectedRow["Koueinh"] = uKoukurs;
                    }

                    _selectedRow["Koudez"] = _uDez;
                }
            }
        }

        /// <summary>
        /// Holen der erforderlichen Felder des gegebenen WährungsSchlüssels 'tukey'
        /// </summary>
        /// <param name="uKey"></param>
        private void WaehrungGetName(string uKey)
        {
            // The key is the only query parameter, and just the top row of the result is used.
            DDretDataTable result = CalneRio.fSelect("WAEH", parameter: new[] { uKey });

            // If the query fails or returns no row, _selectedRow keeps its previous record, which
            // is null before the first successful lookup.
            if (result.elOk && result.fGetTopOne() is DataRow row)
            {
                _selectedRow = row;
            }
        }

        /// <summary>
        /// Vorbereitung für die Euro-Erkenung
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="uEinh"></param>
        /// <param name="uKurs"></param>
        /// <param name="kursDatum"></param>
        private void FelderValueVorbereiten(bool enable, decimal uEinh, decimal uKurs, DateTime? kursDatum)
        {
            // Fixed values apply to EUR when converting via EUR and enabled, or to the client
            // currency when not converting via EUR; in both cases the rate box is locked.
            if (
                enable && _umrechnenUeberEUR && _uKey == "EUR"
                ||
                _umrechnenUeberEUR == false && _uKey == _mandWaehrung
            )
            {
                _kurs = 1;
                _einheit = 1;
                _uDez = 2;
                _waehAddtitionalText = string.Empty;
                enable = false;
            }

            int uKouewu;

            if (enable)
            {
                _waehAddtitionalText = _selectedRow.Field<string>("Koutext");
                // A passed rate wins only when it is above zero and either the project is DSFINA
                // or the rate date is valid; otherwise Koukurs from the record is used. The unit
                // follows the same rule on the next line.
                _kurs = (ExeStart.DDdspath._ds_Projekt == "DSFINA" || !kursDatum.IsInvalidDateTime()) && uKurs > 0M ? uKurs : _selectedRow.Field<decimal>("Koukurs");
                _einheit = (ExeStart.DDdspath._ds_Projekt == "DSFINA" || !kursDatum.IsInvalidDateTime()) && uEinh > 0M ? uEinh : _selectedRow.Field<decimal>("Koueinh");
                _uDez = _selectedRow.Field<int>("Koudez");
                uKouewu = _selectedRow.Field<int>("Kouewu");
            }
            else
            {
                uKouewu = 1;
            }

            // When enable is true the expression is false; when it is false uKouewu is 1, so the
            // rate box ends up disabled exactly when enable is false.
            ViewControls.SingleOrDefault(x => x.Name == "tukurs").IsDisabled = !enable && uKouewu != 0;
        }

        /// <summary>
        /// Erste Vorgabe der Werte für DataRow-Felder 'tukey' & 'tukurs' & 'tueinh'
        /// </summary>
        private void CurrentRowValueeSetzen()
        {
            CurrentRow["tukey"] = _uKey;
            CurrentRow["tukurs"] = _kurs;
            CurrentRow["tueinh"] = _einheit;
            // AcceptChanges makes these values the Original version, which is the baseline for
            // later key-change detection.
            CurrentRow.AcceptChanges();
        }

        /// <summary>
        /// Initiante des Feldes "TextBox" des von der Funktion zu ermitteldnen Kurswertes.
        /// </summary>
        private void UmrechnungBerechnen()
        {
            // Both texts come from the same key, rate, unit and client currency and differ only in
            // the final flag.
            CurrentRow["sKursText"] = BfService.Waeh_KursText(CurrentRow.Field<string>("tukey"), CurrentRow.Field<decimal>("tuKurs"), CurrentRow.Field<decimal>("tueinh"), _mandWaehrung, false);
            CurrentRow["slnvers"] = BfService.Waeh_KursText(CurrentRow.Field<string>("tukey"), CurrentRow.Field<decimal>("tuKurs"), CurrentRow.Field<decimal>("tueinh"), _mandWaehrung, true);

            // Raises a change for CurrentRow itself so that bindings pick up the two texts written
            // above.
            OnPropertyChanged(propertyName: "CurrentRow");
        }

        /// <summary>
        /// Setzen der Parameter wurden sie durch das Laden von beispielsweise eine SataGrid definiert.
        /// Nachdem definierte Parameter eingelesen sind werden als Parameterausgabe "out" bereitgestellt.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="uEinh"></param>
        /// <param name="uKurs"></param>
        /// <param name="kursDatum"></param>
        /// <param name="fuerKursDatum"></param>
        private void InitParameters(object parameter, out decimal uEinh, out decimal uKurs, out DateTime? kursDatum, out DateTime? fuerKursDatum)
        {
            kursDatum = fuerKursDatum = null;

            // decimal.TryParse uses the current culture and leaves 0 when parsing fails.
            decimal.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 2), out uEinh);

            decimal.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 3), out uKurs);

            string kursDatumTemp = ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 6);

            // Tries general date parsing first, then an exact invariant year-month-day form
            // without separators. Any failure, including a null string, is swallowed and leaves
            // null.
            if (DateTime.TryParse(kursDatumTemp, out DateTime resultkursDatum))
            {
                kursDatum = resultkursDatum;
            }
            else
            {
                try
                {
                    kursDatum = DateTime.ParseExact(kursDatumTemp, "yyyyMd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
                }
                catch
                {
                    /*_Ignoriert*/
                }
            }

            string fuerKursDatumTemp = ParameterService.GetValueFromParamByNumberAsString(parameter, paramNr: 9);

            if (DateTime.TryParse(fuerKursDatumTemp, out DateTime resultkuerkursDatum))
            {
                fuerKursDatum = resultkuerkursDatum;
            }
            else
            {
                try
                {
                    fuerKursDatum = DateTime.ParseExact(fuerKursDatumTemp, "yyyyMd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal);
                }
                catch
                {
                    /*_Ignoriert*/
                }
            }
        }

        /// <summary>
        /// Generierung des Main-Titels
        /// </summary>
        /// <param name="waehrungSchluesselAendern"></param>
        /// <param name="fuerKursDatum"></param>
        /// <returns></returns>
        private string GetCaption(bool waehrungSchluesselAendern, DateTime? fuerKursDatum)
        {
            // The key-change flag chooses between two title resources; a valid for-date adds a
            // short-date suffix in parentheses.
            string caption = waehrungSchluesselAendern ? Resources._twtbexkwaeh : Resources._twtbexkkurs;

            if (!fuerKursDatum.IsInvalidDateTime())
            {
                caption += $" ({Resources._tsg_41} {fuerKursDatum.Value.ToString("d", CultureInfo.CurrentCulture)})";
            }

            return caption;
        }


        #endregion private
    }
}
