/*
 * Sets up the view for the KOLOBEWA table and adds one rule that runs before saving. Init builds
 * the window, the grid columns and the edit controls, then registers a callback. That callback
 * calls LagerKzErmittelnUndSetzen once with 'v' and once with 'n'. Each call turns a numeric
 * kmbestid field of CurrentRow into a code in the matching kmbestky field. Both id fields use the
 * list key "_aLobewaKmbestidv" in the grid and in the form, so they draw from one list.
 */
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    /// <summary> Verwaltung der Bewegungsarten </summary>
    public sealed class TabLobewaViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABLOBEWA", dnI18n.Properties.Resources._twttablobewa, string.Empty, dnI18n.Properties.Resources._tsg_1871, string.Empty);
            // The kmbestidv and kmbestidn columns name the "BaseListZeroIndexConverter" with the
            // same list key as the ListZeroIndexConverter instances in the form below.
            Table = new TableModel("KOLOBEWA")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kmbewart"),
                    new TableColumnModel("kmbewbez"),
                    new TableColumnModel("kmbestlav"),
                    new TableColumnModel("kmbestlan"),
                    new TableColumnModel("kmmankey"),
                    new TableColumnModel("kmbestidv", string.Empty, default(ControlTypeCode), HorizontalAlignment.Stretch, true, "BaseListZeroIndexConverter", "_aLobewaKmbestidv", true, string.Empty, string.Empty, false, false),
                    new TableColumnModel("kmbestidn", string.Empty, default(ControlTypeCode), HorizontalAlignment.Stretch, true, "BaseListZeroIndexConverter", "_aLobewaKmbestidv", true, string.Empty, string.Empty, false, false)
                }
            };
            // kmbestlav and kmbestlan are StockControlModel rather than ControlModel. The
            // kmbestidn control reuses the kmbestidv list key.
            ViewControls = new List<ControlModel>
                                  {
                                      new ControlModel("kmbewart"),
                                      new ControlModel("kmbewbez", default(ControlTypeCode), null, string.Empty, null, false, null, null, null, 0, 2),
                                      new StockControlModel("kmbestlav"),
                                      new ControlModel("kmbestidv", default(ControlTypeCode), null, string.Empty, null, false, new ListZeroIndexConverter("_aLobewaKmbestidv")),
                                      new StockControlModel("kmbestlan", default(StockTypeCode), false, null, 1),
                                      new ControlModel("kmbestidn", default(ControlTypeCode), null, string.Empty, null, false, new ListZeroIndexConverter("_aLobewaKmbestidv"), null, null, 1)
                                  };

            // The lambda captures this, so it works on whatever CurrentRow is when the save runs.
            // The 'v' and 'n' calls write different columns, so their order does not change the
            // result. Both codes are recomputed on each save that runs this callback, so a changed
            // id replaces the code stored before.
            BeforeSaveCommandIsExecuted = () =>
            {
                LagerKzErmittelnUndSetzen('v');
                LagerKzErmittelnUndSetzen('n');
            };
        }

        /// <summary>
        /// routenZeichen is appended to both column names: 'v' reads kmbestidv and writes
        /// kmbestkyv, and 'n' reads kmbestidn and writes kmbestkyn.
        /// </summary>
        private void LagerKzErmittelnUndSetzen(char routenZeichen)
        {
            // Field<int> from System.Data throws for a DBNull value, because int is not nullable.
            // Ids 1 to 7 map to a fixed three-letter code, and any other number, such as 0 or 8,
            // writes an empty string. For example, kmbestidv = 3 writes "MWB" to kmbestkyv.
            CurrentRow["kmbestky" + routenZeichen] = CurrentRow.Field<int>("kmbestid" + routenZeichen) switch
            {
                1 => "MBB",
                2 => "M2B",
                3 => "MWB",
                4 => "MVB",
                5 => "MFB",
                6 => "MRB",
                7 => "MXB",
                _ => string.Empty
            };
        }
    }
}
