/*
 * Describes the kozalimit table screen, assigning Window, Table and ViewControls in Init with the
 * four keys zlzahlkey, zlbez, zlzawws and zlltage. Only zlzawws has a converter: the grid column
 * names BaseListZeroIndexConverter and its parameter as strings, and the edit control receives a
 * ListZeroIndexConverter instance.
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
    /// HAUPTMASTER - ZA-Limits
    /// </summary>
    public sealed class TabZalimitViewModel : BaseTabViewModel
    {
        public override void Init(Object parameter)
        {
            Window = new WindowModel("tabzalimit", _twtzalimit, "", _tsg_29, "", true, true, true, "", "");

            // The column order sets the order of the grid's column list; zlzawws passes isVisible,
            // converterString and converterParameter by name, while the other three columns use
            // the four-argument form.
            Table = new TableModel("kozalimit", "", null, null, "", "")
            {
            	Columns = new List<TableColumnModel>()
    			{
    				new TableColumnModel("zlzahlkey", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    				new TableColumnModel("zlbez", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    				new TableColumnModel("zlzawws", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch,
    					isVisible: true,
    					converterString: nameof(BaseListZeroIndexConverter),
    					converterParameter: nameof(_aKozalimitZlzawws)),
    				new TableColumnModel("zlltage", "", ControlTypeCode.Textfeld, HorizontalAlignment.Stretch),
    			}
            };

            // Every control key repeats a column key from Table, so a renamed field has to change
            // in both lists. Both zlzawws converters take nameof(_aKozalimitZlzawws), the text
            // "_aKozalimitZlzawws", which keeps the two references checked by the compiler when
            // that member is renamed.
            ViewControls = new List<ControlModel>()
    		{
    			new ControlModel("zlzahlkey", ControlTypeCode.Textfeld, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
    			new ControlModel("zlbez", ControlTypeCode.Textfeld, null, "", null, true),
    			new ControlModel("zlzawws", ControlTypeCode.Textfeld,
    				converter: new ListZeroIndexConverter(nameof(_aKozalimitZlzawws))),
    			new ControlModel("zlltage", ControlTypeCode.Textfeld),
    		};
        }
    }
}
