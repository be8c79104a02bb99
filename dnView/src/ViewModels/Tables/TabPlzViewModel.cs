/*
 * Describes a two-field table screen over koplz by assigning the inherited Window, Table and
 * ViewControls properties in Init, so the grid columns and the edit controls both work with the
 * keys pzplz and pzort.
 */
using System;
using System.Windows;
using System.Collections.Generic;

using solvaFen.Enums;
using solvaFen.Models;

using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// HAUPTMASTER - Wohnungspostleizahlen bzw. Sonderpostleizahlen
    /// </summary>
    public sealed class TabPlzViewModel : BaseTabViewModel
    {
        public override void Init(Object parameter)
        {
            Window = new WindowModel("tabplz", _twtkoplz, "", _tsg_281, "", true, true, true, "", "");

            Table = new TableModel("koplz", "", null, null, "", "")
            {
            	Columns = new List<TableColumnModel>()
    			{
    				new TableColumnModel("pzplz", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    				new TableColumnModel("pzort", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    			}
            };

            // These keys must match the Table column keys above, so a renamed field has to be
            // changed in both lists; pzplz takes the full positional ControlModel argument list,
            // while pzort uses the two-argument form.
            ViewControls = new List<ControlModel>()
    		{
    			new ControlModel("pzplz", ControlTypeCode.Textfeld, null, "", null, true, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
    			new ControlModel("pzort", ControlTypeCode.Textfeld),
    		};
        }
    }
}
