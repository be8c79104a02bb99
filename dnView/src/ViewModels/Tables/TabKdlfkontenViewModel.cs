/*
 * Sets up a table tab for either the kundkon or the liefkon table, using the kx or lx column
 * prefix and filtered by a number taken from the parameter. Init reads the parameter and builds
 * the columns, including a computed qsts text column from GetSteuerColumn. It then builds the edit
 * controls and registers a callback that runs after the table loads. That callback reads the
 * steuerlist dictionary from the loaded data and gives it to the ssid detail control as a
 * converter, so it relies on Table being set earlier in Init.
 */
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using ExeStart;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKdlfkontenViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("kdlfkonten", Resources._twtkdlfkonten, sEbene: Resources._tgbeintrag);
            // The value is trimmed and upper-cased before comparing, so " k " selects the kundkon
            // side and any other value selects the liefkon side.
            var isKd = ParameterService.GetFirstValueFromParamAsString(parameter).Trim().ToUpper() == "K";
            var nummer = ParameterService.GetValueFromParamByNumberAsInt(parameter, 2);
            var columnPrefix = isKd ? "kx" : "lx";
            Table = new TableModel(isKd ? "kundkon" : "liefkon")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel(columnPrefix + "gueltig"),
                    new TableColumnModel(columnPrefix + "nummer"),
                },
                FilterValue = nummer.ToString()
            };
            // Added after the initializer so the computed qsts column sits between the nummer and
            // konto columns.
            Table.Columns.Add(GetSteuerColumn(isKd));
            Table.Columns.Add(new TableColumnModel(columnPrefix + "konto"));
            ViewControls = new List<ControlModel>
            {
                new ControlModel(columnPrefix + "gueltig", isKeyboard: true, controlType: ControlTypeCode.DatePicker, isBold: true, setValue: System.DateTime.Now),
                new ControlModel(columnPrefix + "nummer", isKeyboard: true, memoryVariable: isKd ? "sukd" : "sulf", setValue: nummer),
                new ControlModel(columnPrefix + "ssid", controlType: ControlTypeCode.ComboBoxData, controlTitle: Resources._tsg_1113 + " - " + Resources._tcbinternersts, isKeyboard: true, dataBinding: nummer > 0, controlSize: ControlSizeCode.Large),
                new ControlModel(columnPrefix + "konto", controlType: ControlTypeCode.TextBoxWithClickableFunction, isKeyboard: true),
                new ControlModel("readOnlyPanel1", controlType: ControlTypeCode.Panel, childControls: new List<ControlModel>
                {
                    new ControlModel(columnPrefix + "time", setValue: System.DateTime.Now.Date, isNotVisibledWhenDates: false, isReadOnly: true),
                    new ControlModel(columnPrefix + "User", setValue: DDdspath._dWorkStation, isNotVisibledWhenDates: false, isReadOnly: true),
                })
            };
            if (isKd)
            {
                HelpContextID = 1;
            }

            AfterTableIsLoaded = () =>
            {
                var steuerCodes = Table.DataView.Table.ExtendedProperties["steuerlist"] as Dictionary<int, string>;
                // Single throws unless exactly one detail control has this lowercase name, such as
                // kxssid; the as cast leaves the dictionary null if the property is missing or of
                // another type.
                User.Settings.DetailControls.Single(x => x.Name.ToLower() == columnPrefix + "ssid").ValueConverter = new Converters.DictionaryValueConverter{ DictionaryValues = steuerCodes };
            };
        }

        private TableColumnModel GetSteuerColumn(bool isKd)
        {
            TableColumnModel column;
            if (!isKd)
                column = new TableColumnModel("qsts", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", true, dataBinding: row =>
                {
                    var lxssid = row.GetInt("lxssid");
                    // Codes 14, -1, -2 and 0 get fixed texts, and codes above 100 show the offset:
                    // 105 gives _tsg_1199, _tsg_535 and 5, while 7 gives _tsg_535 followed by 7.
                    return lxssid == 14 ? Resources._tsg_2974 : lxssid == -1 ? Resources._tsg_1211 : lxssid == -2 ? Resources._tsg_1238 : lxssid == 0 ? Resources._tsg_1139 : lxssid > 100 ? Resources._tsg_1199 + " " + Resources._tsg_535 + " " + (lxssid - 100) : Resources._tsg_535 + " " + lxssid;
                });
            else
                column = new TableColumnModel("qsts", "", default(ControlTypeCode), HorizontalAlignment.Stretch, true, "", "", true, "", "", true, dataBinding: row =>
                {
                    var kxssid = row.GetInt("kxssid");
                    // Same mapping as the other branch, read from kxssid.
                    return kxssid == 14 ? Resources._tsg_2974 : kxssid == -1 ? Resources._tsg_1211 : kxssid == -2 ? Resources._tsg_1238 : kxssid == 0 ? Resources._tsg_1139 : kxssid > 100 ? Resources._tsg_1199 + " " + Resources._tsg_535 + " " + (kxssid - 100) : Resources._tsg_535 + " " + kxssid;
                });
            return column;
        }
    }
}
