/*
 * Sets up an inform window that lists rows of differing kinds, told apart by xZeilenTyp, and acts
 * on the row the user selects. Init reads XML elements from the call parameters to build the title
 * and to decide whether extra infos are visible. It then defines the lookup control, columns,
 * styles, filters and footer buttons, plus a callback that runs after the table loads. That
 * callback and the footer buttons share the captured extraInfosVisible flag. ButtonCommand_Execute
 * reacts to the two button values that Init assigns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Informs;

internal class InvkverfViewModel : BaseInformViewModel
{
    public override void Init(object parameter)
    {
        // Set before the TableModel is built, because the table is constructed with Window.Id.
        Window.Id = "invkverf";
        Window.LayoutSize = LayoutSizeCode.HalfHorizontal;
        // Only the first parameter's "lbbelnr" element is read here, and only whether it is blank
        // matters below.
        var filterValue = FuncString
            .XmlGetElem(ParameterService.GetFirstValueFromParamAsString(parameter), "lbbelnr").Result;
        // The second parameter is parsed twice, once per element, and both results are used only
        // in the title.
        var filterValue2 = FuncString
            .XmlGetElem(ParameterService.GetValueFromParamByNumberAsString(parameter, 2), "aranummer",
                XmlArea.Element).Result;
        var filterValue3 = FuncString
            .XmlGetElem(ParameterService.GetValueFromParamByNumberAsString(parameter, 2), "arben",
                XmlArea.Element).Result;
        // A non-blank "lbbelnr" shows the "uebernehmen" button and suppresses the header info box
        // after loading.
        var extraInfosVisible = !string.IsNullOrWhiteSpace(filterValue);
        // If the elements are "A" and "B", the title reads "<title> - A - B"; an empty element
        // leaves an empty gap between dashes.
        Window.Title = Resources._twtinvkverf + " - " + filterValue2 + " - " + filterValue3;
        CanDirectlyLookUp = true;
        LookupControls = new List<ControlModel>
        {
            new("bestTermine", ControlTypeCode.DropDown, Resources._tsg_3073, ""),
        };
        Table = new TableModel(Window.Id)
        {
            Columns =
            [
                new TableColumnModel("xZeilenTyp", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                new TableColumnModel("xStamm", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                new TableColumnModel("xName", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                new TableColumnModel("xBelNr", Resources._tsg_40, ControlTypeCode.Text, HorizontalAlignment.Stretch),
                new TableColumnModel("xBelDatum", "", ControlTypeCode.Date, HorizontalAlignment.Stretch),
                new TableColumnModel("xTermArt", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                new TableColumnModel("xKdBelNr", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                new TableColumnModel("xStueck", "", ControlTypeCode.Text, HorizontalAlignment.Stretch,
                    getCellContent: oRow => FuncString.RowNtocG(oRow, "xStueck", "xDez")),
                new TableColumnModel("xDatum", "", ControlTypeCode.Date, HorizontalAlignment.Stretch),
                new TableColumnModel("xStKum", "", ControlTypeCode.Text, HorizontalAlignment.Stretch,
                    getCellContent: oRow => FuncString.RowNtocG(oRow, "xStKum", "xDez")),
                new TableColumnModel("xText", Resources._tsg_106, ControlTypeCode.Text, HorizontalAlignment.Stretch),
            ],
        };
        // The xInAbw column is appended only when LizLeft returns true for either name; otherwise
        // the table keeps its eleven columns.
        if (ExeStart.DDdspath.LizLeft("pellevan") || ExeStart.DDdspath.LizLeft("IXTELOR"))
        {
            Table.Columns.Add(new TableColumnModel("xInAbw", "", ControlTypeCode.Text, HorizontalAlignment.Stretch,
                getCellContent: oRow => FuncString.RowNtocG(oRow, "xInAbw", "xDez")));
        }

        // Row styles are keyed on xZeilenTyp: "A" gets Normal and "EK" gets HighLight, while other
        // kinds get no row rule here.
        Table.SetStyle(ContentStyleCode.Normal, oRow => oRow.Field<string>("xZeilenTyp") == "A");
        Table.SetStyle(ContentStyleCode.HighLight, oRow => oRow.Field<string>("xZeilenTyp") == "EK");

        // This is a column-level rule that styles only the xStueck cell, and only when its value
        // is above zero.
        Table.SetStyle(ContentStyleCode.Normal, oRow => oRow.Field<decimal>("xStueck") > 0, TableElementCode.Column,
            "xStueck");

        // No condition is passed, and the rule names two columns at once.
        Table.SetStyle(ContentStyleCode.Italic, null, TableElementCode.Column, "xDatum", "xStKum");
        // The filters take the raw parameter strings, not the elements extracted above.
        Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
        Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
        Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
        // The button values "uebernehmen" and "bevkanz" are the strings that ButtonCommand_Execute
        // matches.
        Window.FooterControls =
        [
            new ControlModel("btnUebernehmen", ControlTypeCode.Button, Resources._tpbuebernahme, value: "uebernehmen",
                isHiddenByFilter: !extraInfosVisible),
            new ControlModel("btnDetail", ControlTypeCode.Button, Resources._tpbdetail, value: "bevkanz"),
        ];
        AfterTableIsLoaded = () =>
        {
            var maxDate = "";
            if (extraInfosVisible)
            {
                // With extra infos visible, the header keeps whatever it had and no date is shown.
                return;
            }

            // A null or unparsable ZusatzWert leaves maxDate empty, so the header still appears
            // with an empty value.
            if (DateTime.TryParse(DorteRexSelect.ZusatzWert?.ToString(), out var dMaxDateTime))
            {
                maxDate = dMaxDateTime.ToShortDateString();
            }

            HeaderInfoBox =
            [
                Resources._tsg_1209 + ": ",
                new InfoModel(maxDate, ContentStyleCode.SmallNormal),
            ];
        };
    }

    protected override void ButtonCommand_Execute(object parameter)
    {
        // Both buttons need a selected row, even though "uebernehmen" reads nothing from it.
        if (SelectedRowView == null)
        {
            return;
        }

        if (parameter is "uebernehmen")
        {
            // A null ZusatzWert yields an empty selection; otherwise the date is formatted as a
            // short date in the current culture.
            DorteRexSelect.SelectedValue = DorteRexSelect.ZusatzWert != null
                ? ((DateTime)DorteRexSelect.ZusatzWert!).ToShortDateString()
                : string.Empty;
        }
        else if (parameter is "bevkanz")
        {
            // Only "EK" and "VK" rows open a form; any other row type does nothing.
            if ((string)SelectedRowView["xZeilenTyp"] == "EK")
            {
                // Without the permission flag a warning is set, DialogResult becomes true and no
                // form opens.
                if (!ExeStart.DDvbkenn._vb_vkplb)
                {
                    Dialog.Warning = Resources._t0181_keine_berechtigung_fuer_funktion;
                    DialogResult = true;
                    return;
                }

                // If JoinColumnsAsString gives "X", xBelTyp is "R" and xBelNr is 123, the command
                // is "form: beekanz 'XR', 123".
                base.ButtonCommand_Execute(
                    $"form: beekanz '{SelectedRowView.Row.JoinColumnsAsString()}{SelectedRowView["xBelTyp"]}', {SelectedRowView["xBelNr"]}");
            }
            else if ((string)SelectedRowView["xZeilenTyp"] == "VK")
            {
                // "VK" rows open the bevkanz form with the same argument layout, but without the
                // permission check.
                base.ButtonCommand_Execute(
                    $"form: bevkanz '{SelectedRowView.Row.JoinColumnsAsString()}{SelectedRowView["xBelTyp"]}', {SelectedRowView["xBelNr"]}");
            }
        }
    }
}
