/*
 * Configures a tab over "aelqual" whose layout depends on an integer read from the Init parameter.
 * A positive value looks up a name through the "ael" reader and appends it to the window title.
 * The value is also passed to the table as a string. When the value is 0, the grid gains an
 * "arben" column and the "aqidnr" control is hidden. A hook fills a default "aqtyp" on new rows.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Converters;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.ViewModels.Tables
{
	public sealed class TabQualitViewModel : BaseTabViewModel
	{
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABQUALIT", Resources._twttabqualit, "", Resources._tpbqualitaet, "", true, true, true);

            string artikelBezeichnung = string.Empty;

            int parameterAridn_r = ParameterService.GetFirstValueFromParamAsInt(parameter);
            // 0 maps to an empty string; any other value is written out, e.g. 42 gives "42" and -5
            // gives "-5".
            string parameterAridn_rAsString = parameterAridn_r == 0 ? string.Empty : parameterAridn_r.ToString();
            if (parameterAridn_r > 0)
            {
                // Only positive values are looked up. A blank result leaves the title unchanged
                // and the aqidnr control's Content blank.
                artikelBezeichnung = (string)DDFactoryRead.CreateRead("ael").fGetNamePlus(parameterAridn_r);
                if (!string.IsNullOrWhiteSpace(artikelBezeichnung))
                {
                    Window.Title += " (" + artikelBezeichnung + ")";
                }
            }

            // The fifth constructor argument receives the string form from above, empty when the
            // value was 0.
            Table = new TableModel("aelqual", "", null, null, parameterAridn_rAsString)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("aqidnr", TitleConverter: "AelAridAranummerConverter")
                }
            };

            if (parameterAridn_r == 0)
            { Table.Columns.Add(new TableColumnModel("arben")); }   //wird in 0-Abfrage innerhalb des aelqual-Tabs angezeigt
            Table.Columns.Add(new TableColumnModel("aqbez"));
            Table.Columns.Add(new TableColumnModel("aqvon"));
            Table.Columns.Add(new TableColumnModel("aqsort"));
            // Uses the same list index as the aqtyp combobox converter and the new-row default, so
            // the grid, the form and the default refer to one list.
            Table.Columns.Add(new TableColumnModel("aqtyp", TitleConverter: "BaseListStringToStringConverter", TitleConverterParameter: dnI18n.DDlistCap.LISTCAPINDEX_aQualitAqtyp));
            Table.Columns.Add(new TableColumnModel("aqpflicht"));

            var controls = new List<ControlModel>
                {
                    new ControlModel("aqidnr", Content: artikelBezeichnung, IsVisible: parameterAridn_r != 0),
                    new ControlModel("aqbez", IsRequired: true),
                    new ControlModel("aqtyp", Converter: new ListStringToStringComboboxConverter(dnI18n.DDlistCap.LISTCAPINDEX_aQualitAqtyp)),
                    new ControlModel("PanelWertVonBis", ControlTypeCode.Panel, ControlsInPanel: new List<ControlModel> 
                    { 
                        new ControlModel("aqvon", Taborder: 1),
                        new ControlModel("aqbis", Taborder: 2)
                    }),
                    new ControlModel("aqsort"),
                    new ControlModel("aqpflicht")
                };
            ViewControls = controls;

            // Runs after the new command. It writes the first key of the aqtyp list only when the
            // row exists and its aqtyp is null or blank, so a value already set is kept.
            AfterNewCommandIsExecuted = () =>
            {
                if (CurrentRow != null && string.IsNullOrWhiteSpace(CurrentRow.Field<string>("aqtyp")))
                {
                    CurrentRow["aqtyp"] = dnI18n.DDlistCap.ListStringKeysForListCaption[dnI18n.DDlistCap.LISTCAPINDEX_aQualitAqtyp][0];
                }
            };
        }
	}
}
