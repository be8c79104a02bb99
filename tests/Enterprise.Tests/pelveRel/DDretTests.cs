/*
 * Checks how the pelveRel return objects convert between a bool result and a table result, and how
 * a result takes over the first error of a check list and keeps it until cleared.
 */
using System;
using System.Data;
using global::pelveRel;
using Xunit;

namespace Enterprise.Tests.pelveRel
{
    public class DDretTests
    {
        [Fact]
        public void FailedBoolBecomesFailedTableWithItsMessageAndSuccessfulTableBecomesTrue()
        {
            var failed = (DDretDataTable)new DDretBool(false, "kaputt", "", 679);
            Assert.False(failed.elOk);
            Assert.Equal(679, failed.enMessageId);
            Assert.Throws<Exception>(() => failed.fGetDataTable());

            var table = new DataTable();
            table.Columns.Add("Nummer", typeof(int));
            table.Rows.Add(7);
            DDretBool ok = new DDretDataTable(1, table);
            Assert.True(ok);
            // The column is named Nummer; the lower-case lookup still finds it because a DataRow
            // matches column names case-insensitively when no exact match exists.
            Assert.Equal(7, new DDretDataTable(1, table).fGetTopOne()["nummer"]);
            Assert.Null(new DDretDataTable(0, new DataTable()).fGetTopOne());
        }

        [Fact]
        public void CheckListKeepsTheFirstErrorUntilCleared()
        {
            var errors = new DDretPruefListe();
            errors.fAddFeldFehlerText("ael", "arben", "leer");
            errors.Add(new DDfehlerDef("aranummer", "doppelt", "", 20));
            var result = new DDretBool(true);
            result.fPruefListeSet(errors);

            Assert.False(result.elOk);
            Assert.False((bool)errors);
            // Id 10 comes from the field error added first, not the 20 of the second entry, and
            // the message ends with that first error's text.
            Assert.Equal(10, result.enMessageId);
            Assert.EndsWith("(leer)", result.ecMessage);

            result.fPruefClear();
            Assert.True(result.elOk);
            Assert.Equal(0, result.enMessageId);
        }
    }
}
