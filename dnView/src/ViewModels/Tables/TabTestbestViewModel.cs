/*
 * Sets up the test order tab: it reads an integer from the first parameter value and uses it to
 * filter the "testbest" read and the table, and, when it is positive, to add a looked-up name to
 * the window captions. It then builds the table columns and input controls with defaults. It also
 * registers callbacks that switch the User flags between a browsing state (quit and confirm
 * allowed) and an editing state (save and cancel allowed). Before each save, the row gets the
 * mandant, the save time and date, and the workstation.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Models;
using solvaFen.Enums;
using pelveRel.DDFactory;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// View Model fuer <see cref="Views.Tables.TabTestbestView"/>
    /// Testbestellung für Ausnahmearten und Testbestellungen von Kunden
    /// </summary>
    public sealed class TabTestbestViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Eintragung für Testbestellung
        /// </summary>
        /// <param name="parameter">Parameter für EditField</param>
        public override void Init(object parameter)
        {
            SetClassFile();
            Window = new WindowModel("tabtestbest", Resources._tmzbetst);
            var infoTesttext = "";
            // A value of 0 gives an empty filter value; any other number is turned into text, e.g.
            // 42 becomes "42".
            var adnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string filterWert = adnr == 0 ? "" : adnr.ToString();
            string filterName = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            User.IsAllowedToDelete = true;
            User.IsAllowedToDrucken = true;
            IsDialog = false;
            User.CanSelect = false;

            // UI bearbeiten (dynamisch über ViewControls)
            User.CanConfirm = true;
            User.CanQuit = true;
            // Only positive values trigger the name lookup, so a value of -5 still filters by "-5"
            // but leaves the captions unchanged.
            if (adnr > 0)
            {
                var ddArbez = DDFactoryRead.CreateRead("ael");
                infoTesttext = (string)ddArbez.fGetNamePlus(adnr);
                // Nothing is appended when the lookup returns empty text, so captions never end in
                // " ()".
                if (infoTesttext != "")
                {
                    // With a name such as "Muster", the title becomes "<title> (Muster)"; the
                    // right caption gets the same suffix.
                    Window.Title = Window.Title + " (" + infoTesttext + ")";
                    Window.RightContentCaption = Window.RightContentCaption + " (" + infoTesttext + ")";
                }
            }

            // READ
            DorteRex = DDFactoryRead.CreateRead("testbest", filterWert);

            // INIT Controls
            Table = new TableModel(DorteRex.ecDbTabName, "", null, null, filterWert)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("tbidnr", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "AelAridAranummerConverter")
                },
            };
            // The "arben" column is only added to unfiltered tables (value 0), and it comes after
            // tbidnr and before xArtypAranummer.
            if (adnr == 0) {
                Table.Columns.Add(new TableColumnModel("arben"));
            }
            Table.Columns.Add(new TableColumnModel("xArtypAranummer"));
            Table.Columns.Add(new TableColumnModel("tbmenge"));
            Table.Columns.Add(new TableColumnModel("tbdatum", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "DateTimeToShortDateTimeStringConverter"));
            Table.Columns.Add(new TableColumnModel("tbrdatum", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "DateTimeToShortDateTimeStringConverter"));
            Table.Columns.Add(new TableColumnModel("tbbeakz"));
            Table.Columns.Add(new TableColumnModel("kobname")); // Kunde
            // This is the default quantity 1.000 for the tbmenge control below; tbidnr is
            // read-only whenever a filter value is set.
            const decimal menge1M = 1.000M;


            // Eingabecontrols in View View
            ViewControls = new List<ControlModel>
            {
                new ControlModel("tbidnr", infoText: infoTesttext, isReadOnly: adnr != 0),
                new ControlModel("tbmenge", isStretched: false, dto:  menge1M),
                new ControlModel("tbdatum", isStretched: false, dto: DateTime.Now),
                new ControlModel("tbwszeit", ctrlTypeCode: ControlTypeCode.Time, dto: DateTime.Now.ToString("HHmm")),
                new ControlModel("tbrdatum", isStretched: false),
                new ControlModel("tbbeakz", dto: ExeStart.DDws._wsbnummer),
                new ControlModel("arben", isWithButton: true, colspan: 1),
                new ControlModel("tbnotizen", dto: null, colspan: 1, rowspan: 5)
            };

            // REGISTER EVENT
            BeforeSaveCommandIsExecuted = () =>
                {
                    // These fields are set here, when saving, and not from controls, so they
                    // always reflect the saving mandant, workstation and moment.
                    CurrentRow["tbmankey"] = ExeStart.DDman.nAktiverMandant;
                    // The "HHmm" format turns 14:05 into "1405", the same format as the tbwszeit
                    // default.
                    CurrentRow["tbzeit"] = DateTime.Now.ToString("HHmm");
                    CurrentRow["tbwsdatum"] = DateTime.Now;
                    CurrentRow["tbwsname"] = ExeStart.DDdspath._dWorkStation;
                };
            // Editing allows save and cancel and blocks quit and confirm until a save or close
            // restores them.
            AfterEditCommandIsExecuted = () =>
                {
                    User.CanCancel = true;
                    User.CanSave = true;
                    User.CanQuit = false;
                    User.CanConfirm = false;
                };
            // A new row switches to the same editing state as Edit.
            AfterNewCommandIsExecuted = () =>
                {
                    User.CanCancel = true;
                    User.CanSave = true;
                    User.CanQuit = false;
                    User.CanConfirm = false;
                    // The tbwszeit default was captured when Init ran, so it is refreshed here;
                    // otherwise a new row would get the time the tab was opened.
                    foreach (var viewControlModel in ViewControls)
                    {
                        if (viewControlModel.Name == "tbwszeit") viewControlModel.DefaultValue = DateTime.Now.ToString("HHmm");
                    }
                };
            // Closing restores the browsing state that Init sets up (quit and confirm allowed),
            // with save and cancel disabled.
            AfterClosingCommandIsExecuted = () =>
                {
                    User.CanCancel = false;
                    User.CanSave = false;
                    User.CanQuit = true;
                    User.CanConfirm = true;
                };
            // Saving returns to the same browsing state as closing.
            AfterSaveCommandIsExecuted = () =>
                {
                    User.CanCancel = false;
                    User.CanSave = false;
                    User.CanQuit = true;
                    User.CanConfirm = true;
                };
            AfterDruckenCommandIsExecuted = () =>
                {
                    // Printing runs the "testbest" form through the shared button command path.
                    ButtonCommand_Execute("form: testbest 'dnMention'");
                };
        }
    }
}
