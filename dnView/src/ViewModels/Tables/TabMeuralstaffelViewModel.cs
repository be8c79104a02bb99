/*
 * Sets up the "komeuralstaffel" table of holiday age tiers, with three columns (name, days and
 * years) and one detail control for each; no row or column events are hooked.
 */
using System.Collections.Generic;

using pelveRel.DDFactory;

using garraTro;

using dnI18n.Properties;

using dnView.Services;

using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabMeuralstaffelViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("komeuralstaffel", "Tabelle Urlaub Alterstaffelungen", "", "", "");
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("komeustafbez"),
                    new TableColumnModel("komeustafurltage"),
                    new TableColumnModel("komeustafjahre"),
                }
            };
            ViewControls = new List<ControlModel>()
            {
                new ControlModel("komeustafbez"),
                new ControlModel("komeustafurltage", Unit: Resources._tsg_118),
                new ControlModel("komeustafjahre", Label: "Ab Alter von", Unit: "Jahren")
            };
        }
    }
}
