/*
 * Builds a table screen for records read through DDFactoryRead: the table name and the
 * selected-value columns come from the DorteRex reader, while the columns, controls and footer
 * link are listed by field name. Init also joins the first three parameter values into FilterText.
 * The grid shows six fields, and the edit area adds a country field, a latitude/longitude panel
 * and a fourth region field.
 */
using System.Collections.Generic;
using System.Windows;

using pelveRel.DDFactory;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;

using dnI18n.Properties;

namespace dnView.ViewModels.Tables
{
    public sealed class TabGeoViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window  = new WindowModel("tabgeo", Resources._twttabgeo, "", Resources._tsg_2782, resizeMode: true);

            // DorteRex must be created first: the table name and the primary key columns further
            // down both come from it.
            DorteRex = DDFactoryRead.CreateRead("kogeo");

            Table = new TableModel(DorteRex.ecDbTabName)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("gezip"),
                    new TableColumnModel("gecity"),
                    new TableColumnModel("gearea"),
                    new TableColumnModel("geregion1"),
                    new TableColumnModel("geregion2"),
                    new TableColumnModel("geregion3"),
                }
            };

            // Parameter values 1, 2 and 3 are joined with two spaces after the first and one space
            // after the second, so values "A", "B" and "C" give "A  B C".
            FilterText = ParameterService.GetValueFromParamByNumberAsString(parameter, 1) + "  " + ParameterService.GetValueFromParamByNumberAsString(parameter, 2) + " " + ParameterService.GetValueFromParamByNumberAsString(parameter, 3);

            var list = new List<ControlModel>
            {
                new ControlModel("gecountry"),
                new ControlModel("gezip"),
                new ControlModel("gecity", isFocused: true),
                new ControlModel("gearea"),
            };
            // Latitude and longitude are grouped as children of one Panel control instead of being
            // top-level controls.
            list.Add(new ControlModel("PanelLatLng", ControlTypeCode.Panel,
                children: new List<ControlModel>
                {
                    new ControlModel("gelat"),
                    new ControlModel("gelng")
                }));
            // Each region control is created with maxCount 1, and geregion4 is a control here but
            // has no grid column.
            list.Add(new ControlModel("geregion1", maxCount: 1));
            list.Add(new ControlModel("geregion2", maxCount: 1));
            list.Add(new ControlModel("geregion3", maxCount: 1));
            list.Add(new ControlModel("geregion4", maxCount: 1));

            ViewControls = list;

            // The footer link is a map query template whose {gelat} and {gelng} placeholders carry
            // the names of the panel's controls, so renaming those fields means editing this text
            // too.
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("InkBrowse", ControlTypeCode.Ink, "_Im Browser Anzeigen", layoutData: "link: https://www.google.com/maps?q={gelat}+{gelng}&z=13")
            };

            // A new StringCollection is assigned, and AddRange then appends the reader's primary
            // key field names, so the selected values follow the table's key rather than a fixed
            // list.
            SelectedValueColumnNames = new System.Collections.Specialized.StringCollection();
            SelectedValueColumnNames.AddRange(DorteRex.fGetPrimKeyFeldNames());
        }
    }
}
