/*
 * Shows the inform window "inhdzeit", which lists time records for one id and styles summary rows
 * by their xSumme and xBold fields. Init builds the title, columns, filters and styles. When
 * _allowRowUpdate is true, a one-second System.Timers.Timer is set up after each load and refresh.
 * The timer finds up to three summary rows once. On every tick it adds a second to their active
 * duration and recomputes hours and days. InitializeTimer and the tick handler share the cached
 * row fields, and the finalizer disposes any timer that is left.
 */
using pelveRel;
using pelveRel.DDFactory;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Timers;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;

namespace dnView.ViewModels.Informs
{
    internal class InhdzeitViewModel : BaseInformViewModel
    {
        /// <summary>
        /// This timer is replaced on each InitializeTimer call. The old one is disposed first so
        /// that ticks from several timers do not pile up.
        /// </summary>
        private System.Timers.Timer _updateTimer = null;
        private readonly Boolean _allowRowUpdate = false;
        /// <summary>
        /// Holds the row with xSumme "A". The timer is enabled only if this row is found.
        /// </summary>
        private DataRow _userCurrentRow;
        /// <summary>
        /// These hold the bold "S" row and the "G" row. Either may be null, and UpdateRowTime skips
        /// a null row.
        /// </summary>
        private DataRow _userTotalRow;
        private DataRow _totalRow;

        ~InhdzeitViewModel()
        {
            _updateTimer?.Dispose();
            _updateTimer = null;
        }

        public override void Init(Object parameter)
        {
            Window.Id = "inhdzeit";
            Window.Title = Resources._twtinhdzeit;

            Int32 iDauid = ParameterService.GetFirstValueFromParamAsInt(parameter);
            String sQuelle = ParameterService.GetValueFromParamByNumberAsString(parameter, 2);

            // A non-blank source from position two takes precedence, so id 17 with source "X"
            // gives " - 17 - X". Otherwise a non-zero id is resolved to a name through the hdmain
            // reader. With neither, the title stays plain.
            if (!String.IsNullOrWhiteSpace(sQuelle))
            {
                Window.Title += $" - {iDauid} - {sQuelle}";
            }
            else if (iDauid != 0)
            {
                Window.Title += $" - {iDauid} - {DDFactoryRead.CreateRead("hdmain").fGetName(iDauid)}";
            }

            // FilterValue is the id as text, and FilterValue2 is the third parameter position.
            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>
                {
                    new TableColumnModel("hzwsname"),
                    new TableColumnModel("kobname"),
                    new TableColumnModel("hzbea", isDistinctFilterColumn: true),
                    new TableColumnModel("hzstart", oRow =>
                        !oRow.IsFieldEmpty("hzstart") ? $"{oRow.GetString("hzstart")}" : String.Empty),
                    new TableColumnModel("hzende", oRow =>
                        !oRow.IsFieldEmpty("hzende") ? $"{oRow.GetString("hzende")}" : String.Empty),
                    new TableColumnModel("hzsaved"),
                    new TableColumnModel("hzaktivdauer"),
                    new TableColumnModel("xStunden"),
                    new TableColumnModel("xTage")
                },
                FilterValue = iDauid.ToString(),
                FilterValue2 = ParameterService.GetValueFromParamByNumberAsString(parameter, 3)
            };

            // Rows whose xSumme passes IsContainedIn("SG") and whose xBold is "X" get both the
            // light background and bold. The plain summary rule, the "A" rule and the general bold
            // rule follow.
            Table.SetStyle(ContentStyleCode.Background1Light | ContentStyleCode.FontBold, x =>
                x.Field<String>("xSumme").IsContainedIn("SG") && x.Field<String>("xBold") == "X");

            Table.SetStyle(ContentStyleCode.Background1Light, x =>
                x.Field<String>("xSumme").IsContainedIn("SG"));

            Table.SetStyle(ContentStyleCode.Background2Light, x => x.Field<String>("xSumme") == "A");

            Table.SetStyle(ContentStyleCode.FontBold, x => x.Field<String>("xBold") == "X");

            if (_allowRowUpdate)
            {
                // Hooked to AfterTableIsLoaded so that the timer looks for rows in data that has
                // already arrived.
                AfterTableIsLoaded += () => InitializeTimer();
            }
        }

        private void InitializeTimer()
        {
            if (_updateTimer != null)
            {
                _updateTimer.Dispose();
            }

            // With no rows there is nothing to tick. The null-conditional operator makes a missing
            // DataView count as empty.
            if (Table.DataView?.Count > 0)
            {
                _updateTimer = new System.Timers.Timer();
                _updateTimer.Elapsed += OnTimeEvent;
                _updateTimer.Interval = 1000;

                // The rows are looked up once here and cached. After a reload the old references
                // would point at replaced rows, so refresh calls this method again.
                _userCurrentRow = Table.DataView.Table.Rows.Find(row => row.Field<String>("xSumme") == "A");

                if (_userCurrentRow != null)
                {
                    _userTotalRow = Table.DataView.Table.Rows.Find(row =>
                        row.Field<String>("xSumme") == "S" && row.Field<String>("xBold") == "X");
                    _totalRow = Table.DataView.Table.Rows.Find(row => row.Field<String>("xSumme") == "G");

                    // Without an "A" row the timer is created but never enabled.
                    _updateTimer.Enabled = true;
                }
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless a SynchronizingObject
        /// is set, so these row updates run off the UI thread.
        /// </summary>
        private void OnTimeEvent(Object sender, ElapsedEventArgs e)
        {
            UpdateRowTime(_userCurrentRow);
            UpdateRowTime(_userTotalRow);
            UpdateRowTime(_totalRow);
        }

        private void UpdateRowTime(DataRow row)
        {
            if (row != null)
            {
                // Example: 5399 seconds becomes 5400. xStunden is then 5400/3600 = 1.50, and xTage
                // is 1.5/8 = 0.1875, rounded away from zero to 0.19.
                row.SetField("hzaktivdauer", row.Field<Int32>("hzaktivdauer") + 1);
                row.SetField("xStunden",
                    Math.Round(row.Field<Int32>("hzaktivdauer") / new Decimal(3600), 2, MidpointRounding.AwayFromZero));
                row.SetField("xTage",
                    Math.Round(row.Field<Int32>("hzaktivdauer") / new Decimal(3600) / 8, 2, MidpointRounding.AwayFromZero));

                // AcceptChanges clears the Modified state that the SetField calls set, so the
                // ticking values are not left as pending edits.
                row.AcceptChanges();
            }
        }

        protected override void RefreshCommand_Execute(Object parameter)
        {
            // The base refresh runs first, then the timer is rebuilt against the current rows.
            base.RefreshCommand_Execute(parameter);

            if (_allowRowUpdate)
            {
                InitializeTimer();
            }
        }
    }
}
