/*
 * Turns a customer's document tables into chart data for the analytics view. The base Init calls
 * InitAnalytics first, so the SQL filter parameter reaches the query. It then hands the loaded
 * tables to SetWorktable, which maps each row to a BelegeInfo with a short type code and stores
 * that list as the table's WorkTable, alongside one checkbox per code. ApplyDateFilterToWorkTable
 * narrows the list by date, and ChartModelCreator groups it by the checked codes into series and a
 * total.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using dnI18n.Properties;
using zaldeTra.Services;
using dnView.ValidationRules;
using solvaFen.Models;
using solvaFen.Models.AnalyticModels;

namespace dnView.ViewModels.Analytics
{
    /// <summary>
    /// ViewModel für die AnalyticView von Belegen. Dafür braucht man eine BelegeSubKlasse, die alle Belegenrechnungen via Property belegeInfos erhaelt und eine neue
    /// Liste erstellt
    /// </summary>
    public sealed class LBelegeAnalyticViewModel : BaseAnalyticsViewModel
    {
        /// <summary>
        /// Filled from the first data row in SetWorktable and used only to build FilterTitle.
        /// </summary>
        private KundenInfo _kundenInfo;

        /// <summary>
        /// One document row reduced to what the charts need; BelegTyp is the code that checkbox
        /// captions are compared with.
        /// </summary>
        private struct BelegeInfo
        {
            public DateTime Datum;
            public int BelegNummer;
            public string BelegTyp;
            public decimal NettoGesVkPreis;
        }

        private struct KundenInfo
        {
            public int KundenNummer;
            public string AdressName2;
        }

        /// <summary>
        /// Set here because the base Init runs this before LoadData, which copies a string
        /// parameter into the query filter only when the flag is true; Window.Id also keys the
        /// reader and the saved settings.
        /// </summary>
        public override void InitAnalytics()
        {
            Window.Id = "kdBelege";
            Window.Title = "dnAnalytics - Belege";

            IsParameterSqlFilter = true;
        }

        public override AnalyticFilterModel[] SetWorktable(DataTable[] datatables)
        {
            var analyticFilterModels = new List<AnalyticFilterModel>();

            // Takes customer data from the first row of the first table that has rows; with no
            // rows at all the name stays empty and the number 0.
            var firstRow = datatables.SelectMany(x => x.AsEnumerable()).FirstOrDefault();
            _kundenInfo.AdressName2 = firstRow?.Field<string>("ADNAME2");
            _kundenInfo.KundenNummer = firstRow?.Field<int>("BSKUNDENNR") ?? 0;
            FilterTitle = !string.IsNullOrEmpty(_kundenInfo.AdressName2) ? _kundenInfo.AdressName2 : _kundenInfo.KundenNummer.ToString();

            foreach (var dataTable in datatables)
            {
                var analyticFilterModel = new AnalyticFilterModel();
                var belegeInfos = new List<BelegeInfo>();

                analyticFilterModel.TableName = dataTable.TableName;
                analyticFilterModel.DisplayName = dataTable.TableName;
                analyticFilterModel.HasDateFilter = true;
                analyticFilterModel.HasNumberOrValueFilter = true;
                foreach (DataRow row in dataTable.AsEnumerable())
                {
                    // Field<T> with a non-nullable type throws on DBNull, so BSBELNR, BSDATUM and
                    // BSVKPREIS must be filled in every row.
                    var item = new BelegeInfo
                    {
                        BelegNummer = row.Field<int>("BSBELNR"),
                        Datum = row.Field<DateTime>("BSDATUM"),
                        NettoGesVkPreis = row.Field<decimal>("BSVKPREIS"),
                    };
                    string belegTypOrKennung = row.Field<string>("BSBELTYP");
                    // Tables not named below keep BelegTyp null, so their rows match no checkbox.
                    switch (dataTable.TableName)
                    {
                        case "Umsatzdaten":
                            if (belegTypOrKennung == "F")
                            {
                                // Invoices take the first character of the status flag as their
                                // code unless it is blank; e.g. flag "R" yields R, while flag " "
                                // keeps F.
                                var bsStatKz = row.Field<string>("BSSTATKZ").FirstOrDefault();
                                item.BelegTyp = bsStatKz != ' ' ? bsStatKz.ToString() : "F";
                            }
                            else if (belegTypOrKennung == "G")
                            {
                                // Credit note amounts (G) are stored negated, so their summed
                                // series value is negative.
                                item.NettoGesVkPreis *= -1;
                                item.BelegTyp = "G";
                            }
                            else if (belegTypOrKennung == "J")
                            {
                                item.BelegTyp = "Wartung";
                            }
                            else
                            {
                                item.BelegTyp = belegTypOrKennung;
                            }
                            break;
                        case "Angebote":
                            // Offers count as AX only when the status starts with X; a blank,
                            // empty or any other status gives NX.
                            var bkAbgeschlossen = row.Field<string>("BSANGSTAT").FirstOrDefault();
                            item.BelegTyp = bkAbgeschlossen == 'X' ? "AX" : "NX";
                            break;
                        case "Bestellungen":
                            var bkKennzeichen = row.Field<string>("BSSTATKZ").FirstOrDefault();
                            // A status starting with any character other than blank, A, P or L
                            // leaves BelegTyp null, so that row appears in no series.
                            switch (bkKennzeichen)
                            {
                                case ' ':
                                    item.BelegTyp = "BX";
                                    break;
                                case 'A':
                                    item.BelegTyp = "AB";
                                    break;
                                case 'P':
                                    item.BelegTyp = "PR";
                                    break;
                                case 'L':
                                    item.BelegTyp = "LS";
                                    break;
                            }
                            break;
                        case "Werkstattbelege":
                            item.BelegTyp = belegTypOrKennung == "K" ? "KVA" : "WA";
                            break;
                    }

                    belegeInfos.Add(item);
                }
                // Stored as object; the date filter and ChartModelCreator both rely on it being a
                // sequence of BelegeInfo.
                analyticFilterModel.WorkTable = belegeInfos;

                IEnumerable<string> belege = null;

                // Codes offered as checkboxes for each table; BelegService turns them into display
                // names.
                switch (dataTable.TableName)
                {
                    case "Umsatzdaten":
                        belege = BelegService.GetBelegeNameListByKennzeichen("J", "M", "R", "F", "G", "WR", "N");
                        break;
                    case "Angebote":
                        belege = BelegService.GetBelegeNameListByKennzeichen("AX", "NX");
                       break;
                    case "Bestellungen":
                        belege = BelegService.GetBelegeNameListByKennzeichen("BX", "AB", "PR", "LS");
                        break;
                    case "Werkstattbelege":
                        belege = BelegService.GetBelegeNameListByKennzeichen("KVA", "WA");
                        break;
                }

                var checkboxComponents = new List<CheckBoxElement>();
                // Each name is mapped back to its code for the caption, which ChartModelCreator
                // matches against BelegTyp, while the name becomes the tooltip.
                belege.ToList().ForEach(x =>
                    checkboxComponents.Add(new CheckBoxElement
                    {
                        Caption = BelegService.GetBelegKennzeichenByName(x),
                        ToolTip = x
                    })
                );

                analyticFilterModel.CheckBoxComponents = checkboxComponents;
                analyticFilterModel.HasCheckBoxFilter = true;

                analyticFilterModels.Add(analyticFilterModel);
            }

            var analyticFilterModelArray = analyticFilterModels.ToArray();
            return analyticFilterModelArray;
        }

        protected override object ApplyDateFilterToWorkTable(Tuple<DateTime, DateTime> dates, AnalyticFilterModel worktable)
        {
            // Where is deferred, so the date test runs each time the result is enumerated; an
            // unparsable date becomes MinValue or MaxValue in the base, leaving that side open.
            return (worktable.WorkTable as IEnumerable<BelegeInfo>).Where(
                datensatz => DateService.IsDateBetween(datensatz.Datum, dates)
                ); 
        }

        /// <summary>
        /// Builds one series per checked code, in checkbox order: the count of matching rows when
        /// isNumber, otherwise the sum of their prices. E.g. in amount mode on Umsatzdaten, F rows
        /// of 100 and 50 plus an R row of 20 give series F 150 and R 20, and a total of 170.
        /// </summary>
        public override ChartModel ChartModelCreator(KeyValuePair<string, object> worktable, string[] selectedItems, bool isNumber, out string gesamtsummme)
        {
            var model = new ChartModel();
            gesamtsummme = "";
            

            // Any other work table type yields an empty model and an empty total.
            if (worktable.Value is IEnumerable<BelegeInfo> belegeInfos)
            {
                model.Title = isNumber ? @Resources._tsg_47 : @Resources._tsg_291;

                decimal gesamtsumme = 0;
                foreach (var selectedBelegTyp in selectedItems)
                {
                    string namenItem = BelegService.GetNameByBelegKennzeichen(selectedBelegTyp);
                    // Count yields a boxed int and Sum a boxed decimal; Convert.ToDecimal below
                    // accepts both.
                    object value = isNumber ? belegeInfos.Where(x => x.BelegTyp == selectedBelegTyp).Count() :
                        belegeInfos.Where(x => x.BelegTyp == selectedBelegTyp).Select(y => y.NettoGesVkPreis).Sum();

                    model.ChartSeries.Add(new ChartSeriesModel
                    {
                        Title = namenItem,
                        Value = value
                    });
                    // On Umsatzdaten in amount mode, the G and N series are subtracted from the
                    // total and every other series is added.
                    if (!(worktable.Key == "Umsatzdaten" 
                        && new [] { "G", "N" }.Contains(selectedBelegTyp)
                        && !isNumber))
                    {
                        gesamtsumme += Convert.ToDecimal(value);
                    }
                    else
                    {
                        gesamtsumme -= Convert.ToDecimal(value);
                    }
                }

                // In count mode the total stays empty and the chart is not marked as currency;
                // amounts use current-culture decimal text with € appended directly.
                if (!isNumber)
                {
                    gesamtsummme = gesamtsumme.ToString() + '€';
                    model.IsCurrency = true;
                }
            }

            return model;
        }
    }
}
