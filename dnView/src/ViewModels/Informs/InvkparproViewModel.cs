/*
 * Shows an information window of fifteen columns filtered by two integer parameter values, and
 * offers an action on the selected row. Init defines the columns, several of which build their
 * display text from more than one field, styles some rows blue and adds two footer buttons that
 * appear only on hover. The first button sends freigebenCommand. ButtonCommand_Execute matches it,
 * reads a configured int, gets an IInvkparpro reader for this table through DDFactoryReadSelect
 * and passes it the selected DataRow with that int.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using pelveRel;
using pelveRel.DDFactory;
using System.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using dnView.Commands;

namespace dnView.ViewModels.Informs
{
    internal class InvkparproViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Command string shared by btnFreigeben and the switch in ButtonCommand_Execute; both must
        /// carry the same value or a click reaches no case.
        /// </summary>
        private string freigebenCommand = "#FREIGEBEN#";
        public override void Init(object parameter)
        {
            Window.Id = "invkparpro";
            Window.Title = dnI18n.Properties.Resources._twtinvkparpro;
            // Both filters are read as int and turned back into text, so 42 becomes "42". Several
            // columns compute their text: bpbeltyp joins type and number ("A" and 17 show as
            // "A17"), bsopk falls back to the decimal xoffen when bsopk is blank, and artyp joins
            // artyp and aranummer. bpvkpreis and bpstueck go through FuncString.RowNtocG together
            // with the arvkdez and ardez columns.
            Table = new TableModel("invkparpro")
            {

                FilterValue = ParameterService.GetFirstValueFromParamAsInt(parameter).ToString(),
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2).ToString(),
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("bpbeltyp", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, valueFunc:(v)=> v.Field<string>("bpbeltyp") + v.Field<int>("bpbelnr").ToString()),
                    new TableColumnModel("bsdatum", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bsstatkz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bssammstat", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bsfaellig", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bsopk", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, valueFunc:(v)=> !string.IsNullOrWhiteSpace(v.Field<string>("bsopk")) ? v.Field<string>("bsopk") : v.Field<decimal>("xoffen")),
                    new TableColumnModel("bpvkpreis", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, valueFunc:(v)=> FuncString.RowNtocG(v, "bpvkpreis", "arvkdez", false, false, false)),
                    new TableColumnModel("bswaehrung", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bszb", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bpgrund", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bpstueck", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, valueFunc:(v) => FuncString.RowNtocG(v, "bpstueck", "ardez", false, false, false)),
                    new TableColumnModel("bsbeakz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bppkz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("artyp", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, valueFunc: (v) => v.Field<string>("artyp")  + v.Field<string>("aranummer")  ),
                    new TableColumnModel("xArben", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),

                }

            };
            // Blue small font for rows whose bpbeltyp is a substring of "[AB]". "A", "B", "AB" and
            // either bracket character match, while "C" or "BA" do not.
            Table.SetStyle(
                ContentStyleCode.SmallFontBlue,
                (v) => "[AB]".Contains(v.Field<string>("bpbeltyp")));

            // btnFreigeben carries freigebenCommand into ButtonCommand_Execute, and btnDetail
            // carries ButtonDetailCommand.
            Window.FooterControls = new List<ControlModel>
                {
                    new ControlModel(
                        "btnFreigeben",
                        ControlTypeCode.Button,
                        dnI18n.Properties.Resources._tpbzahlungfreigeben,
                        buttonCommand: freigebenCommand,
                        visibleOnlyOnHover: true
                        ),
                    new ControlModel(
                        "btnDetail",
                        ControlTypeCode.Button,
                        dnI18n.Properties.Resources._tpbdetail,
                        buttonCommand: ButtonDetailCommand,
                        visibleOnlyOnHover: true
                        ),
                };
        }

        /// <summary>
        /// Sealed, so subclasses cannot change how these command strings are routed. A parameter
        /// that is not a string does nothing.
        /// </summary>
        protected sealed override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string stringValue)
            {
                switch (stringValue)
                {
                    case string value when value == freigebenCommand:
                        // The configured value is read anew on each click and handed to the call
                        // below.
                        int value2226VkParProFreigabeZb = ExeStart.DDve._ve2226VkParProFreigabeZb;

                        // Without a selected row the click does nothing.
                        if (SelectedRowView != null && !string.IsNullOrWhiteSpace(value2226VkParProFreigabeZb.ToString()))
                        {
                            // A reader is created for this table's name on each click and cast to
                            // IInvkparpro so that ZurZahlungFreigeben can be called on it.
                            IInvkparpro invkparpro = DDFactoryReadSelect.CreateReadSelect(Table.Name) as IInvkparpro;

                            DataRow drow = SelectedRowView.Row;
                            invkparpro.ZurZahlungFreigeben(drow, value2226VkParProFreigabeZb);

                            // Raising the change for SelectedRowView lets bindings on the
                            // selection pick up whatever the call wrote into the row.
                            OnPropertyChanged(nameof(SelectedRowView));
                        }

                        break;
                }
            }
        }
    }
}
