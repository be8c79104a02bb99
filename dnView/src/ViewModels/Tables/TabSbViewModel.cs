/*
 * Configures the KOSB table screen by assigning Window, Table and ViewControls in Init. The grid
 * lists four columns, while the edit controls cover six fields, including two that the grid does
 * not show.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSbViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABSB", Resources._twttabsb, "", Resources._tsg_2119, "", true, true, true, "", "");

            Table = new TableModel("KOSB", "", null, null)
            {
                Columns = new List<TableColumnModel>
                {
                    new ("ksbnummer"),
                    new ("ksbtext"),
                    new ("ksbdoa"),
                    new ("ksbtausch"),
                }
            };

            // ksbnummer is the key yet stays editable through _alwaysEditable. ksbgsart passes
            // through a ListZeroIndexConverter keyed by _aSbKosbgart, the same key the KOSBVK
            // screen uses.
            ViewControls = new List<ControlModel>
            {
                // ksbnummer isKey = true
                new ("ksbnummer", _alwaysEditable: true, _isKey: true),
                new ("ksbtext"),
                new ("ksbdoa"),
                new ("ksbtausch"),
                new ("ksbgsart", _valueConverter: new ListZeroIndexConverter("_aSbKosbgart")),
                new ("ksbrueck"),
            };
        }
    }
}
