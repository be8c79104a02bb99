/*
 * Configures a view of the "koebaycas" read, filtered by the first parameter value taken as a
 * string. The read is kept in DorteRex, and its ecDbTabName names the table, so the table uses
 * whatever name that read reports. Four gi fields appear as both columns and controls, and giid is
 * required.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEbaycasViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABEBAYCAS", Resources._twttabebaycas, "", "", "", true, true, true, "", "");

            // Passed unchanged as the filter to both the read and the table, so the two are scoped
            // alike.
            string cateogryId = ParameterService.GetFirstValueFromParamAsString(parameter);

            DorteRex = DDFactoryRead.CreateRead("koebaycas", cateogryId, "");

            Table = new TableModel(DorteRex.ecDbTabName, "", null, null, cateogryId, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel { FieldName = "giid" },
                    new TableColumnModel { FieldName = "giname" },
                    new TableColumnModel { FieldName = "giparentid" },
                    new TableColumnModel { FieldName = "gilevel" },
                }
            };

            // giname is LimitedToCommaTexts, as in TabEbaycat and TabEbayitc.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("giid") { IsRequired = true },
                new ControlModel("giname") { LimitedToCommaTexts = true },
                new ControlModel("giparentid"),
                new ControlModel("gilevel"),
            };
        }
    }
}
