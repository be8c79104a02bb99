/*
 * Sets up a read-only inform window for open purchase orders and handles its print and refresh
 * commands. Init must run first: it fills the single lookup control, the table columns, the footer
 * buttons and two row styles. Rows whose lpsort lacks "0" get the group style, and rows whose
 * lpgrund contains "+" get the fore-colour style. Pressing DRUCKEN reads the first lookup-row
 * field as an integer and builds a VFPFUNC command string, which the base class executes before
 * focus moves to FoxPro. Refresh is delegated only when the current table already holds rows.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    /// <summary>
    /// Klasse für die Offenen Bestellungen
    /// </summary>
    internal sealed partial class EkofbestViewModel : BaseInformViewModel
    {
        #region Init
        /// <summary>
        /// Fills window, lookup, table and footer definitions; nothing here loads data.
        /// </summary>
        public override void Init(object parameter)
        {
            // The id must be set before the TableModel is built below, because that constructor
            // receives Window.Id.
            Window.Id = "ekofbest";
            Window.Title = Resources._twtekofbest;

            // Editing is switched off, so the list is display-only.
            User.CanEdit = false;

            // Exactly one lookup control, bound to "tabbea"; the print path later reads field 0 of
            // the lookup row.
            LookupControls = new List<ControlModel>
            {
                    new ControlModel("nBea", default(ControlTypeCode), Resources._tsg_12, "", null, false, null, null, null, 0, 1, 1, 1, false, true,
                        false, false, false, true, 0, "tabbea", false, null, true, "", null, null, true, false, 0, "0")
            };

            // Only the first two columns get explicit captions; lpekpreis uses the long
            // constructor with extra flags, and the euro column's caption joins a resource text
            // with the currency abbreviation.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                        new TableColumnModel(nameof(Column.XEKNAME), Resources._tsg_437),                                                   // Kunden
                        new TableColumnModel(nameof(Column.XKOHTEXT), Resources._tsg_429),                                                  // Hersteller
                        new TableColumnModel("xArtypAranummer"),                                                                            // Artikelnummer
                        new TableColumnModel("xArben"),                                                                                     // Artikelbezeichnung
                        new TableColumnModel("lpbelnr"),                                                                                    // Bestell-Nr.
                        new TableColumnModel("lbdatum"),                                                                                    // Bestell-Datum
                        new TableColumnModel("lpgrund"),                                                                                    // Grund
                        new TableColumnModel("xMenge"),                                                                                     // Menge
                        new TableColumnModel("lpekpreis", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "",
                            false, true, true, false, false, false, true),                                                                  // Wert
                        new TableColumnModel("lpwaehrung"),                                                                                 // Währung
                        new TableColumnModel("ff_xEkEur", dnI18n.Properties.Resources._tsg_165 + " " + DDve._ve006Waehrungskuerzel),         // EK in Euro
                        new TableColumnModel("lptermin")                                                                                    // Termin
                }
            };
            // Trennzeile nach Hersteller
            Table.SetStyle(ContentStyleCode.Group, oRow => !oRow.Field<string>("lpsort").Contains("0"));

            // Voraussichtlicher Termin
            Table.SetStyle(ContentStyleCode.ForeColor, oRow => oRow.Field<string>("lpgrund").Contains("+"));

            // The last string argument of each button equals a case label in
            // ButtonCommand_Execute.
            Window.FooterControls = new List<ControlModel>()
                {
                    new ControlModel(nameof(ButtonId.DRUCKEN), ControlTypeCode.Button, Resources._tsg_1470, "", null, false, null, null, null, 0, 1, 1, 1, false, true,
                        false, false, false, true, 0, "", false, null, true, "", null, "DRUCKEN"),
                    new ControlModel(nameof(ButtonId.EXPORTIEREN), ControlTypeCode.Button, Resources._tpbexportieren, "", null, false, null, null, null, 0, 1, 1, 1, false, true,
                        false, false, false, true, 0, "", false, null, true, "", null, "EXPORTIEREN", true, true),
                };
        }
        #endregion
        #region ButtonCommand_Execute
        /// <summary>
        /// Dispatches footer commands by their string id.
        /// </summary>
        protected override void ButtonCommand_Execute(object parameter)
        {
            // A non-string parameter becomes null here and is then ignored completely.
            string buttonId = parameter as string;

            if (buttonId != null)
            {
                switch (buttonId)
                {
                    case "DRUCKEN":
                        // Without a loaded view, a selected row and a lookup row, printing does
                        // nothing and shows no message.
                        if (Table.DataView != null && SelectedRowView != null && LookupRow != null)
                        {
                            // If the first lookup field does not parse as an integer, printing is
                            // skipped silently.
                            if (int.TryParse(LookupRow[0].ToString(), out int nBeaAlt))
                            {
                                // The filter text is a resource label followed by the number
                                // formatted with FormatNumberToString(3, 0).
                                string whereBlock = " " + Resources._tsg_1816 + " " + nBeaAlt.FormatNumberToString(3, 0);

                                // Aufruf VFP

                                #region VFP
                                string code = "VFPFUNC: bf.drucken_liste('umsbea'," + "''," + whereBlock;

                                // The assembled VFPFUNC string is handed to the base command
                                // handler in place of the button id.
                                base.ButtonCommand_Execute(code);
                                // Runs after the base call, so focus moves only once the print
                                // command has been passed on.
                                Services.WindowService.SetFocusToFoxPro();
                                #endregion VFP
                            }
                        }
                        break;
                    case "EXPORTIEREN":
                        break;
                    // Any other id goes to the base handler unchanged.
                    default:
                        if (buttonId != "DRUCKEN")
                            base.ButtonCommand_Execute(parameter);
                        break;
                }
            }
        }
        #endregion ButtonCommand_Execute
        #region RefreshCommand_Execute
        /// <summary>
        /// Avoids a refresh when nothing is loaded and instead shows the "no data" message.
        /// </summary>
        protected override void RefreshCommand_Execute(object parameter)
        {
            if (Table.DataView.Table.Rows.Count > 0)
                base.RefreshCommand_Execute(parameter);
            else
                Dialog.Message = Resources._t0094_keine_daten_vorhanden;
        }
        #endregion RefreshCommand_Execute
    }
}
