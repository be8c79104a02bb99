/*
 * Sets up a table view over kdartnum rows, optionally narrowed to one key taken from the call
 * parameter. The first parameter value, read as an integer, becomes both the table filter and the
 * default of the kaaridnr input. When that value is positive, a name looked up for it is appended
 * to the window title. The input controls are a fixed list, extended by eight more kakdartnr
 * fields only when the application's version string equals one exact value.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using dnView.Converters;
using dnI18n;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKdartnumViewModel: BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("tabkdartnum", dnI18n.Properties.Resources._twtkdartnum, "", "", "", true, true, true);
            // A parameter value of 0 gives an empty filter; any other value, negative ones
            // included, is used as its decimal text, e.g. 42 gives "42".
            int iKdnr = ParameterService.GetFirstValueFromParamAsInt(parameter);
            string sFilter = iKdnr == 0 ? string.Empty : iKdnr.ToString();
            if(iKdnr > 0)
            {
                string sKdnama = (string)pelveRel.DDFactory.DDFactoryRead.CreateRead("ael").fGetName(iKdnr);
                // If the lookup returns null or whitespace, the number itself is shown, so the
                // title ends in e.g. " - 42".
                if (string.IsNullOrWhiteSpace(sKdnama))
                {
                    sKdnama = sFilter;
                }
                Window.Title += " - " + sKdnama;
            }
            Table = new TableModel("kdartnum")
            {
                FilterValue = sFilter,
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("xArtypAranummer"),
                    new TableColumnModel("arben"),
                    new TableColumnModel("kakdnummer"),
                    new TableColumnModel("adname2"),
                    new TableColumnModel("kakdartnr"),
                    new TableColumnModel("kakdartnr2")
                }
            };
            ViewControls = new List<ControlModel>
            {
                new ControlModel("kaaridnr",
                    readOnlyInCreate: iKdnr > 0,
                    isDataSource: true,
                    defaultValue: iKdnr),
                new ControlModel("kakdnummer"),
                new ControlModel("kakdartnr"),
                new ControlModel("kakdartnr2")
            };
            // The comparison is exact, so any other version string leaves the four controls above.
            if (ExeStart.AppGlob.MentionVersion == "v2022.2")
            {
                (ViewControls as List<ControlModel>).AddRange(new List<ControlModel>()
                {
                    new ControlModel("kakdartnr3"),
                    new ControlModel("kakdartnr4"),
                    new ControlModel("kakdartnr5"),
                    new ControlModel("kakdartnr6"),
                    new ControlModel("kakdartnr7"),
                    new ControlModel("kakdartnr8"),
                    new ControlModel("kakdartnr9"),
                    new ControlModel("kakdartnr10")

                });
            }
        }
    }
    
}
