/*
 * Builds the query for the newest kowaeh2 record (TOP 1 by koudatum2 descending) whose koukey2
 * equals search term 0, with date filters taken from terms 1 and 2.
 */
using System;

namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVkowaeh2 : DDRV000
    {
        public DDRVkowaeh2 (params object[] cSuchBegriffe) : base()
        {
            this.aSqlTabellen = new string[] { "kowaeh2", "fffelder" };
        }

        protected override string fBuildSqlSelect ()
        {
            string tCurKey;
            string tSearchKey = ecSuchBegriffe[0];
            string tDate = ecSuchBegriffe[1];
            string tMaxDate = ecSuchBegriffe[2];
            string tsWhere = "";
            DateTime vVeenOe2CurdateUsefull = new DateTime(1999, 1, 1);

            // The koubkey2 comparison value comes from ExeStart.DDfimand in project DSFINA and
            // from ExeStart.DDve otherwise.
            if (ExeStart.DDdspath._ds_Projekt == "DSFINA") tCurKey = ExeStart.DDfimand.FMWAEHLAND;
            else tCurKey = ExeStart.DDve._ve006Waehrungskuerzel;
            // Without a date, the koubkey2 filter and the optional upper bound from term 2 apply
            // when the server date is on or after 1 Jan 1999. With a date, koudatum2 must equal
            // it, and koubkey2 is filtered only if the date parses to 1999 or later.
            if (string.IsNullOrWhiteSpace(tDate))
            {
                if (DDServerDateTime.GetSysDateTime() >= vVeenOe2CurdateUsefull)
                {
                    tsWhere = " and koubkey2 = " + SqlFuncString.CharExp(tCurKey);
                    if (!string.IsNullOrWhiteSpace(tMaxDate)) tsWhere += " and koudatum2 <= " + SqlFuncString.CharExp(tMaxDate);
                }
            }
            else
            {
                DateTime tSuchDate;
                if (DateTime.TryParse(tDate, out tSuchDate) && tSuchDate >= vVeenOe2CurdateUsefull) tsWhere = " and koubkey2 = " + SqlFuncString.CharExp(tCurKey);
                tsWhere += " and koudatum2 = " + SqlFuncString.CharExp(tDate);
            }
            string tSQLString = @"
SELECT TOP 1 koutext, koukurs2, koueinh2, koudez2, koukey2, kouewu, koudatum2, koraprun
FROM kowaeh2 WITH(NOLOCK)
" + DDTabJoin.InnerJoin_Kowaeh2_Kowaeh + @"
WHERE koukey2 = " + SqlFuncString.CharExp(tSearchKey) + @"
" + tsWhere + @"
ORDER BY koudatum2 DESC 
";
            return tSQLString;
        }
    }
}
