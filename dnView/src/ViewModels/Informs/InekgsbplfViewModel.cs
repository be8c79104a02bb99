/*
 * Sets up the inform window "inekgsbplf" with a fixed list of fourteen columns and up to four
 * filter values taken from the call parameter. ParameterService reads each parameter position. If
 * the value parses as a Boolean it counts as no value and a default is used. Otherwise its text is
 * used as it stands.
 */
using pelveRel;
using pelveRel.DDFactory;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Windows;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Informs
{
    public sealed class InekgsbplfViewModel : BaseInformViewModel
    {
        public override void Init(Object parameter)
        {
            Window.Id = "inekgsbplf";
            Window.Title = Resources._twtinekgsbplf;

            // Four quantity and price columns are built by a lambda for each row. It hands the
            // value column and a second column (ardez for quantities, arekdez for the price) to
            // FuncString.RowNtocG. The XWE column shows the xwemenge field.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("lpliefnr"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("xArtypAranummer"),
                    new TableColumnModel("Arben"),
                    new TableColumnModel("arherstnr"),
                    new TableColumnModel("lpbelnr"),
                    new TableColumnModel("lpstueck", null, oRow => FuncString.RowNtocG(oRow, "lpstueck", "ardez")),
                    new TableColumnModel("XWE", null, oRow => FuncString.RowNtocG(oRow, "xwemenge", "ardez")),
                    new TableColumnModel("lpmgist", null, oRow => FuncString.RowNtocG(oRow, "lpmgist", "ardez")),
                    new TableColumnModel("lpwekey"),
                    new TableColumnModel("lpekpreis", null, oRow => FuncString.RowNtocG(oRow, "lpekpreis", "arekdez")),
                    new TableColumnModel("lpwaehrung"),
                    new TableColumnModel("lptermin", ControlTypeCode.DatePicker),
                    new TableColumnModel("lplager")
                }
            };

            Boolean boolParam;
            // Boolean.TryParse accepts only "true" or "false", ignoring case and surrounding white
            // space. So "false" in the first position gives FilterValue "0", while "12" is passed
            // on unchanged.
            if (Boolean.TryParse(ParameterService.GetFirstValueFromParamAsString(parameter), out boolParam))
            {
                Table.FilterValue = "0";
            }
            else
            {
                Table.FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter);
            }

            // The second position follows the same pattern, with an empty string as its default.
            if (Boolean.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 2), out boolParam))
            {
                Table.FilterValue2 = String.Empty;
            }
            else
            {
                Table.FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            }

            // Positions three and four are appended to FilterValueList in that order, so each
            // entry's index follows its parameter position. A Boolean in position three becomes
            // "WE".
            if (Boolean.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 3), out boolParam))
            {
                Table.FilterValueList.Add("WE");
            }
            else
            {
                Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 3));
            }

            // A Boolean here still adds an entry, an empty one, so this method always adds exactly
            // two entries to the list.
            if (Boolean.TryParse(ParameterService.GetValueFromParamByNumberAsString(parameter, 4), out boolParam))
            {
                Table.FilterValueList.Add(String.Empty);
            }
            else
            {
                Table.FilterValueList.Add(ParameterService.GetValueFromParamByNumberAsString(parameter, 4));
            }
        }
    }
}
