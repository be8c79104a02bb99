/*
 * Describes a table tab over the KOKASSN table. Init fills the inherited Window, Table and
 * ViewControls properties in turn, and the base tab class works from what they hold. The parameter
 * is not read.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKassnViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // Both captions come from resource strings, so they follow the current UI culture. The
            // remaining arguments are positional flags and empty strings passed as they stand.
            Window = new WindowModel("TABKASSN", dnI18n.Properties.Resources._twtkokasse, "", dnI18n.Properties.Resources._tsg_388, "", true, true, true, "", "");

            // The column list sets which fields appear in the grid and in what order. The
            // lowercase kokfilkz is kept exactly as written.
            Table = new TableModel("KOKASSN", "")
            {
                Columns = new List<TableColumnModel>
                    {
                        new TableColumnModel("KOKNNUMMER"),
                        new TableColumnModel("KOKNNAME"),
                        new TableColumnModel("KOKNWAEH"),
                        new TableColumnModel("KOKNKBAR"),
                        new TableColumnModel("KOKNKKK1"),
                        new TableColumnModel("KOKNKKK2"),
                        new TableColumnModel("KOKNKKK3"),
                        new TableColumnModel("KOKNKKK4"),
                        new TableColumnModel("KOKNKKK5"),
                        new TableColumnModel("kokfilkz")
                    }
            };

            // Three controls have no matching column: koktsesernr, koktseeascode and koktseportnr.
            // They can be edited but are not shown in the grid. The five KOKNKKK controls share
            // identical positional arguments ending in 1 and leave inline editing off.
            ViewControls = new List<ControlModel>
                {
                    new ControlModel("KOKNNUMMER", depending: true, inlineEdit: true),
                    new ControlModel("KOKNNAME", default(ControlTypeCode), null, "", null, true, inlineEdit: true),
                    new ControlModel("KOKNWAEH", inlineEdit: true),
                    new ControlModel("KOKNKBAR", inlineEdit: true),
                    new ControlModel("kokfilkz", inlineEdit: true),
                    new ControlModel("koktsesernr", inlineEdit: true),
                    new ControlModel("koktseeascode", inlineEdit: true),
                    new ControlModel("koktseportnr", inlineEdit: true),
                    new ControlModel("KOKNKKK1", default(ControlTypeCode), null, "", null, false, null, null, null, 1),
                    new ControlModel("KOKNKKK2", default(ControlTypeCode), null, "", null, false, null, null, null, 1),
                    new ControlModel("KOKNKKK3", default(ControlTypeCode), null, "", null, false, null, null, null, 1),
                    new ControlModel("KOKNKKK4", default(ControlTypeCode), null, "", null, false, null, null, null, 1),
                    new ControlModel("KOKNKKK5", default(ControlTypeCode), null, "", null, false, null, null, null, 1),
                };
        }
    }
}
