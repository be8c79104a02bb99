/*
 * Created from BfAbw. It checks the rows of a table, chosen by a field name and a row predicate,
 * and returns a string.
 */
using System;
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDLagerPruefen
    {
        #region Methods

        string Pruefen(DataTable table, string feldName, Func<DataRow, bool> filter, bool userAktManLager);

        #endregion
    }
}
