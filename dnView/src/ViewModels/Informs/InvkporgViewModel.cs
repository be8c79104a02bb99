/*
 * Init sets up a window for one customer or supplier from the call parameter. It builds the title
 * from parameters 1, 2 and 4, adds four search controls inside a wrap panel and builds a table
 * whose columns partly depend on flags. It sets two filters from parameters 1 and 3 and adds a
 * footer button. That button sends the key "bevkanz", which ButtonCommand_Execute matches and
 * turns into a form command built from the selected row.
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
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public sealed class InvkporgViewModel : BaseInformViewModel
    {
        #region Methoden

        public override void Init(object parameter)
        {
            Window.Id = "invkporg";

            // überschrift
            int iKundennummerUnformatiert = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // A non-zero parameter 4 chooses the numbered title form; zero falls back to the name
            // lookup on parameter 1.
            int iLieferantennummerUnformatiert = ParameterService.GetValueFromParamByNumberAsInt(parameter, 4);
            string? kundenlieferantenstr;
            if (iLieferantennummerUnformatiert != 0)
            {
                // Parameter 2 is read only in this branch; a blank value makes fGetName on
                // parameter 1 supply the text, so 1234 with a blank s2 gives "1234 - " followed by
                // that name.
                string s2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
                kundenlieferantenstr = iLieferantennummerUnformatiert + " - " +
                    (!string.IsNullOrWhiteSpace(s2) ? s2 : (string)pelveRel.DDFactory.DDFactoryRead.CreateRead("ael", "", "").fGetName(iKundennummerUnformatiert));
            }
            else
            {
                // The result may be null; string concatenation treats null as empty, so the title
                // would then end in " - ".
                kundenlieferantenstr = (string?)pelveRel.DDFactory.DDFactoryRead.CreateRead("ael", "", "").fGetNamePlus(iKundennummerUnformatiert);
            }

            Window.Title = Resources._twtvkporg + " - " + kundenlieferantenstr;

            // The wrap panel is the only top-level lookup control; the date pickers and toggles
            // are its children.
            LookupControls =
            [
                new ControlModel("WrapPanelAlleSuchcontrols", ControlTypeCode.WrapPanel, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false,
                    [
                        new ControlModel("DatumVon", ControlTypeCode.Datepicker, Resources._tsg_275, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, DateTime.Now.AddDays(-ExeStart.DDve._ve121ZeitraumfuerSucheinRechnungen)),
                        new ControlModel("DatumBis",     ControlTypeCode.Datepicker, Resources._tsg_276, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, DateTime.Now),
                        new ControlModel("xAlleKunden",  ControlTypeCode.BoolToggle, Resources._tcballekunden, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, null),
                        new ControlModel("xMitGutschriften", ControlTypeCode.BoolToggle, Resources._tsg_3962, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, null, true, false, 0, true)
                    ],
                    true, "", null, null, true, false, 0, null)
            ];

            Table = new TableModel(Window.Id)
            {
                Columns =
                [
                    new TableColumnModel("bpbelnr", "",ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel(ExeStart.DDve._ve655VKSuchenBelegeEdatum ? "bsedatum" : "bsdatum", "",ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("bpbeltyp", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, calcFunc: (row) => bfBelKalk.RowBelBez(row, "VK", "bpbeltyp", "", "").BelegName),
                    new TableColumnModel("bsbeakz", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("bpgrund", "", ControlTypeCode.Text, HorizontalAlignment.Stretch),
                    new TableColumnModel("bpstueck", "", ControlTypeCode.Text, HorizontalAlignment.Stretch, calcFunc: (row) => FuncString.RowNtocG(row, "bpstueck", "ardez"))
                ]
            };

            if (ExeStart.DDvbkenn._vb_vkpev)
            {
                // Appended before the AddRange below, so when the flag is on xEkpreis sits between
                // bpstueck and bpvkpreis and every later column moves one place right.
                Table.Columns.Add(new TableColumnModel("xEkpreis", "", ControlTypeCode.Text, HorizontalAlignment.Stretch));
            }

            ((List<TableColumnModel>)Table.Columns).AddRange(
                [
                    new TableColumnModel("bpvkpreis", "", ControlTypeCode.Text,       HorizontalAlignment.Stretch),
                    new TableColumnModel("bpwaehrung", "", ControlTypeCode.Text,      HorizontalAlignment.Stretch),
                    new TableColumnModel("xrohproz", "", ControlTypeCode.Text,        HorizontalAlignment.Stretch),
                    new TableColumnModel("bskundennr", "", ControlTypeCode.Text,      HorizontalAlignment.Stretch),
                    new TableColumnModel("adname2", "",ControlTypeCode.Text,          HorizontalAlignment.Stretch)
                ]);

            // The filter uses parameter 1 after it has passed through int, so it is the plain
            // number text; parameter 3 goes to the second filter.
            Table.FilterValue = iKundennummerUnformatiert.ToString();
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);

            // The "bevkanz" argument is the key that the switch in ButtonCommand_Execute matches
            // to open the detail form.
            Window.FooterControls =
            [
                new ControlModel("btnDetail", ControlTypeCode.Button, Resources._tpbdetail, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, true, "", null, "bevkanz", true, false, 0, null)
            ];
        }

        /// <summary>
        /// Only "bevkanz" with a selected row is handled; every other key, or no selection, does
        /// nothing, and the base handler is not called.
        /// </summary>
        protected override void ButtonCommand_Execute(object? parameter)
        {
            switch (parameter as string)
            {
                case "bevkanz" when SelectedRowView is not null:
                    // The command joins the row's columns with bpbelnr in quotes and then adds
                    // bpbelid; joined text ABC, bpbelnr 4711 and bpbelid 9 give "form: bevkanz
                    // 'ABC4711', 9".
                    base.ButtonCommand_Execute($"form: bevkanz" +
                                               $" '{SelectedRowView.Row!.JoinColumnsAsString()}{SelectedRowView["bpbelnr"]}'," +
                                               $" {SelectedRowView["bpbelid"]}");
                    break;
            }
        }

        #endregion Methoden
    }
}
