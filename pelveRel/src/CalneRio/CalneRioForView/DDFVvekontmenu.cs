/*
 * Reads and writes `vekontmenu` rows, which are grouped into areas by their `mtxkz` value.
 * `GetList` builds `_bereichKeylist`, and `fSelect`, `fDelete` with "K", and the "N"/"U" branches
 * of `fSpeichern` turn an integer position into an area key through that list, so `GetList` must
 * have succeeded first. Position 0 stands for no stored area: `fSelect` then returns an empty
 * table filled by `KontextMenuStandard`. The `DataTable` overload of `fSpeichern` inserts every
 * row with a non-blank link under the area named in the table's "bereich" extended property, as
 * one batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel;
using fenvoBex.Interfaces;
using dnI18n.Properties;
using zaldeTra;

namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVvekontmenu : DDRFV000, IListValueInit<string>
    {
        /// <summary>
        /// Position 0 holds a resource string, and positions 1 onward hold each distinct `mtxkz`,
        /// trimmed and in ascending order. It is null until `GetList` succeeds.
        /// </summary>
        private List<string> _bereichKeylist;

        public DDFVvekontmenu () => aSqlTabellen = new[] { "vekontmenu" };

        /// <param name="key">key</param>
        public override DDretDataTable fSelect ( string key, DataRow oRow )
        {
            // `cb_menus` is a position in `_bereichKeylist`, and 0 selects the leading resource
            // entry rather than a stored key.
            var cbTable = oRow.GetInt("cb_menus");

            DDretDataTable ddRet;
            if (cbTable == 0)
            {
                // `WHERE 1=0` returns no rows but does return the column schema, so
                // `KontextMenuStandard` can add its default entries in the table's shape.
                ddRet = DDRFreeSelect.bSuchToDataTable( "SELECT * FROM vekontmenu WITH(NOLOCK) WHERE 1=0" );
                if (ddRet.elOk)
                {
                    mLinkFunc.KontextMenuStandard( ddRet.DataTable );
                    // The count is set again because the query returned zero rows and entries were
                    // added afterwards.
                    ddRet.enCount = ddRet.DataTable.Rows.Count;
                }
            }
            else
            {
                // For example, with a list of [resource, "A", "B"] and `cb_menus` 2, this selects
                // the "B" rows ordered by `mtxsort`.
                var bereich = _bereichKeylist.ElementAt( cbTable );
                ddRet = DDRFreeSelect.bSuchToDataTable( "SELECT * FROM vekontmenu WITH(NOLOCK) WHERE mtxkz = " +
                                                        SqlFuncString.CharExp( bereich ) + " ORDER BY mtxsort" );
            }

            // This runs for both branches before the result is returned.
            SetExtendedProp( ddRet.DataTable );

            return ddRet;
        }

        public override DDretBool fDelete(string key, params string[] parameter)
        {
            // The deletes run only when the connection succeeds; otherwise the connection result
            // is returned.
            var ddRet = oTran.bConnect();
            if (ddRet)
            {
                // "K" deletes every row of an area, with `parameter[0]` as a position in
                // `_bereichKeylist`. Any other key treats `parameter[0]` as the `xsatzid` of a
                // single row.
                if (key == "K")
                {
                    var bereich = _bereichKeylist.ElementAt( Convert.ToInt32(parameter[0]));

                    ddRet = oTran.bTranConnExecCommit("DELETE FROM vekontmenu WHERE mtxkz = "+SqlFuncString.CharExp(bereich));
                }
                else
                {
                    ddRet = oTran.bTranConnExecCommit("DELETE FROM vekontmenu WHERE xsatzid = " + SqlFuncString.CharExp( parameter[0] ));
                }
            }

            return ddRet;
        }

        public override DDretBool fSpeichern ( string key, DataTable oTable )
        {
            var ddRet = oTran.bConnect();
            if (ddRet)
            {
                // This collects one INSERT statement per qualifying row, sent later as a single
                // batch.
                var insertValues = "";

                // insert in tabelle
                var bereich = oTable.ExtendedProperties["bereich"].ToString();

                //alle einträge mit mtxlink werden als gültig angenommen
                var queryRowsWithLink = from row in oTable.AsEnumerable()
                                        where string.IsNullOrWhiteSpace(row.Field<string>("mtxlink")) == false
                                        select row;

                // Rows with a blank `mtxlink` are skipped, and `mtxkz` comes from the table's
                // "bereich" property, not from the row.
                foreach (DataRow row in queryRowsWithLink)
                {
                    // `mtxnoaktiv` and `mtxsort` are written unquoted through `Field<byte>` and
                    // `Field<int>`, which throw when the cell holds `DBNull`.
                    insertValues += string.Format(

                        "\r\n INSERT INTO vekontmenu (mtxkz, mtxart, mtxlink, mtxcaption, mtxnoaktiv, mtxsort)" +
                        "\r\n VALUES({0}, --Kopieren" +
                        "\r\n {1}, --Art" +
                        "\r\n {2}, --Link" +
                        "\r\n {3}, --Caption" +
                        "\r\n {4}, --NichtAktive" +
                        "\r\n {5} --Sort" +
                        "\r\n )", SqlFuncString.CharExp( bereich ),
                        SqlFuncString.CharExp( row.Field<string>( "mtxart" ) ),
                        SqlFuncString.CharExp( row.Field<string>( "mtxlink" ) ),
                        SqlFuncString.CharExp( row.Field<string>( "mtxcaption" ) ), row.Field<byte>( "mtxnoaktiv" ),
                        row.Field<int>( "mtxsort" ) );
                }

                // When no row qualifies, no statement runs and the successful `bConnect` result is
                // returned.
                if (string.IsNullOrWhiteSpace(insertValues) == false)
                {
                    ddRet = oTran.bTranConnExecCommit(insertValues);
                }
            }

            return ddRet;
        }

        /// <param name="key">N = neu, U = update, K = keyexist</param>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool ddRet;
            // "K" checks whether any row has `mtxkz` equal to `parameter[0]` taken as literal key
            // text, not as a position, and it needs no connection.
            if (key == "K")
            {
                ddRet = DDRFreeSelect.bSuchVorhanden( "vekontmenu", "mtxkz = " + SqlFuncString.CharExp( parameter[0] ) );
                return ddRet;
            }

            ddRet = oTran.bConnect();
            // For the other keys, `parameter[0]` is a list position, and `parameter[1]` to
            // `parameter[5]` hold type, link, caption, inactive flag and sort order. An update
            // also needs `parameter[6]` as the `xsatzid`.
            var bereich = _bereichKeylist.ElementAt( Convert.ToInt32(parameter[0]));

            // Any key other than "K" or "N" takes the update branch.
            if (key == "N") //insert
            {
                if (ddRet)
                    ddRet = oTran.bTranBegin( "vekontmenu_save" );

                if (ddRet)
                {
                    // insert in tabelle
                    var insertValues =

                        "\r\n INSERT INTO " + "\r\n vekontmenu (mtxkz, mtxart, mtxlink, mtxcaption, mtxnoaktiv, mtxsort)" +
                        "\r\n VALUES(" +
                        "\r\n " + SqlFuncString.CharExp( bereich ) + ", --Bereich Key" +
                        "\r\n " + SqlFuncString.CharExp( parameter[1] ) + ", --Art" +
                        "\r\n " + SqlFuncString.CharExp( parameter[2] ) + ", --Link" +
                        "\r\n " + SqlFuncString.CharExp( parameter[3] ) + ", --Caption" +
                        "\r\n " + SqlFuncString.CharExp( parameter[4] ) + ", --NichtAktive" +
                        "\r\n " + SqlFuncString.CharExp( parameter[5] ) + " --Sort" +
                        "\r\n )";

                    // The insert runs inside the named transaction and returns the new row's
                    // identity value.
                    var rzId = oTran.fInsertUndGetIdentity( insertValues );
                    if (rzId.elOk)
                    {
                        ddRet = oTran.bTranCommit( "vekontmenu_save" );
                        if (ddRet)
                        {
                            // The new identity is handed back to the caller as text in
                            // `ecZusatzText`.
                            ddRet.ecZusatzText =  rzId.enIntValue.ToString();
                        }
                        else
                            oTran.bTranRollback( "vekontmenu_save" );
                    }
                    else
                    {
                        // The transaction is rolled back, and the insert's error becomes the
                        // returned result.
                        oTran.bTranRollback( "vekontmenu_save" );
                        ddRet = rzId.fErrToRetBool();
                    }
                }

                // Only the insert branch disconnects here.
                oTran.bDisConnect();
            }

            else //update
            {
                if (ddRet)
                {
                    var insertValues =

                        "\r\n UPDATE vekontmenu" +
                        "\r\n SET " +
                        "\r\n mtxkz = " + SqlFuncString.CharExp( bereich ) + ", --Bereich Key" +
                        "\r\n mtxart = " + SqlFuncString.CharExp( parameter[1] ) + ", --Art" +
                        "\r\n mtxlink = " + SqlFuncString.CharExp( parameter[2] ) + ", --Link" +
                        "\r\n mtxcaption = " + SqlFuncString.CharExp( parameter[3] ) + ", --Caption" +
                        "\r\n mtxnoaktiv = " + SqlFuncString.CharExp( parameter[4] ) + ", --NichtAktive" +
                        "\r\n mtxsort = " + SqlFuncString.CharExp( parameter[5] ) + " --Sort" +
                        "\r\n WHERE xsatzid = " + SqlFuncString.CharExp( parameter[6] ) +
                        "\r\n";

                    // The statement is executed and committed in one call.
                    ddRet = oTran.bTranConnExecCommit( insertValues );
                }
            }

            return ddRet;
        }

        public DDretList<string> GetList ( string key, params string[] parameter )
        {
            // `GROUP BY` yields each `mtxkz` once, and `ORDER BY` sorts the keys.
            var ddRetDataTable = DDRFreeSelect.bSuchToDataTable( "SELECT mtxkz FROM vekontmenu WITH(NOLOCK) GROUP by mtxkz ORDER by mtxkz" );
            if (ddRetDataTable.elOk)
            {
                // Each successful call replaces the whole list, keeping the resource entry at
                // position 0 so positions line up with `fSelect`'s "0 means none" rule.
                _bereichKeylist = new List<string>{Resources._tsg_354};
                _bereichKeylist.AddRange( ddRetDataTable.fGetDataTable().AsEnumerable().Select( x => x.Field<string>( "mtxkz" ).Trim() ).ToList() );

                var ddRetList = new DDretList<string>( _bereichKeylist );
                return ddRetList;
            }

            // On failure, `_bereichKeylist` keeps its previous contents, and the query's error
            // fields are copied into the list result.
            return new DDretList<string>(ddRetDataTable.enCount, ddRetDataTable.ecMessage, ddRetDataTable.ecZusatzText, ddRetDataTable.enMessageId);
        }
    }
}
