/*
 * Configures the view for the KOMANDAUF table with six grid columns. Init is the only method.
 * Besides the window and the table, it builds the edit controls in a local list and then assigns
 * that list. kmamandvon and kmamandzu are nested as children of a panel control named
 * PanelMandVonBis, while the other four fields stand alone in the form.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary> Verwaltung der Aufschläge zwischen Mandanten </summary>
    public sealed class TabMandaufViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The same resource string _twttabmandauf fills both text slots of the window model,
            // whereas the other table views here pass a separate _tsg entry for the second slot.
            Window = new WindowModel("TABMANDAUF", dnI18n.Properties.Resources._twttabmandauf, string.Empty, dnI18n.Properties.Resources._twttabmandauf, string.Empty);
            Table = new TableModel("KOMANDAUF")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kmamandvon"),
                    new TableColumnModel("kmamandzu"),
                    new TableColumnModel("kmaidnr"),
                    new TableColumnModel("kmakat"),
                    new TableColumnModel("kmaaufproz"),
                    new TableColumnModel("kmaaufbetr")
                }
            };

            // The panel has ControlTypeCode.Panel, and its child list is the last constructor
            // argument. kmamandvon inside the panel takes the same long argument set as lfnummer
            // and komakey in the other views.
            List<ControlModel> controls = new List<ControlModel>
            {
                new ControlModel("PanelMandVonBis", ControlTypeCode.Panel, null, string.Empty, null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, string.Empty, false,
                    new List<ControlModel>
                    {
                        new ControlModel("kmamandvon", default(ControlTypeCode), null, string.Empty, null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                        new ControlModel("kmamandzu")
                    }
                ),
                new ControlModel("kmaidnr"),
                new ControlModel("kmakat"),
                new ControlModel("kmaaufproz"),
                new ControlModel("kmaaufbetr")
            };

            // The controls are assigned only after the whole tree, including the nested panel, has
            // been built.
            ViewControls = controls;
        }
    }
}
