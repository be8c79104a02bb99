/*
 * Builds a tab window over the HDBEA base table with three columns and two edit controls, and can
 * preset a filter on the archive column after the table loads. The first parameter value goes to
 * the table model as Parameter0. The same value also decides, inside the AfterTableIsLoaded
 * callback, whether that filter is switched on.
 */
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabHdbeaViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                WindowName: "TABHDBEA",
                Title: Resources._twthdbea,
                Icon: "",
                Info: Resources._tsg_12,
                InfoIcon: "",
                IsMaximizeButton: true,
                IsNormalButton: true,
                IsMinimizeButton: true,
                WindowFilterConfig: "",
                WindowFilterMenuConfig: ""
            );

            // Kept as a string and compared with "1" later; the lambda captures this local, so the
            // callback sees the value read here.
            var onlyActive = ParameterService.GetFirstValueFromParamAsString(parameter);
            Table = new TableModel(
                BaseTableName: "HDBEA",
                Guid: "",
                Columns: null,
                ValueConverters: null,
                Parameter0: onlyActive,
                Parameter1: "")

            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("HBBNUMMER"),
                    new TableColumnModel("HBBARCHIV"),
                    new TableColumnModel("kobname")
                }
            };
            ViewControls = new List<ControlModel>()
            {
               new ControlModel("HBBNUMMER", default(ControlTypeCode), null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
               new ControlModel("HBBARCHIV"),
            };

            // Stored as a callback instead of run now, so User.Settings.TableColumns is read when
            // the callback is invoked, not during Init.
            AfterTableIsLoaded = new Action(
                () =>
                {
                    if (onlyActive == "1")
                    {
                        // Single throws unless exactly one column name matches HBBARCHIV after
                        // ToUpper. The matched column's filter is then enabled, made a field
                        // filter and set to index 2.
                        var hdbeaArchiv = User.Settings.TableColumns.Single(x => x.Name.ToUpper() == "HBBARCHIV");
                        hdbeaArchiv.Filter.IsEnabled = true;
                        hdbeaArchiv.Filter.IsFieldFilterActive = true;
                        hdbeaArchiv.Filter.SelectedIndex = 2;
                    }
                }
            );
        }
    }
}
