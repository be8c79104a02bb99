/*
 * Builds a tab window over the kokasse base table with the KOKNUMMER and KOKNAME columns and
 * matching edit controls. Unlike the other tabs, Init never reads its parameter, so both table
 * parameters are empty strings.
 */
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using DD = pelveRel.DDFactory;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKasseViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                WindowName: "TABKASSE",
                Title: Resources._twtkokassbuch,
                Icon: "",
                Info: Resources._tsg_1594,
                InfoIcon: "",
                IsMaximizeButton: true,
                IsNormalButton: true,
                IsMinimizeButton: true,
                WindowFilterConfig: "",
                WindowFilterMenuConfig: ""
            );

            // Parameter0 and Parameter1 stay empty because no value is taken from the parameter
            // argument.
            Table = new TableModel(
                BaseTableName: "kokasse",
                Guid: "",
                Columns: null,
                ValueConverters: null,
                Parameter0: "",
                Parameter1: "")

            {
                Columns = new List<TableColumnModel>()
                {
                    new TableColumnModel("KOKNUMMER"),
                    new TableColumnModel("KOKNAME")
                }
            };

            ViewControls = new List<ControlModel>()
            {
                new ControlModel("KOKNUMMER", default(ControlTypeCode), null, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, true),
                new ControlModel("KOKNAME", IsEnabled: true),
            };
        }
    }
}
