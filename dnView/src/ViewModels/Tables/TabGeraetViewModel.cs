/*
 * Builds a tab window over the KUNDENGER base table that can be narrowed to one customer id or one
 * "ael" id, given as the first and second parameter values. Init first builds the window model. It
 * then parses both ids and appends the name it looks up to the title. Last, it builds the table
 * columns and edit controls, and which ones are shown depends on which id is set. The name held in
 * kundennname feeds both the title suffix and the default value of the two id controls.
 */
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using DD = pelveRel.DDFactory;

namespace dnView.ViewModels.Tables
{
    public sealed class TabGeraetViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel(
                WindowName: "TABGERAET",
                Title: Resources._twtgeraet,
                Icon: "",
                Info: Resources._tsg_3251,
                InfoIcon: "",
                IsMaximizeButton: true,
                IsNormalButton: true,
                IsMinimizeButton: true,
                WindowFilterConfig: "",
                WindowFilterMenuConfig: ""
            );

            // Stays empty when no id is positive or the lookup returns blank, yet it is still used
            // below as the default value of both id controls.
            string kundennname = string.Empty;

            var kundenId_Parameter = ParameterService.GetFirstValueFromParamAsString(parameter);
            // A blank or whitespace parameter maps to 0, meaning no customer filter. A non-numeric
            // value makes int.Parse throw. A negative value is neither 0 nor positive, so no name
            // is looked up but the customer columns are still left out.
            var kundenId = string.IsNullOrWhiteSpace(kundenId_Parameter) ? 0 : int.Parse(kundenId_Parameter);

            // The second parameter value is read the same way and holds the ael id.
            var aelId_Parameter = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);
            var aelId = string.IsNullOrWhiteSpace(aelId_Parameter) ? 0 : int.Parse(aelId_Parameter);

            // The customer id wins: with kundenId 5 and aelId 7 only the "kunden" name is looked
            // up and only one suffix is added to the title.
            if (kundenId > 0)
            {
                var kundenRead = DD.DDFactoryRead.CreateRead("kunden");
                kundennname = (string)kundenRead.fGetNamePlus(kundenId);
                if (!string.IsNullOrWhiteSpace(kundennname))
                {
                    Window.Title += $" ({Resources._tsg_167}: {kundennname})";
                }
            }
            else if (aelId > 0)
            {
                var ael = DD.DDFactoryRead.CreateRead("ael");
                kundennname = (string)ael.fGetNamePlus(aelId);
                if (!string.IsNullOrWhiteSpace(kundennname))
                {
                    Window.Title += $" ({Resources._tsg_134}: {kundennname})";
                }
            }

            // The raw parameter strings, not the parsed ints, go to the table model. Columns is
            // replaced in the initializer because the constructor receives null.
            Table = new TableModel(
                BaseTableName: "KUNDENGER",
                Guid: "",
                Columns: null,
                ValueConverters: null,
                Parameter0: kundenId_Parameter,
                Parameter1: aelId_Parameter)
            {
                Columns = new List<TableColumnModel>()
            };

            // Columns are added only for an id that is not fixed. An ael id drops the first three,
            // and a customer id drops the last two. Both ids leave the list empty, and neither
            // gives all five.
            if (aelId == 0)
            {
                Table.Columns.Add(new TableColumnModel("aranummer"));
                Table.Columns.Add(new TableColumnModel("arben"));
                Table.Columns.Add(new TableColumnModel("kkkat"));
            }
            if (kundenId == 0)
            {
                Table.Columns.Add(new TableColumnModel("kgkdnummer"));
                Table.Columns.Add(new TableColumnModel("adname2"));
            }

            // kgkdnummer is visible only with a customer id and carries it as ControlId, while
            // kgidnr is visible only with an ael id. kgbeltyp shows its value through a combobox
            // converter keyed by "_aBelGeraet".
            ViewControls = new List<ControlModel>()
            {
                new ControlModel(
                    Name: "kgkdnummer",
                    DefaultValue: kundennname,
                    IsVisible: kundenId != 0,
                    ControlId: kundenId > 0 ? kundenId : 0
                ),
                new ControlModel(
                    Name: "kgidnr",
                     DefaultValue: kundennname,
                    IsVisible: aelId != 0
                ),
                new ControlModel("kggarkenn"),
                new ControlModel("kgherstkz"),
                new ControlModel("kgherstnr"),
                new ControlModel("kgsernr"),
                new ControlModel(
                    Name: "kgbeltyp",
                    ValueConverter: new ListStringToStringComboboxConverter("_aBelGeraet")
                ),
                new ControlModel("kgbelnr"),
                new ControlModel("kgtanssid"),
                new ControlModel("kgtanssok"),
                new ControlModel("kgbeldatum"),
                new ControlModel("kgvkpreis"),
                new ControlModel("kgtext")
            };
        }
    }
}
