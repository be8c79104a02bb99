/*
 * Configures the KOSBVK table screen the same way as the KOSB one: Init sets the window, a
 * five-column grid and seven edit controls, two of which (ksvgsart and ksvrueck) are absent from
 * the grid.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSbvkViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABSBVK", Resources._twttabsbvk, "", Resources._tsg_892, "", true, true, true, "", "");

            // Datenquelle erstellen
            Table = new TableModel("KOSBVK", "", null, null)
            {
                Columns = new List<TableColumnModel>
                {
                    new ("ksvkdkat"),
                    new ("ksvarkat"),
                    new ("ksvnummer"),
                    new ("ksvdoa"),
                    new ("ksvtausch"),
                }
            };

            // Unlike the KOSB screen, no control here is flagged _isKey. ksvgsart reuses the
            // _aSbKosbgart list converter, so both screens map that field through one list.
            ViewControls = new List<ControlModel>
            {
                new ("ksvkdkat"),
                new ("ksvarkat"),
                new ("ksvnummer"),
                new ("ksvdoa"),
                new ("ksvtausch"),
                new ("ksvgsart", _valueConverter: new ListZeroIndexConverter("_aSbKosbgart")),
                new ("ksvrueck"),
            };
        }
    }
}
