/*
 * Builds the working-time profile table for "komearbprofil". It first asks the mitarbeiter reader
 * whether the current user is an admin; if not, it shows the reader's message and sets IsSilent,
 * but still builds the view. The detail form holds a name, a panel with two small fields, and
 * seven daily maximum fields under a separator. CalculateWochenarbeitsZeit adds those seven fields
 * into a text with the hours unit. The handlers put that text into the separator's description
 * whenever a "max" column or the current row changes. They also write it into the read-only
 * xwochenarbeitszeit grid column when the row changes or a save finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using pelveRel.DDFactory;

using garraTro;

using dnI18n.Properties;

using dnView.Services;

using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Tables
{
    internal sealed class TabMearbprofilViewModel : BaseTabViewModel
    {
        public override void Init(object parameter)
        {
            // The returned value is tested with ! as a boolean and also carries the ecMessage text
            // that the dialog shows.
            var ddretBool = ((DDFactoryRead.CreateRead("komenmitarbeiter") as IMentionMitarbeiterRead).CheckIfCurrentUserIsAdmin());

            if (!ddretBool)
            {
                DialogService.Show(null, ddretBool.ecMessage);
                IsSilent = true;
            }
            Window = new WindowModel("komearbprofil", "Tabelle Arbeitszeitprofile", "", "Arbeitszeitprofil", "");
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>() 
                { 
                    new TableColumnModel("komezapbez"),
                    new TableColumnModel("xwochenarbeitszeit", IsReadOnly: true)
                }
            };

            List<ControlModel> controls = new List<ControlModel>()
            {
                new ControlModel("komezapbez", IsFocus: true),
                new ControlModel("PanelKernarbeitszeit", ControlType: solvaFen.Enums.ControlTypeCode.Panel, ControlModels: new List<ControlModel>()
                {
                    new ControlModel("komezapkerneingleit", Unit: Resources._tsg_415, ControlSize: solvaFen.Enums.ControlSizeCode.Small),
                    new ControlModel("komezapkernausgleit", Unit: Resources._tsg_415, ControlSize: solvaFen.Enums.ControlSizeCode.Small),
                }),
                new ControlModel("Wochenarbeitszeit", ControlType: solvaFen.Enums.ControlTypeCode.Seperator, Label: "Anzahl Stunden"),
                new ControlModel("komezapmomax", Unit: Resources._tsg_1284),
                new ControlModel("komezapdimax", Unit: Resources._tsg_1284),
                new ControlModel("komezapmimax", Unit: Resources._tsg_1284),
                new ControlModel("komezapdomax", Unit: Resources._tsg_1284),
                new ControlModel("komezapfrmax", Unit: Resources._tsg_1284),
                new ControlModel("komezapsamax", Unit: Resources._tsg_1284),
                new ControlModel("komezapsomax", Unit: Resources._tsg_1284)
            };


            ViewControls = controls;

            // Matching on "max" in the column name covers all seven daily fields, komezapmomax
            // through komezapsomax, so editing any of them refreshes the separator total at once.
            AfterDataColumnIsChanged += (DataColumnChangeEventArgs e) =>
            {
                if (e.Column.ColumnName.Contains("max"))
                {
                    UpdateSeperator();
                }
            };


            AfterCurrentRowIsChanged += () =>
            {
                if (CurrentRow != null)
                {
                    UpdateSeperator();
                    // Müssen wir leider...
                    if (SelectedRowView != null)
                    {
                        // The grid column is read-only and the user never edits it, so it is
                        // refilled from the selected row's own values each time the row changes.
                        SelectedRowView.Row.SetField("xwochenarbeitszeit", CalculateWochenarbeitsZeit(SelectedRowView.Row));
                    }
                }

            };


            AfterSaveCommandIsExecuted = () =>
            {
                if (SelectedRowView != null && CurrentRow != null)
                {
                    // After a save, the total is computed from CurrentRow, which holds the edited
                    // values, and written to the selected grid row so the column matches what was
                    // saved.
                    SelectedRowView.Row.SetField("xwochenarbeitszeit", CalculateWochenarbeitsZeit(CurrentRow));
                }
            };

        }

        private void UpdateSeperator()
        {
            // First throws if User.Settings.DetailControls holds no control of type Seperator. If
            // it holds several, only the first one gets the total.
            var seperatorControl = User.Settings.DetailControls.First(x => x.ControlType == solvaFen.Enums.ControlTypeCode.Seperator);
            seperatorControl.Description = CalculateWochenarbeitsZeit(CurrentRow);
        }

        private static string CalculateWochenarbeitsZeit(DataRow row)
        {
            // Adds the seven daily maximums from Monday to Sunday and rounds to two places, e.g.
            // 8.5 × 5 + 0 + 0 = 42.50, followed by the hours unit. Any DBNull field counts
            // as 0.
            var test = Math.Round(
                    (row.Field<decimal?>("komezapmomax") ?? 0m) +
                    (row.Field<decimal?>("komezapdimax") ?? 0m) +
                    (row.Field<decimal?>("komezapmimax") ?? 0m) +
                    (row.Field<decimal?>("komezapdomax") ?? 0m) +
                    (row.Field<decimal?>("komezapfrmax") ?? 0m) +
                    (row.Field<decimal?>("komezapsamax") ?? 0m) +
                    (row.Field<decimal?>("komezapsomax") ?? 0m), 2).ToString();
            return test + " " + Resources._tsg_1284;
        }

    }
}
