/*
 * Joins a data row's name columns into one comma-separated line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace dnView.Extensions
{
    internal static class FormatterExtension
    {
        internal static string GetFormattedAdressNames(this DataRow row, bool fromContactPerson = false, bool withoutAdname = false)
        {
            StringBuilder infoString = new StringBuilder();

            List<string> adressNames = new List<string>() { "adname2" };
            // The order is adname2 first, then adname1 and adname3, or adname1, paname2, paname3,
            // paname1 for a contact person. withoutAdname leaves only the paname columns, or none
            // at all.
            adressNames.AddRange(fromContactPerson ? new[] {  "adname1", "paname2", "paname3", "paname1" } : new[] { "adname1", "adname3" });

            if (withoutAdname)
            {
                adressNames.RemoveAll(x => x.Contains("adname"));
            }

            // Missing columns and blank values are skipped, e.g. adname2 "B", adname1 "A" and an
            // empty adname3 give "B, A".
            return string.Join(", ", adressNames.Select(x => row.Table.Columns.Contains(x) ? row.Field<string>(x) : "").Where(x => !string.IsNullOrWhiteSpace(x)));
        }
    }
}
