/*
 * Shows the inform window "inekzahl" for one document, filtered by the first parameter value.
 * Columns start empty and are built only after the data has loaded, because the rows decide which
 * columns appear. The title comes from the first row. A rate column appears only when some row's
 * two currency fields differ. Reversal columns with a highlight appear only when some row has
 * zastbear filled. If the load returns no rows, this code sets no columns and no title.
 */
using pelveRel.DDFactory;
using ExeStart;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel;
using dnI18n.Properties;
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using solvaFen.ViewModels;
using System;

namespace dnView.ViewModels.Informs
{
    internal class InekzahlViewModel : BaseInformViewModel
    {
        public override void Init(Object parameter)
        {
            Window.Id = "inekzahl";

            Table = new TableModel(Window.Id)
            {
                Columns = new List<TableColumnModel>(),

                FilterValue = ParameterService.GetFirstValueFromParamAsString(parameter)
            };
            // Runs after the table has loaded and holds all column setup. The user's column
            // settings are applied only at the end, once every column exists.
            AfterTableIsLoaded = () =>
            {
                if (Table.DataView.Count > 0)
                {
                    EnumerableRowCollection<DataRow> aRows = Table.DataView.Table.AsEnumerable();

                    //Titelergänzung
                    DataRow title = aRows.First();
                    String zLrBelegnr = title["lrbelegnr"].ToString();
                    String zLrBelegtyp = title["lrbelegtyp"].ToString();

                    // Example: type "G" with number "123" gives "<_twtzaausuch> - <_tsg_78> 123",
                    // after TrimAll on the number. Any other type uses _tsg_77.
                    Window.Title =
                        $"{Resources._twtzaausuch} - {(zLrBelegtyp == "G" ? Resources._tsg_78 : Resources._tsg_77)} {zLrBelegnr.TrimAll()}";

                    Boolean hasStorno = aRows.Any(x => !x.IsFieldEmpty("zastbear"));
                    // Field<String> returns null for DBNull. So a row with one currency empty and
                    // the other set counts as differing.
                    Boolean hasWaehrung = aRows.Any(x => x.Field<String>("zbwaehrung") != x.Field<String>("zawaehrung"));

                    var cols = (Table.Columns as List<TableColumnModel>);

                    // zazart is used as an index into the fixed character string, so a value of 0
                    // shows the string's first character. A value at or past the string's length
                    // makes ElementAt throw. An empty zawaehrung is shown as
                    // DDve._ve006Waehrungskuerzel.
                    List<TableColumnModel> colsNew = new List<TableColumnModel>
                    {
                        new TableColumnModel("zazart", Resources._tsg_100,
                            oRow => "V-BSULXA??X".ElementAt(oRow.Field<Int32>("zazart")).ToString()),
                        new TableColumnModel("zabnummer"),
                        new TableColumnModel("zadatum"),
                        new TableColumnModel("zbbetrag"),
                        new TableColumnModel("zbskonto"),
                        new TableColumnModel("zawaehrung",
                            oRow => oRow.IsFieldEmpty("zawaehrung")
                                ? DDve._ve006Waehrungskuerzel
                                : oRow["zawaehrung"]),
                    };
                    cols.AddRange(colsNew);

                    if (hasWaehrung)
                    {
                        // Object.Equals on the raw field values treats two DBNull values as equal.
                        // On rows whose two currencies match, the rate cell shows nine blanks
                        // instead of a rate.
                        Table.Columns.Add(new TableColumnModel("zbukurs",
                            oRow => Object.Equals(oRow["zawaehrung"], oRow["zbwaehrung"])
                                ? new String(' ', 9)
                                : oRow["zbukurs"]));
                    }


                    (Table.Columns as List<TableColumnModel>).AddRange(new List<TableColumnModel>
                    {
                        new TableColumnModel("zabeakz"),
                        new TableColumnModel("zabelegnr"),
                        new TableColumnModel("zbbem")
                    });

                    // The reversal columns and the accent background go together. The style marks
                    // exactly the rows whose zastbear is filled, the same test that set hasStorno.
                    if (hasStorno)
                    {
                        (Table.Columns as List<TableColumnModel>).AddRange(new List<TableColumnModel>
                        {
                            new TableColumnModel("zastdatum"),
                            new TableColumnModel("qstorno"),
                            new TableColumnModel("zastbear")
                        });
                        Table.SetStyle(ContentStyleCode.BackgroundAccent, x => !x.IsFieldEmpty("zastbear"));
                    }

                    // This hidden column joins type and number; for example "G" and "123" give
                    // "G123".
                    Table.Columns.Add(new TableColumnModel("XBELTYPNR", isVisible: false,
                        oRow => oRow.Field<String>("lrbelegtyp") + oRow.Field<String>("lrbelegnr")));

                    // This call must stay last so that the user's saved settings see the full
                    // column list, including the conditional columns.
                    TableColumnService.SetTableColumns<BaseInformViewModel>(Table, User.Settings);
                }
            };
        }
    }
}
