/*
 * Static helpers that build the table column and edit control models used by the table view
 * models, so each view lists fields by name alone. Column fills every other constructor argument
 * with fixed defaults. Control, Panel and Button all go through Create, which sets only the type,
 * label, layout, flags, children and command parameter and fixes the rest.
 */
using System.Collections.Generic;
using System.Windows;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    internal static class TabModels
    {
        public static TableColumnModel Column(string name)
        {
            return new TableColumnModel(name, "", ControlTypeCode.Default, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", null, null, CardContentTypeCode.None, "");
        }

        /// <summary>
        /// Layout and flag arguments are passed through to Create unchanged, so Control("x", rows:
        /// 2) gives a default control spanning two rows in grid column 0.
        /// </summary>
        public static ControlModel Control(string name, int column = 0, int rows = 1, bool isRequired = false, bool isKey = false, bool isReadOnly = false)
        {
            return Create(name, ControlTypeCode.Default, null, isRequired, column, rows, isKey, null, null, isReadOnly);
        }

        /// <summary>
        /// Children are copied into a new list from the params array; with no children the panel
        /// gets an empty list rather than null.
        /// </summary>
        public static ControlModel Panel(string name, params ControlModel[] children)
        {
            return Create(name, ControlTypeCode.Panel, null, false, 0, 1, false, new List<ControlModel>(children), null, false);
        }

        /// <summary>
        /// The command parameter is the value that a view's ButtonCommand_Execute later switches
        /// on, as with "#VKRABPR#" in the project view.
        /// </summary>
        public static ControlModel Button(string name, string label, object commandParameter)
        {
            return Create(name, ControlTypeCode.Button, label, false, 0, 1, false, null, commandParameter, false);
        }

        /// <summary>
        /// Shared by the three public builders; only the arguments named here vary, so any change
        /// to the fixed arguments affects every control, panel and button at once.
        /// </summary>
        private static ControlModel Create(string name, ControlTypeCode type, string label, bool isRequired, int column, int rows, bool isKey, List<ControlModel> children, object commandParameter, bool isReadOnly)
        {
            return new ControlModel(name, type, label, "", null, isRequired, null, null, null, column, rows, 1, 1, false, true, false, false, isKey, true, 0, "", false, children, true, "", null, commandParameter, true, isReadOnly, 0, null, null, false, false, "", ControlSizeCode.Default, 0);
        }
    }
}
