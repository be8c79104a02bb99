/*
 * Configures the KOSVK table screen: Init sets the window, a seven-column grid and the edit
 * controls, which are keyed by koskey.
 */
using System.Collections.Generic;
using dnI18n.Properties;
using dnView.Factories;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabSvkViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABSVK", Resources._twttabsvk, "", Resources._tsg_1064, "", true, true, true, "", "");

            Table = new TableModel("KOSVK", "", null, null)
            {
                Columns = new List<TableColumnModel>
                {
                    new ("koskey"),
                    new ("kostext"),
                    new ("kosdatumv"),
                    new ("kosdatumb"),
                    new ("kosfarbe"),
                    new ("koshinweis"),
                    new ("kosgesch"),
                }
            };

            // The two date columns kosdatumv and kosdatumb share one control built by
            // ControlModelFactory.GetDatePanelModel, so this list holds six entries against seven
            // grid columns.
            ViewControls = new List<ControlModel>
            {
                new ("koskey", _isKey: true),
                new ("kostext"),
                ControlModelFactory.GetDatePanelModel("kosdatumv", "kosdatumb"),
                new ("kosfarbe"),
                new ("koshinweis"),
                new ("kosgesch"),
            };
        }
    }
}
