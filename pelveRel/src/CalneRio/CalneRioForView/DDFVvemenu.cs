/*
 * Edits the vemenu table, whose rows are grouped by an area key in column mtxkz, and supplies a
 * fixed catalogue of menu entries to choose from. GetList loads the distinct area keys into
 * _bereichKeylist behind a leading resource entry. fSelect, the update branch of fSpeichern and
 * the area branch of fDelete turn a combo position back into a key through that list, so GetList
 * has to succeed before those paths run. Position 0 makes fSelect return the in-memory catalogue
 * that InitMenuTable fills row by row through MenuInsert; other positions query the stored rows of
 * that area. Writes open the connection on oTran first and then run their SQL text through
 * bTranConnExecCommit, returning the result of whichever step ran last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using pelveRel.Linq;
using fenvoBex.Interfaces;
using dnI18n.Properties;

namespace pelveRel.CalneRio.CalneRioForView
{
   /// <summary>
   /// Implements IListValueInit&lt;string&gt; through GetList, which feeds the area combo. The
   /// other overrides get either the chosen combo position or the key text back, depending on the
   /// call.
   /// </summary>
   internal sealed class DDFVvemenu : DDRFV000, IListValueInit<string>
   {
      private DataTable _standardTable;
      /// <summary>
      /// Holds the combo entries in display order. Position 0 is the resource text _tsg_354 and
      /// positions 1 to n are the trimmed mtxkz keys in ascending order, so a combo index is also a
      /// list index. It stays null until GetList succeeds. ElementAt on a null list throws
      /// ArgumentNullException, and a position past the end throws ArgumentOutOfRangeException.
      /// </summary>
      private List<string> _bereichKeylist;

      /// <summary>
      /// Registers vemenu as the only name in aSqlTabellen.
      /// </summary>
      public DDFVvemenu() => this.aSqlTabellen = new[] { "vemenu" };

      /// <summary>
      /// Returns the rows to show for the area chosen in the combo. Position 0 yields the built-in
      /// catalogue and any other position yields the stored menu rows of the matching area. Both
      /// results pass through SetExtendedProp on their DataTable before being returned, so either
      /// source gets the same treatment.
      /// </summary>
      public override DDretDataTable fSelect(string key, DataRow oRow)
      {
         // Column cb_menus carries the combo position, not the key text. The key is recovered from
         // _bereichKeylist below.
         int bereichIndex = oRow.GetInt("cb_menus");
         DDretDataTable aSelect;

         // Position 0 is the leading resource entry, which has no rows in vemenu. The catalogue is
         // therefore built in memory and _bereichKeylist is not read, so this branch works even
         // before GetList has run.
         if (bereichIndex == 0)
            aSelect = this.InitMenuTable();
         else
         {
            // Maps the position back to its key. For example, with the list [_tsg_354 text, "A",
            // "B"], position 2 gives "B". The key then passes through CharExp before it is joined
            // into the WHERE clause.
            string bereich = this._bereichKeylist.ElementAt(bereichIndex);
            // WITH(NOLOCK) is the SQL Server hint that reads without taking shared locks, so the
            // result can include rows from writes not yet committed. ORDER BY mtxsort returns the
            // entries in their stored sort order.
            aSelect = DDRFreeSelect.bSuchToDataTable("SELECT * FROM vemenu WITH(NOLOCK) WHERE mtxkz = " + SqlFuncString.CharExp(bereich, false) + " ORDER BY mtxsort");
         }

         // Runs for both branches, so the in-memory catalogue and a queried table get the same
         // extended properties before they reach the caller.
         this.SetExtendedProp(aSelect.DataTable);

         return aSelect;
      }

      /// <summary>
      /// Saves the rows of oTable as new vemenu rows for one area. Only INSERT statements are
      /// built, so rows already stored for that area are not removed here. The area key comes from
      /// the table's extended property "bereich", which the caller must set before saving. If the
      /// property is missing, the indexer returns null and ToString throws NullReferenceException.
      /// </summary>
      public override DDretBool fSpeichern(string key, DataTable oTable)
      {
         // The connection is opened before anything else. If bConnect fails, its result is
         // returned unchanged and no SQL is built or run.
         DDretBool aRet = this.oTran.bConnect();

         if (aRet)
         {
            // Collects one INSERT per qualifying row, so all of them are sent in a single call to
            // bTranConnExecCommit instead of one round trip per row.
            string sqlAppend = "";
            string bereich = oTable.ExtendedProperties["bereich"].ToString();

            // Rows whose mtxlink is null, empty or only white space are skipped; DBNull reads as
            // null through Field<string>. The row order in oTable, not mtxsort, decides the order
            // of the INSERT statements.
            foreach (DataRow row in oTable.AsEnumerable().Where(row => string.IsNullOrWhiteSpace(row.Field<string>("mtxlink")) == false))
            {
               // Each statement starts on a new line and every value sits on its own line, because
               // each -- comment inside the SQL runs to the end of its line and would otherwise
               // swallow the values after it. Text values pass through CharExp. mtxnoaktiv must be
               // stored as byte and mtxsort as int: Field<byte> and Field<int> throw
               // InvalidCastException on DBNull or on another boxed type, and that ends the method
               // before anything is executed.
               sqlAppend += string.Format(@"
 INSERT INTO vemenu (mtxkz, mtxart, mtxlink, mtxcaption, mtxnoaktiv, mtxsort)
 VALUES({0}, --Kopieren
 {1}, --Art
 {2}, --Link
 {3}, --Caption
 {4}, --NichtAktive
 {5} --Sort
 )",
                  SqlFuncString.CharExp(bereich, false), //0 Bereich
                  SqlFuncString.CharExp(row.Field<string>("mtxart"), false), //1 Art
                  SqlFuncString.CharExp(row.Field<string>("mtxlink"), false), //2 Link
                  SqlFuncString.CharExp(row.Field<string>("mtxcaption"), false), //3 Caption
                  row.Field<byte>("mtxnoaktiv"), //4 Enabled
                  row.Field<int>("mtxsort")); //5 Sort
            }

            // When no row had a link, sqlAppend stays empty and nothing is executed. The
            // successful connect result is then returned as the outcome.
            if (string.IsNullOrWhiteSpace(sqlAppend) == false)
               aRet = this.oTran.bTranConnExecCommit(sqlAppend);
         }

         return aRet;
      }

      /// <summary>
      /// Serves two requests chosen by key. With "K" it checks whether any vemenu row carries the
      /// area key given as text in parameter[0]. Any other key updates one stored row, and in that
      /// case parameter[0] is a combo position, not a key.
      /// </summary>
      public override DDretBool fSpeichern(string key, params string[] parameter)
      {
         DDretBool aRet;

         // No connection is opened for the existence check. bSuchVorhanden gets the table name and
         // a condition on mtxkz built from parameter[0] through CharExp.
         if (key == "K")
            aRet = DDRFreeSelect.bSuchVorhanden("vemenu", "mtxkz = " + SqlFuncString.CharExp(parameter[0], false));
         else
         {
            // The connection comes first. On failure the UPDATE is not built and the connect
            // result is returned.
            aRet = this.oTran.bConnect();

            if (aRet)
            {
               // Convert.ToInt32 throws FormatException for text that is not an integer. It turns
               // a null parameter[0] into 0, which selects the leading resource entry rather than
               // a stored area. Example: "1" with the list [_tsg_354 text, "A", "B"] sets mtxkz of
               // the row to "A".
               string bereich = this._bereichKeylist.ElementAt(Convert.ToInt32(parameter[0]));

               // Expects at least seven parameters: [0] area position, [1] mtxart, [2] mtxlink,
               // [3] mtxcaption, [4] mtxnoaktiv, [5] mtxsort and [6] the xsatzid of the row to
               // change. Fewer than seven throw IndexOutOfRangeException. Text columns go through
               // CharExp and the three numeric ones through SqlNumberExp, so "0", " 12 " and
               // "4711" become 0, 12 and 4711. The WHERE on xsatzid limits the update to that row.
               string sql = $@"
 UPDATE vemenu
 SET 
 mtxkz = {SqlFuncString.CharExp(bereich, false)}, --Bereich Key
 mtxart = {SqlFuncString.CharExp(parameter[1], false)}, --Art
 mtxlink = {SqlFuncString.CharExp(parameter[2], false)}, --Link
 mtxcaption = {SqlFuncString.CharExp(parameter[3], false)}, --Caption
 mtxnoaktiv = {SqlNumberExp(parameter[4])}, --NichtAktive
 mtxsort = {SqlNumberExp(parameter[5])} --Sort
 WHERE xsatzid = {SqlNumberExp(parameter[6])}
";

               // Runs the single UPDATE; its result replaces the connect result as the return
               // value.
               aRet = this.oTran.bTranConnExecCommit(sql);
            }
         }

         return aRet;
      }

      /// <summary>
      /// Deletes either a whole area or a single row, opening the connection first in both cases.
      /// With key "K", parameter[0] is a combo position; with any other key it is an xsatzid,
      /// rendered through SqlNumberExp.
      /// </summary>
      public override DDretBool fDelete(string key, params string[] parameter)
      {
         DDretBool aRet = this.oTran.bConnect();

         if (aRet)
         {
            // "K" removes every row whose mtxkz equals the area key, so that key no longer appears
            // in the next GetList result.
            if (key == "K")
            {
               // Uses the same position-to-key mapping as the update. A non-numeric position
               // throws FormatException, and null maps to 0 and so to the leading resource entry.
               string bereich = this._bereichKeylist.ElementAt(Convert.ToInt32(parameter[0]));
               aRet = this.oTran.bTranConnExecCommit("DELETE FROM vemenu WHERE mtxkz = " + SqlFuncString.CharExp(bereich, false));
            }
            else
               aRet = this.oTran.bTranConnExecCommit("DELETE FROM vemenu WHERE xsatzid = " + SqlNumberExp(parameter[0]));
         }

         return aRet;
      }

      /// <summary>
      /// Builds the area list for the combo, one entry per distinct mtxkz, sorted by key.
      /// </summary>
      public DDretList<string> GetList(string key, params string[] parameter)
      {
         // GROUP BY mtxkz yields each area key once and ORDER BY sorts them, so list positions
         // stay stable between calls as long as the set of keys does not change. NOLOCK lets the
         // list include keys from writes not yet committed.
         DDretDataTable aSelect = DDRFreeSelect.bSuchToDataTable("SELECT mtxkz FROM vemenu WITH(NOLOCK) GROUP by mtxkz ORDER by mtxkz");

         // Only a successful read replaces _bereichKeylist. On failure the previous list, or null,
         // stays in place, and the count, message, extra text and message id of the failed select
         // are copied into the returned DDretList.
         if (aSelect.elOk)
         {
            // Position 0 is reserved for the resource entry, which fSelect answers with the
            // built-in catalogue, so the stored keys start at position 1.
            this._bereichKeylist = new List<string>{ Resources._tsg_354 };
            // Trim strips surrounding white space from each key before it is shown and later
            // joined into WHERE clauses. A null mtxkz would make Trim throw
            // NullReferenceException.
            this._bereichKeylist.AddRange(aSelect.fGetDataTable().AsEnumerable().Select(x => x.Field<string>("mtxkz").Trim()).ToList());

            return new DDretList<string>(this._bereichKeylist);
         }
         else
            return new DDretList<string>(aSelect.enCount, aSelect.ecMessage, aSelect.ecZusatzText, aSelect.enMessageId);
      }

      /// <summary>
      /// Renders a parameter as an integer literal when it is one and as CharExp text otherwise.
      /// The trimmed input is parsed as a long with NumberStyles.Integer and the invariant culture,
      /// which allows surrounding white space and a leading sign: "+007" gives "7" and "-3" gives
      /// "-3". Text such as "1.5", "1,5" or a number beyond the long range fails the parse and is
      /// handed, untrimmed, to CharExp.
      /// </summary>
      private static string SqlNumberExp(string value)
      {
         // Null is returned as null, which an interpolated string renders as empty text.
         if (value == null)
            return value;

         return long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out long number)
            ? number.ToString(CultureInfo.InvariantCulture)
            : SqlFuncString.CharExp(value, false);
      }

      /// <summary>
      /// Builds the fixed catalogue shown for combo position 0. Each MenuInsert call adds one row,
      /// so call order is row order: a group entry is followed directly by its children, and the
      /// leading spaces in xPopup mark the depth. The ids in xId are fixed values in no ascending
      /// order, while xSatzId numbers the rows by position.
      /// </summary>
      private DDretDataTable InitMenuTable()
      {
         DataTable dtTable = new DataTable();

         // xSatzId is filled by the DataTable itself. Seed 1 with the default step of 1 gives 1,
         // 2, 3 in insertion order, which is why MenuInsert never sets it and why it can never be
         // null.
         dtTable.Columns.Add(new DataColumn
         {
            ColumnName = "xSatzId",
            Caption = "xSatzId",
            AllowDBNull = false,
            AutoIncrement = true,
            AutoIncrementSeed = 1,
            DataType = typeof(int),
         });
         // xPad receives the group resource text after MenuInsert removes underscores and "...".
         // xPopup receives the item text with its indentation, xId the fixed id and xKennz the
         // optional marker. xCtrl and xKey are never written here and stay DBNull.
         dtTable.Columns.Add("xPad", typeof(string));
         dtTable.Columns.Add("xPopup", typeof(string));
         dtTable.Columns.Add("xId", typeof(int));
         dtTable.Columns.Add("xCtrl", typeof(string));
         dtTable.Columns.Add("xKey", typeof(string));
         dtTable.Columns.Add("xText", typeof(string));
         dtTable.Columns.Add("xKennz", typeof(string));

         // One indentation level is five spaces. Top-level items get no prefix, s5 gives level 1,
         // and s5 + s5 (ten spaces) gives level 2.
         string s5 = new string(' ', 5);

         // First entry of the _tmnab group, written without indentation. Every row until the
         // switch to _tmnvk uses _tmnab as its pad.
         this.MenuInsert(ref dtTable, 1, Resources._tmnab, Resources._tmnabls);
         // Level 1 child of the row above, marked only by the five leading spaces in its text.
         this.MenuInsert(ref dtTable, 45, Resources._tmnab, s5 + Resources._tmnabls);
         this.MenuInsert(ref dtTable, 539, Resources._tmnab, s5 + Resources._tmnhistabls);
         this.MenuInsert(ref dtTable, 46, Resources._tmnab, s5 + Resources._tmnabze);
         // Two prefixes give ten spaces, placing this row and the ones after it under the level 1
         // row with id 46.
         this.MenuInsert(ref dtTable, 55, Resources._tmnab, s5 + s5 + Resources._tmnabzeze);
         this.MenuInsert(ref dtTable, 56, Resources._tmnab, s5 + s5 + Resources._tmnabzesk);
         this.MenuInsert(ref dtTable, 57, Resources._tmnab, s5 + s5 + Resources._tmnabzesb);
         this.MenuInsert(ref dtTable, 58, Resources._tmnab, s5 + s5 + Resources._tmnabzesz);
         this.MenuInsert(ref dtTable, 59, Resources._tmnab, s5 + s5 + Resources._tmnabzesgb);
         this.MenuInsert(ref dtTable, 60, Resources._tmnab, s5 + s5 + Resources._tmnabzeksa);
         this.MenuInsert(ref dtTable, 61, Resources._tmnab, s5 + s5 + Resources._tmnabzekno);
         this.MenuInsert(ref dtTable, 62, Resources._tmnab, s5 + s5 + Resources._tmnabzenb);
         this.MenuInsert(ref dtTable, 63, Resources._tmnab, s5 + s5 + Resources._tmnabzebs);
         this.MenuInsert(ref dtTable, 64, Resources._tmnab, s5 + s5 + Resources._tmnabzebt);
         this.MenuInsert(ref dtTable, 65, Resources._tmnab, s5 + s5 + Resources._tmnabzeop);
         this.MenuInsert(ref dtTable, 66, Resources._tmnab, s5 + s5 + Resources._tmnabzeuw);
         this.MenuInsert(ref dtTable, 67, Resources._tmnab, s5 + s5 + Resources._tmnabzeua);
         this.MenuInsert(ref dtTable, 68, Resources._tmnab, s5 + s5 + Resources._tmnabzeul);
         this.MenuInsert(ref dtTable, 69, Resources._tmnab, s5 + s5 + Resources._tmnabzeun);
         this.MenuInsert(ref dtTable, 70, Resources._tmnab, s5 + s5 + Resources._tmnabzeus);
         this.MenuInsert(ref dtTable, 47, Resources._tmnab, s5 + Resources._tmnabzebl);
         this.MenuInsert(ref dtTable, 48, Resources._tmnab, s5 + Resources._tmnkaeinl);
         this.MenuInsert(ref dtTable, 49, Resources._tmnab, s5 + Resources._tmnabmahn);
         this.MenuInsert(ref dtTable, 50, Resources._tmnab, s5 + Resources._tmnabfact);
         this.MenuInsert(ref dtTable, 51, Resources._tmnab, s5 + Resources._tmnabzkenn);
         this.MenuInsert(ref dtTable, 52, Resources._tmnab, s5 + Resources._tmnabza);
         this.MenuInsert(ref dtTable, 72, Resources._tmnab, s5 + s5 + Resources._tmnabzaza);
         this.MenuInsert(ref dtTable, 73, Resources._tmnab, s5 + s5 + Resources._tmnabzasl);
         this.MenuInsert(ref dtTable, 74, Resources._tmnab, s5 + s5 + Resources._tmnabzasz);
         this.MenuInsert(ref dtTable, 75, Resources._tmnab, s5 + s5 + Resources._tmnabzanb);
         this.MenuInsert(ref dtTable, 76, Resources._tmnab, s5 + s5 + Resources._tmnabzabs);
         this.MenuInsert(ref dtTable, 77, Resources._tmnab, s5 + s5 + Resources._tmnabzabt);
         this.MenuInsert(ref dtTable, 78, Resources._tmnab, s5 + s5 + Resources._tmnabzaop);
         this.MenuInsert(ref dtTable, 79, Resources._tmnab, s5 + s5 + Resources._tmnabzauw);
         this.MenuInsert(ref dtTable, 80, Resources._tmnab, s5 + s5 + Resources._tmnabzaua);
         this.MenuInsert(ref dtTable, 81, Resources._tmnab, s5 + s5 + Resources._tmnabzaul);
         this.MenuInsert(ref dtTable, 82, Resources._tmnab, s5 + s5 + Resources._tmnabzaun);
         this.MenuInsert(ref dtTable, 83, Resources._tmnab, s5 + s5 + Resources._tmnabzaus);
         this.MenuInsert(ref dtTable, 53, Resources._tmnab, s5 + Resources._tmnabzabl);
         this.MenuInsert(ref dtTable, 54, Resources._tmnab, s5 + Resources._tmnabmahnba);
         // Back to top level: a row without a prefix starts the next sub-group inside the same
         // _tmnab pad.
         this.MenuInsert(ref dtTable, 2, Resources._tmnab, Resources._tmnabkasse_auslagen);
         this.MenuInsert(ref dtTable, 85, Resources._tmnab, s5 + Resources._tmnabkasbele);
         this.MenuInsert(ref dtTable, 86, Resources._tmnab, s5 + Resources._tmnabkasbels);
         this.MenuInsert(ref dtTable, 88, Resources._tmnab, s5 + Resources._tmnauslagene);
         this.MenuInsert(ref dtTable, 89, Resources._tmnab, s5 + Resources._tmnauslagens);

         // Next top-level group row in _tmnab. Its children, with ids from 91 to 537, follow at
         // levels 1 and 2.
         this.MenuInsert(ref dtTable, 3, Resources._tmnab, Resources._tmnkasse);
         this.MenuInsert(ref dtTable, 91, Resources._tmnab, s5 + Resources._tmnkasoeffnen);
         this.MenuInsert(ref dtTable, 92, Resources._tmnab, s5 + Resources._tmnkass);
         this.MenuInsert(ref dtTable, 104, Resources._tmnab, s5 + s5 + Resources._tmnkasss);
         this.MenuInsert(ref dtTable, 105, Resources._tmnab, s5 + s5 + Resources._tmnkassb);
         this.MenuInsert(ref dtTable, 93, Resources._tmnab, s5 + Resources._tmnkask);
         this.MenuInsert(ref dtTable, 107, Resources._tmnab, s5 + s5 + Resources._tmnkasks);
         this.MenuInsert(ref dtTable, 108, Resources._tmnab, s5 + s5 + Resources._tmnkaskn);
         this.MenuInsert(ref dtTable, 532, Resources._tmnab, s5 + s5 + Resources._tmnvkkkdnraen);
         this.MenuInsert(ref dtTable, 94, Resources._tmnab, s5 + Resources._tmnkasb);
         this.MenuInsert(ref dtTable, 110, Resources._tmnab, s5 + s5 + Resources._tmnkasbn);
         this.MenuInsert(ref dtTable, 111, Resources._tmnab, s5 + s5 + Resources._tmnkasbd);
         this.MenuInsert(ref dtTable, 112, Resources._tmnab, s5 + s5 + Resources._tmnkassnd);
         this.MenuInsert(ref dtTable, 113, Resources._tmnab, s5 + s5 + Resources._tmnkasbbt);
         this.MenuInsert(ref dtTable, 114, Resources._tmnab, s5 + s5 + Resources._tmnkaskopgs);
         this.MenuInsert(ref dtTable, 115, Resources._tmnab, s5 + s5 + Resources._tmnkasbe);
         this.MenuInsert(ref dtTable, 95, Resources._tmnab, s5 + Resources._tmnkasp);
         this.MenuInsert(ref dtTable, 120, Resources._tmnab, s5 + s5 + Resources._tmnkaspw);
         this.MenuInsert(ref dtTable, 121, Resources._tmnab, s5 + s5 + Resources._tmnkaspn);
         this.MenuInsert(ref dtTable, 122, Resources._tmnab, s5 + s5 + Resources._tmnkasps);
         this.MenuInsert(ref dtTable, 123, Resources._tmnab, s5 + s5 + Resources._tmnkaspa);
         this.MenuInsert(ref dtTable, 124, Resources._tmnab, s5 + s5 + Resources._tmnkaspl);
         this.MenuInsert(ref dtTable, 125, Resources._tmnab, s5 + s5 + Resources._tmnkaspsnr);
         this.MenuInsert(ref dtTable, 126, Resources._tmnab, s5 + s5 + Resources._tmnkaspsd);
         this.MenuInsert(ref dtTable, 127, Resources._tmnab, s5 + s5 + Resources._tmnkaspno);
         this.MenuInsert(ref dtTable, 96, Resources._tmnab, s5 + Resources._tmnkaskasseeinlage);
         this.MenuInsert(ref dtTable, 97, Resources._tmnab, s5 + Resources._tmnkasstart);
         this.MenuInsert(ref dtTable, 98, Resources._tmnab, s5 + Resources._tmnkasende);
         this.MenuInsert(ref dtTable, 117, Resources._tmnab, s5 + s5 + Resources._tmnkasbed);
         this.MenuInsert(ref dtTable, 118, Resources._tmnab, s5 + s5 + Resources._tmnkasbea);
         this.MenuInsert(ref dtTable, 99, Resources._tmnab, s5 + Resources._tmnkastagsturz);
         this.MenuInsert(ref dtTable, 100, Resources._tmnab, s5 + Resources._tmnxbondrucken);
         this.MenuInsert(ref dtTable, 101, Resources._tmnab, s5 + Resources._tmnzbondrucken);
         this.MenuInsert(ref dtTable, 102, Resources._tmnab, s5 + Resources._tmnkaskassewaeh);
         this.MenuInsert(ref dtTable, 537, Resources._tmnab, s5 + Resources._tmnkasschublade);

         // Ids 5, 6 and 7 are consecutive top-level entries, and the level 1 rows after the row
         // with id 7 belong to it.
         this.MenuInsert(ref dtTable, 5, Resources._tmnab, Resources._tmnwelager);
         this.MenuInsert(ref dtTable, 6, Resources._tmnab, Resources._tmnabwemo);
         this.MenuInsert(ref dtTable, 7, Resources._tmnab, Resources._tmnabsnr);
         this.MenuInsert(ref dtTable, 129, Resources._tmnab, s5 + Resources._tmnabsere);
         this.MenuInsert(ref dtTable, 130, Resources._tmnab, s5 + Resources._tmnabsera);
         this.MenuInsert(ref dtTable, 131, Resources._tmnab, s5 + Resources._tmnsernohnezuordnung);
         this.MenuInsert(ref dtTable, 132, Resources._tmnab, s5 + Resources._tmnabserbar);
         this.MenuInsert(ref dtTable, 133, Resources._tmnab, s5 + Resources._tmnabsers);
         this.MenuInsert(ref dtTable, 8, Resources._tmnab, Resources._tmnabet);
         this.MenuInsert(ref dtTable, 24, Resources._tmnab, s5 + Resources._tmnabweet);
         this.MenuInsert(ref dtTable, 25, Resources._tmnab, s5 + Resources._tmnabwaet);
         this.MenuInsert(ref dtTable, 26, Resources._tmnab, s5 + Resources._tmnabwaetwa);
         this.MenuInsert(ref dtTable, 27, Resources._tmnab, s5 + Resources._tmnabadretikett);
         this.MenuInsert(ref dtTable, 9, Resources._tmnab, Resources._tmnabexport);
         this.MenuInsert(ref dtTable, 135, Resources._tmnab, s5 + Resources._tmnabfax);
         this.MenuInsert(ref dtTable, 136, Resources._tmnab, s5 + Resources._tmntxstd);
         this.MenuInsert(ref dtTable, 10, Resources._tmnab, Resources._tmnversand);
         this.MenuInsert(ref dtTable, 138, Resources._tmnab, s5 + Resources._tmnabvsabw);
         this.MenuInsert(ref dtTable, 139, Resources._tmnab, s5 + Resources._tmnabvstof);
         this.MenuInsert(ref dtTable, 140, Resources._tmnab, s5 + Resources._tmnabvsgpa);
         this.MenuInsert(ref dtTable, 141, Resources._tmnab, s5 + Resources._tmnabvsxxx);
         this.MenuInsert(ref dtTable, 142, Resources._tmnab, s5 + Resources._tmnabvsupsein);
         this.MenuInsert(ref dtTable, 143, Resources._tmnab, s5 + Resources._tmnabvstofein);
         this.MenuInsert(ref dtTable, 144, Resources._tmnab, s5 + Resources._tmnabvsgpaein);
         this.MenuInsert(ref dtTable, 145, Resources._tmnab, s5 + Resources._tmnabvsxxxein);
         this.MenuInsert(ref dtTable, 576, Resources._tmnab, s5 + Resources._tmnabvsdsvein);
         this.MenuInsert(ref dtTable, 146, Resources._tmnab, s5 + Resources._tmnabvsstatus);
         this.MenuInsert(ref dtTable, 147, Resources._tmnab, s5 + Resources._tmnabvssuc);
         this.MenuInsert(ref dtTable, 148, Resources._tmnab, s5 + Resources._tmnvsartlist);
         this.MenuInsert(ref dtTable, 149, Resources._tmnab, s5 + Resources._tmnvorabvsall);
         this.MenuInsert(ref dtTable, 150, Resources._tmnab, s5 + Resources._tmnvorvsups);
         this.MenuInsert(ref dtTable, 155, Resources._tmnab, s5 + s5 + Resources._tmnveallg);
         this.MenuInsert(ref dtTable, 156, Resources._tmnab, s5 + s5 + Resources._tmnabvszon);
         this.MenuInsert(ref dtTable, 157, Resources._tmnab, s5 + s5 + Resources._tmnabvsaus);
         this.MenuInsert(ref dtTable, 158, Resources._tmnab, s5 + s5 + Resources._tmnabvsepp);
         this.MenuInsert(ref dtTable, 159, Resources._tmnab, s5 + s5 + Resources._tmnabvsexp);
         this.MenuInsert(ref dtTable, 160, Resources._tmnab, s5 + s5 + Resources._tmnupsexs);
         this.MenuInsert(ref dtTable, 161, Resources._tmnab, s5 + s5 + Resources._tmnupsexd);
         this.MenuInsert(ref dtTable, 162, Resources._tmnab, s5 + s5 + Resources._tmnabvsstp);
         this.MenuInsert(ref dtTable, 163, Resources._tmnab, s5 + s5 + Resources._tmnabvssts);
         this.MenuInsert(ref dtTable, 151, Resources._tmnab, s5 + Resources._tmnvorvstof);
         this.MenuInsert(ref dtTable, 165, Resources._tmnab, s5 + s5 + Resources._tmnveallg);
         this.MenuInsert(ref dtTable, 166, Resources._tmnab, s5 + s5 + Resources._tmnabvstofnl);
         this.MenuInsert(ref dtTable, 167, Resources._tmnab, s5 + s5 + Resources._tmnabvstofnn);
         this.MenuInsert(ref dtTable, 168, Resources._tmnab, s5 + s5 + Resources._tmnabvstofstd);
         this.MenuInsert(ref dtTable, 169, Resources._tmnab, s5 + s5 + Resources._tmnabvstoffru);
         this.MenuInsert(ref dtTable, 170, Resources._tmnab, s5 + s5 + Resources._tmnabvstofvor);
         this.MenuInsert(ref dtTable, 171, Resources._tmnab, s5 + s5 + Resources._tmnabvstofabn);
         this.MenuInsert(ref dtTable, 172, Resources._tmnab, s5 + s5 + Resources._tmnabvstofsam);
         this.MenuInsert(ref dtTable, 173, Resources._tmnab, s5 + s5 + Resources._tmnabvstofdir);
         this.MenuInsert(ref dtTable, 174, Resources._tmnab, s5 + s5 + Resources._tmnabvstofver);
         this.MenuInsert(ref dtTable, 175, Resources._tmnab, s5 + s5 + Resources._tmnabvstofvers);
         this.MenuInsert(ref dtTable, 176, Resources._tmnab, s5 + s5 + Resources._tmnabvstofausg);
         this.MenuInsert(ref dtTable, 152, Resources._tmnab, s5 + Resources._tmnvorvsgpa);
         this.MenuInsert(ref dtTable, 178, Resources._tmnab, s5 + s5 + Resources._tmnveallg);
         this.MenuInsert(ref dtTable, 179, Resources._tmnab, s5 + s5 + Resources._tmnabvsgpatab);
         this.MenuInsert(ref dtTable, 180, Resources._tmnab, s5 + s5 + Resources._tmngpazonen);
         this.MenuInsert(ref dtTable, 181, Resources._tmnab, s5 + s5 + Resources._tmngpaexportpreis);
         this.MenuInsert(ref dtTable, 153, Resources._tmnab, s5 + Resources._tmnvorvsxxx);
         this.MenuInsert(ref dtTable, 183, Resources._tmnab, s5 + s5 + Resources._tmnveallg);
         this.MenuInsert(ref dtTable, 184, Resources._tmnab, s5 + s5 + Resources._tmnabvsxxxtab);

         // Another top-level row of the _tmnab pad. The ids in this block jump between values such
         // as 11, 29 and 527, because xId carries fixed ids rather than a running count.
         this.MenuInsert(ref dtTable, 11, Resources._tmnab, Resources._tmnabmanb);
         this.MenuInsert(ref dtTable, 29, Resources._tmnab, s5 + Resources._tmnabwepr);
         this.MenuInsert(ref dtTable, 30, Resources._tmnab, s5 + Resources._tmnabwezus);
         this.MenuInsert(ref dtTable, 31, Resources._tmnab, s5 + Resources._tmnablaganf);
         this.MenuInsert(ref dtTable, 32, Resources._tmnab, s5 + Resources._tmnablaguml);
         this.MenuInsert(ref dtTable, 33, Resources._tmnab, s5 + Resources._tmnablagwe);
         this.MenuInsert(ref dtTable, 527, Resources._tmnab, s5 + Resources._tmnablagvb);
         this.MenuInsert(ref dtTable, 538, Resources._tmnab, s5 + Resources._tmnablagfil);
         this.MenuInsert(ref dtTable, 34, Resources._tmnab, s5 + Resources._tmnabwebest);
         this.MenuInsert(ref dtTable, 35, Resources._tmnab, s5 + Resources._tmnabeig);
         this.MenuInsert(ref dtTable, 36, Resources._tmnab, s5 + Resources._tmnabeigbest);
         this.MenuInsert(ref dtTable, 37, Resources._tmnab, s5 + Resources._tmnabtst);
         this.MenuInsert(ref dtTable, 38, Resources._tmnab, s5 + Resources._tmnabmbest);
         this.MenuInsert(ref dtTable, 39, Resources._tmnab, s5 + Resources._tmnabmbrep);
         this.MenuInsert(ref dtTable, 40, Resources._tmnab, s5 + Resources._tmnabmandumb);
         this.MenuInsert(ref dtTable, 552, Resources._tmnab, s5 + Resources._tmnabfilumb);
         this.MenuInsert(ref dtTable, 41, Resources._tmnab, s5 + Resources._tmnlagerort);
         this.MenuInsert(ref dtTable, 42, Resources._tmnab, s5 + Resources._tmnhistbest);
         this.MenuInsert(ref dtTable, 43, Resources._tmnab, s5 + Resources._tmnabinv);
         this.MenuInsert(ref dtTable, 186, Resources._tmnab, s5 + s5 + Resources._tmnabinvbl);
         this.MenuInsert(ref dtTable, 187, Resources._tmnab, s5 + s5 + Resources._tmnabinvbn);
         this.MenuInsert(ref dtTable, 188, Resources._tmnab, s5 + s5 + Resources._tmnabinvbe);
         this.MenuInsert(ref dtTable, 189, Resources._tmnab, s5 + s5 + Resources._tmnabinvba);
         this.MenuInsert(ref dtTable, 190, Resources._tmnab, s5 + s5 + Resources._tmnabinvbu);
         this.MenuInsert(ref dtTable, 191, Resources._tmnab, s5 + s5 + Resources._tmnabinvbd);
         this.MenuInsert(ref dtTable, 192, Resources._tmnab, s5 + s5 + Resources._tmnabinvdiff);
         this.MenuInsert(ref dtTable, 193, Resources._tmnab, s5 + s5 + Resources._tmnabinvbewert);
         this.MenuInsert(ref dtTable, 13, Resources._tmnab, Resources._tmnabwkz);
         this.MenuInsert(ref dtTable, 195, Resources._tmnab, s5 + Resources._tmnabwkzt);
         this.MenuInsert(ref dtTable, 195, Resources._tmnab, s5 + Resources._tmnabwkzl);
         this.MenuInsert(ref dtTable, 14, Resources._tmnab, Resources._tmnabtums);
         this.MenuInsert(ref dtTable, 550, Resources._tmnab, s5 + Resources._twtcheflist_chefu);
         this.MenuInsert(ref dtTable, 220, Resources._tmnab, s5 + Resources._tmnabtumr);
         this.MenuInsert(ref dtTable, 221, Resources._tmnab, s5 + Resources._tmnabtumn);
         this.MenuInsert(ref dtTable, 222, Resources._tmnab, s5 + Resources._tmnabprov);
         this.MenuInsert(ref dtTable, 223, Resources._tmnab, s5 + Resources._tmnauswprbel);
         this.MenuInsert(ref dtTable, 15, Resources._tmnab, Resources._tmnabhelpdesk);
         this.MenuInsert(ref dtTable, 198, Resources._tmnab, s5 + Resources._tmnabhdmain);
         this.MenuInsert(ref dtTable, 199, Resources._tmnab, s5 + Resources._tmnabhdsuch);
         this.MenuInsert(ref dtTable, 200, Resources._tmnab, s5 + Resources._tmnhdordbeg);
         this.MenuInsert(ref dtTable, 512, Resources._tmnab, s5 + Resources._tmnvkk);
         this.MenuInsert(ref dtTable, 201, Resources._tmnab, s5 + s5 + Resources._tmnvkks);
         this.MenuInsert(ref dtTable, 513, Resources._tmnab, s5 + s5 + Resources._tmnvkkm);
         this.MenuInsert(ref dtTable, 514, Resources._tmnab, s5 + s5 + Resources._tmnvkkp);
         this.MenuInsert(ref dtTable, 515, Resources._tmnab, s5 + s5 + Resources._tmnvkkn);
         this.MenuInsert(ref dtTable, 516, Resources._tmnab, s5 + s5 + Resources._tmnvkku);
         this.MenuInsert(ref dtTable, 517, Resources._tmnab, s5 + s5 + Resources._tmnvkkkenn);
         this.MenuInsert(ref dtTable, 202, Resources._tmnab, s5 + Resources._tmnabhdvorein);
         this.MenuInsert(ref dtTable, 204, Resources._tmnab, s5 + s5 + Resources._tmnabhdstatus);
         this.MenuInsert(ref dtTable, 205, Resources._tmnab, s5 + s5 + Resources._tmnabhdaction);
         this.MenuInsert(ref dtTable, 206, Resources._tmnab, s5 + s5 + Resources._tmnabhdprio);
         // These five rows take their text from ExeStart.DDve values instead of Resources, so they
         // show whatever those values hold when the table is built. A null or empty value leaves a
         // row that shows only its ten spaces.
         this.MenuInsert(ref dtTable, 518, Resources._tmnab, s5 + s5 + ExeStart.DDve._ve907HelpdeskBezStatus2);
         this.MenuInsert(ref dtTable, 519, Resources._tmnab, s5 + s5 + ExeStart.DDve._ve908HelpdeskBezStatus3);
         this.MenuInsert(ref dtTable, 520, Resources._tmnab, s5 + s5 + ExeStart.DDve._ve909HelpdeskBezStatus4);
         this.MenuInsert(ref dtTable, 535, Resources._tmnab, s5 + s5 + ExeStart.DDve._ve986HelpdeskBezStatus5);
         this.MenuInsert(ref dtTable, 536, Resources._tmnab, s5 + s5 + ExeStart.DDve._ve987HelpdeskBezStatus6);
         this.MenuInsert(ref dtTable, 207, Resources._tmnab, s5 + s5 + Resources._tmnabhdbea);
         this.MenuInsert(ref dtTable, 208, Resources._tmnab, s5 + s5 + Resources._tmnabhdcaption);
         this.MenuInsert(ref dtTable, 16, Resources._tmnab, Resources._tmnmonline);
         this.MenuInsert(ref dtTable, 210, Resources._tmnab, s5 + Resources._tmnonlinebest);
         this.MenuInsert(ref dtTable, 211, Resources._tmnab, s5 + Resources._tmnonlinenkunden);
         this.MenuInsert(ref dtTable, 17, Resources._tmnab, Resources._tmnbelimport);

         this.MenuInsert(ref dtTable, 4, Resources._tmnab, Resources._tmnabwvor);
         this.MenuInsert(ref dtTable, 213, Resources._tmnab, s5 + Resources._tmnabwvorob);
         this.MenuInsert(ref dtTable, 214, Resources._tmnab, s5 + Resources._tmnabwvormb);
         this.MenuInsert(ref dtTable, 215, Resources._tmnab, s5 + Resources._tmnabwvorbe);
         this.MenuInsert(ref dtTable, 12, Resources._tmnab, Resources._tmnereo);
         this.MenuInsert(ref dtTable, 18, Resources._tmnab, Resources._tmnarchiv);
         this.MenuInsert(ref dtTable, 217, Resources._tmnab, s5 + Resources._tmnarchrech);
         this.MenuInsert(ref dtTable, 218, Resources._tmnab, s5 + Resources._tmnarchsuch);
         this.MenuInsert(ref dtTable, 19, Resources._tmnab, Resources._tmnmainbeamandant);
         this.MenuInsert(ref dtTable, 20, Resources._tmnab, Resources._tmnabneuanm);
         this.MenuInsert(ref dtTable, 21, Resources._tmnab, Resources._tmnabwork);
         this.MenuInsert(ref dtTable, 22, Resources._tmnab, Resources._tmnabende);

         // Switch to the _tmnvk pad: from here the rows belong to that group until the pad changes
         // again. MenuInsert cleans the pad text, so any "_" or "..." in the resource never
         // reaches xPad.
         this.MenuInsert(ref dtTable, 224, Resources._tmnvk, Resources._tmnvkab);
         this.MenuInsert(ref dtTable, 225, Resources._tmnvk, Resources._tmnvks);
         this.MenuInsert(ref dtTable, 240, Resources._tmnvk, s5 + Resources._tmnvkss);
         this.MenuInsert(ref dtTable, 241, Resources._tmnvk, s5 + Resources._tmnvksb);
         this.MenuInsert(ref dtTable, 242, Resources._tmnvk, s5 + Resources._tmnvksv);
         this.MenuInsert(ref dtTable, 243, Resources._tmnvk, s5 + Resources._tmnvksw);
         this.MenuInsert(ref dtTable, 244, Resources._tmnvk, s5 + Resources._tmnvkswa);
         this.MenuInsert(ref dtTable, 245, Resources._tmnvk, s5 + Resources._tmnentkat);
         this.MenuInsert(ref dtTable, 525, Resources._tmnvk, s5 + Resources._tmnvksabruf);
         this.MenuInsert(ref dtTable, 551, Resources._tmnvk, s5 + Resources._tmnvksimpart);
         this.MenuInsert(ref dtTable, 226, Resources._tmnvk, Resources._tmnvkk);
         this.MenuInsert(ref dtTable, 247, Resources._tmnvk, s5 + Resources._tmnvkks);
         this.MenuInsert(ref dtTable, 248, Resources._tmnvk, s5 + Resources._tmnvkkm);
         this.MenuInsert(ref dtTable, 249, Resources._tmnvk, s5 + Resources._tmnvkkp);
         this.MenuInsert(ref dtTable, 250, Resources._tmnvk, s5 + Resources._tmnvkkn);
         this.MenuInsert(ref dtTable, 251, Resources._tmnvk, s5 + Resources._tmnvkku);
         this.MenuInsert(ref dtTable, 252, Resources._tmnvk, s5 + Resources._tmnvkkr);
         this.MenuInsert(ref dtTable, 574, Resources._tmnvk, s5 + Resources._tmnvkbuchhaltung);
         this.MenuInsert(ref dtTable, 253, Resources._tmnvk, s5 + s5 + Resources._tmnvkkmah);
         this.MenuInsert(ref dtTable, 254, Resources._tmnvk, s5 + s5 + Resources._tmnvkmah);
         this.MenuInsert(ref dtTable, 575, Resources._tmnvk, s5 + s5 + Resources._tmnvkopdebitor);
         // The only call that passes a marker: xKennz gets "VOP" for id 571, and every other row
         // gets the default empty string.
         this.MenuInsert(ref dtTable, 571, Resources._tmnvk, s5 + s5 + Resources._tmnvkvop, "VOP");
         this.MenuInsert(ref dtTable, 255, Resources._tmnvk, s5 + Resources._tmnvkkwma);
         this.MenuInsert(ref dtTable, 256, Resources._tmnvk, s5 + Resources._tmnvkkkenn);
         this.MenuInsert(ref dtTable, 544, Resources._tmnvk, s5 + Resources._tmnvkkcrm);
         this.MenuInsert(ref dtTable, 547, Resources._tmnvk, s5 + Resources._tmnvkkrabatte);
         this.MenuInsert(ref dtTable, 614, Resources._tmnvk, s5 + Resources._tmnvkkstapwv);
         this.MenuInsert(ref dtTable, 257, Resources._tmnvk, s5 + Resources._tmnvkkkdnraen);

         this.MenuInsert(ref dtTable, 227, Resources._tmnvk, Resources._tmnvkb);
         this.MenuInsert(ref dtTable, 259, Resources._tmnvk, s5 + Resources._tmnvkbn);
         this.MenuInsert(ref dtTable, 281, Resources._tmnvk, s5 + s5 + Resources._tmnvknbs);
         this.MenuInsert(ref dtTable, 282, Resources._tmnvk, s5 + s5 + Resources._tmnvknag);
         this.MenuInsert(ref dtTable, 283, Resources._tmnvk, s5 + s5 + Resources._tmnvknwa);
         this.MenuInsert(ref dtTable, 284, Resources._tmnvk, s5 + s5 + Resources._tmnvknkv);
         this.MenuInsert(ref dtTable, 285, Resources._tmnvk, s5 + s5 + Resources._tmnvknkg);
         this.MenuInsert(ref dtTable, 286, Resources._tmnvk, s5 + s5 + Resources._tmnvknwg);
         this.MenuInsert(ref dtTable, 287, Resources._tmnvk, s5 + s5 + Resources._tmnvknwe);
         this.MenuInsert(ref dtTable, 288, Resources._tmnvk, s5 + s5 + Resources._tmnvknwv);
         this.MenuInsert(ref dtTable, 289, Resources._tmnvk, s5 + s5 + Resources._tmnvknsrg);
         this.MenuInsert(ref dtTable, 260, Resources._tmnvk, s5 + Resources._tmnvkbg);
         this.MenuInsert(ref dtTable, 261, Resources._tmnvk, s5 + Resources._tmnvkbl);
         this.MenuInsert(ref dtTable, 262, Resources._tmnvk, s5 + Resources._tmnvkbd);
         this.MenuInsert(ref dtTable, 263, Resources._tmnvk, s5 + Resources._tmnvksnd);
         this.MenuInsert(ref dtTable, 264, Resources._tmnvk, s5 + Resources._tmnvkdrelo);
         this.MenuInsert(ref dtTable, 265, Resources._tmnvk, s5 + Resources._tmnvorschau);
         this.MenuInsert(ref dtTable, 266, Resources._tmnvk, s5 + Resources._tmnvkhist);
         this.MenuInsert(ref dtTable, 267, Resources._tmnvk, s5 + Resources._tmnvkbwmd);
         this.MenuInsert(ref dtTable, 268, Resources._tmnvk, s5 + Resources._tmnvkbvs);
         this.MenuInsert(ref dtTable, 269, Resources._tmnvk, s5 + Resources._tmnvkbbt);
         this.MenuInsert(ref dtTable, 270, Resources._tmnvk, s5 + Resources._tmnvkbww);
         this.MenuInsert(ref dtTable, 271, Resources._tmnvk, s5 + Resources._tmnvkbzub);
         this.MenuInsert(ref dtTable, 510, Resources._tmnvk, s5 + Resources._tmngeraetezub);
         this.MenuInsert(ref dtTable, 272, Resources._tmnvk, s5 + Resources._tmnvkbnt);
         this.MenuInsert(ref dtTable, 273, Resources._tmnvk, s5 + Resources._tmnvkbvp);
         this.MenuInsert(ref dtTable, 274, Resources._tmnvk, s5 + Resources._tmnvkbva);
         this.MenuInsert(ref dtTable, 275, Resources._tmnvk, s5 + Resources._tmnvkbbr);
         this.MenuInsert(ref dtTable, 276, Resources._tmnvk, s5 + Resources._tmnvkpreisakt);
         this.MenuInsert(ref dtTable, 277, Resources._tmnvk, s5 + Resources._tmnvkbu);
         this.MenuInsert(ref dtTable, 304, Resources._tmnvk, s5 + s5 + Resources._tmnvknbs);
         this.MenuInsert(ref dtTable, 305, Resources._tmnvk, s5 + s5 + Resources._tmnvknag);
         this.MenuInsert(ref dtTable, 306, Resources._tmnvk, s5 + s5 + Resources._tmnvknwa);
         this.MenuInsert(ref dtTable, 307, Resources._tmnvk, s5 + s5 + Resources._tmnvknkv);
         this.MenuInsert(ref dtTable, 308, Resources._tmnvk, s5 + s5 + Resources._tmnvknkg);
         this.MenuInsert(ref dtTable, 553, Resources._tmnvk, s5 + s5 + Resources._tmnvknnl);
         // This top-level row is followed directly by ten-space rows, so its children sit two
         // levels deep with no level 1 row between them.
         this.MenuInsert(ref dtTable, 278, Resources._tmnvk, Resources._tmnvkbk);
         this.MenuInsert(ref dtTable, 310, Resources._tmnvk, s5 + s5 + Resources._tmnvknbs);
         this.MenuInsert(ref dtTable, 311, Resources._tmnvk, s5 + s5 + Resources._tmnvknag);
         this.MenuInsert(ref dtTable, 312, Resources._tmnvk, s5 + s5 + Resources._tmnvknwa);
         this.MenuInsert(ref dtTable, 313, Resources._tmnvk, s5 + s5 + Resources._tmnvknkv);
         this.MenuInsert(ref dtTable, 314, Resources._tmnvk, s5 + s5 + Resources._tmnvknkg);
         this.MenuInsert(ref dtTable, 315, Resources._tmnvk, s5 + s5 + Resources._tmnvknwg);
         this.MenuInsert(ref dtTable, 316, Resources._tmnvk, s5 + s5 + Resources._tmnvknkgb);
         this.MenuInsert(ref dtTable, 548, Resources._tmnvk, s5 + s5 + Resources._tmnvknkrg);
         this.MenuInsert(ref dtTable, 317, Resources._tmnvk, s5 + s5 + Resources._tmnvknnl);
         this.MenuInsert(ref dtTable, 318, Resources._tmnvk, s5 + s5 + Resources._tmnvknwn);
         this.MenuInsert(ref dtTable, 319, Resources._tmnvk, s5 + s5 + Resources._tmnvknwv);
         this.MenuInsert(ref dtTable, 279, Resources._tmnvk, s5 + Resources._tmnvkbzus);
         this.MenuInsert(ref dtTable, 280, Resources._tmnvk, s5 + Resources._tmnvkbzwsp);

         this.MenuInsert(ref dtTable, 228, Resources._tmnvk, Resources._tmnvkp);
         this.MenuInsert(ref dtTable, 321, Resources._tmnvk, s5 + Resources._tmnvkpw);
         this.MenuInsert(ref dtTable, 322, Resources._tmnvk, s5 + Resources._tmnvkpn);
         this.MenuInsert(ref dtTable, 323, Resources._tmnvk, s5 + Resources._tmnvkps);
         this.MenuInsert(ref dtTable, 324, Resources._tmnvk, s5 + Resources._tmnvkpa);
         this.MenuInsert(ref dtTable, 325, Resources._tmnvk, s5 + Resources._tmnvkpl);
         this.MenuInsert(ref dtTable, 326, Resources._tmnvk, s5 + Resources._tmnvkpreorg);
         this.MenuInsert(ref dtTable, 356, Resources._tmnvk, s5 + s5 + Resources._tmnvkpreihe);
         this.MenuInsert(ref dtTable, 357, Resources._tmnvk, s5 + s5 + Resources._tmnvkpgrbeg);
         this.MenuInsert(ref dtTable, 358, Resources._tmnvk, s5 + s5 + Resources._tmnvkpgrerw);
         this.MenuInsert(ref dtTable, 359, Resources._tmnvk, s5 + s5 + Resources._tmnvkpgrloe);
         this.MenuInsert(ref dtTable, 529, Resources._tmnvk, s5 + s5 + Resources._tmnvkpugrbeg);
         this.MenuInsert(ref dtTable, 530, Resources._tmnvk, s5 + s5 + Resources._tmnvkpugrerw);
         this.MenuInsert(ref dtTable, 531, Resources._tmnvk, s5 + s5 + Resources._tmnvkpugrloe);
         this.MenuInsert(ref dtTable, 360, Resources._tmnvk, s5 + s5 + Resources._tmnvkpteilen);
         this.MenuInsert(ref dtTable, 361, Resources._tmnvk, s5 + s5 + Resources._tmnvkpaltern);
         this.MenuInsert(ref dtTable, 362, Resources._tmnvk, s5 + s5 + Resources._tmnvkpkompanz);
         this.MenuInsert(ref dtTable, 363, Resources._tmnvk, s5 + s5 + Resources._tmnvkpukompanz);
         this.MenuInsert(ref dtTable, 549, Resources._tmnvk, s5 + s5 + Resources._tmnvkpgrkonfig);
         this.MenuInsert(ref dtTable, 327, Resources._tmnvk, s5 + Resources._tmnvkpr);
         this.MenuInsert(ref dtTable, 328, Resources._tmnvk, s5 + Resources._tmnvkpv);
         this.MenuInsert(ref dtTable, 329, Resources._tmnvk, s5 + Resources._tmnvkpmpopup);
         this.MenuInsert(ref dtTable, 342, Resources._tmnvk, s5 + s5 + Resources._tmnvkpm);
         this.MenuInsert(ref dtTable, 343, Resources._tmnvk, s5 + s5 + Resources._tmnvkpmalle);
         this.MenuInsert(ref dtTable, 344, Resources._tmnvk, s5 + s5 + Resources._tmnvkpmkeine);
         this.MenuInsert(ref dtTable, 607, Resources._tmnvk, s5 + s5 + Resources._tmnvkpmauswahl);
         this.MenuInsert(ref dtTable, 611, Resources._tmnvk, s5 + s5 + Resources._tmnvkpmlieferbar);
         this.MenuInsert(ref dtTable, 642, Resources._tmnvk, s5 + s5 + Resources._tmnvkpmgspos);
         this.MenuInsert(ref dtTable, 541, Resources._tmnvk, s5 + s5 + Resources._tmnvkpminzwabl);
         this.MenuInsert(ref dtTable, 542, Resources._tmnvk, s5 + s5 + Resources._tmnvkpmauszwabl);
         this.MenuInsert(ref dtTable, 330, Resources._tmnvk, Resources._tmnvkpt);
         this.MenuInsert(ref dtTable, 346, Resources._tmnvk, s5 + s5 + Resources._tmnvkptj);
         this.MenuInsert(ref dtTable, 347, Resources._tmnvk, s5 + s5 + Resources._tmnvkptbestein);
         this.MenuInsert(ref dtTable, 348, Resources._tmnvk, s5 + s5 + Resources._tmnvkptn);
         this.MenuInsert(ref dtTable, 612, Resources._tmnvk, s5 + s5 + Resources._tmnvkptverschr);
         this.MenuInsert(ref dtTable, 349, Resources._tmnvk, s5 + s5 + Resources._tmnvkptfraus);
         this.MenuInsert(ref dtTable, 350, Resources._tmnvk, s5 + s5 + Resources._tmnvkptcopya);
         this.MenuInsert(ref dtTable, 331, Resources._tmnvk, s5 + Resources._tmnvkpzt);
         this.MenuInsert(ref dtTable, 332, Resources._tmnvk, s5 + Resources._tmnvkpsnr);
         this.MenuInsert(ref dtTable, 333, Resources._tmnvk, s5 + Resources._tmnvkpsd);
         this.MenuInsert(ref dtTable, 334, Resources._tmnvk, s5 + Resources._tmnvkpus);
         this.MenuInsert(ref dtTable, 335, Resources._tmnvk, s5 + Resources._tmnvkpusk);
         this.MenuInsert(ref dtTable, 336, Resources._tmnvk, s5 + Resources._tmnvkpno);
         this.MenuInsert(ref dtTable, 509, Resources._tmnvk, s5 + Resources._tmnaelpreise);
         this.MenuInsert(ref dtTable, 337, Resources._tmnvk, s5 + Resources._tmnvkpscript);
         this.MenuInsert(ref dtTable, 546, Resources._tmnvk, s5 + Resources._tmnvkrabtyp);
         this.MenuInsert(ref dtTable, 338, Resources._tmnvk, s5 + Resources._tmnvkppb);
         this.MenuInsert(ref dtTable, 352, Resources._tmnvk, s5 + s5 + Resources._tmnvksbs);
         this.MenuInsert(ref dtTable, 353, Resources._tmnvk, s5 + s5 + Resources._tmnvksrg);
         this.MenuInsert(ref dtTable, 354, Resources._tmnvk, s5 + s5 + Resources._tmnvksia);
         this.MenuInsert(ref dtTable, 339, Resources._tmnvk, s5 + Resources._tmnvkplb);
         this.MenuInsert(ref dtTable, 340, Resources._tmnvk, s5 + Resources._tmnvklostord);
         this.MenuInsert(ref dtTable, 555, Resources._tmnvk, s5 + Resources._tmnvkpitscope);

         this.MenuInsert(ref dtTable, 229, Resources._tmnvk, Resources._tmnvkbe);
         this.MenuInsert(ref dtTable, 291, Resources._tmnvk, s5 + Resources._tmnvkbes);
         this.MenuInsert(ref dtTable, 292, Resources._tmnvk, s5 + Resources._tmnvkbed);
         this.MenuInsert(ref dtTable, 293, Resources._tmnvk, s5 + Resources._tmnvkbeab);
         // The text of this row and of several rows after it depends on a flag in ExeStart.DDve. A
         // true flag selects the alternative resource and a false flag the standard one, so the
         // texts can differ between configurations while the ids stay the same.
         this.MenuInsert(ref dtTable, 294, Resources._tmnvk, s5 + (ExeStart.DDve._ve497SammelauftraegeNichtDrucken ? Resources._tmnvkbesasp : Resources._tmnvkbesa));
         this.MenuInsert(ref dtTable, 295, Resources._tmnvk, s5 + (ExeStart.DDve._ve1238Sammeln_Werkstattmontage ? Resources._tmnvkbewms : Resources._tmnvkbewm));
         this.MenuInsert(ref dtTable, 296, Resources._tmnvk, s5 + Resources._tmnvkbepr);
         this.MenuInsert(ref dtTable, 297, Resources._tmnvk, s5 + Resources._tmnvkbels);
         this.MenuInsert(ref dtTable, 298, Resources._tmnvk, s5 + (ExeStart.DDve._ve697Sammeln_LeihTeststellung ? Resources._tmnvkbelts : Resources._tmnvkbelt));
         this.MenuInsert(ref dtTable, 299, Resources._tmnvk, s5 + (ExeStart.DDve._ve698Sammeln_Kommissionierung ? Resources._tmnvkbekos : Resources._tmnvkbeko));
         this.MenuInsert(ref dtTable, 300, Resources._tmnvk, s5 + (ExeStart.DDve._ve699Sammeln_Voraustausch ? Resources._tmnvkbevts : Resources._tmnvkbevt));
         this.MenuInsert(ref dtTable, 641, Resources._tmnvk, s5 + Resources._tmnlsasrgspeichern);
         this.MenuInsert(ref dtTable, 301, Resources._tmnvk, s5 + Resources._tmnvkberg);
         this.MenuInsert(ref dtTable, 557, Resources._tmnvk, s5 + Resources._tmnvkbefax);
         this.MenuInsert(ref dtTable, 558, Resources._tmnvk, s5 + Resources._tmnvkbemail);
         this.MenuInsert(ref dtTable, 302, Resources._tmnvk, s5 + Resources._tmnvkbea);

         // From here most _tmnvk rows are top level and have no children. The exception is the row
         // with id 230, whose single child has id 365.
         this.MenuInsert(ref dtTable, 230, Resources._tmnvk, Resources._tmzfinaauswertungen);
         this.MenuInsert(ref dtTable, 365, Resources._tmnvk, s5 + Resources._tmnvkumsbea);
         this.MenuInsert(ref dtTable, 231, Resources._tmnvk, Resources._tmnvkwart);
         this.MenuInsert(ref dtTable, 232, Resources._tmnvk, Resources._tmnvkpack);
         this.MenuInsert(ref dtTable, 233, Resources._tmnvk, Resources._tmnvkauto);
         this.MenuInsert(ref dtTable, 234, Resources._tmnvk, Resources._tmnvksamm);
         this.MenuInsert(ref dtTable, 235, Resources._tmnvk, Resources._tmnsammelabwicklung);
         this.MenuInsert(ref dtTable, 236, Resources._tmnvk, Resources._tmnsammelabwicklungwerk);
         this.MenuInsert(ref dtTable, 237, Resources._tmnvk, Resources._tmnvkvert);
         this.MenuInsert(ref dtTable, 526, Resources._tmnvk, Resources._tmnvkabruf);
         this.MenuInsert(ref dtTable, 238, Resources._tmnvk, Resources._tmnvksuchhist);

         this.MenuInsert(ref dtTable, 524, Resources._tmnvk, Resources._tmnbsvkmwst);

         this.MenuInsert(ref dtTable, 540, Resources._tmnvk, Resources._tmnbevkekaen);
         this.MenuInsert(ref dtTable, 554, Resources._tmnvk, Resources._tmnbevkausgl);

         // Start of the _tmnek pad, built with the same five-space indentation scheme as the
         // groups before it.
         this.MenuInsert(ref dtTable, 366, Resources._tmnek, Resources._tmnekab);
         this.MenuInsert(ref dtTable, 367, Resources._tmnek, Resources._tmneks);
         this.MenuInsert(ref dtTable, 381, Resources._tmnek, s5 + Resources._tmnekss);
         this.MenuInsert(ref dtTable, 382, Resources._tmnek, s5 + Resources._tmneksb);
         this.MenuInsert(ref dtTable, 383, Resources._tmnek, s5 + Resources._tmneksa);
         this.MenuInsert(ref dtTable, 384, Resources._tmnek, s5 + Resources._tmneksw);
         this.MenuInsert(ref dtTable, 385, Resources._tmnek, s5 + Resources._tmnentkat);
         this.MenuInsert(ref dtTable, 386, Resources._tmnek, s5 + Resources._tmnesuwerk);
         this.MenuInsert(ref dtTable, 387, Resources._tmnek, s5 + Resources._tmninekvorb);
         this.MenuInsert(ref dtTable, 368, Resources._tmnek, Resources._tmnekl);
         this.MenuInsert(ref dtTable, 389, Resources._tmnek, s5 + Resources._tmnekls);
         this.MenuInsert(ref dtTable, 390, Resources._tmnek, s5 + Resources._tmneklp);
         this.MenuInsert(ref dtTable, 391, Resources._tmnek, s5 + Resources._tmnekln);
         this.MenuInsert(ref dtTable, 392, Resources._tmnek, s5 + Resources._tmneklu);
         this.MenuInsert(ref dtTable, 393, Resources._tmnek, s5 + Resources._tmneklgb);
         this.MenuInsert(ref dtTable, 394, Resources._tmnek, s5 + Resources._tmneklgr);
         this.MenuInsert(ref dtTable, 395, Resources._tmnek, s5 + Resources._tmneklmahnba);
         this.MenuInsert(ref dtTable, 396, Resources._tmnek, s5 + Resources._tmnekbedarf);
         this.MenuInsert(ref dtTable, 397, Resources._tmnek, s5 + Resources._tmnekliefar);
         this.MenuInsert(ref dtTable, 398, Resources._tmnek, s5 + Resources._tmnekkdbeleg);
         this.MenuInsert(ref dtTable, 399, Resources._tmnek, s5 + Resources._tmnekkdbeleglief);
         this.MenuInsert(ref dtTable, 528, Resources._tmnek, s5 + Resources._tmnekkdbelegdirekt);
         this.MenuInsert(ref dtTable, 400, Resources._tmnek, s5 + Resources._tmneklfnraendern);
         // The same resource text _tmnvkbg appears here at top level and again on the next row at
         // level 1, told apart only by ids 369 and 402.
         this.MenuInsert(ref dtTable, 369, Resources._tmnek, Resources._tmnvkbg);
         this.MenuInsert(ref dtTable, 402, Resources._tmnek, s5 + Resources._tmnvkbg);
         this.MenuInsert(ref dtTable, 417, Resources._tmnek, s5 + s5 + Resources._tmnekneb);
         this.MenuInsert(ref dtTable, 418, Resources._tmnek, s5 + s5 + Resources._tmneknwb);
         this.MenuInsert(ref dtTable, 592, Resources._tmnek, s5 + s5 + Resources._tmneknwd);
         this.MenuInsert(ref dtTable, 419, Resources._tmnek, s5 + s5 + Resources._tmneknrs);
         this.MenuInsert(ref dtTable, 420, Resources._tmnek, s5 + s5 + Resources._tmnekngr);
         this.MenuInsert(ref dtTable, 421, Resources._tmnek, s5 + s5 + Resources._tmneknwr);
         this.MenuInsert(ref dtTable, 422, Resources._tmnek, s5 + s5 + Resources._tmneknba);
         this.MenuInsert(ref dtTable, 423, Resources._tmnek, s5 + s5 + Resources._tmnekner);
         this.MenuInsert(ref dtTable, 424, Resources._tmnek, s5 + s5 + Resources._tmnekn2r);
         this.MenuInsert(ref dtTable, 425, Resources._tmnek, s5 + s5 + Resources._tmneknea);
         this.MenuInsert(ref dtTable, 426, Resources._tmnek, s5 + s5 + Resources._tmneknrg);
         this.MenuInsert(ref dtTable, 507, Resources._tmnek, s5 + s5 + Resources._tmneknved);
         this.MenuInsert(ref dtTable, 508, Resources._tmnek, s5 + s5 + Resources._tmneknwve);
         this.MenuInsert(ref dtTable, 403, Resources._tmnek, s5 + Resources._tmnekbg);
         this.MenuInsert(ref dtTable, 404, Resources._tmnek, s5 + Resources._tmnekbl);
         this.MenuInsert(ref dtTable, 405, Resources._tmnek, s5 + Resources._tmnekbd);
         this.MenuInsert(ref dtTable, 406, Resources._tmnek, s5 + Resources._tmneksnd);
         this.MenuInsert(ref dtTable, 407, Resources._tmnek, s5 + Resources._tmnekdrelo);
         this.MenuInsert(ref dtTable, 408, Resources._tmnek, s5 + Resources._tmnvorschau);
         this.MenuInsert(ref dtTable, 409, Resources._tmnek, s5 + Resources._tmnekhist);
         this.MenuInsert(ref dtTable, 410, Resources._tmnek, s5 + Resources._tmnekonlinfo);
         this.MenuInsert(ref dtTable, 506, Resources._tmnek, s5 + Resources._tmnekbaufl);
         this.MenuInsert(ref dtTable, 411, Resources._tmnek, s5 + Resources._tmnekbww);
         this.MenuInsert(ref dtTable, 412, Resources._tmnek, s5 + Resources._tmnekbzub);
         this.MenuInsert(ref dtTable, 413, Resources._tmnek, s5 + Resources._tmnekbnt);
         this.MenuInsert(ref dtTable, 414, Resources._tmnek, s5 + Resources._tmnekbk);
         this.MenuInsert(ref dtTable, 434, Resources._tmnek, s5 + s5 + Resources._tmneknea);
         this.MenuInsert(ref dtTable, 435, Resources._tmnek, s5 + s5 + Resources._tmnekneb);
         this.MenuInsert(ref dtTable, 436, Resources._tmnek, s5 + s5 + Resources._tmneknrs);
         this.MenuInsert(ref dtTable, 415, Resources._tmnek, s5 + Resources._tmnekbzwsp);

         // Top-level row with id 370, followed by its level 1 children up to id 627.
         this.MenuInsert(ref dtTable, 370, Resources._tmnek, Resources._tmnekp);
         this.MenuInsert(ref dtTable, 438, Resources._tmnek, s5 + Resources._tmnekpw);
         this.MenuInsert(ref dtTable, 439, Resources._tmnek, s5 + Resources._tmnekpn);
         this.MenuInsert(ref dtTable, 440, Resources._tmnek, s5 + Resources._tmnekps);
         this.MenuInsert(ref dtTable, 441, Resources._tmnek, s5 + Resources._tmnekpa);
         this.MenuInsert(ref dtTable, 442, Resources._tmnek, s5 + Resources._tmnekpl);
         this.MenuInsert(ref dtTable, 443, Resources._tmnek, s5 + Resources._tmnekpreihe);
         this.MenuInsert(ref dtTable, 444, Resources._tmnek, s5 + Resources._tmnekpzt);
         this.MenuInsert(ref dtTable, 445, Resources._tmnek, s5 + Resources._tmnekpsnr);
         this.MenuInsert(ref dtTable, 446, Resources._tmnek, s5 + Resources._tmnekpsd);
         this.MenuInsert(ref dtTable, 447, Resources._tmnek, s5 + Resources._tmnekpus);
         this.MenuInsert(ref dtTable, 448, Resources._tmnek, s5 + Resources._tmnekpno);
         this.MenuInsert(ref dtTable, 449, Resources._tmnek, s5 + Resources._tmnekppr);
         this.MenuInsert(ref dtTable, 450, Resources._tmnek, s5 + Resources._tmnekpbe);
         this.MenuInsert(ref dtTable, 451, Resources._tmnek, s5 + Resources._tmnekponlinfo);
         this.MenuInsert(ref dtTable, 452, Resources._tmnek, s5 + Resources._tmneklostord);
         this.MenuInsert(ref dtTable, 556, Resources._tmnek, s5 + Resources._tmnekpitscope);
         this.MenuInsert(ref dtTable, 627, Resources._tmnek, s5 + Resources._tmnekpweet);

         this.MenuInsert(ref dtTable, 371, Resources._tmnek, Resources._tmnekbe);
         this.MenuInsert(ref dtTable, 428, Resources._tmnek, s5 + Resources._tmnekbes);
         this.MenuInsert(ref dtTable, 429, Resources._tmnek, s5 + Resources._tmnekbed);
         this.MenuInsert(ref dtTable, 430, Resources._tmnek, s5 + Resources._tmnekbee);
         this.MenuInsert(ref dtTable, 431, Resources._tmnek, s5 + Resources._tmnekbespundrs);
         this.MenuInsert(ref dtTable, 559, Resources._tmnek, s5 + Resources._tmnekbefax);
         this.MenuInsert(ref dtTable, 560, Resources._tmnek, s5 + Resources._tmnekbemail);
         this.MenuInsert(ref dtTable, 432, Resources._tmnek, s5 + Resources._tmnekbea);
         this.MenuInsert(ref dtTable, 372, Resources._tmnek, Resources._tmnekrggs);
         this.MenuInsert(ref dtTable, 373, Resources._tmnek, Resources._tmnlibedarfbearb);
         // The _tmzfinaauswertungen text is also used in the _tmnvk pad; there it carries id 230,
         // here id 374.
         this.MenuInsert(ref dtTable, 374, Resources._tmnek, Resources._tmzfinaauswertungen);
         this.MenuInsert(ref dtTable, 454, Resources._tmnek, s5 + Resources._tmnekuebers);
         this.MenuInsert(ref dtTable, 455, Resources._tmnek, s5 + Resources._tmnekofbest);
         this.MenuInsert(ref dtTable, 456, Resources._tmnek, s5 + Resources._tmnekkouebers);
         this.MenuInsert(ref dtTable, 457, Resources._tmnek, s5 + Resources._tmnekdiffek2ek);
         this.MenuInsert(ref dtTable, 458, Resources._tmnek, s5 + Resources._tmnekaufschl);
         this.MenuInsert(ref dtTable, 459, Resources._tmnek, s5 + Resources._tmnekdollar);
         this.MenuInsert(ref dtTable, 522, Resources._tmnek, s5 + Resources._tmncheflist_ergwe);
         this.MenuInsert(ref dtTable, 523, Resources._tmnek, s5 + Resources._tmncheflist_eweor);

         this.MenuInsert(ref dtTable, 375, Resources._tmnek, Resources._tmnekpack);
         this.MenuInsert(ref dtTable, 376, Resources._tmnek, Resources._tmnekgb);
         this.MenuInsert(ref dtTable, 377, Resources._tmnek, Resources._tmnekgr);

         this.MenuInsert(ref dtTable, 521, Resources._tmnek, Resources._tmninekrmaantr);
         this.MenuInsert(ref dtTable, 378, Resources._tmnek, Resources._tmnekrmaein);

         this.MenuInsert(ref dtTable, 379, Resources._tmnek, Resources._tmneksuchhist);

         // Rows of the _tmndk pad are all top level, one per item, with ids 461 to 469 in
         // ascending order.
         this.MenuInsert(ref dtTable, 461, Resources._tmndk, Resources._tmndokneu);
         this.MenuInsert(ref dtTable, 462, Resources._tmndk, Resources._tmndoksuchen);
         this.MenuInsert(ref dtTable, 463, Resources._tmndk, Resources._tmndokanz);
         this.MenuInsert(ref dtTable, 464, Resources._tmndk, Resources._tmndokaend);
         this.MenuInsert(ref dtTable, 465, Resources._tmndk, Resources._tmndokdetail);
         this.MenuInsert(ref dtTable, 466, Resources._tmndk, Resources._tmndokkundlief);
         this.MenuInsert(ref dtTable, 467, Resources._tmndk, Resources._tmndokbeleg);
         this.MenuInsert(ref dtTable, 468, Resources._tmndk, Resources._tmndokposition);
         this.MenuInsert(ref dtTable, 469, Resources._tmndk, Resources._tmndokwiedervorlage);

         // Start of the _tmnsd pad, which mixes top-level rows with a few level 1 rows.
         this.MenuInsert(ref dtTable, 470, Resources._tmnsd, Resources._tmnsdkun);
         this.MenuInsert(ref dtTable, 471, Resources._tmnsd, Resources._tmnsdint);
         this.MenuInsert(ref dtTable, 472, Resources._tmnsd, Resources._tmnsdlf);
         this.MenuInsert(ref dtTable, 473, Resources._tmnsd, Resources._tmnsdart);
         this.MenuInsert(ref dtTable, 474, Resources._tmnsd, Resources._tmnsdet);
         this.MenuInsert(ref dtTable, 475, Resources._tmnsd, Resources._tmnsdlv);
         this.MenuInsert(ref dtTable, 476, Resources._tmnsd, Resources._tmnsdgrup);
         this.MenuInsert(ref dtTable, 477, Resources._tmnsd, Resources._tmnsdko);
         this.MenuInsert(ref dtTable, 478, Resources._tmnsd, Resources._tmnsdal);
         this.MenuInsert(ref dtTable, 479, Resources._tmnsd, Resources._tmnsdpr);
         this.MenuInsert(ref dtTable, 480, Resources._tmnsd, s5 + Resources._tmnpreisupdate);
         this.MenuInsert(ref dtTable, 491, Resources._tmnsd, s5 + Resources._tmnpreisupdatevkpreise);
         this.MenuInsert(ref dtTable, 492, Resources._tmnsd, s5 + Resources._tmnpreisupdateekpreise);
         // Two extra rows depend on the license check LizLeft("ECOM"). When it returns false, ids
         // 660 and 661 are absent and the table has two fewer rows.
         if (ExeStart.DDdspath.LizLeft("ECOM"))
         {
            // These two texts are fixed string literals, not Resources entries, so they do not
            // change with the values Resources returns.
            this.MenuInsert(ref dtTable, 660, Resources._tmnsd, s5 + "EK-Preis 2 anpassen");
            this.MenuInsert(ref dtTable, 661, Resources._tmnsd, s5 + "EK-Preis 2 vorübergehend ändern");
         }
         // After the optional license rows, the _tmnsd pad continues at top level.
         this.MenuInsert(ref dtTable, 481, Resources._tmnsd, Resources._tmnsdloh);
         this.MenuInsert(ref dtTable, 482, Resources._tmnsd, Resources._tmnsdlohgrup);
         this.MenuInsert(ref dtTable, 483, Resources._tmnsd, Resources._tmnsdmit);
         this.MenuInsert(ref dtTable, 484, Resources._tmnsd, Resources._tmnsdrab);
         this.MenuInsert(ref dtTable, 485, Resources._tmnsd, Resources._tmnsdwaeh);
         this.MenuInsert(ref dtTable, 486, Resources._tmnsd, Resources._tmnmainstammmand);
         this.MenuInsert(ref dtTable, 487, Resources._tmnsd, Resources._tmnsdadr);
         this.MenuInsert(ref dtTable, 488, Resources._tmnsd, Resources._tmnhistshow);
         // From here the level 1 rows repeat texts of top-level rows above, for example _tmnsdkun
         // with ids 470 and 494, and are told apart only by their ids. They sit under the row with
         // id 488.
         this.MenuInsert(ref dtTable, 494, Resources._tmnsd, s5 + Resources._tmnsdkun);
         this.MenuInsert(ref dtTable, 495, Resources._tmnsd, s5 + Resources._tmnsdint);
         this.MenuInsert(ref dtTable, 496, Resources._tmnsd, s5 + Resources._tmnsdlf);
         this.MenuInsert(ref dtTable, 497, Resources._tmnsd, s5 + Resources._tmnsdart);
         this.MenuInsert(ref dtTable, 498, Resources._tmnsd, s5 + Resources._tmnsdet);
         this.MenuInsert(ref dtTable, 499, Resources._tmnsd, s5 + Resources._tmnsdlv);
         this.MenuInsert(ref dtTable, 500, Resources._tmnsd, s5 + Resources._tmnsdgrup);
         this.MenuInsert(ref dtTable, 501, Resources._tmnsd, s5 + Resources._tmnsdloh);
         this.MenuInsert(ref dtTable, 502, Resources._tmnsd, s5 + Resources._tmnsdlohgrup);
         this.MenuInsert(ref dtTable, 503, Resources._tmnsd, s5 + Resources._tmnsdmit);
         this.MenuInsert(ref dtTable, 504, Resources._tmnsd, s5 + Resources._tmnsdwaeh);
         this.MenuInsert(ref dtTable, 505, Resources._tmnsd, s5 + Resources._tmnsdadr);

         this.MenuInsert(ref dtTable, 489, Resources._tmnsd, Resources._tmnsukdpack);
         this.MenuInsert(ref dtTable, 511, Resources._tmnsd, Resources._tmnsukdwvor);

         // Last rows of the catalogue. Nothing sorts the table afterwards, so this call order is
         // the final row order.
         this.MenuInsert(ref dtTable, 543, Resources._tmnsd, Resources._tmncrmabw);
         this.MenuInsert(ref dtTable, 545, Resources._tmnsd, Resources._tmncrmmail);

         // The row count passed with the table equals the number of MenuInsert calls that ran,
         // including the two license-dependent rows when present.
         return new DDretDataTable(dtTable.Rows.Count, dtTable);
      }

      /// <summary>
      /// Appends one catalogue row. pad is cleaned before storing, popup is stored as given so its
      /// leading spaces keep the depth, and kennz defaults to the empty string. Insert receives the
      /// column list and the value array in the same order (xId, xPad, xPopup, xKennz), while
      /// xSatzId is left to the auto-increment.
      /// </summary>
      private void MenuInsert(ref DataTable menuTb, int id, string pad, string popup, string kennz = "")
      {
         // Removes every underscore first, then every "...": "_Datei..." becomes "Datei". A null
         // pad gives an empty StringBuilder, so it ends up as an empty string rather than causing
         // an exception.
         pad = new StringBuilder(pad).Replace("_", "").ToString();
         pad = new StringBuilder(pad).Replace("...", "").ToString();

         menuTb.Insert("xId, xPad, xPopup, xKennz", new object[] { id, pad, popup, kennz });
      }
   }
}
