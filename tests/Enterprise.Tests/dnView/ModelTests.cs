using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using fenvoBex.Models;
using solvaFen.Enums;
using solvaFen.Extensions;
using solvaFen.Models;
using Xunit;
using SearchPreset = global::pelveRel.Voreinstellungen.SearchPreset;

namespace Enterprise.Tests.dnView
{
    /// <summary>
    /// The parts of the forms' models that load under Mono: the table a form declares and the
    /// preset columns a search offers. ControlModel, TableColumnModel and MentionTableList carry
    /// WPF types (IValueConverter, HorizontalAlignment) in their members, so Mono, which has no
    /// PresentationFramework, cannot load them.
    /// </summary>
    public class ModelTests
    {
        // As sule and supr (the window id) and suar (all six values) declare their tables: a
        // search that gives no columns keeps them null, so that BaseSuformViewModel loads its
        // preset columns. (A list of columns cannot be made under Mono.)
        [Fact]
        public void A_search_that_gives_no_columns_keeps_its_tables_columns_null()
        {
            Assert.Null(new TableModel("sule").Columns);
            Assert.Null(new TableModel("suar", "", null, null, "", "").Columns);
        }

        // The article search (sule) and the price-list search (supr) offer the fields their form
        // and read name, numbered as vesuch stores them, with the values the form returns on;
        // no name holds another, as SearchRecords finds a chosen column by part of its name.
        [Theory]
        [InlineData(PresetColumnTypeClassification.Ael, "aranummer,arben", "aranummer,arben,arerwben,katext,argruppe,arleanz,armwstsatz,aeekpreis")]
        [InlineData(PresetColumnTypeClassification.PrlAel, "prherstnr,prdistrib,prben", "prherstnr,prdistrib,prben,prbestnr,preancode,prkatalnr,prkat1")]
        public void A_search_offers_the_preset_columns_its_form_and_read_name(PresetColumnTypeClassification searchType, string enabled, string fieldNames)
        {
            List<PresetColumnInfo> columns = SearchPreset.GetPresetColumns(searchType).ToList();

            Assert.Equal(fieldNames, string.Join(",", columns.Select(column => column.FieldName)));
            Assert.Equal(Enumerable.Range(1, columns.Count), columns.Select(column => column.Id));
            Assert.Equal(enabled, string.Join(",", columns.Where(column => column.IsDefaultEnabled).Select(column => column.FieldName)));
            Assert.All(columns, column => Assert.Equal(searchType, column.Classification));
            Assert.DoesNotContain(columns, column => columns.Any(other => other != column && other.FieldName.Contains(column.FieldName)));
        }

        // A client's saved choice switches the columns of that read only: the next search starts
        // from the catalogue's own defaults again. A search type no form names offers none.
        [Fact]
        public void Each_search_gets_the_catalogue_afresh_and_an_unnamed_search_type_none()
        {
            foreach (PresetColumnInfo column in SearchPreset.GetPresetColumns(PresetColumnTypeClassification.Ael))
                column.IsDefaultEnabled = column.FieldName == "katext";

            Assert.Equal(new[] { "aranummer", "arben" }, SearchPreset.GetPresetColumns(PresetColumnTypeClassification.Ael).Where(column => column.IsDefaultEnabled).Select(column => column.FieldName));
            Assert.Empty(SearchPreset.GetPresetColumns(PresetColumnTypeClassification.General));
        }

        // A row built from a form's kinds (TableDataService.CreateDataColumn types each column by
        // ToDataType) takes the form's typed reads: notizneu's bea (CmnInt), bexkwaeh's tukurs
        // (VbDecimal), invkpobs's xAlleKunden (Checkbox) and wvoreing's wvam (Calendar); auswoss's
        // beleg (YesNoCheckBox), ekaufschl's grp (CheckBoxList), ekuebers's Einkaeufer (IntLookup),
        // vemandlag's xallemandanten (Bool) and ProduktAuswahl's options (RadioButton).
        [Fact]
        public void A_row_built_from_a_forms_kinds_takes_the_forms_typed_reads()
        {
            var table = new DataTable();
            table.Columns.Add("bea", ControlTypeCode.CmnInt.ToDataType());
            table.Columns.Add("tukurs", ControlTypeCode.VbDecimal.ToDataType());
            table.Columns.Add("xAlleKunden", ControlTypeCode.Checkbox.ToDataType());
            table.Columns.Add("wvam", ControlTypeCode.Calendar.ToDataType());
            table.Columns.Add("beleg", ControlTypeCode.YesNoCheckBox.ToDataType());
            table.Columns.Add("grp", ControlTypeCode.CheckBoxList.ToDataType());
            table.Columns.Add("Einkaeufer", ControlTypeCode.IntLookup.ToDataType());
            table.Columns.Add("xallemandanten", ControlTypeCode.Bool.ToDataType());
            table.Columns.Add("CBX_E_A", ControlTypeCode.RadioButton.ToDataType());
            DataRow row = table.Rows.Add(7, 1.25m, true, new DateTime(2026, 12, 13), true, 2, 5, true, true);

            Assert.Equal(7, row.Field<int>("bea"));
            Assert.Equal(1.25m, row.Field<decimal>("tukurs"));
            Assert.True(row.Field<bool>("xAlleKunden"));
            Assert.Equal(new DateTime(2026, 12, 13), row.Field<DateTime>("wvam"));
            Assert.True((bool)row["beleg"]);
            Assert.Equal(2, row.Field<int>("grp"));
            Assert.Equal(5, row.Field<int>("Einkaeufer"));
            Assert.True(row.Field<bool>("xallemandanten"));
            Assert.True(row.Field<bool>("CBX_E_A"));
        }
    }
}
