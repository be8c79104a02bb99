/*
 * Three tab view models build their screens in Init: a window model, a table model with its
 * columns and filter values, and the list of edit controls. Each reads its values from the call
 * parameter by position through ParameterService. The first and second values usually become
 * FilterValue and FilterValue2. The last class also hooks row-change, column-change and
 * new-command events to keep the exchange rate and the converted amount in line with the chosen
 * currency. It writes the amount through a DDFactoryWrite writer cast to ILiefabau.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// Tab over the _kokundparpro table, filtered by a number and a code taken from the parameter.
    /// </summary>
    internal sealed class TabKundParProViewModel : BaseTabViewModel
    {
        #region override methods

        public override void Init(object parameter)
        {
            Window = new WindowModel(ExeStart.DDve._tabkundparpro, Resources._twtkundparpro);

            // The first parameter value, read as int, is the number filter; when it is 0, the
            // matching control below is not flagged as a filter.
            int kundnummer = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // The second parameter value is kept as text; a blank or whitespace code leaves the
            // code control unflagged.
            string kdpro = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            // The first column and the first control are both named by the literal "kuppkdnummer"
            // rather than a DDve constant, so a rename must change both.
            Table = new TableModel(ExeStart.DDve._kokundparpro)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("kuppkdnummer"),
                    new TableColumnModel(ExeStart.DDve._kuppkz),
                    new TableColumnModel(ExeStart.DDve._xartyparanummer),
                    new TableColumnModel(ExeStart.DDve._arben),
                    new TableColumnModel(ExeStart.DDve._kuppmaxmenge),
                    new TableColumnModel(ExeStart.DDve._kuppbem)
                },
                FilterValue = kundnummer.ToString(),
                FilterValue2 = kdpro
            };

            // The two filter controls carry the parameter values; e.g. number 0 with code " "
            // flags neither of them, while 42 with "A" flags both.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("kuppkdnummer", filterValue: kundnummer,
                    isFilter: (kundnummer != 0)),
                new ControlModel(ExeStart.DDve._kuppkz, filterValue: kdpro,
                    isFilter: !string.IsNullOrWhiteSpace(kdpro)),
                new ControlModel(ExeStart.DDve._kuppidnr),
                new ControlModel(ExeStart.DDve._kuppmaxmenge),
                new ControlModel(ExeStart.DDve._kuppbem)
            };
        }

        #endregion

        #region constructors

        public TabKundParProViewModel() : base() { }

        #endregion

    }


    /// <summary>
    /// This sealed class manages data of storage places.
    /// </summary>
    public sealed class TablagadrViewModel : BaseTabViewModel
    {
        #region override methods

        /// <summary>
        /// Initialize fields by view model with the first parameter value.
        /// </summary>
        /// <param name="parameter">first parameter value</param>
        public override void Init(object parameter)
        {
            // Parameter 1, read as text, is the storage code; it is used both in the window title
            // and as FilterValue.
            string parmLagcode = ParameterService.GetValueFromParamByNumberAsString(parameter, 1); 

            // The title is the resource text followed by " - " and the code, so an empty code
            // leaves a trailing " - ".
            Window = new WindowModel(ExeStart.DDve._tablagadr,
                string.Format(Resources._twtadressenlager + " - {0}",
                parmLagcode),
                "", Resources._tgbeintrag);

            // All three selected-value columns also appear in Table.Columns and in ViewControls.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection()
                { ExeStart.DDve._vallfdnr, ExeStart.DDve._vallagadr, ExeStart.DDve._vallagvart };

            // FilterValue2 is parameter 2 read as int and then turned back into text.
            Table = new TableModel(ExeStart.DDve._vemandlagadr)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel(ExeStart.DDve._vallfdnr),
                    new TableColumnModel(ExeStart.DDve._vallagadr),
                    new TableColumnModel(ExeStart.DDve._adname2),
                    new TableColumnModel(ExeStart.DDve._adort),
                    new TableColumnModel(ExeStart.DDve._vallagvart),
                    new TableColumnModel(ExeStart.DDve._kotext),
                },
                FilterValue = parmLagcode,
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2).ToString()
            };

            // _vallfdnr stays in the control list, but hidden, next to the two visible address
            // fields.
            ViewControls = new List<ControlModel>()
            {
                new ControlModel(ExeStart.DDve._vallfdnr, isHidden: true),
                new ControlModel(ExeStart.DDve._vallagadr),
                new ControlModel(ExeStart.DDve._vallagvart)
            };
        }

        #endregion

        #region constructors

        public TablagadrViewModel() : base() { }

        #endregion
    }


    /// <summary>
    /// Tab over _liefabau rows for one article and supplier. It keeps the rate, the unit and the
    /// converted amount consistent with the currency.
    /// </summary>
    internal class TabLiefabauViewModel : BaseTabViewModel
    {
        #region private fields

        /// <summary>
        /// Re-entrance guard: the SetField calls inside the column-change handler can raise that
        /// handler again, and this flag makes the nested call skip its work.
        /// </summary>
        private bool _isRunningColumnChange;

        #endregion

        #region override methods

        public override void Init(object parameter)
        {
            Window = new WindowModel(ExeStart.DDve._tabliefabau, Resources._twttabliefabau);

            // Parameters 1 and 2, both read as int, become the two table filters.
            int aranummer = ParameterService.GetFirstValueFromParamAsInt(parameter);
            int liefnr = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2);

            // The first column shows _artyp joined to _aranummer, e.g. "A" and "123" display as
            // "A123".
            Table = new TableModel(ExeStart.DDve._liefabau)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel(ExeStart.DDve._aranummer,
                        customField: row => row.Field<string>(ExeStart.DDve._artyp) +  row.Field<string>(ExeStart.DDve._aranummer)),
                    new TableColumnModel(ExeStart.DDve._arben),
                    new TableColumnModel(ExeStart.DDve._lfagvon),
                    new TableColumnModel(ExeStart.DDve._lfagbis),
                    new TableColumnModel(ExeStart.DDve._lfawefw),
                    new TableColumnModel(ExeStart.DDve._lfawaehrung),
                    new TableColumnModel(ExeStart.DDve._lfaproz)
                },
                FilterValue = aranummer.ToString(),
                FilterValue2 = liefnr.ToString()
            };

            // this controls has changes as last, else some changes of other controls will be force changed to 0
            ViewControls = new List<ControlModel>()
            {
                new ControlModel(ExeStart.DDve._lfaaridnr),
                new ControlModel(ExeStart.DDve._lfaliefnr),
                new ControlModel(ExeStart.DDve._lfabea),
                new ControlModel(ExeStart.DDve._lfaboni),
                new ControlModel(ExeStart.DDve._lfadatum),
                new ControlModel("PanelWaehrungUndBetrag", ControlTypeCode.Panel, childControls: new List<ControlModel>() { 
                    new ControlModel(ExeStart.DDve._lfawefw),
                    new ControlModel(ExeStart.DDve._lfawaehrung, filterValue: ExeStart.DDve._ve006Waehrungskuerzel, lookUpTableType: "liwaeh"),
                    }),
                new ControlModel(ExeStart.DDve._lfaukurs),
                new ControlModel(ExeStart.DDve._lfaproz),
                ControlModelFactory.GetDatePanelModel(ExeStart.DDve._lfagvon, ExeStart.DDve._lfagbis),
                new ControlModel(ExeStart.DDve._lfaukey),
                new ControlModel(ExeStart.DDve._lfaukey2),
                new ControlModel(ExeStart.DDve._lfabelegnr),
                new ControlModel(ExeStart.DDve._lfabemerk)
            };

            // After each row change, the rate control gets the extra text " = " plus _lfawert plus
            // the home currency code, e.g. " = 12.50 " followed by the code.
            AfterCurrentRowIsChanged = () =>
            {
                ChangeAdditionalText(" = " + CurrentRow.Field<decimal>(ExeStart.DDve._lfawert).ToString()
                    + " " + ExeStart.DDve._ve006Waehrungskuerzel, ExeStart.DDve._lfaukurs, "", false);
            };

            AfterDataColumnIsChanged += (e) =>
            {
                // The whole body runs only when no outer call of this handler is active.
                if (!_isRunningColumnChange) // prevent multiple calls
                {
                    _isRunningColumnChange = true;

                    // Picking the home currency as the row currency resets the rate and the unit
                    // to 1 and recomputes the amount.
                    if (e.Column.ColumnName == ExeStart.DDve._lfawaehrung)
                    {
                        if (CurrentRow.Field<string>(ExeStart.DDve._lfawaehrung) == ExeStart.DDve._ve006Waehrungskuerzel)
                        {
                            CurrentRow.SetField(ExeStart.DDve._lfaukurs, 1);
                            CurrentRow.SetField(ExeStart.DDve._lfaueinh, 1);
                            UpdateEuroBetrag();
                        }
                    }

                    // The current rate is compared with the rate from the row's Original version.
                    // Rows without that version, such as new ones, compare against zero, so any
                    // non-zero rate counts as changed there.
                    decimal newValue = CurrentRow.Field<decimal>(ExeStart.DDve._lfaukurs);
                    decimal oldValue = CurrentRow.HasVersion(DataRowVersion.Original) ? CurrentRow.Field<decimal>(ExeStart.DDve._lfaukurs, DataRowVersion.Original) : decimal.Zero;

                    if (newValue != oldValue)
                    {
                        // Only a direct edit of the rate column goes further; a change to any
                        // other column stops here.
                        if (e.Column.ColumnName == ExeStart.DDve._lfaukurs)
                        {
                            // This check upper-cases the currency before comparing, while the
                            // check above uses the raw value.
                            if (CurrentRow.Field<string>(ExeStart.DDve._lfawaehrung).ToUpper() == ExeStart.DDve._ve006Waehrungskuerzel)
                            {
                                CurrentRow.SetField(ExeStart.DDve._lfaukurs, (decimal)1);
                                CurrentRow.SetField(ExeStart.DDve._lfaueinh, 1);
                                UpdateEuroBetrag();
                            }
                            else if (CurrentRow.Field<decimal>(ExeStart.DDve._lfaukurs) <= 0)
                            {
                                Dialog.Message = Resources._t0010_eingabe_ungueltig;
                                CurrentRow.SetField(ExeStart.DDve._lfaukurs, oldValue);
                            }
                            else
                            {
                                UpdateEuroBetrag();
                            }
                        }
                    }

                    // Clearing the flag lets the next outside change run the handler again.
                    _isRunningColumnChange = false;
                }
            };

            // A new row whose currency is already the home currency gets its amount computed
            // straight away.
            AfterNewCommandIsExecuted += () =>
            {
                if (CurrentRow.Field<string>(ExeStart.DDve._lfawaehrung).ToUpper() == ExeStart.DDve._ve006Waehrungskuerzel)
                {
                    UpdateEuroBetrag();
                }
            };
        }

        #endregion

        #region private functions

        /// <summary>
        /// Creates a writer for this table name and both filter values, and lets it recompute the
        /// amount on the current row. It then disables the rate control whenever the row currency
        /// equals the home code, so the fixed rate of 1 cannot be edited.
        /// </summary>
        private void UpdateEuroBetrag()
        {
            (DDFactoryWrite.CreateWrite(Table.Name, Table.FilterValue, Table.FilterValue2) as ILiefabau).UpdateEuroBetrag(CurrentRow);

            GetControl(ExeStart.DDve._lfaukurs).IsDisabled = CurrentRow.Field<string>(ExeStart.DDve._lfawaehrung) == ExeStart.DDve._ve006Waehrungskuerzel;
        }

        #endregion
    }
}
