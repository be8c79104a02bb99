/*
 * Describes the KOWTERM table screen by assigning Window, Table and ViewControls in Init, with the
 * uppercase keys AWTAST and AWTEXT shared between the grid columns and the edit controls.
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
    /// HAUPTMASTER - Terminarten
    /// </summary>
    public sealed class TabWtermViewModel : BaseTabViewModel
    {
        public override void Init(Object parameter)
        {
            Window = new WindowModel("TABWTERM", _twtkowterm, "", _tsg_231, "", true, true, true, "", "");

            Table = new TableModel("KOWTERM", "", null, null, "", "")
            {
            	Columns = new List<TableColumnModel>()
    			{
    				new TableColumnModel("AWTAST", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    				new TableColumnModel("AWTEXT", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    			}
            };

            // Both controls reuse the column keys, so renaming a field means changing it in Table
            // and here; AWTEXT passes only its first six arguments, its sixth being true where
            // AWTAST passes false.
            ViewControls = new List<ControlModel>()
    		{
    			new ControlModel("AWTAST", ControlTypeCode.Textfeld, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
    			new ControlModel("AWTEXT", ControlTypeCode.Textfeld, null, "", null, true),
    		};
        }
    }
}
