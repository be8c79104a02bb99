/*
 * Sets up the "beverl" history window as a table. Some columns translate raw row values through
 * lookup functions. Two optional columns are added depending on guarantee flags in ExeStart.DDve,
 * after which two fixed columns always close the list. The filter values come from the first and
 * third values of the call parameter.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Windows;

namespace dnView.ViewModels.Informs
{
    public class BeverlViewModel : BaseInformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Title = Resources._twtverlauf;
            Window.Id = "beverl";
            Table = new TableModel(Window.Id)
            {
                Columns =
                [
                    new TableColumnModel("sedatum"),
                    new TableColumnModel("seaus", defaultVisible: true, getValueFunc:(row)=>row.GetBool("seaus")?Resources._tsg_1384:Resources._tsg_1385),
                    new TableColumnModel("sefremd"),
                    new TableColumnModel("sestorno"),
                    new TableColumnModel("sekdnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("selbeleg"),
                    new TableColumnModel("sebeltyp", getValueFunc:(row)=>bfBelKalk.RowBelBez(row, "sekltyp", "sebeltyp").BelegName),
                    new TableColumnModel("sebelnr"),
                    new TableColumnModel("bsubelnr"),
                    new TableColumnModel("segarmon"),
                    new TableColumnModel("segarkenn"),
                    new TableColumnModel("seergmon"),
                    new TableColumnModel("seergkenn"),
                    new TableColumnModel("selfgmon"),
                    new TableColumnModel("selfgkenn"),
                    new TableColumnModel("sechargen",defaultVisible: true,getValueFunc:(row)=> row.GetBool("sechargen") ? row.GetDec("seserac") : 1M)
                ],
            };

            // These flags decide which columns appear between the fixed list and the last two
            // columns. "selfgadat" always comes before "seekdredat" when both are enabled.
            if (ExeStart.DDve._ve1315GarantieLieferant)
            {
                Table.Columns.Add(new TableColumnModel("selfgadat"));
            }

            if (ExeStart.DDve._ve1314GarantieEndkundeHaendler)
            {
                Table.Columns.Add(new TableColumnModel("seekdredat"));
            }

            Table.Columns.Add(new TableColumnModel("sebea"));
            // The time column is added last and is formatted through GetSmallTime.
            Table.Columns.Add(new TableColumnModel("sezeit", getValueFunc: oRow => oRow.GetSmallTime("sezeit")));

            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            // FilterValue2 is read from the third parameter value, not the second.
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
        }
    }
}
