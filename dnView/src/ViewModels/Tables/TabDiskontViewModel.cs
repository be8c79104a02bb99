/*
 * Configures an unfiltered view of the "diskont" table that ignores its parameter. dsgueltig,
 * dsbsatz and dssatz are shown as columns and are edited by one control each, in the same order.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabDiskontViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabdiskont", Resources._twtfitabverzugszins, "", "", "", true, true, true, "", "");

            // The filter argument is empty here, unlike the parameter-driven table views.
            Table = new TableModel("diskont", "", null, null, "", "");
            Table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel { FieldName = "dsgueltig" },
                new TableColumnModel { FieldName = "dsbsatz" },
                new TableColumnModel { FieldName = "dssatz" },
            };

            ViewControls = new List<ControlModel>
            {
                new ControlModel("dsgueltig"),
                new ControlModel("dsbsatz"),
                new ControlModel("dssatz"),
            };
        }
    }
}
