/*
 * Configures the komailtxt table view and translates mtsprach between a stored empty value and a
 * localized placeholder. Init defines the window, columns and controls, and activates a field
 * filter on mtsprach after each load. It also wraps saving with ConvertLanguageDataRecord. Before
 * the save, the placeholder becomes an empty string; after it, an empty value becomes the
 * placeholder again.
 */
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows;

namespace dnView.ViewModels.Tables
{
    public sealed class TabMailTxtViewModel : BaseTabViewModel
    {
        #region Methods (2 void, 1 private)

        public override void Init(object parameter)
        {
            LastMajorUpdate = new DateTime(2021, 1, 25);

            Window = new WindowModel(
                "tabmailtxt",
                dnI18n.Properties.Resources._twttabmailtxt,
                string.Empty,
                dnI18n.Properties.Resources._tve_805,
                string.Empty, true, true, true,
                string.Empty, string.Empty)
            {
            };

            // mttext is listed here and has a detail control, but it is not among the table
            // columns added below.
            SelectedValueColumnNames = new StringCollection { "mtkey", "mtbez", "mttext", "mtsprach" };

            Table = new TableModel("komailtxt", string.Empty, null, null, string.Empty, string.Empty);
            Table.AddColumns(new[] { "mtkey", "mtbez", "mtfilename", "mtsprach" });

            ViewControls = new List<ControlModel>
            {
                new ControlModel("mtkey", ControlTypeCode.None, null, string.Empty, null),
                new ControlModel("mtbez", ControlTypeCode.None, null, string.Empty, null),
                new ControlModel("mtfilename", ControlTypeCode.None, null, string.Empty, null),
                new ControlModel("mtsprach", ControlTypeCode.None, null, string.Empty, null, controlSizeCode: ControlSizeCode.Small, listEntries: dnI18n.Properties.Resources._tcbkeineangabe),
                new ControlModel("mttext", ControlTypeCode.None, null,  string.Empty, null),
            };

            // Single requires exactly one mtsprach entry in User.Settings.TableColumns; otherwise
            // the load callback throws.
            AfterTableIsLoaded = () =>
                dnView.Services.TableFilterService.ActivateFieldFitler(User.Settings
                    .TableColumns.Single(x => x.Name == "mtsprach"));

            BeforeSaveCommandIsExecuted = () => ConvertLanguageDataRecord(false);
            AfterSaveCommandIsExecuted = () => ConvertLanguageDataRecord(true);
        }

        /// <summary>
        /// After a save, an empty or whitespace mtsprach shows as the placeholder. Before a save, a
        /// placeholder is written back as an empty string. Any other value passes through
        /// unchanged.
        /// </summary>
        private void ConvertLanguageDataRecord(bool forView)
        {
            var forDatabaseEmptyEntry = string.Empty;
            var keineangabe = dnI18n.Properties.Resources._tcbkeineangabe;

            if ((forView && string.IsNullOrWhiteSpace(CurrentRow.Field<string>("mtsprach")))
            || (!forView && CurrentRow.Field<string>("mtsprach") == keineangabe))
            {
                CurrentRow.SetField(
                    "mtsprach",
                    forView
                        ? keineangabe
                        : forDatabaseEmptyEntry);
                if (forView)
                {
                    SelectedRowView.Row.SetField("mtsprach", keineangabe);
                }
            }

            // The selected row is converted independently of CurrentRow. When nothing is selected,
            // the null-conditional makes the check false and the step is skipped.
            if (!forView && SelectedRowView?.Row.Field<string>("mtsprach") == keineangabe)
            {
                SelectedRowView.Row.SetField("mtsprach", forDatabaseEmptyEntry);
            }

            RaiseCurrentRowPropertyChangedEvent();
        }

        #endregion Methods
    }
}
