/*
 * Sets up the grid and detail form for the "liefwkz" window: eleven columns, three of them
 * mandatory, and detail controls that include one from/to date panel. For users who cannot save,
 * the amount in lwabbetrag is blanked in the form. Each time the current row changes, the amount
 * is moved into lwbetragsave and set to zero, and the moved value is shown as extra text beside
 * the field. Before the next row change it is copied back, so the row's data is restored.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;

using pelveRel.DDFactory;

using fenvoBex;

using garraTro;

using dnI18n.Properties;

using dnView.Factories;
using dnView.Services;

using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabLiefwkzViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            SetClassFile("C:\\Users\\developer\\Source\\Repos\\dnMention\\dnView\\ViewModels\\Tables\\TabLiefwkzViewModel.cs");
            Window = new WindowModel("liefwkz", "Tabelle Werbekostenzuschuss", "", "", "");
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("lwhkenn"),
                    new TableColumnModel("kohtext"),
                    new TableColumnModel("aranummer", MandatoryField: true),
                    new TableColumnModel("arben"),
                    new TableColumnModel("lwlfnummer", MandatoryField: true),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("lwbetrag", MandatoryField: true),
                    new TableColumnModel("lwproz"),
                    new TableColumnModel("lwdvon"),
                    new TableColumnModel("lwdbis"),
                    new TableColumnModel("lwabbetrag"),
                }
            };
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("lwhkenn"),
                new ControlModel("lwidnr"),
                new ControlModel("lwlfnummer"),
                new ControlModel("lwlflist"),
                new ControlModel("lwbetrag"),
                new ControlModel("lwwaehrung"),
                new ControlModel("lwproz", Unit: "%"),
                new ControlModel("lweink"),
                new ControlModel("lwukey1"),
                new ControlModel("lwukey2"), 
                ControlModelFactory.GetDatePanelModel("lwdvon", "lwdbis"),
                new ControlModel("lwabbetrag", Label: Resources._tsg_463),
                new ControlModel("lwnotizen"),
            };

            // Example for a user without save rights: an lwabbetrag of 120.00 becomes 0,
            // lwbetragsave holds 120.00, and the extra text reads the _tsg_300 resource followed
            // by ": 120.00". Users who can save see the row unchanged.
            AfterCurrentRowIsChanged = () =>
            {
                if (!User.CanSave)
                {
                    CurrentRow.SetField("lwbetragsave", CurrentRow.Field<decimal>("lwabbetrag"));
                    CurrentRow.SetField("lwabbetrag", decimal.Zero);
                    ChangeAdditionalText(Resources._tsg_300 + ": " + CurrentRow.Field<decimal>("lwbetragsave").ToString(), "lwabbetrag");
                }
            };

            // A new record has no moved amount, so the extra text is reset to zero rather than
            // keeping the value from the previous row.
            AfterNewCommandIsExecuted = () =>
            {
                ChangeAdditionalText(Resources._tsg_300 + ": 0", "lwabbetrag");
            };

        }

        protected override void UpdateDynamicDataRowValuesBeforeCurrentRowChange(DataRow dataRow)
        {
            // Copies the moved amount back onto CurrentRow. A zero in lwbetragsave is skipped,
            // which leaves alone rows whose amount was never moved or was zero.
            if (CurrentRow != null && CurrentRow.Field<decimal>("lwbetragsave") != decimal.Zero)
            {
                CurrentRow.SetField("lwabbetrag", CurrentRow.Field<decimal>("lwbetragsave"));
            }
        }

    }

}
