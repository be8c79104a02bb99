/*
 * Configures the coupon table view: its window, columns and edit controls. The first parameter
 * value, read as an integer, sets the mode. A positive value scopes the view to that id: the name
 * from the "ael" read is added to the title, and the id filters both the "kocoupon" read and the
 * table. Zero shows the unfiltered table with two extra columns. The same value decides whether
 * kcidnr is hidden, and a positive one is preset into it.
 */
using pelveRel.DDFactory;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabCouponViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            Window = new WindowModel("TABCOUPON", Resources._twttabcoupon, "", Resources._tsg_3621, "", true, true, true, "", "");

            // Stays 0 unless the parameter is positive, so a zero or negative value leaves it at
            // 0.
            int id = 0;
            int firstId = ParameterService.GetFirstValueFromParamAsInt(parameter);
            if (firstId > 0)
            {
                id = firstId;

                // Titel dahinter anzeigen
                var articleRead = DDFactoryRead.CreateRead("ael", "", "");

                // fGetNamePlus returns object, so the cast needs a string or null. A blank result
                // leaves the title unchanged; for 42 with name "X", " (X)" is appended.
                string bezeichnung = (string)articleRead.fGetNamePlus(firstId);
                if (!string.IsNullOrWhiteSpace(bezeichnung)) Window.Title += $" ({bezeichnung})";
            }

            // Zero becomes an empty filter and any other value its digits, e.g. 42 gives "42". The
            // read and the table both use it.
            string strId = firstId == 0 ? string.Empty : firstId.ToString();
            var couponRead = DDFactoryRead.CreateRead("kocoupon", strId, "");

            Table = new TableModel(couponRead.ecDbTabName, "", null, null, strId, "")
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel { FieldName = "kccode" },
                    new TableColumnModel { FieldName = "kcbez" },
                }
            };

            // The aranummer and arben columns appear only in the unfiltered view.
            if (firstId == 0)
            {
                Table.Columns.Add(new TableColumnModel { FieldName = "aranummer" });
                Table.Columns.Add(new TableColumnModel { FieldName = "arben" });
            }

            Table.Columns.Add(new TableColumnModel { FieldName = "kcdatumvon" });
            Table.Columns.Add(new TableColumnModel { FieldName = "kcdatumbis" });
            Table.Columns.Add(new TableColumnModel { FieldName = "kcmindwert" });
            Table.Columns.Add(new TableColumnModel { FieldName = "kcbetrag" });
            Table.Columns.Add(new TableColumnModel { FieldName = "kcproz" });
            Table.Columns.Add(new TableColumnModel { FieldName = "kcxmal" });

            // kcidnr is hidden whenever a parameter was given and holds id. With 42 it is hidden
            // and preset to 42; with none it is visible and starts at 0.
            var vc = new List<ControlModel>
            {
                new ControlModel("kccode") { IsRequired = true },
                new ControlModel("kcbez"),
                new ControlModel("kcidnr") { IsHidden = firstId != 0, Value = id },
            };
            vc.Add(new ControlModel("PanelDatumVonBis")
            {
                IsPanel = true,
                InnerControls = new List<ControlModel>
                {
                    new ControlModel("kcdatumvon")
                    {
                        // The two date controls name each other as pair, numbered 1 for kcdatumvon
                        // and 2 for kcdatumbis.
                        PairName = "kcdatumbis",
                        PairNumber = 1,
                    },
                    new ControlModel("kcdatumbis")
                    {
                        PairName = "kcdatumvon",
                        PairNumber = 2
                    },
                }
            });
            vc.Add(new ControlModel("kcmindwert"));
            vc.Add(new ControlModel("kcbetrag"));
            vc.Add(new ControlModel("kcproz"));
            vc.Add(new ControlModel("kcxmal"));
            ViewControls = vc;
        }
    }
}
