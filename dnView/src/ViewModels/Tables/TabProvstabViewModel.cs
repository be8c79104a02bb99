/*
 * Builds the window, grid and edit-form layout for the provstab table each time Init runs. The
 * window is keyed by a name and takes its title from the resource class, the grid gets eight
 * columns, and the form is a list of controls grouped under three header rows. Init never reads
 * its parameter, so every call builds the same layout and replaces what Window, Table and
 * ViewControls held before.
 */
using System.Collections.Generic;
using System.Windows;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables {
    using I18n = dnI18n.Properties.Resources;
    public sealed class TabProvstabViewModel : BaseTabViewModel {

        public override void Init(object parameter) {
            Window = new WindowModel(
                "tabprovstab",
                I18n._twtprovstab
            );

            // The grid lists only psdatumbis, while the form edits both psdatumab and psdatumbis
            // as a pair.
            Table = new TableModel(
                "provstab"
            ) {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("xArtypAranummer"),
                    new TableColumnModel("pskat"),
                    new TableColumnModel("psherst"),
                    new TableColumnModel("psbea"),
                    new TableColumnModel("psgruppe"),
                    new TableColumnModel("psdatumbis"),
                    new TableColumnModel("psbetrag"),
                    new TableColumnModel("psprozent")
                }
            };

            // Header rows span two columns, and two of them use literal text instead of resource
            // entries. The two date controls name each other through bindingControlName, with
            // dateRangePart 1 on psdatumab and 2 on psdatumbis, so renaming either one means
            // changing both entries.
            ViewControls = new List<ControlModel> {
                new ControlModel("Nummer oder Hersteller und/oder G-Bereich angeben", ControlTypeCode.Header, columnSpan: 2),
                new ControlModel("PanelpskatUndpsidnr", ControlTypeCode.StackPanelHorizontal, children: new List<ControlModel> {
                    new ControlModel("pskat", isReadOnly: true),
                    new ControlModel("psidnr")
                }),
                new ControlModel("psherst"),
                new ControlModel("psgruppe"),
                new ControlModel("psbea"),
                new ControlModel("psnurbea"),
                new ControlModel(I18n._tcbimpweiteredaten, ControlTypeCode.Header, columnSpan: 2),
                new ControlModel("PanelDatumVonBis", ControlTypeCode.StackPanelHorizontal, children: new List<ControlModel> {
                    new ControlModel("psdatumab", bindingControlName: "psdatumbis", dateRangePart: 1),
                    new ControlModel("psdatumbis", bindingControlName: "psdatumab", dateRangePart: 2)
                }),
                new ControlModel("pskomp"),
                new ControlModel("Betrag ODER Prozentsatz angeben", ControlTypeCode.Header, columnSpan: 2),
                new ControlModel("psbetrag"),
                new ControlModel("psprozent")
            };
        }
    }
}
