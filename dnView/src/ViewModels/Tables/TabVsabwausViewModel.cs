/*
 * Builds the fixed screen definition for the vsupsaus table when the tab loads: a window
 * descriptor, a grid of eight columns and a form of field controls. Init ignores its parameter.
 * Each call replaces Window, Table and ViewControls with new objects. Columns and ViewControls are
 * separate lists, so a field can appear in the form without being a grid column.
 */
using dnI18n.Properties;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// The class declares no fields of its own; Window, Table and ViewControls are not declared
    /// here, so they come from BaseTabViewModel or its bases.
    /// </summary>
    public sealed class TabVsabwausViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Inits non persistent fields (on load).
        /// </summary>
        /// <param name="parameter">optional parameter</param>
        public override void Init(object parameter)
        {
            // The window id is tabvsupsaus and its captions are read from the dnI18n resources, so
            // they follow the resource culture; the three true flags and empty strings are passed
            // as they stand.
            Window = new WindowModel("tabvsupsaus", Resources._twtupsaus, "", Resources._tsg_1832, "", true, true, true, "", "");
            // Each column passes an empty second argument, control type None and stretched
            // alignment, so columns differ only by field name; uausstd, uauslc and uausiata are
            // left out of the grid and appear only in the form below.
            Table = new TableModel("vsupsaus", "", null, null, "", "") 
            {
                Columns = new System.Collections.Generic.List<TableColumnModel>()
                {
                    new TableColumnModel("uauslandkz", "",    ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausplzv", "",      ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausplzb", "",      ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausepp", "",       ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausexp", "",       ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausexs", "",       ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausexd", "",       ControlTypeCode.None,       HorizontalAlignment.Stretch),
                    new TableColumnModel("uausaugb", "",      ControlTypeCode.None,       HorizontalAlignment.Stretch),
                },
            };

            // Controls are listed in form order. uauslandkz is the only one passing true in the
            // flag where the others pass false. The six controls before the Spacer pass 0 as the
            // tenth argument, while the Spacer and the five after it pass 1. The Spacer also uses
            // a longer overload with three extra trailing arguments.
            ViewControls = new System.Collections.Generic.List<ControlModel>()
            {
                new ControlModel("uauslandkz", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true, true, 0, ""),
                new ControlModel("uausplzv", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausplzb", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausepp", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausexp", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausexs", ControlTypeCode.None, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, ""),

                new ControlModel("Spacer", ControlTypeCode.Spacer, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, "", false, null, false),

                new ControlModel("uausexd", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausstd", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausaugb", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uauslc", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, ""),
                new ControlModel("uausiata", ControlTypeCode.None, null, "", null, false, null, null, null, 1, 1, 1, 1, false, true, false, false, false, true, 0, ""),
            };
        }
    }
}
