/*
 * Dialog for splitting a total quantity into up to five quantity/delivery-date pairs. Init reads
 * the item range, total, decimal places and unit from the call parameters, works out the number
 * format, and describes the header, the five input groups and a footer with the distributed and
 * remaining amounts. It uses no data class, so the base class builds a virtual row from the
 * controls. Once the table is loaded, each column change of that row recomputes the distributed
 * sum and the remainder in the footer. Confirm succeeds only when the sum equals the total, and it
 * returns every input value as numbered parameters.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using pelveRel;

namespace dnView.ViewModels.Freeforms
{
  internal sealed class BeekposteilViewModel : BaseFreeFormViewModel
  {
    #region Fields

    /// <summary>
    /// Total quantity as text, normalised by DetermineDatatypeAndFormatValues.
    /// </summary>
    private string _gesamtMenge;
    /// <summary>
    /// Remaining amount (total minus distributed) as text, shown at FooterInfoBox index 4.
    /// </summary>
    private string _rest;
    /// <summary>
    /// Decimal places as text from parameter 4; an empty value becomes "0".
    /// </summary>
    private string _dez;
    /// <summary>
    /// Sum of the five quantities as text, shown at FooterInfoBox index 1 and compared with the
    /// total on confirm.
    /// </summary>
    private string _verteilt = "0";

    private bool _gesamtMengeIsInt;

    /// <summary>
    /// True when the decimal places are "0"; this selects integer controls, integer masks and
    /// integer arithmetic for the remainder.
    /// </summary>
    private bool NumbersAreInt;
    /// <summary>
    /// Decimal places as a number; it stays 0 when NumbersAreInt is true or when parsing fails.
    /// </summary>
    private int DezAsInt;
    /// <summary>
    /// Number of characters in the whole part of the total, used as the digit count of the input
    /// masks.
    /// </summary>
    private int Ganzzahlstellen;

    /// <summary>
    /// IntegerUpDown or DecimalUpDown, chosen from NumbersAreInt and used by all five quantity
    /// controls.
    /// </summary>
    private ControlTypeCode ControlType;

    #endregion  // Fields


    #region Properties

    private Action<DataColumnChangeEventArgs> AfterDataColumnIsChanged { get; set; }

    #endregion // Properties


    #region Methods

    public override void Init(object parameter)
    {
      Window.Id = "Beekposteil";
      Window.Title = Resources._twtbeekposteil;
      Window.ViewType = ViewTypeCode.BeekePosteilView;
      Window.WindowSize = WindowSizeCode.Normal;
      Window.LayoutSize = LayoutSizeCode.Normal;
      Window.IsLeftContentVisible = false;
      Window.IsHeaderVisible = false;

      #region Neues Style

      string artikelnrvon = ParameterService.GetValueFromParamByNumberAsString(parameter, 1);
      string artikelnrbis = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
      _gesamtMenge = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
      _dez = ParameterService.GetValueFromParamByNumberAsString(parameter, 4);
      string einheit = ParameterService.GetValueFromParamByNumberAsString(parameter, 5);
      string _artikel = pelveRel.Extensions.TrimAll(artikelnrvon) + " - " + pelveRel.Extensions.TrimAll(artikelnrbis);

      // Pads each label left-aligned to 14 characters and adds a tab, so the values line up.
      string header = $"{{0,-14}}\t";

      UseNoDataClass = true;

      if (string.IsNullOrEmpty(_dez))
      {
        _dez = "0";
      }

      if (_dez == "0")
      {
        NumbersAreInt = true;
      }
      else
      {
        NumbersAreInt = false;
        // For example, "2" sets DezAsInt to 2; text that does not parse leaves 0 while the numbers
        // stay decimal.
        Int32.TryParse(_dez, out DezAsInt);
      }


      // Must run after NumbersAreInt and DezAsInt are set, since it rounds and measures the total
      // with them.
      DetermineDatatypeAndFormatValues();

      // For example, 3 whole digits and 2 decimals give "{0:000.00}"; integers give "{0:000}".
      var gesamtMengeInputMask = $"{{0:{CreateInputMask('0')}}}";
      _rest = _gesamtMenge;
      ControlType = NumbersAreInt ? ControlTypeCode.IntegerUpDown : ControlTypeCode.DecimalUpDown;

      HeaderInfoBox = new InfoModelList
            {
                string.Format(header, dnI18n.Properties.Resources._tsg_134),
                new InfoModel(_artikel, ContentStyleCode.Highlight),
                InfoModel.NewLine,
                string.Format(header, Resources._tsg_213),
                new InfoModel(string.Format(gesamtMengeInputMask, _gesamtMenge), ContentStyleCode.Highlight),
                InfoModel.NewLine,
                string.Format(header, Resources._tsg_110),
                new InfoModel(einheit, ContentStyleCode.Highlight),
                InfoModel.NewLine,
                string.Empty,
                InfoModel.NewLine,
            };

      // Five group boxes, each holding one quantity and one delivery-date control; the quantity
      // names must match ControlName, which the sum and the masks read.
      ViewControls = new List<ControlModel>
        {
          new ControlModel("Menge_Termin_1", ControlTypeCode.GroupBox) { ViewControls = new List<ControlModel>
                            {
                                {new ControlModel("tmenge1", ControlType, "Menge")},
                                {new ControlModel("ttermin1", ControlTypeCode.AppointmentDatePicker, "Liefertermin")},
                            }},
          new ControlModel("Menge_Termin_2", ControlTypeCode.GroupBox) { ViewControls = new List<ControlModel>
                            {
                                {new ControlModel("tmenge2", ControlType, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                                {new ControlModel("ttermin2", ControlTypeCode.AppointmentDatePicker, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                            }},
          new ControlModel("Menge_Termin_3", ControlTypeCode.GroupBox) { ViewControls = new List<ControlModel>
                            {
                                {new ControlModel("tmenge3", ControlType, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                                {new ControlModel("ttermin3", ControlTypeCode.AppointmentDatePicker, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                            }},
          new ControlModel("Menge_Termin_4", ControlTypeCode.GroupBox) { ViewControls = new List<ControlModel>
                            {
                                {new ControlModel("tmenge4", ControlType, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                                {new ControlModel("ttermin4", ControlTypeCode.AppointmentDatePicker, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                            }},
          new ControlModel("Menge_Termin_5", ControlTypeCode.GroupBox) { ViewControls =new List<ControlModel>
                            {
                                {new ControlModel("tmenge5", ControlType, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                                {new ControlModel("ttermin5", ControlTypeCode.AppointmentDatePicker, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, false)},
                            }}
        };

      // SumControlsMenge and CalculateRest update the entries by position (1 = distributed, 4 =
      // rest), so adding or reordering entries here shifts those indices.
      FooterInfoBox = new InfoModelList
            {
                string.Format(header, Resources._tsg_3247), // Verteilt:
                new InfoModel(string.Format(gesamtMengeInputMask, _verteilt), ContentStyleCode.Highlight),
                InfoModel.NewLine,
                string.Format(header, Resources._tsg_243), // Rest:
                new InfoModel(string.Format(gesamtMengeInputMask, _rest), ContentStyleCode.Highlight),
                InfoModel.NewLine,
            };

      #endregion

      // Runs after the base class has built CurrentRow, so the masks can be set and the change
      // handler attached to its table.
      AfterTableIsLoaded = () =>
      {
        SetInputMask();
        User.CanNew = false;
        User.CanSave = true;
        User.CanCancel = true;
        User.CanSelect = false;
        // Any column change, including a date, triggers a full recalculation.
        CurrentRow.Table.ColumnChanged += DataColumnChanged;
      };

      AfterDataColumnIsChanged = (e) =>
      {
        SumControlsMenge();
        CalculateRest();
      };
    }


    private void DetermineDatatypeAndFormatValues()
    {
      _gesamtMengeIsInt = Int32.TryParse(_gesamtMenge, out _);

      if (!_gesamtMengeIsInt)
      {
        // A non-integer total is either cut to an int (integers) or rounded to DezAsInt places:
        // "3.44375" with 2 places becomes 3.44.
        var decimalGesamtMenge = Convert.ToDecimal(_gesamtMenge);
        if (NumbersAreInt)
        {
          var i = decimal.ToInt32(decimalGesamtMenge); // 3,44375 würde auf 3 runde und i = 3 setzen
          _gesamtMenge = i.ToString();
          _gesamtMengeIsInt = true;
        }
        else
        {
          decimalGesamtMenge = decimal.Round(decimalGesamtMenge, DezAsInt);
          _gesamtMenge = decimalGesamtMenge.ToString();
        }
      }

      // Example: "123.45" gives the whole part 123, so 3 whole-number digits.
      Ganzzahlstellen = _gesamtMengeIsInt ? _gesamtMenge.Length : decimal.Truncate(Convert.ToDecimal(_gesamtMenge)).ToString().Length;
    }


    /// <summary>
    /// Repeats the given digit character for the whole part and, for decimals, for the fractional
    /// part: 3 whole digits and 2 decimals with '9' give "999.99".
    /// </summary>
    private string CreateInputMask(char number)
    {
      string inputMask = new string(number, Ganzzahlstellen);

      if (!NumbersAreInt)
      {
        inputMask += "." + new string(number, DezAsInt);
      }

      return inputMask;
    }


    private void SetInputMask()
    {
      // The masks are set only when the row's table carries a DDtabFelderDef under
      // "EXTPROP_FelderDef"; otherwise nothing changes.
      if (CurrentRow.Table.ExtendedProperties["EXTPROP_FelderDef"] is DDtabFelderDef felderDef)
      {
        var inputMask = CreateInputMask('9');
        felderDef[ControlName.Menge1].ecInputMask = inputMask;
        felderDef[ControlName.Menge2].ecInputMask = inputMask;
        felderDef[ControlName.Menge3].ecInputMask = inputMask;
        felderDef[ControlName.Menge4].ecInputMask = inputMask;
        felderDef[ControlName.Menge5].ecInputMask = inputMask;
      }
    }


    protected override void ConfirmCommand_Execute(object parameter)
    {
      // The check compares values, so "5" and "5.00" count as equal.
      if (Convert.ToDecimal(_verteilt) != Convert.ToDecimal(_gesamtMenge))
      {
        Dialog.Message = dnI18n.Properties.Resources._t1943_teilmengensumme_ist_nicht_gleich_menge;
        // On a mismatch the dialog stays open and focus moves to the first quantity field.
        GetControl(ControlName.Menge1, "Menge_Termin_1", false).IsFocused = true;
      }
      else
      {
        // Setting the result and CanQuit lets the window close with the values.
        SelectedValue = GetSelectedValue();
        User.CanQuit = true;
      }
    }


    /// <summary>
    /// Flattens the nested controls, skips group boxes and numbers each remaining control from 1 in
    /// the order returned, with its value read as text from CurrentRow.
    /// </summary>
    private ParameterModel[] GetSelectedValue()
    {
      var selectedValue = new List<ParameterModel>();

      if (ViewControls is List<ControlModel> viewControls)
      {
        int index = 1;

        var viewControlsModels = ControlModelService.GetNestedControlModels(viewControls);

        foreach (var model in viewControlsModels)
        {
          if (model.ControlType != ControlTypeCode.GroupBox)
          {
            selectedValue.Add(ParameterService.CreateParameter(index, model.Name, CurrentRow.GetString(model.Name)));
            index++;
          }
        }
      }

      return selectedValue.ToArray();
    }


    private void SumControlsMenge()
    {
      // Empty quantity fields count as whatever GetDec returns for them; the decimal sum is stored
      // back as text.
      var total = CurrentRow.GetDec(ControlName.Menge1)
              + CurrentRow.GetDec(ControlName.Menge2)
              + CurrentRow.GetDec(ControlName.Menge3)
              + CurrentRow.GetDec(ControlName.Menge4)
              + CurrentRow.GetDec(ControlName.Menge5);
      _verteilt = total.ToString();

      if (FooterInfoBox is InfoModelList list)
      {
        list[1].Text = _verteilt;
      }
    }


    private void CalculateRest()
    {
      if (NumbersAreInt)
      {
        // Integer mode converts both texts to int: total "10" minus distributed "4" gives "6";
        // decimal mode gives "6.25" for "10.50" minus "4.25".
        var total = Convert.ToInt32(_gesamtMenge) - Convert.ToInt32(_verteilt);
        _rest = total.ToString();
      }
      else
      {
        var total = Convert.ToDecimal(_gesamtMenge) - Convert.ToDecimal(_verteilt);
        _rest = total.ToString();
      }

      if (FooterInfoBox is InfoModelList list)
      {
        list[4].Text = _rest;
      }
    }

    /// <summary>
    /// Forwards the row table's ColumnChanged event to the delegate set in Init.
    /// </summary>
    private void DataColumnChanged(object sender, DataColumnChangeEventArgs e) => AfterDataColumnIsChanged(e);

    #endregion // Methods

    /// <summary>
    /// Control names that must match the names given in ViewControls.
    /// </summary>
    private struct ControlName
    {
      public const string Menge1 = "tmenge1";
      public const string Menge2 = "tmenge2";
      public const string Menge3 = "tmenge3";
      public const string Menge4 = "tmenge4";
      public const string Menge5 = "tmenge5";
      public const string Termin1 = "ttermin1";
      public const string Termin2 = "ttermin2";
      public const string Termin3 = "ttermin3";
      public const string Termin4 = "ttermin4";
      public const string Termin5 = "ttermin5";
    }
  }
}
