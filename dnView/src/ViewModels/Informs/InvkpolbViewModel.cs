/*
 * Init sets up a lookup window: an id, a title, an optional lookup toggle, a row table whose
 * columns depend on configuration flags, filters taken from the call parameter, two highlight
 * rules and an optional detail footer button. The steps run in order on shared state. Table is
 * created before columns are appended to it and before filters and styles are set on it, so those
 * later steps need it to exist.
 */
using pelveRel;
using dnI18n;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InvkpolbViewModel : BaseInformViewModel
    {
        #region Methoden

        public override void Init(object parameter)
        {
            Window.Id = "invkpolb";
            Window.Title = Resources._twtvkpolb;

            CanDirectlyLookUp = true;

            if (ExeStart.DDve._ve875EinkaufMandantenuebegreifend || ExeStart.DDlag._glFremdLaeger)
            {
                // LookupControls is only assigned when either flag is set; otherwise it keeps
                // whatever the base class holds.
                LookupControls =
                [
                    new ControlModel("xAlleMand", ControlTypeCode.BoolToggle, Resources._tpballemandanten, "", null, false, null, null,
                        null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true
                    )
                ];
            }

            // The first two columns switch as a pair on _ve054AnzeigeEKBestellungenNameLief, so
            // either both lbliefnr/adname2 or both lbbeakz/lbbearb are shown, never a mix.
            Table = new TableModel(Window.Id)
            {
                Columns =
                [
                    ExeStart.DDve._ve054AnzeigeEKBestellungenNameLief
                        ? new TableColumnModel("lbliefnr","", ControlTypeCode.Text, HorizontalAlignment.Stretch)
                        : new TableColumnModel("lbbeakz", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    ExeStart.DDve._ve054AnzeigeEKBestellungenNameLief
                        ? new TableColumnModel("adname2", "", ControlTypeCode.Text, HorizontalAlignment.Stretch)
                        : new TableColumnModel("lbbearb", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("lpgrund",   "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("lpstueck", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, calcFunc: (oRow) => FuncString.RowNtocG(oRow, "lpstueck", "ardez")),
                    new TableColumnModel("xWe", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, calcFunc : (oRow) => FuncString.RowNtocG(oRow, "xWe", "ardez")),
                    new TableColumnModel("lpkdbelnr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("xBelTypNr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("XTERMUNART", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, true, "", "", true, "", "", true,
                        calcFunc: oRow => oRow.Field<DateTime>("lptermin").ToShortDateString() + " " + oRow.Field<string>("lptermart")),
                    new TableColumnModel("lbtext", "", ControlTypeCode.Text, HorizontalAlignment.Stretch)
                ]
            };

            // The cast only works if Columns is a List<TableColumnModel> at runtime; any other
            // collection type would throw InvalidCastException here.
            if (ExeStart.DDvbkenn._vb_vkpev)
            {
                ((List<TableColumnModel>)Table.Columns).AddRange(
                [
                    new TableColumnModel("lpekpreis", "", ControlTypeCode.Text, HorizontalAlignment.Stretch,
                        calcFunc: (oRow) => FuncString.RowNtocG(oRow, "lpekpreis", "arekdez")),
                    new TableColumnModel("lpwaehrung", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("ff_xEkEur", Resources._tsg_165 + " " + ExeStart.DDve._ve006Waehrungskuerzel, ControlTypeCode.Text, HorizontalAlignment.Stretch, calcFunc: (oRow) => FuncString.RowNtocG(oRow, "ff_xEkEur", "arekdez"))
                ]);
            }

            // Parameter values 1 and 2 go to the two single filters, and values 3 and 4 are
            // appended in that order, so they end up at FilterValueList positions 0 and 1.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));

            // Field<decimal> needs xWe to be a non-null decimal in every row; a value of 2.5
            // colours the cell and 0 leaves it plain.
            Table.SetStyle(ContentStyleCode.TableElementHighLightBrush, oRow => oRow.Field<decimal>("xWe") > 0, TableElementCode.CellForeground, "xWe");
            // Only an lpgrund of exactly "+" is highlighted; a null or any other text compares
            // false without throwing.
            Table.SetStyle(ContentStyleCode.TableElementHighLightBrush, oRow => oRow.Field<string>("lpgrund") == "+", TableElementCode.CellForeground, "lpgrund");

            if (ExeStart.DDvbkenn._vb_vkplb)
            {
                // A footer is only set when _vb_vkplb is on; otherwise the window keeps the base
                // footer.
                Window.FooterControls = [ControlModelFactory.GetDetailButtonModel()];
            }
        }

        #endregion Methoden
    }
}
