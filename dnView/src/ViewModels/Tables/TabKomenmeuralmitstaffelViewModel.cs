/*
 * Sets up the komenmeuralmitstaffel tab, which lists komestgueltigdatum and komesturtage for one
 * kondnummer. The number is the first parameter value or, when that is blank, DDbea.KOBNUMMER. It
 * serves as the table filter and as the key for a name lookup through the kobea reader, and the
 * name is appended to the window title.
 */
using pelveRel.DDFactory;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    sealed class TabKomenmeuralmitstaffelViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("komenmeuralmitstaffel", sCaption: "Tabelle Fixe Urlaubstage");
            var kondnummer = ParameterService.GetFirstValueFromParamAsString(parameter);
            // Whitespace-only values count as missing too.
            if (string.IsNullOrWhiteSpace(kondnummer))
            {
                kondnummer = DDbea.KOBNUMMER;
            }
            var kobname = DDFactoryRead.CreateRead("kobea").fGetName(kondnummer).ecString;
            if (!string.IsNullOrWhiteSpace(kobname))
            {
                // If the lookup returns a blank name, the title keeps only the caption.
                Window.Title += " - " + kobname;
            }
            Table = new TableModel(Window.Id)
            {
                FilterValue = kondnummer,
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("komestgueltigdatum"),
                    new TableColumnModel("komesturtage"),
                }
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel("komestgueltigdatum"),
                new ControlModel("komesturtage"),
            };
        }
    }
}
