/*
 * Builds a table editor whose xpolling combo box gets its choices at runtime from a dictionary
 * that the loaded data table carries in its extended properties. Init declares the columns and
 * controls and then registers two callbacks. One runs after loading and attaches the dictionary
 * keys to the control. The other runs after an xpolling edit and copies the selected entry's two
 * numbers into the current row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dnI18n.Properties;
using dnView.Converters;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Tables
{
    public sealed class TabVerspgViewModel : BaseTabViewModel
    {
        /// <summary>
        /// Static, so every instance shares the key list that was loaded last; the grid column and
        /// both converters index into this array.
        /// </summary>
        private static string[] _schnittstelle_Polling_Values;

        private Dictionary<string, (int fanghilfe, int pollendigit)> _schnittstellenPollingProperties = null;

        public override void Init(object parameter)
        {
            Window = new WindowModel("TABVERSPG", Resources._twttabverspg, "", Resources._tsg_123, "", true, true, true);


            var table = new TableModel("KOVERSPG");

            table.Columns = new List<TableColumnModel>
            {
                new TableColumnModel("kvvnummer"),
                new TableColumnModel("kvpgffid", func: oRow => _schnittstelle_Polling_Values.ElementAtOrDefault(oRow.Field<int>("xpolling"))),
                new TableColumnModel("kvlandkz"),
                new TableColumnModel("kvplzvon"),
                new TableColumnModel("kvplzbis"),
                new TableColumnModel("kvanzpak"),
                new TableColumnModel("kvgewicht"),
                new TableColumnModel("kvversand"),
                new TableColumnModel("kvverpack"),
                new TableColumnModel("kvversich")
            };

            Table = table;


            ViewControls = new List<ControlModel>
            {
                new ControlModel("kvvnummer", isRequired: true, isFocused: true),
                new ControlModel("xpolling", controlType: ControlTypeCode.ComboBox, controlSize: ControlSizeCode.M),
                new ControlModel("kvlandkz"),
                new ControlModel("PanelPLZ", controlType: ControlTypeCode.PanelLeft,
                    subControls: new List<ControlModel>
                    {
                        new ControlModel("kvplzvon", defaultValue: 0),
                        new ControlModel("kvplzbis", defaultValue: 99999)
                    }),
                new ControlModel("kvanzpak"),
                new ControlModel("kvgewicht"),
                new ControlModel("kvversand"),
                new ControlModel("kvverpack"),
                new ControlModel("kvversich")
            };

            AfterTableIsLoaded = () =>
            {
                _schnittstellenPollingProperties = Table.DataView.Table.ExtendedProperties["EXTPROP_SCHNITTSTELLEN_POLLING"] as Dictionary<string, (int fanghilfe, int pollendigit)>;
                // Keys keep the dictionary's enumeration order, so array index n names the nth
                // entry, which is the same position ElementAt picks in the change handler below.
                _schnittstelle_Polling_Values = _schnittstellenPollingProperties
                    .Select(x => x.Key)
                    .AsEnumerable()
                    .ToArray();

                User.Settings.DetailControls
                   .Single(x => x.Name.ToLower() == "xpolling")
                   .ValueConverter = new ListZeroIndexConverter("")
                   {
                       ListValues = _schnittstelle_Polling_Values
                   };

                ViewControls
                    .Single(x => x.Name.ToLower() == "xpolling")
                    .ValueConverter = new ListZeroIndexConverter("")
                    {
                        ListValues = _schnittstelle_Polling_Values
                    };
            };

            AfterDataColumnIsChanged = e =>
            {
                if (e.Column.ColumnName == "xpolling")
                {
                    // The proposed value is used as a zero-based index into the dictionary: a
                    // value of 2 picks the third entry, its pollendigit goes to kvpgpoid as a byte
                    // and its fanghilfe goes to kvpgffid; Convert.ToByte throws above 255.
                    CurrentRow.SetField(
                        "kvpgpoid",
                        Convert.ToByte(_schnittstellenPollingProperties.ElementAt(
                            (int)e.ProposedValue).Value.pollendigit));

                    CurrentRow.SetField(
                        "kvpgffid",
                        _schnittstellenPollingProperties.ElementAt(
                        (int)e.ProposedValue).Value.fanghilfe);


                    // Raised only after both fields are set, so bindings on the current row see
                    // the two new values together.
                    RaiseCurrentRowPropertyChangedEvent();
                }
            };
        }
    }
}
