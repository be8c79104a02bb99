/*
 * Configures the kokoop table view and keeps two computed display fields, test and test2, in step
 * with each row's koonurek and kooproz values. Init builds the window, columns and detail
 * controls, then wires two callbacks. One recomputes the fields when koonurek or kooprkz changes.
 * The other picks up a price-group dictionary stored in the DataTable's extended properties.
 * UpdateTestField runs CalculateExemplaryPrice on sample amounts of 100 and 1000, then calls
 * UpdatePreisGroup, which copies the selected group's text into aapbez. _preisWaehlen stays null
 * until a load supplies it, and until then price-group updates do nothing.
 */
using pelveRel;
using garraTro.Enums;
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKoopViewModel : BaseTabViewModel
    {
        #region Methods (5 void, 3 private)

        public override void Init(object parameter)
        {
            LastMajorUpdate = new DateTime(2022, 7, 27);

            Window = new WindowModel(
                "tabkoop", Resources._twttabkoop, string.Empty, Resources._tsg_2126,
                string.Empty, true, true, true, string.Empty, string.Empty)
            {
            };

            // Only koonurek gets a display function: any stored value above zero shows the
            // localized yes text, and zero or below shows the no text, so 2 shows yes.
            Table = new TableModel("kokoop", string.Empty, null, null, string.Empty, string.Empty)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kookz", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, null, null, CardContentTypeCode.None, string.Empty),

                    new TableColumnModel("kootext", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, null, null, CardContentTypeCode.None, string.Empty),

                    new TableColumnModel("aapbez", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, null, null, CardContentTypeCode.None, string.Empty),

                    new TableColumnModel("kooproz", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, null, null, CardContentTypeCode.None, string.Empty),

                    new TableColumnModel("koonurek", string.Empty, ControlTypeCode.None,
                        HorizontalAlignment.Stretch,
                        true, string.Empty, string.Empty, true, string.Empty, string.Empty, false, true, true,
                        false, false, false,
                        false,
                        string.Empty, r => r.GetInt("koonurek") > 0 ? Resources._tcbja : Resources._tcbnein, 
                        null, CardContentTypeCode.None, string.Empty),
                }
            };

            // aapbez, test and test2 are read-only because UpdatePreisGroup and UpdateTestField
            // fill them rather than the user.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kookz", ControlTypeCode.None, null, string.Empty, null),
                new ControlModel("kootext", ControlTypeCode.None, null, showFieldDescription: true),
                new ControlModel("PanelPreisWaehlen", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("kooprkz", ControlTypeCode.ComboBox, null, userSettingsList: ExeStart.DDman.cVoreinstellungen, linkTo: "livkppar"),
                    new ControlModel("aapbez", ControlTypeCode.None, null, readOnly: true),
                }),
                new ControlModel("PanelAufschlag", ControlTypeCode.Panel, null, controls: new List<ControlModel>
                {
                    new ControlModel("kooproz", ControlTypeCode.None, null, dependentOn: "koonurek"),
                }),
                new ControlModel("koonurek", ControlTypeCode.None, null, converter: new Converters.ListZeroIndexConverter("_aKokoopKoonurek"), dependentOn: "koonurek"),
                new ControlModel("test", ControlTypeCode.None, "_", readOnly: true),
                new ControlModel("test2", ControlTypeCode.None, showLabel: false, readOnly: true),
                new ControlModel(Resources._tgbpfadopentrans, ControlTypeCode.ChoosePathButton, null),
                new ControlModel("kooexpformat", ControlTypeCode.None, null, converter: new Converters.ListZeroIndexConverter("_aKokoopKooexpformat")),
                new ControlModel("koobelimp", ControlTypeCode.None, null),
                new ControlModel("koobelexp1", ControlTypeCode.None, null),
                new ControlModel("koobelexp2", ControlTypeCode.None, null),
                new ControlModel("koobelexp3", ControlTypeCode.None, null),
            };

            // The extra koofestbetr control is appended only when LizLeft returns true for "ECOM".
            // Its label ends with the currency abbreviation in parentheses. First cannot fail here
            // because PanelAufschlag is defined just above.
            if (ExeStart.DDdspath.LizLeft("ECOM"))
                ViewControls
                    .First(x => x.Name == "PanelAufschlag")
                    .Controls.Add(new ControlModel("koofestbetr", ControlTypeCode.None, Resources._tsg_4283 + " (" + ExeStart.DDve._ve006Waehrungskuerzel + ")"));

            // Column names are compared in lower case, so any casing matches. Only koonurek and
            // kooprkz trigger the recomputation, not kooproz. The event afterwards makes bindings
            // reread the new test and aapbez values.
            AfterDataColumnIsChanged = e =>
            {
                if (e.Column.ColumnName.ToLower() == "koonurek" || e.Column.ColumnName.ToLower() == "kooprkz")
                {
                    UpdateTestField(e.Row);
                    RaiseCurrentRowPropertyChangedEvent();
                }
            };

            AfterTableIsLoaded = () =>
             {
                 // A missing key leaves _preisWaehlen unchanged. A value of another type makes the
                 // as cast yield null, which turns UpdatePreisGroup into a no-op.
                 if (Table.DataView != null && Table.DataView.Table.ExtendedProperties.Contains("preistable"))
                 {
                     _preisWaehlen = Table.DataView.Table.ExtendedProperties["preistable"] as Dictionary<int, (string, string)>;
                     // The row shown before the dictionary arrived is refreshed at once so it gets
                     // its price-group text.
                     if (CurrentRow != null)
                     {
                         UpdatePreisGroup(CurrentRow);
                         OnPropertyChanged(nameof(CurrentRow));
                     }
                 }
             };
        }

        protected override void UpdateDynamicDataRowValuesBeforeCurrentRowChange(System.Data.DataRow dataRow)
            => UpdateTestField(dataRow);

        /// <summary>
        /// Both parses must succeed for test and test2 to be rewritten; otherwise they keep their
        /// old contents. UpdatePreisGroup runs either way.
        /// </summary>
        private void UpdateTestField(System.Data.DataRow row)
        {
            if (row != null)
            {
                // Enum.TryParse also accepts numeric strings, so an undefined number parses and
                // falls to the default branch, which returns 100 and 1000.
                var resultSurcharge = Enum.TryParse(row["koonurek"].ToString(),
                    out KokoopCalculationType calculationType);

                var resultSurchargePercent = decimal.TryParse(row["kooproz"].ToString(),
                    out decimal surcharge);

                var price = decimal.Zero;
                var koopPrice = decimal.Zero;

                try
                {
                    CalculateExemplaryPrice(calculationType, surcharge, ref price, ref koopPrice);
                }
                catch (DivideByZeroException)
                {
                    // A zero divisor, such as MachtPreisgruppe with kooproz 100 or Volumenbonus
                    // with 50, is treated like an unparsable percentage, so the fields stay
                    // unchanged.
                    resultSurchargePercent = false;
                }

                if (resultSurcharge & resultSurchargePercent)
                {
                    // Each text shows the sample result and its difference from the base. Addition
                    // with kooproz 10 gives 110.00 and 10.00 here, and 1100.00 and 100.00 in
                    // test2.
                    row.SetField("test", $"{Resources._tsg_3715} {price:0.00} {"EUR"}  " + $"{Resources._tsg_2126} {price - 100:0.00} {"EUR"}");
                    row.SetField("test2", $"{Resources._tsg_3715} {koopPrice:0.00} {"EUR"}  " + $"{Resources._tsg_2126} {koopPrice - 1000:0.00} {"EUR"}");
                }

                UpdatePreisGroup(row);
            }
        }

        private void UpdatePreisGroup(System.Data.DataRow row)
        {
            if (_preisWaehlen != null && _preisWaehlen.ContainsKey(row.Field<int>("kooprkz")))
            {
                // Keys are unique and ContainsKey has passed, so each Single finds exactly one
                // entry. Item1 becomes aapbez and Item2 becomes the control's additional text.
                var text = (from x in _preisWaehlen
                            where x.Key == row.Field<int>("kooprkz")
                            select x.Value.Item1).Single();
                var additionalText = (from x in _preisWaehlen
                                      where x.Key == row.Field<int>("kooprkz")
                                      select x.Value.Item2).Single();

                // A blank text leaves both values untouched. Single throws unless the settings
                // hold exactly one panelpreiswaehlen panel with exactly one aapbez child.
                if (!string.IsNullOrWhiteSpace(text))
                {
                    User.Settings
                        .DetailControls.Single(x => x.Name.ToLower() == "panelpreiswaehlen")
                        .Controls.Single(x => x.Name.ToLower() == "aapbez")
                        .AdditionalText = additionalText;

                    row.SetField("aapbez", text);
                }
            }
        }

        /// <summary>
        /// Results are rounded to two decimals with halves away from zero. Addition adds the
        /// percentage, so 10 gives 110.00. MachtPreisgruppe divides by one minus the percentage, so
        /// 20 gives 100 / 0.8 = 125.00. Volumenbonus uses base × (100 − s) / (100 − 2s), so 10
        /// gives 9000 / 80 = 112.50. A zero divisor throws DivideByZeroException for the caller to
        /// catch.
        /// </summary>
        private static void CalculateExemplaryPrice(KokoopCalculationType calculationType, decimal surcharge, ref decimal price, ref decimal koopPrice)
        {
            switch (calculationType)
            {
                case KokoopCalculationType.Addition:
                    price = Math.Round(100m * (1m + (surcharge / 100m)), 2, MidpointRounding.AwayFromZero);
                    koopPrice = Math.Round(1000m * (1m + (surcharge / 100m)), 2, MidpointRounding.AwayFromZero);
                    break;
                case KokoopCalculationType.MachtPreisgruppe:
                    price = Math.Round(100m / (1m - (surcharge / 100m)), 2, MidpointRounding.AwayFromZero);
                    koopPrice = Math.Round(1000m / (1m - (surcharge / 100m)), 2, MidpointRounding.AwayFromZero);
                    break;
                case KokoopCalculationType.Volumenbonus:
                    price = Math.Round(100m * (100m - surcharge) / (100m - 2m * surcharge), 2, MidpointRounding.AwayFromZero);
                    koopPrice = Math.Round(1000m * (100m - surcharge) / (100m - 2m * surcharge), 2, MidpointRounding.AwayFromZero);
                    break;
                default:
                    price = 100m;
                    koopPrice = 1000m;
                    break;
            }
        }

        #endregion Methods

        #region Other

        /// <summary>
        /// Maps a kooprkz value to the pair of aapbez text and additional text. Only the table-load
        /// hook sets it.
        /// </summary>
        private Dictionary<int, (string, string)> _preisWaehlen = null;
        #endregion Other
    }
}
