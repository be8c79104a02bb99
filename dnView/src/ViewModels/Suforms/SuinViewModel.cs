/*
 * Sets up a search form over records keyed by kdnummer, with address and contact columns. Init
 * builds the window, the columns whose values make up a selection, a result table with three
 * alternative column layouts, and the smart, composite and field search controls. When the
 * parameter is a SukdViewModel.SuKdInterestedParamter, Init takes its default parameter, adds name
 * columns to the selection and may queue a combined search. Any other parameter goes unchanged to
 * AppendDefaultParameter. InitXOrt builds the location column that all three layouts share.
 */
using dnI18n.Properties;
using dnView.Extensions;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using System;
using System.Data;
using System.Windows;
using solvaFen.ViewModels;
using System.Linq;
using solvaFen.Models.SuformModels;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace dnView.ViewModels.Suforms
{
    internal sealed class SuinViewModel : BaseSuformViewModel
    {
        /// <summary>
        /// These two codes and the inherited Default are the keys under which the table's column
        /// layouts are registered below.
        /// </summary>
        private const string Ansprechpartner = "T";
        private const string Kategorie = "K";

        public override void Init(object parameter)
        {
            SukdViewModel.SuKdInterestedParamter sukdParamter = default;
            Window = new WindowModel("suin", Resources._twtsuin);
            // kdnummer is always the first selected column. The SuKd path appends adname2 and then
            // adname1, so the order there is kdnummer, adname2, adname1.
            SelectedValueColumnNames = new StringCollection() { "kdnummer" };

            if (parameter is SukdViewModel.SuKdInterestedParamter p)
            {
                sukdParamter = p;
                AppendDefaultParameter(sukdParamter.DefaultParameter);

                if (sukdParamter.SearchRow is not null)
                {
                    // The search is wrapped in a callback rather than run here, because Table and
                    // SearchControls are not yet assigned at this point in Init. The lambda
                    // captures sukdParamter, so it uses the search row passed in.
                    AfterTableIsLoaded = new Action(() =>
                    {
                        SearchRow = sukdParamter.SearchRow;
                        IsCombinedSearch = true;
                        StartSearch();
                    });
                }

                SelectedValueColumnNames.Add("adname2");
                SelectedValueColumnNames.Add("adname1");
            }
            else
            {
                AppendDefaultParameter(parameter);
            }

            MasterDataFormName = "IN";

            // Each layout starts with kdnummer and includes the xOrt column. The
            // mentionSomeColumnNames strings list the source columns that each computed func
            // reads.
            Table = new TableModel(Window.Id)
            {
                Columns = new MentionTableList(this)
                {
                    {
                        Ansprechpartner,
                        new()
                        {
                            new("kdnummer"),
                            new("xname", "", default, HorizontalAlignment.Stretch, true, "", "", true, "", "", true,
                                mentionSomeColumnNames: "adname2 + adname1 + paname2 + paname3 + paname1",
                                func: row => row.GetFormattedAdressNames()),
                            InitXOrt(),
                            new("patelefon1"),
                            new("patelefon2"),
                            new("patelefon3"),
                            new("patelefon4"),
                            new("pafax"),
                            new("paemail", controlTypeCode: ControlTypeCode.Url)
                        }
                    },

                    {
                        Kategorie,
                        new()
                        {
                            new("kdnummer"),
                            new("adname2", "", default, HorizontalAlignment.Stretch, true, "", "", true, "", "", true,
                                mentionSomeColumnNames: "adname2 + adname1",
                                func: row => row.Field<string>("adname2")?.TrimEnd() +
                                          (!string.IsNullOrWhiteSpace(row.Field<string>("adname1")) ? ", " + row.Field<string>("adname1")?.TrimEnd() : string.Empty)
                            ),
                            InitXOrt(),
                            new("kkkat"),
                            new("katext")
                        }
                    },

                    {
                        Default,
                        new()
                        {
                            new("kdnummer"),
                            new("xname", "", default, HorizontalAlignment.Stretch, true, "", "", true, "", "", true,
                                mentionSomeColumnNames: "adname2 + adname3 + adname1",
                                func: row => row.GetFormattedAdressNames(false)),
                            new("adstrasse", func:row => row.Field<string>("adstrasse")?.TrimEnd() + " " +
                                                  row.Field<string>("adhausnr")?.TrimEnd()),
                            InitXOrt(),
                        }
                    }
                }
            };

            SmartSearch = new(new string[] { "kdnummer", "adname2" });

            // There are two composite controls: a refined search on kdnummer and one label
            // checkbox that covers all three name columns.
            CompositeControls = new List<CompositeSearchModel>()
            {
                new(Resources._tsg_67, ControlTypeCode.RefinedSearch, new string[] { "kdnummer" }),
                new(Resources._tsg_90, ControlTypeCode.LabelCheckbox, new string[] { "adname1", "adname2", "adname3" }),
            };

            // The address fields and the contact fields each form a group. kdbnummer and kkkat are
            // searched against the tables kobea and kokatkd.
            SearchControls = new List<BaseDataColumnModel>()
            {
                new GroupSearchControlModel("KonTkdDat", Resources._tmzsdadr, new List<SearchControlModel>()
                {
                    new("adname1"),
                    new("adname2"),
                    new("adname3"),
                    new("adstrasse"),
                    new("adlandkz"),
                    new("adplz"),
                    new("adort"),
                }, false),
                new GroupSearchControlModel("Anspr", Resources._tsg_629, new List<SearchControlModel>()
                {
                    new("paname1"),
                    new("paname2"),
                    new("paname3"),
                    new("patelint1"),
                    new("pafaxint"),
                    new("paemail")
                }, false),
                new SearchControlModel("kdbnummer", controlTypeCode: ControlTypeCode.RefinedSearch, tableName: "kobea"),
                new SearchControlModel("kkkat", tableName: "kokatkd"),
            };
        }

        /// <summary>
        /// Each part is trimmed and joined with single spaces, so "D", "12345 ", "Ort" give "D
        /// 12345 Ort". string.Join treats a null part as empty, so a missing postcode leaves a
        /// double space: "D  Ort".
        /// </summary>
        internal static TableColumnModel InitXOrt() => new("xOrt", "", default, HorizontalAlignment.Stretch, true, "", "", true, "", "", true,
            mentionSomeColumnNames: "adlandkz + adplz + adort",
            func: row => string.Join(" ", new string[] { "adlandkz", "adplz", "adort" }.Select(x => row.Field<string>(x)?.Trim())));
    }
}
