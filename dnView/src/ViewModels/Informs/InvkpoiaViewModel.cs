/*
 * Shows an information window of twelve columns filtered by the first value of the caller's
 * parameter, and lets the user send a selected row to BfService.Vk_Vorbestellen. Init sets up the
 * columns, greys rows with a blank bssammstat and adds detail and "VORBESTELLEN" buttons that
 * appear only on hover. ButtonCommand_Execute needs both a data view and a selected row. When
 * Vk_Vorbestellen returns true, the row is removed from the table, and "#DETAIL#" is passed on to
 * the base class.
 */
using dnI18n.Properties;
using dnView.ViewModels;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using pelveRel;
using System.Data;

namespace dnView.ViewModels.Informs
{
    internal class InvkpoiaViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "invkpoia";
            Window.Title = dnI18n.Properties.Resources._twtinvkpoia;

            // The window opens even when the filter yields no rows, and without a notice, so an
            // empty result still shows the table.
            CanShowViewWithEmptyRows = true;
            IsSilentWhenViewHasEmptyRows = true;

            // Built in a local and only assigned to Table once its columns and filter are set.
            TableModel tm = new TableModel(Window.Id);
            tm.Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("bpbelnr", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bsdatum", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),

                    new TableColumnModel("bsstatkz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bssammstat", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard: true),
                    new TableColumnModel("bpvkpreis", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard: true, valueFunc: (DataRow oRow) => pelveRel.FuncString.RowNtocG(oRow, "bpvkpreis", "arvkdez", false, false, false)),
                    new TableColumnModel("bswaehrung", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),

                    new TableColumnModel("bszb", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bpgrund", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("bpstueck", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true, valueFunc: (DataRow oRow) => pelveRel.FuncString.RowNtocG(oRow, "bpstueck", "ardez", false, false, false)),
                    new TableColumnModel("bskundennr", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),
                    new TableColumnModel("adname2", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard:true),

                    new TableColumnModel("bsbeakz", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, alwaysVisibleOutOfCard: true)

                };

            // Only the first parameter value is used as a filter here.
            tm.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);

            this.Table = tm;

            // The greyed style covers null, empty and whitespace-only bssammstat. The
            // "VORBESTELLEN" action accepts only a single space, so greyed rows with a null or
            // empty status are still not eligible.
            Table.SetStyle(
                
                ContentStyleCode.Greyed,
                (v) => string.IsNullOrWhiteSpace(v.Field<string>("bssammstat")));

            // Detail sends ButtonDetailCommand, and the second button sends the literal
            // "VORBESTELLEN" that the switch below matches. Its label is the localized text with
            // an underscore prepended.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel(
                    "BtnDetail",
                    ControlTypeCode.Button,
                    dnI18n.Properties.Resources._tpbdetail,
                    buttonCommand: ButtonDetailCommand,
                    visibleOnlyOnHover: true
                    ),

                new ControlModel(
                    "BtnVorbestellen",
                    ControlTypeCode.Button,
                    "_"+dnI18n.Properties.Resources._tpbvorbestellen,
                    buttonCommand: "VORBESTELLEN",
                    visibleOnlyOnHover: true
                    ),


            };
        }
        protected override void ButtonCommand_Execute(object parameter)
        {
            // With no data view or no selected row, every command is ignored, the detail command
            // included.
            if (Table.DataView != null && SelectedRowView != null)
            {

                // A parameter that is not a string becomes null here and falls to the default
                // case.
                switch (parameter as string)
                {
                    case "VORBESTELLEN":
                        // Only a status of exactly one space qualifies; "", null or two spaces do
                        // not.
                        if (SelectedRowView.Row.Field<string>("bssammstat") == " ")
                        {
                            DataRow row = SelectedRowView.Row;
                            // The second argument is bpbeltyp followed by bpbelnr formatted
                            // through FormatNumberToString(9). The row's bpbelid and bpposnr are
                            // also passed.
                            if (BfService.Vk_Vorbestellen(
                                row.GetInt("bpbelid"),
                                row.GetString("bpbeltyp") + row.GetInt("bpbelnr").FormatNumberToString(9),
                                true,
                                true,
                                row.GetInt("bpposnr"),
                                false,
                                false))
                            {
                                // Delete marks the row as Deleted, and AcceptChanges on the
                                // underlying DataTable then removes it for good. The row thus
                                // disappears from the view instead of lingering as a pending
                                // change.
                                row.Delete();
                                Table.DataView.Table.AcceptChanges();
                            }
                        }
                        break;
                    // Detail handling is left to the base class implementation.
                    case "#DETAIL#":
                        base.ButtonCommand_Execute(parameter);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
