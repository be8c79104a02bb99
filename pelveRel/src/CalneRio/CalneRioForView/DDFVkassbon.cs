/*
 * Reads and edits the receipt layout row in kassbon whose kbmankey is ExeStart.DDman.nKassenbon.
 * fSelect reads that row, and if the read works but finds nothing, InsertKassenbonMuster writes a
 * template row and reads it back. fSpeichern turns "column_value" parameters into one UPDATE of
 * that same row. Both writing paths use the shared oTran in a fixed order: connect, begin, run the
 * SQL, commit, roll back on any failure, then disconnect.
 */
using System;
using System.Linq;
namespace pelveRel.CalneRio.CalneRioForView
{
    internal sealed class DDFVkassbon : DDRFV000
    {
        public DDFVkassbon() => aSqlTabellen = new string[] { "" };

        /// <summary>
        /// key and parameter are ignored, so every call targets the same single row.
        /// </summary>
        public override DDretDataTable fSelect(string key, params string[] parameter)
        {
            DDretDataTable table = DDRFreeSelect.bSuchToDataTable(
                $@"SELECT * FROM kassbon WITH(NOLOCK) WHERE kbmankey = {ExeStart.DDman.nKassenbon}", "");

            // Only a successful read with zero rows triggers the template insert; a failed read is
            // returned unchanged, still passing through SetExtendedProp.
            if (table.elOk)
            {
                if (table.enCount == 0)
                {
                    // standard Kassenbonfelder rein hauen
                    table = InsertKassenbonMuster();
                }
            }

            this.SetExtendedProp(table);

            return table;
        }

        /// <summary>
        /// Each step runs only if the step before it succeeded, so a failed connect skips the
        /// insert and the commit. Rollback and disconnect still run afterwards.
        /// </summary>
        private DDretDataTable InsertKassenbonMuster()
        {
            DDretBool erg = oTran.bConnect();
            if (erg)
                erg = oTran.bTranBegin("kassbon_insert");

            if (erg)
            {
                // The template fills 28 text columns (KOPF1-8, DETAIL1-3, FUSS1-17) and sets each
                // of the 28 matching L columns to 1, with {0} as the only format placeholder.
                // Because no other braces appear in the text, string.Format needs just one
                // argument.
                string kassenbonSqlMuster = @"
INSERT INTO kassbon (kbmankey, KOPF1, KOPF2, KOPF3, KOPF4, KOPF5, KOPF6, KOPF7, KOPF8,
DETAIL1, DETAIL2, DETAIL3, FUSS1, FUSS2, FUSS3, FUSS4, FUSS5, FUSS6, FUSS7, FUSS8,
FUSS9, FUSS10, FUSS11, FUSS12, FUSS13, FUSS14, FUSS15, FUSS16, FUSS17,
LKOPF1, LKOPF2, LKOPF3, LKOPF4, LKOPF5, LKOPF6, LKOPF7, LKOPF8,
LDETAIL1, LDETAIL2, LDETAIL3, LFUSS1, LFUSS2, LFUSS3, LFUSS4, LFUSS5, LFUSS6, LFUSS7, LFUSS8,
LFUSS9, LFUSS10, LFUSS11, LFUSS12, LFUSS13, LFUSS14, LFUSS15, LFUSS16, lFuss17)
 VALUES ({0},
'Musterhandel AG                           ',
'Musterweg 1, 12345 Musterstadt            ',
'Telefon 0000/00000-0                      ',
'                                          ',
'*************  YYYYYYYYYYYY  *************',
'Kassierer             §§§§§§§§§§§§§§§§§§§§',
'DDDDDDDDDD/ZZZZZ                    WWWW  ',
'------------------------------------------',
'AAAAAAAAAAAAAAAAAAAAAAAAAAAAAA PPPPPPPPPPP',
'NNNNNNNNNNNNNNNNNNNNN                     ',
'SSSSSSSSSSS St. * LLLLLLLLLLL             ',
'------------------------------------------',
'Summe Netto                    HHHHHHHHHHH',
'Summe    QQQQEEEEEEEEEEE   WWWWMMMMMMMMMMM',
'                           ===============',
'Gegeben Bar                    GGGGGGGGGGG',
'EC-Karte                       FFFFFFFFFFF',
'VISA                           OOOOOOOOOOO',
'American Express               AAAAAAAAAAA',
'EC-Scheck                      CCCCCCCCCCC',
'Gutschrift                     IIIIIIIIIII',
'Rückgeld                       RRRRRRRRRRR',
'BBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBBB',
'KKKKKKKKKKKKKKKK                          ',
'MWST 1 19%  DEM11111111111 EUR33333333333 ',
'MWST 2  7%  DEM22222222222 EUR44444444444 ',
'MWST 3  0%  DEM55555555555 EUR66666666666 ',
'     Vielen Dank für Ihren Einkauf !      ',
1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 
1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)";

                // Puts the receipt key into {0}, so the new row has the same kbmankey that fSelect
                // filters on.
                kassenbonSqlMuster = string.Format(kassenbonSqlMuster,
                    ExeStart.DDman.nKassenbon);

                erg = oTran.bSql(kassenbonSqlMuster, false);
            }
            if (erg)
                erg = oTran.bTranCommit("kassbon_insert");

            // This one check covers failures from connect, begin, insert and commit alike.
            if (!erg)
                oTran.bTranRollback("kassbon_insert");

            oTran.bDisConnect();

            // On success the row is read again so the caller gets it as stored. On failure the
            // error in erg is converted into a DDretDataTable instead.
            DDretDataTable table = erg ? DDRFreeSelect.bSuchToDataTable(
                                    $@"SELECT * FROM kassbon WITH(NOLOCK) WHERE kbmankey = {ExeStart.DDman.nKassenbon}", "") : erg.fErrToRetDataTable();

            return table;
        }

        /// <summary>
        /// Each parameter is split on '_'. The first piece is the column name and the last piece is
        /// the value, so "KOPF1_a_b" sets KOPF1 to "b". With no parameters the transaction is begun
        /// and committed without running any statement.
        /// </summary>
        public override DDretBool fSpeichern(string key, params string[] parameter)
        {
            DDretBool erg = oTran.bConnect();
            if (erg)
                erg = oTran.bTranBegin("kassbon_update");

            if (erg && parameter.Length > 0)
            {
                string sql = @"UPDATE kassbon SET" + Environment.NewLine;

                foreach (string par in parameter)
                {
                    string[] surveyInfo = par.Split('_');
                    string column = surveyInfo.FirstOrDefault();
                    string value = surveyInfo.LastOrDefault();
                    // The check is case-sensitive. "LKOPF1_x" becomes [LKOPF1] = 0 because x is
                    // not an integer, while "KOPF1_Hallo" becomes [KOPF1] = the CharExp form of
                    // Hallo.
                    bool Longstring = column.StartsWith("L");
                    sql +=
 $@"{QuoteIdentifier(column)} = {(Longstring ? (int.TryParse(value, out int zahl) ? zahl.ToString() : "0") : SqlFuncString.CharExp(value, false))}{(parameter.Last() == par ? " " : ", ")}{ Environment.NewLine}";
                }

                sql += $"WHERE kbmankey = {ExeStart.DDman.nKassenbon}";

                erg = oTran.bSql(sql, false);
            }

            if (erg)
                erg = oTran.bTranCommit("kassbon_update");

            if (!erg)
                oTran.bTranRollback("kassbon_update");

            oTran.bDisConnect();

            return erg;
        }

        /// <summary>
        /// Puts the name in brackets and doubles any closing bracket, so "a]b" becomes "[a]]b]".
        /// </summary>
        private static string QuoteIdentifier(string name)
            => "[" + name.Replace("]", "]]") + "]";
    }
}
