/*
 * Configures an editing view over katkonten rows for one category and one kind letter, both read
 * from the call parameters. Init reads the parameters, builds the input controls through
 * CreateViewControls, then defines the columns, which vary with the kind, and the two filter
 * values. Two callbacks hook into the table lifecycle. After loading, the window title and the
 * kyssid lookup are taken from the loaded table's extended properties. Before saving, the kind is
 * written into the current row. The kinds "A", "L" and "V" each get their own controls, and any
 * other value takes the default case.
 */
using dnView.Services;
using dnView.Converters;
using solvaFen.Models;
using solvaFen.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using pelveRel;
using dnI18n;

namespace dnView.ViewModels.Tables
{
    public sealed class TabKdkatkonViewModel : BaseTabViewModel
    {

        public override void Init(object parameter)
        {
            string kategorie = ParameterService.GetValueFromParamByNumberAsString(parameter, 1).Trim();
            // Any category that parses to zero, e.g. "0" or "00", is cleared so it counts as no
            // category: kykat gets no preset and stays editable on create. Non-numeric text is
            // kept as it is.
            if (int.TryParse(kategorie, out int iKategorie) && iKategorie == 0)
            {
                kategorie = "";
            }
            string katart = ParameterService.GetValueFromParamByNumberAsString(parameter, 2).Trim();
            Window = new WindowModel("kdkatkon", helpKey: dnI18n.Properties.Resources._tgbeintrag);
            CreateViewControls(kategorie, katart);
            Table = new TableModel("katkonten")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("kygueltig"),
                    new TableColumnModel("kykat", dnI18n.Properties.Resources._tsg_37),
                    new TableColumnModel("xname", dnI18n.Properties.Resources._tsg_76, default(ControlTypeCode), HorizontalAlignment.Stretch,
                        true, "", "", true, "", "", true)
                }
            };
            if (katart.Trim().Contains("A"))
            {
                Table.Columns.Add(new TableColumnModel("qsts", dnI18n.Properties.Resources._tsg_1113, default(ControlTypeCode), HorizontalAlignment.Stretch,
                    true, "", "", true, "", "", true));
            }
            else
            {
                Table.Columns.Add(new TableColumnModel("qsts", dnI18n.Properties.Resources._tsg_1113, default(ControlTypeCode), HorizontalAlignment.Stretch,
                    true, "", "", true, "", "", true));
            }
            Table.Columns.Add(new TableColumnModel("kykonto"));
            // Contains is used here rather than equality, so "AV" also takes this branch. Because
            // it is tested before "V", a kind holding both letters gets the kyart column. The
            // column shows "Verkauf" for rows whose kyart contains "A" and "Einkauf" otherwise.
            if (katart.Trim().Contains("A"))
            {
                Table.Columns.Add(new TableColumnModel("kyart", "Gültig für", default(ControlTypeCode), HorizontalAlignment.Stretch,
                    true, "", "", true, "", "", false, true, true, false, false, false, false, "",
                    row => row.Field<string>("kyart").Trim().Contains("A") ? "Verkauf" : "Einkauf"));
            }
            else if (katart.Trim().Contains("V"))
            {
                // The trimmed kyversand code is shown as its caption from the _aelkonAxversand
                // list.
                Table.Columns.Add(new TableColumnModel("kyversand", "", default(ControlTypeCode), HorizontalAlignment.Stretch,
                    true, "", "", true, "", "", false, true, true, false, false, false, false, "",
                    row => CaptionService.GetStrListCaptionFromMarker(row.Field<string>("kyversand").Trim(), "_aelkonAxversand")));
            }
            Table.FilterValue = kategorie;
            // An empty kind is passed as "K" only to the table filter; CreateViewControls and the
            // save callback still see the empty string.
            Table.FilterValue2 = katart.Length == 0 ? "K" : katart;
            AfterTableIsLoaded = () =>
            {
                // Nothing is updated when no data view was loaded.
                if (Table.DataView != null)
                {
                    UpdateCaption();
                    Dictionary<int, string> steuerList = Table.DataView.Table.ExtendedProperties["steuerlist"] as Dictionary<int, string>;
                    // The steuerlist dictionary from the loaded table becomes the lookup that
                    // turns kyssid ids into text in its combobox.
                    GetControl("kyssid", "", false).ValueConverter = new DictionaryValueConverter() { DictionaryValues = steuerList };
                }
            };
            BeforeSaveCommandIsExecuted = () =>
            {
                // For kinds without "A", the row's kyart is overwritten with the view's kind, e.g.
                // "L" stores "L". With "A", the value picked in the kyart combobox, which defaults
                // to "A", is kept.
                if (!katart.Contains("A"))
                {
                    CurrentRow["kyart"] = katart;
                }
            };
        }

        /// <summary>
        /// Erstellen der Eingabefelder
        /// </summary>
        private void CreateViewControls(string kategorie, string katart)
        {
            // The panel is the only element at this point, so the ViewControls.Last() calls in the
            // switch add to this panel.
            ViewControls = new List<ControlModel>
            {
                new ControlModel("panelGueltigkeit", ControlTypeCode.Panel1, items: new List<ControlModel>()
                {
                    new ControlModel("kygueltig", mandatoryDate: true,
                        defaultValue: DateTime.Now)

                }),
            };
            // The switch matches the kind exactly, unlike the Contains checks in Init, so e.g.
            // "AV" falls to the default case here.
            switch (katart)
            {
                case "A":
                    // Only kind "A" gets an editable kyart combobox. The other cases add a
                    // read-only xkyart with a fixed default.
                    ViewControls.Last().Controls.Add(new ControlModel("kyart"
                        , valueConverter: new ListStringToStringComboboxConverter("_kdKatkonAxstatus"), defaultValue: "A"));
                    // The alternativeSearchMentionKey for kykat differs by case: kokatar for "A",
                    // kokatlf for "L" and kokatkd otherwise.
                    ViewControls.Add(new ControlModel("kykat", alternativeSearchMentionKey:"kokatar",
                        readOnlyInCreate: !string.IsNullOrWhiteSpace(kategorie)));
                    break;
                case "L":
                    ViewControls.Last().Controls.Add(new ControlModel("xkyart"
                        , valueConverter: new ListStringToStringComboboxConverter("_kdKatkonAxstatus"),  readOnlyInCreate: true, defaultValue: "E"));
                    ViewControls.Add(new ControlModel("kykat", alternativeSearchMentionKey: "kokatlf",
                        readOnlyInCreate: !string.IsNullOrWhiteSpace(kategorie)));
                    break;
                case "V":
                    ViewControls.Last().Controls.Add(new ControlModel("xkyart"
                        , valueConverter: new ListStringToStringComboboxConverter("_kdKatkonAxstatus"), readOnlyInCreate: true, defaultValue: "A"));
                    ViewControls.Last().Controls.Add(new ControlModel("kyversand"
                        , valueConverter: new ListStringToStringComboboxConverter("_aelkonAxversand")));
                    ViewControls.Add(new ControlModel("kykat", alternativeSearchMentionKey: "kokatkd",
                        readOnlyInCreate: !string.IsNullOrWhiteSpace(kategorie)));
                    break;
                default:
                    ViewControls.Last().Controls.Add(new ControlModel("xkyart"
                        , valueConverter: new ListStringToStringComboboxConverter("_kdKatkonAxstatus"), readOnlyInCreate: true, defaultValue: "A"));
                    ViewControls.Add(new ControlModel("kykat", alternativeSearchMentionKey: "kokatkd",
                        readOnlyInCreate: !string.IsNullOrWhiteSpace(kategorie)));
                    break;
            }
            // Every branch above adds exactly one kykat control, so SingleOrDefault finds it and
            // the given category becomes its default.
            if (!string.IsNullOrWhiteSpace(kategorie))
            {
                ViewControls.SingleOrDefault(x => x.Name == "kykat").DefaultValue = kategorie;
            }
            // The converter for this combobox is set only later, in AfterTableIsLoaded.
            ViewControls.Add(new ControlModel("kyssid",
                controlType: ControlTypeCode.ComboBoxList, controlSizeVariant:solvaFen.Enums.ControlSizeCode.ComboBox));
            ViewControls.Add(new ControlModel("kykonto"));
            // Date and user are preset on create and not editable afterwards. They default to
            // today's date and the workstation value.
            ViewControls.Add(new ControlModel("Panel2", ControlTypeCode.Panel1, items: new List<ControlModel>()
                {
                    new ControlModel("kytime",
                        dataEnabledInEdit:false, readOnlyInCreate: true,
                        defaultValue: DateTime.Now.Date),
                    new ControlModel("kyUser",
                        dataEnabledInEdit:false, readOnlyInCreate: true,
                        defaultValue: ExeStart.DDdspath._dWorkStation)
                })
            );
        }

        /// <summary>
        /// Erstellen des Überschrift
        /// </summary>
        private void UpdateCaption()
        {
            // The title comes from the loaded table's caption property when present, and otherwise
            // falls back to the fixed resource text.
            if (Table != null && Table.DataView.Table.ExtendedProperties.ContainsKey("caption"))
            {
                Window.Title = Table.DataView.Table.ExtendedProperties["caption"].ToString();
            }
            else
            {
                Window.Title = dnI18n.Properties.Resources._twtkdkatkonten;
            }
        }
    }
}
