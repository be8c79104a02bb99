using System;
using System.Data;
using dnForm;
using garraTro;
using global::pelveRel.DDFactory;
using Xunit;

namespace Enterprise.Tests.dnView
{
    /// <summary>
    /// The table forms as RequestHandler reaches them. Mono has no WPF, so a form that is found
    /// stops while its base view models load (they hold WPF types); a name no form answers stops
    /// earlier, at the type the factory sought last.
    /// </summary>
    [Collection("AppGlob")]
    public class TableFormTests
    {
        public TableFormTests() => Enterprise.Tests.pelveRel.Settings.Init();

        private const string OneParameter = "<dnparams><param name=\"kdnr\" nr=\"1\">4711</param></dnparams>";

        // By tab + name, by the ko name of the table (ko to tab), by the form name the map holds,
        // and forms of dnView's own.
        [Theory]
        [InlineData("anrede")]
        [InlineData("koanrede")]
        [InlineData("tabanred")]
        [InlineData("TabFeiertag")]
        [InlineData("kokoop")]
        public void A_table_form_is_found_by_its_names_and_stops_only_at_the_wpf_of_its_bases(string formName)
        {
            TypeLoadException exception = Assert.Throws<TypeLoadException>(() => new RequestHandler().GetSelectedValue(formName, true, OneParameter));

            Assert.DoesNotContain("Could not load type 'dnView.ViewModels.Tables.", exception.Message);
            Assert.Contains("BaseTabViewModel", exception.Message);
            Assert.Contains("PresentationCore", exception.Message);
        }

        // What Save and Delete of the forms that name their tables and fields through DbFe rest
        // on, as BaseTabViewModel reaches it: the key of the selected row (the read's
        // fRowToPrimKey), the cascade question on a changed key (only where the writer allows
        // cascading), and the edit right, which the example settings do not grant for these
        // tables, so that insert and delete stop before any server.
        [Theory]
        [InlineData(DbFeTabNames.Kome, DbFe.Kome.KomNummer, 7, false)]
        [InlineData(DbFeTabNames.Komerk, DbFe.Komerk.Kmmkz, "FARBE", true)]
        [InlineData(DbFeTabNames.Komerkgr, DbFe.Komerkgr.Kmgkz, "GRP", true)]
        [InlineData(DbFeTabNames.Kontkatael, DbFe.Kontkatael.Ntkat, "KAT", true)]
        [InlineData(DbFeTabNames.Kolinks, DbFe.Kolinks.LnkNr, 3, false)]
        public void A_table_forms_selection_is_keyed_by_its_key_field_and_only_referenced_tables_ask_to_cascade(string table, string keyField, object value, bool cascades)
        {
            var rows = new DataTable(table);
            rows.Columns.Add(keyField, value.GetType());
            rows.Columns.Add("xtext", typeof(string));
            DataRow selected = rows.Rows.Add(value, "Text");

            var key = DDFactoryRead.CreateRead(table).fRowToPrimKey(selected);
            var write = DDFactoryWrite.CreateWrite(table);

            Assert.Equal(value, key[keyField]);
            Assert.DoesNotContain("xtext", key.Keys);
            Assert.Equal(cascades, write.elIsCascade);
            Assert.Equal(181, write.fInsert(selected).enMessageId);
            Assert.Equal(181, write.fDelete(key).enMessageId);
        }
    }
}
