/*
 * Lists stock per warehouse for one item, with reserved stock added into mlbestand.
 * fBuildSqlSelect uses parameter 8 to select either the other mandants or only the active one. It
 * keeps rows whose combined stock reaches the count from parameter 2. fTableKalkulieren drops rows
 * the user may not see and sets purchase prices of other mandants to 0 unless _vb_EkAndereMand is
 * set.
 */
using System.Data;
using System.Linq;
using pelveRel.Linq;
using garraTro;
using dnI18n;

namespace pelveRel.DorteRex.DDRForView
{
    /// <summary>
    /// Description of DDRVbevkvlag.
    /// </summary>
    internal sealed class DDRVbevkvlag : DDRV000
    {
        public DDRVbevkvlag()
        {
            aSqlTabellen = new string[] { "aellager", "aelek" };
        }

        /*
		 * 1	artnr
		 * 2	MaUser
		 * 3	POS(User) + 29
		*/
        protected override string fBuildSqlSelect()
        {
            // If parameter 2 does not parse as an integer, TryParse leaves charges at 0, so the
            // stock threshold becomes zero.
            bool parseSuccess = int.TryParse(this.fGetParameterValue<string>(2), out int charges);
            string whereMandant;
            if (!this.fGetParameterValue<bool>(8)) whereMandant = $@" and mlmankey != {ExeStart.DDman.cAktiverMandant}";
            else whereMandant = $@" and mlmankey = {ExeStart.DDman.cAktiverMandant}";

            string sSql = $@"
 SELECT
 mlbestand as mlbestand_roh,
 mlresbest,
 mllager,
 mlmankey,
 (mlbestand + mlresbest) as mlbestand,
 {this.fGetParameterValue<int>(3)} as ardez, --ardez ist listart1
 ISNULL(aeekpreis, 00000000.00) as aeekpreis
 FROM aellager WITH(NOLOCK)
 LEFT JOIN aelek WITH(NOLOCK) ON aeidnr = mlidnr and aemankey = mlmankey
 WHERE mlidnr = {SqlFuncString.CharExp(this.fGetParameterValue<string>(1), false)}
 {whereMandant}
 and mlbestand + mlresbest >= {SqlFuncString.CharExp(charges)}";
            return sSql;
        }

        protected override void fTableKalkulieren(ref DataTable oTable)
        {
            if (oTable.Rows.Count > 0)
            {
                foreach (DataRow row in oTable.AsEnumerable())
                {
                    if (!bfBelKalk.LagerBerechtigungPruefen(row.Field<string>("mllager"), row.Field<int>("mlmankey"), true))
                    {
                        // The values of a deleted row can no longer be read, so the loop skips
                        // straight to the next row before the price check.
                        row.Delete();
                        continue;
                    }
                    if (!ExeStart.DDvbkenn._vb_EkAndereMand)
                    {
                        if (row.Field<int>("mlmankey") != ExeStart.DDman.nAktiverMandant)
                        {
                            row["aeekpreis"] = 0;
                        }
                    }
                }
            }
        }
    }
}
