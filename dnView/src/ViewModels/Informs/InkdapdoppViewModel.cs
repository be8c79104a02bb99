/*
 * Builds an inform window with four text columns keyed by kdnummer, filtered by the first three
 * values of the opening parameter. A single Details footer button sends the tag "details". The
 * overridden button handler turns that tag into a form command for the selected row and hands it
 * to the base handler.
 */
using pelveRel;
using dnI18n;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;

namespace dnView.ViewModels.Informs
{
    public class InkdapdoppViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "inkdapdopp";
            Window.Title = "Ansprechpartner in anderen Kunden";
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kdnummer", ControlTypeCode.String),
                    new TableColumnModel("xName2", ControlTypeCode.String),
                    new TableColumnModel("adstrasse", ControlTypeCode.String),
                    new TableColumnModel("xPlzort", ControlTypeCode.String) 
                }
            };
            // Position matters here: the first three parameter values fill FilterValue,
            // FilterValue2 and FilterValueList, in that order.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel
                {
                    Name = "btnDetail",
                    TypeCode = ControlTypeCode.CommandButton,
                    CaptionEnabled = dnI18n.Properties.Resources._tpbdetail,
                    CommandTag = "details"
                }
            };
        }

        /// <summary>
        /// Acts only on the "details" tag while a row is selected. Any other tag, or no selection,
        /// is dropped without calling the base handler. Example: joined columns "AB", bpbelnr 17
        /// and bpbelid 5 give "form: bevkanz 'AB17', 5".
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string btn && btn == "details" && SelectedRowView != null)
            {
                base.ButtonCommand_Execute($"form: bevkanz '{SelectedRowView.Row.JoinColumnsAsString()}{SelectedRowView["bpbelnr"]}', {SelectedRowView["bpbelid"]}");
            }
        }
    }
}
