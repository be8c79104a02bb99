/*
 * Sets up the "suma" search form with a fixed four-column result table, smart search on manummer
 * and maname, and three search controls. Unlike the forms that merge their caller's parameter,
 * this Init never reads the parameter.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;

using dnI18n.Properties;

namespace dnView.ViewModels.Suforms
{
    internal sealed class SumaViewModel : BaseSuformViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("suma", Resources._twtsuma, "", "", "", true, true, true);
            MasterDataFormName = "STMA";

            SelectedValueColumnNames = new StringCollection { "manummer" };
            // Set to true here, unlike the other forms, which leave this flag untouched.
            CanViewShowIfSingleRow = true;

            // Columns are given as one plain list instead of keyed column sets, so this table has
            // a single layout.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("manummer"),
                    new TableColumnModel("maname"),
                    new TableColumnModel("kkkat"),
                    new TableColumnModel("katext"),
                }
            };
            SmartSearch = new SmartSearchModel(new[] { "manummer", "maname" });

            // manummer uses an integer control. kkkat draws its values from the kokatma control
            // table.
            SearchControls = new List<BaseDataColumnModel>
            {
                new SearchControlModel("manummer", Resources._tsg_67, solvaFen.Enums.ControlTypeCode.Integer),
                new SearchControlModel("maname", Resources._tsg_90),
                new SearchControlModel("kkkat", controlTableCode: "kokatma"),
            };

        }
    }
}
