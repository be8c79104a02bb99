/*
 * Describes the KOWZUB table screen, assigning Window, Table and ViewControls in Init with the
 * keys kowzkey, kowztext and kowzart. The kowzart field has a list converter in both places: the
 * grid column names its converter and parameter as strings, while the edit control gets a
 * converter instance.
 */
using System;
using System.Windows;
using System.Collections.Generic;

using dnView.Converters;

using solvaFen.Enums;
using solvaFen.Models;

using static dnI18n.Properties.Resources;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// HAUPTMASTER - Zubehoerarten
    /// </summary>
    public sealed class TabWzubViewModel : BaseTabViewModel
    {
        public override void Init(Object parameter)
        {
            Window = new WindowModel("TABWZUB", _twttabwzub, "", _tsg_1774, "", true, true, true, "", "");

            Table = new TableModel("KOWZUB", "", null, null, "", "")
            {
            	Columns = new List<TableColumnModel>()
    			{
    				new TableColumnModel("kowzkey", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    				new TableColumnModel("kowztext", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    				new TableColumnModel("kowzart", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch,
    					isVisible: true,
    					converterString: nameof(BaseListZeroIndexConverter),
    					converterParameter: nameof(_aWzubKowzart)),
    			}
            };

            // The kowzart control and column both take their converter parameter from
            // nameof(_aWzubKowzart), which is the identifier text "_aWzubKowzart". A rename of
            // that resource member is therefore checked at compile time and stays in step in both
            // lists.
            ViewControls = new List<ControlModel>()
    		{
    			new ControlModel("kowzkey", ControlTypeCode.Textfeld, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
    			new ControlModel("kowztext", ControlTypeCode.Textfeld, null, "", null, true),
    			new ControlModel("kowzart", ControlTypeCode.Textfeld,
    				converter: new ListZeroIndexConverter(nameof(_aWzubKowzart))),
    		};
        }
    }
}
