/*
 * Configures the unfiltered "koebayitc" table without reading its parameter. gisubject, giname and
 * gidescript appear as both columns and controls.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabEbayitcViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // Like the TabCoupon window, this window passes a fourth resource,
            // Resources._tsg_3439.
            Window = new WindowModel("TABEBAYITC", Resources._twttabebayitc, "", Resources._tsg_3439, "", true, true, true, "", "");

            Table = new TableModel("koebayitc", "", null, null, "", "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel { FieldName = "gisubject" },
                    new TableColumnModel { FieldName = "giname" },
                    new TableColumnModel { FieldName = "gidescript" },
                }
            };

            // gisubject is the only required control. giname is LimitedToCommaTexts, as in the two
            // koebayca views.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("gisubject") { IsRequired = true },
                new ControlModel("giname") { LimitedToCommaTexts = true },
                new ControlModel("gidescript")
            };
        }
    }
}
