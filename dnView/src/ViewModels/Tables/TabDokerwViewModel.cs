/*
 * Builds the view for "dokerw" data, optionally limited to a key from the Init parameter. The key
 * creates the DorteRex reader, and the reader's table name feeds the Table, so the reader must
 * exist before the Table is built. A positive key also extends the window captions and sets
 * IsSilent from a BfService check.
 */
using pelveRel;
using pelveRel.DDFactory;
using static dnI18n.Properties.Resources;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;

namespace dnView.ViewModels.Tables
{
    /// <summary>
    /// TabDokerwViewModel erbt von BaseTabViewModel. Hat also alle Funktionalität und Eigenschaften von BaseTabViewModel, die hier gesetzt werden.
    /// </summary>
    public sealed class TabDokerwViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabdokerw", _twtdoker, "", _tsg_473, "");
            int keys = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // A first value of 0 gives an empty key, while 12 gives "12", which passes to both the
            // reader and the Table.
            string Key = keys == 0 ? "" : keys.ToString();
            DorteRex = DDFactoryRead.CreateRead("dokerw", Key);
            if (keys > 0)
            {
                IsSilent = !BfService.fKennwort(
                    420, _tmz59);
                // Window is assigned above, so for key 12 both the title and the right caption
                // gain the suffix " (12)".
                Window.Title += " (" + Key + ")";
                Window.RightContentCaption += " (" + Key + ")";
            }

            Table = new TableModel(DorteRex.ecDbTabName, key:Key);
            Table.Columns = new List<TableColumnModel>()
            {
                new TableColumnModel("deerw"),
                new TableColumnModel("delesen"),
                new TableColumnModel("deaendern"),
            };

            ViewControls = new List<ControlModel>() // nicht die gleiche Reihenfolge wie Columns...
            {
                new ControlModel("deerw", ControlTypeCode.Text, null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("delesen", ControlTypeCode.Memo),
                new ControlModel("deaendern", ControlTypeCode.Memo),
            };
        }
    }
}
