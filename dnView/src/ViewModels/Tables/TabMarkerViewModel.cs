/*
 * Configures the view for the komarker table: five grid columns and an edit form, set up by the
 * single method Init. In the form, ControlModelFactory builds one date-range control for komadatv
 * and komadatb, named PanelDatumVonBis, in place of two separate controls. The form also lists
 * komafarfo and komafunc_0 to komafunc_5, which the grid does not show.
 */
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary> Verwaltung der Markerfarben </summary>
    public sealed class TabMarkerViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABMARKER", dnI18n.Properties.Resources._twttabmarker, string.Empty, dnI18n.Properties.Resources._tsg_1064, string.Empty);
            Table = new TableModel("komarker")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("komakey"),
                    new TableColumnModel("komatext"),
                    new TableColumnModel("komadatv"),
                    new TableColumnModel("komadatb"),
                    new TableColumnModel("komafarbe")
                }
            };
            // komakey gets the same long constructor arguments as the first field in the other
            // table views. The date panel takes the place of the separate komadatv and komadatb
            // entries that the grid has, and the six komafunc fields follow in index order.
            ViewControls = new List<ControlModel>
                                  {
                                      new ControlModel("komakey", default(ControlTypeCode), null, string.Empty, null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                                      new ControlModel("komatext"),
                                      ControlModelFactory.GetDatePanelModel("komadatv", "komadatb", false, false, 0, false, "PanelDatumVonBis"),
                                      new ControlModel("komafarbe"),
                                      new ControlModel("komafarfo"),
                                      new ControlModel("komafunc_0"),
                                      new ControlModel("komafunc_1"),
                                      new ControlModel("komafunc_2"),
                                      new ControlModel("komafunc_3"),
                                      new ControlModel("komafunc_4"),
                                      new ControlModel("komafunc_5")
                                  };
        }
    }
}
