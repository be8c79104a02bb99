/*
 * Builds a tab over VKRABATT rows for a project passed in as a text parameter, using the
 * "invkrabpr" filter. Init defines the grid and form and then wires three callbacks. On a row
 * change, the caption is updated and vrbetrag is locked when vridnr is not positive. On a field
 * change, vridnr and vrvanummer are checked. After a save, the display text vrvatext is refreshed
 * from the "kundenan" read. Last, the title is extended with the project name, or the tab is made
 * silent when no project is given.
 */
using pelveRel;
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Factories;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabInvkrabprViewModel : BaseTabViewModel {
        public override void Init(object parameter) {
            Window = new WindowModel("TABINVKRABPR", Resources._twtliprojpr);

            // The same string serves as the table filter and as the project key for the title
            // lookup at the end.
            string filterProj = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table = new TableModel("VKRABATT") {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("vrkdnummer", ""),
                    new TableColumnModel("adname2", ""),
                    new TableColumnModel("vrkdkat", ""),
                    new TableColumnModel("vrtyp", ""),
                    new TableColumnModel("aranummer", ""),
                    new TableColumnModel("arben", ""),
                    new TableColumnModel("vrbetrag", ""),
                    new TableColumnModel("vrek2betr", ""),
                    new TableColumnModel("vrabrbasis", ""),
                    new TableColumnModel("vrbewstk", ""),
                    new TableColumnModel("kkkat", ""),
                    new TableColumnModel("vrvatext", "")
                },
                FilterValue = filterProj,
                FilterValue2 = "invkrabpr"
            };
            ViewControls = new List<ControlModel> {
                new ControlModel("vrkdnummer"),
                new ControlModel("vrvanummer"),
                new ControlModel("vrkdkat"),                
                new ControlModel("vridnr"),
                new ControlModel("vrbetrag"),
                new ControlModel("vrek2betr"),
                new ControlModel("vrabrbasis"),
                new ControlModel("vrbewstk"),
                ControlModelFactory.GetDatePanelModel("vrdatumv", "vrdatumb")
            };
            // The caption joins user and update time with a space, unlike the tab used in the
            // vkrabatt price tab. vrbetrag is locked whenever vridnr is 0 or negative.
            AfterCurrentRowIsChanged = () => {
                Window.RightContentAdditionalCaption = CurrentRow.Field<string>("vruser") + " " + CurrentRow.Field<DateTime?>("updtime");

                SetDisablingState(CurrentRow.Field<int>("vridnr") <= 0, "vrbetrag");
            };
            AfterDataColumnIsChanged = e => {
                // Column names are lowercased, so the cases match whatever casing the table uses.
                switch (e.Column.ColumnName.ToLower()) {
                    case "vridnr":
                        // ProposedValue is the new value, which has not yet been committed. For
                        // example, setting vridnr to 0 locks vrbetrag and resets it to 0, so no
                        // amount is kept without a positive vridnr.
                        bool isDisabled = (int)e.ProposedValue <= 0;
                        SetDisablingState(isDisabled, "vrbetrag");
                        if (isDisabled)
                        {
                            CurrentRow.SetField("vrbetrag", decimal.Zero);
                        }
                        break;
                    // A vrvanummer other than "0" is rejected while vrkdnummer is 0. The user sees
                    // the message and the field is set back to 0.
                    case "vrvanummer" when (string)e.ProposedValue !="0" && e.Row.Field<int>("vrkdnummer") == 0:
                        Dialog.Message = Resources._tsg_167 + " > 0";
                        CurrentRow.SetField("vrvanummer", 0);
                        break;
                }
                // Runs after every column change, including columns that match no case, so the
                // view re-reads the current row each time.
                RaiseCurrentRowPropertyChangedEvent();
            };
            AfterSaveCommandIsExecuted = () => {
                // The row of the selected view receives the text, and the number is read from
                // CurrentRow.
                DataRow dr = SelectedRowView.Row;
                const string field = "vrvatext";
                DDretString name = DDFactoryRead.CreateRead("kundenan")?.fGetName(CurrentRow.GetInt("vrvanummer"));
                // A missing reader or name gives an empty string instead of null.
                dr.SetField(field, name is null ? string.Empty : (string)name);
            };

            // No project parameter means the tab runs silently, and the title is left unchanged.
            if (string.IsNullOrWhiteSpace(filterProj))
            {
                IsSilent = true;
            }
            else if(filterProj.All(char.IsDigit))
            {
                // Only an all-digit filter is looked up in "koproj". If the name is blank, the raw
                // filter is shown, so "123" without a name gives "<title> - 123". A filter that is
                // neither blank nor all digits leaves the title as it is.
                string projName = (string)DDFactoryRead.CreateRead("koproj")?.fGetName(System.Convert.ToInt32(filterProj));
                Window.Title += " - " + (string.IsNullOrWhiteSpace(projName) ? filterProj : projName) ;
            }            
        }
    }
}
