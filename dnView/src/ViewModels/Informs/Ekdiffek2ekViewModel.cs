/*
 * Sets up an inform window whose result table switches between two column sets, chosen by the grp
 * combobox. Init builds both sets at once through CreateTableColumns under the keys "1" and "2",
 * and colours rows by matching those same values in each row's xSort field. It also installs a
 * callback that runs after each lookup: the callback turns the selected combobox index back into
 * its caption and activates the matching column set.
 */
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using priteTor;

namespace dnView.ViewModels.Informs
{
    internal class Ekdiffek2ekViewModel : BaseInformViewModel
    {
        /// <summary>
        /// Keys for the two column sets; the same strings are compared with each row's xSort field
        /// to pick the row colour.
        /// </summary>
        private const string _kategorien = "1";
        private const string _artikel = "2";

        public override void Init(object parameter)
        {
            Window.Title = dnI18n.Properties.Resources._twtekdiffek2ek;
            Window.Id = "ekdiffek2ek";
            CanDirectlyLookUp = false;

            // DatumVon is pre-filled with the date 1000 days before the moment Init runs, which is
            // roughly two years and nine months back; DatumBis has no initial value. The grp
            // combobox starts at index 0 of the "_KatergorienArtikelUndArtikel" caption list.
            LookupControls = new List<ControlModel>
            {
                new ControlModel("prodManager", ControlTypeCode.AutoComplete, dnI18n.Properties.Resources._tsg_1815, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabbea"),
                new ControlModel("ekfer", ControlTypeCode.AutoComplete, dnI18n.Properties.Resources._tsg_1816, "", null, false, null, null, null, 0, 1, 1, 1, false, true, false, false, false, true, 0, "tabbea"),
                new ControlModel("sumz", ControlTypeCode.CheckBox, dnI18n.Properties.Resources._tcbnursummen, "", null, false, null, null, null, 1),
                new ControlModel("DatumVonBis", ControlTypeCode.Panel, null, "", null, false, null, null, null, 1,
                    childs: new List<ControlModel>
                    {
                        new ControlModel("DatumVon", ControlTypeCode.DatePicker, dnI18n.Properties.Resources._tsg_275, initialValue: DateTime.Now.AddDays(-1000)),
                        new ControlModel("DatumBis", ControlTypeCode.DatePicker, dnI18n.Properties.Resources._tsg_276),
                    }),
                new ControlModel("grp", ControlTypeCode.CmnCbo, dnI18n.Properties.Resources._tsg_1544, "", null, false, null, null,
                    dnI18n.DDlistCap.GetListCap("_KatergorienArtikelUndArtikel"), 2, initialValue: 0),
            };

            // Both column sets are built here, only once, so the license check inside
            // CreateTableColumns is evaluated at Init time; afterwards the lookup callback only
            // switches which set is active.
            Table = new TableModel(Window.Id)
            {
                Columns = new MentionTableList(this)
                {
                    { _kategorien, CreateTableColumns(_kategorien) },
                    { _artikel, CreateTableColumns(_artikel) }
                }
            };

            // A row whose xSort is neither "1" nor "2", or is null, gets neither style.
            Table.SetStyle(ContentStyleCode.NotInScaleRedForeground, oRow => oRow.Field<string>("xSort") == _artikel);
            Table.SetStyle(ContentStyleCode.ConditionGreenForeground, oRow => oRow.Field<string>("xSort") == _kategorien);

            AfterLookupCommandExecuted = new Action(() =>
            {
                // The lookup row stores the combobox index, not its text, so the index is mapped
                // back to a caption and compared with localized resource strings. A caption
                // matching neither leaves the active column set unchanged.
                int index = LookupRow.Field<int>("grp");
                string mark = dnI18n.DDlistCap.GetListCapByIndex("_KatergorienArtikelUndArtikel", index);

                if (mark == kategorien)
                    (Table.Columns as MentionTableList).CurrentActivatedId = _kategorien;
                else if (mark == artikel)
                    (Table.Columns as MentionTableList).CurrentActivatedId = _artikel;
            });
        }

        /// <summary>
        /// Field initializers run at construction, so these captions are already set before the
        /// callback installed in Init can run.
        /// </summary>
        private readonly string kategorien = dnI18n.Properties.Resources._tsg_544;
        private readonly string artikel = dnI18n.Properties.Resources._tsg_134;

        private List<TableColumnModel> CreateTableColumns(string key)
        {
            List<TableColumnModel> table = new List<TableColumnModel>
            {
                new TableColumnModel("xProdm"),
                new TableColumnModel("xBeaName")
            };

            // Any key other than "1" gets the second xBen caption, but only a key of exactly "2"
            // also adds kkkat and katext below.
            if (key == _kategorien)
                table.Add(new TableColumnModel("xBen", dnI18n.Properties.Resources._tsg_73));
            else
                table.Add(new TableColumnModel("xBen", dnI18n.Properties.Resources._tsg_67));

            table.Add(new TableColumnModel("xText"));

            if (key == _artikel)
            {
                table.Add(new TableColumnModel("kkkat"));
                table.Add(new TableColumnModel("katext", $"{dnI18n.Properties.Resources._tsg_76} {dnI18n.Properties.Resources._tsg_37}"));
            }

            table.Add(new TableColumnModel("xEkpreis2"));

            // Column counts: key "1" with the check false gives 7 columns (xProdm, xBeaName, xBen,
            // xText, xEkpreis2, xEkpreis, xEk2Diff). Key "2" with the check true gives 13, because
            // kkkat and katext are added and the six columns here replace the two in the else
            // branch. xEkpreis gets a composed caption only in this branch.
            if (ExeStart.DDdspath.LizLeft("ECOM"))
            {
                table.Add(new TableColumnModel("xEkLager"));
                table.Add(new TableColumnModel("xEkpreis", $"{dnI18n.Properties.Resources._tsg_1545}/{dnI18n.Properties.Resources._tsg_4279}"));
                table.Add(new TableColumnModel("xEk2LagerDiff", $"{dnI18n.Properties.Resources._tsg_173}-{dnI18n.Properties.Resources._tsg_1545}"));
                table.Add(new TableColumnModel("xEk2Diff"));
                table.Add(new TableColumnModel("xSellOut"));
                table.Add(new TableColumnModel("xSiProjDiffSum"));
            }
            else
            {
                table.Add(new TableColumnModel("xEkpreis"));
                table.Add(new TableColumnModel("xEk2Diff"));
            }

            return table;
        }
    }
}
