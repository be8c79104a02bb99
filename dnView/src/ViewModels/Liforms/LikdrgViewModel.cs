/*
 * Configures a list view model with a date lookup control, computed cell text and a detail button.
 * Init fills the title and three filter values from the first three parameter values. When the
 * button is pressed, ButtonCommand_Execute builds a form command from the selected row and passes
 * it back through itself to the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;//for searching in visualtree
using System.Windows.Data;//for converter
using System.Windows.Media;//for searching in visualtree
using System.ComponentModel;//for celledit
using zaldeTra;
using pelveRel;
using solvaFen.Models;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using static pelveRel.Extensions;

namespace dnView.ViewModels.Liforms
{
    public sealed class LikdrgViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "likdrg";
            // The second parameter value is appended after a space even when it is empty, which
            // leaves a trailing space in that case.
            Window.Title = Resources._twtlikdrg + " "
                + ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            SelectedValueColumnNames = new StringCollection { "bpbelnr" };
            // Direct lookup is switched on together with a single date textbox whose label is a
            // fixed string, not a resource.
            CanDirectlyLookUp = true;
            LookupControls = new List<ControlModel>
            {
                new ControlModel("DatumAb", ControlTypeCode.TextboxDate,
                    "Ab Datum"),
            };
            // FuncCell computes the shown text from the row. bpbeltyp shows the BelegName from
            // RowBelBez with "V". Quantity and price cells are formatted by RowNtocG with a second
            // column, for example bpstueck with ardez. xGutschrift and xErfasst show bpmgut and
            // xWerkRg.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("bpbelnr"),
                    new TableColumnModel("bsdatum"),
                    new TableColumnModel("bpbeltyp")
                        { FuncCell = row => bfBelKalk.RowBelBez(row, "V", "bpbeltyp").BelegName },
                    new TableColumnModel("bsgara"),
                    new TableColumnModel("bpposnr"),
                    new TableColumnModel("bpstueck")
                        { FuncCell = oRow => FuncString.RowNtocG(oRow, "bpstueck", "ardez") },
                    new TableColumnModel("bpvkpreis")
                        { FuncCell = oRow => FuncString.RowNtocG(oRow, "bpvkpreis", "arvkdez") },
                    new TableColumnModel("bpwaehrung"),
                    new TableColumnModel("xGutschrift")
                        { FuncCell = oRow => FuncString.RowNtocG(oRow, "bpmgut", "ardez") },
                    new TableColumnModel("bsversend"),
                    new TableColumnModel("bszb"),
                    new TableColumnModel("xErfasst")
                        { FuncCell = oRow => FuncString.RowNtocG(oRow, "xWerkRg", "ardez") },
                },
            };
            // Filters are set after the table is built: the first value goes to FilterValue, the
            // second to FilterValue2, and the third is added as one entry to FilterValueList.
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            // The command parameter "bevkanz" is the key that ButtonCommand_Execute checks for.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnDetail", ControlTypeCode.Button,
                    Resources._tpbdetail, commandParameter: "bevkanz"),
            };
        }

        /// <summary>
        /// Any other parameter, and the detail key when no row is selected, goes straight to the
        /// base class.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string stringParameter && stringParameter == "bevkanz"
                && SelectedRowView != null)
            {
                // Builds a form command whose first argument is the quoted document key, type
                // followed by the number padded by FormatNumberToString(9), then the row's
                // document id.
                var bCommand = "form: bevkanz '"
                    + SelectedRowView["bpbeltyp"].ToString().Trim()
                    + $"{((int)SelectedRowView["bpbelnr"]).FormatNumberToString(9)}'"
                    + $", {SelectedRowView["bpbelid"]}";
                // The built command re-enters this method as a string other than "bevkanz", so it
                // skips this branch and goes to the base class.
                ButtonCommand_Execute(bCommand);
                // Without this return, the original "bevkanz" string would also reach the base
                // class after the built command.
                return;
            }
            base.ButtonCommand_Execute(parameter);
        }
    }
}
