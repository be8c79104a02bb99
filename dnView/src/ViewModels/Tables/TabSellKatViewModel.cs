/*
 * Defines the KOSELLKAT table view, with a single soukz column in the grid and one matching soukz
 * edit control. The window gets a name, a literal title, an empty string and a resource text, and
 * Init never reads its parameter.
 */
using System.Collections.Generic;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables {
    using I18n = dnI18n.Properties.Resources;
    public sealed class TabSellKatViewModel : BaseTabViewModel {

        public override void Init(object parameter) {
            Window = new WindowModel(
                "tabsellkat",
                "Tabelle Kategorie SELL OUT",
                "",
                I18n._tgbeintrag
            );

            Table = new TableModel(
                "KOSELLKAT"
            ) {
                Columns = new List<TableColumnModel> {
                    new TableColumnModel("soukz")
                }
            };

            ViewControls = new List<ControlModel> {
                new ControlModel("soukz")
            };
        }
    }
}
