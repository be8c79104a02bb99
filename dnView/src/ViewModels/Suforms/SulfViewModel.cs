/*
 * Sets up the "sulf" search form. It builds three named column sets for the result table
 * (Ansprechpartner, Kategorie and the inherited Default) and adds smart and composite search. It
 * also sets grouped search controls and an evaluation model. Init fills every property in one
 * pass, and the shared location column comes from vk(), which each column set calls for its own
 * instance. The not-active control is added only when WithoutArchived is false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows;
using System.Collections.Generic;
using System.Collections.Specialized;

using dnView.Factories;
using dnView.Extensions;

using solvaFen.Extensions;
using solvaFen.Models;
using solvaFen.Models.SuformModels;

using dnI18n.Properties;

namespace dnView.ViewModels.Suforms
{
    internal sealed class SulfViewModel : BaseSuformViewModel
    {
        /// <summary>
        /// Key for the column set that shows contact names and phone, fax and email columns.
        /// </summary>
        private const string Ansprechpartner = "T";
        /// <summary>
        /// Key for the column set that shows the category columns kkkat and katext.
        /// </summary>
        private const string Kategorie = "K";

        public override void Init(object parameter)
        {
            Window = new WindowModel("sulf", Resources._twtsulf, "", "", "", true, true, true);
            AppendDefaultParameter(parameter);
            MasterDataFormName = "STLF";

            SelectedValueColumnNames = new StringCollection { "lfnummer" };

            var tableModel = new TableModel(Window.Id);
            // Column lists are stored under string keys so the table can hold several alternative
            // layouts. The keys added below are Ansprechpartner, Kategorie and Default.
            var columns = new MentionTableList(this);

            columns.Add(
                Ansprechpartner,
                new List<TableColumnModel>
                {
                    new TableColumnModel("lfnummer"),
                    new TableColumnModel("xname", "", 0, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, false, false, false, false, "adname2 + adname1 + paname2 + paname3 + paname1", row => row.GetFormattedAdressNames(true)),
                    vk(),
                    new TableColumnModel("patelefon1"),
                    new TableColumnModel("patelefon2"),
                    new TableColumnModel("patelefon3"),
                    new TableColumnModel("patelefon4"),
                    new TableColumnModel("pafax"),
                    new TableColumnModel("paemail", "", solvaFen.Enums.ControlTypeCode.Email),                                        
                });

            // The adname2 column shows the trimmed adname2, followed by ", " and the trimmed
            // adname1 only when adname1 is not blank. For example, "Muster " and "Hans" give
            // "Muster, Hans", while "Muster " and "  " give just "Muster".
            columns.Add(
                Kategorie,
                   new List<TableColumnModel>
                {
                    new TableColumnModel("lfnummer"),
                    new TableColumnModel("adname2", "", 0, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, false, false, false, false, "adname2 + adname1", row => row.Field<string>("adname2")?.TrimEnd() + (!string.IsNullOrWhiteSpace(row.Field<string>("adname1")) ? ", " + row.Field<string>("adname1")?.TrimEnd() : string.Empty)),
                    vk(),
                    new TableColumnModel("kkkat"),
                    new TableColumnModel("katext")
                });

            // The street column joins the end-trimmed adstrasse and adhausnr with one space. For
            // example, "Hauptstr " and "5" give "Hauptstr 5". When both values are null, the
            // result is a single space.
            columns.Add(Default,
                new List<TableColumnModel>
                {
                    new TableColumnModel("lfnummer"),
                    new TableColumnModel("xname", "", 0, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, false, false, false, false, "adname2 + adname3 + adname1", row => row.GetFormattedAdressNames(false)),
                    new TableColumnModel("adstrasse", "", 0, HorizontalAlignment.Stretch, true, "", "", true, "", "", false, true, true, false, false, false, false, "", row => $"{row.Field<string>("adstrasse")?.TrimEnd()} {row.Field<string>("adhausnr")?.TrimEnd()}"),
                    vk()
                });

            // The keyed column sets replace the table's columns before the model is assigned to
            // Table.
            tableModel.Columns = columns;
            Table = tableModel;
            SmartSearch = new SmartSearchModel(new[] { "lfnummer", "adname2" });

            // The first composite control searches lfnummer as an integer. The second uses the
            // default control type and spans all three adname columns.
            CompositeControls = new List<CompositeSearchModel> 
            { 
                new CompositeSearchModel(Resources._tsg_67, solvaFen.Enums.ControlTypeCode.Integer, "lfnummer"),
                new CompositeSearchModel(Resources._tsg_90, default(solvaFen.Enums.ControlTypeCode), new[] { "adname1", "adname2", "adname3" })
            };

            SearchControls = new List<BaseDataColumnModel>
            {
                new GroupSearchControlModel("KonTkdDat", Resources._tmzsdadr, new List<SearchControlModel>()
                {
                    new SearchControlModel("adname1"),
                    new SearchControlModel("adname2"),
                    new SearchControlModel("adname3"),
                    new SearchControlModel("adstrasse"),
                    new SearchControlModel("adlandkz"),
                    new SearchControlModel("adplz"),
                    new SearchControlModel("adort"),
                }),
                new GroupSearchControlModel("Anspr", Resources._tsg_629, new List<SearchControlModel>()
                {
                    new SearchControlModel("paname1"),
                    new SearchControlModel("paname2"),
                    new SearchControlModel("paname3"),
                    new SearchControlModel("patelint1"),
                    new SearchControlModel("pafaxint"),
                    new SearchControlModel("paemail")
                }),
                new SearchControlModel("lfbnummer", "", solvaFen.Enums.ControlTypeCode.Integer, "kobea"),
                new SearchControlModel("kkkat", controlTableCode: "kokatlf"),
                new SearchControlModel("lfgesber", controlTableCode: "kogesb"),                
            };
            // The not-active search control is appended last, and only when archived rows are not
            // excluded.
            if (!WithoutArchived)
                SearchControls.Add(ControlModelFactory.CreateNotActiveSearchControl(false));

            Evaluation = new fenvoBex.Models.EvaluationModel("lfnummer,lbliefnr", "lfnummer");
        }

        /// <summary>
        /// Builds the location column used in all three column sets. It trims adlandkz, adplz and
        /// adort and joins them with single spaces. For example, "DE", "12345" and "Berlin" give
        /// "DE 12345 Berlin". A null adplz becomes an empty entry, which gives "DE  Berlin" with
        /// two spaces.
        /// </summary>
        internal static TableColumnModel vk()
        {
            return new TableColumnModel("xOrt", "", 0, HorizontalAlignment.Stretch, true, "", "", true, "", "", true, true, true, false, false, false, false, "adlandkz + adplz + adort", row => string.Join(" ", new[] { "adlandkz", "adplz", "adort" }.Select(x => row.Field<string>(x)?.Trim())));
        }
    }
}
