/*
 * Configures a list view model whose title takes the parameter's third value and whose filters
 * take its first and second values, with three selected-value columns. Two extra columns are added
 * only when a global flag is set. A detail button goes through ButtonCommand_Execute, which swaps
 * its "form" key for a form command built from the selected row before handing it to the base
 * class.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using static pelveRel.Extensions;

namespace dnView.ViewModels.Liforms
{
    public class LilfweViewModel : BaseLiformViewModel
    {
        public override void Init(object parameter)
        {
            Window.Id = "lilfwe";
            var belegLang = ParameterService.GetValueFromParamByNumberAsString(parameter, 3);
            Window.Title = Resources._twtlilfwe + " " + belegLang;
            SelectedValueColumnNames = new StringCollection { "lpbelnr", "lpposnr", "lpmankey" };
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("lpbelnr"),
                    new TableColumnModel("lbdatum"),
                    new TableColumnModel("xBelBez")
                    {
                        FuncCell = r => bfBelKalk.RowBelBez(r, "E", "lpbeltyp").BelegName,
                    },
                    new TableColumnModel("lpposnr"),
                    new TableColumnModel("ff_stueck")
                    {
                        FuncCell = row => FuncString.RowNtocG(row, "lpstueck", "ardez"),
                    },
                    new TableColumnModel("ff_ekpreis")
                    {
                        FuncCell = row => FuncString.RowNtocG(row, "lpekpreis", "arekdez", false, true),
                    },
                    new TableColumnModel("lpwaehrung"),
                },
            };
            // The flag is read once, during Init. When it is set, lpliefnr and adname2 are
            // appended to the end of the column list, after lpwaehrung.
            if (ExeStart.DDvbkenn._vb_vkplb)
            {
                Table.Columns.Add(new TableColumnModel("lpliefnr"));
                Table.Columns.Add(new TableColumnModel("adname2"));
            }
            Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            Window.FooterControls = new List<ControlModel>
            {
                new ControlModel("btnDetail", ControlTypeCode.Button,
                    Resources._tpbdetail, commandParameter: "form"),
            };
        }

        protected override void ButtonCommand_Execute(object parameter)
        {
            if (parameter is string stringParameter && SelectedRowView != null)
            {
                // Unlike LikdrgViewModel, the number is inserted unpadded and the result goes
                // straight to the base class. For example, type "A " with number 12 and id 5 gives
                // form: beekanz 'A12', 5. Other strings, and any call with no selected row, pass
                // through unchanged.
                parameter = stringParameter == "form"
                    ? $"form: beekanz '{SelectedRowView["lpbeltyp"].ToString().Trim()}{SelectedRowView["lpbelnr"]}', {SelectedRowView["lpbelid"]}"
                    : parameter;
            }
            base.ButtonCommand_Execute(parameter);
        }
    }
}
