/*
 * Sets up a view query over the aellief table; fBuildSqlSelect reads the first parameter as an
 * integer and returns the SQL text that string.Format produces.
 */
using pelveRel.Linq;
using dnI18n;

namespace pelveRel.DorteRex.DDRForView
{
    /*
	 *TDBVBEST05_4.ReadPrepareAfter : BOOLEAN
	 */
    /// <summary>
    /// Description of DDRVbeekinfo.
    /// </summary>
    internal sealed class DDRVbeekinfo : DDRV000
    {
        public DDRVbeekinfo()
        {
            aSqlTabellen = new string[] { "aellief" };
        }

        protected override string fBuildSqlSelect()
        {
            string sSql = "";

            // AEL-DB-Datei
            int aelIdnr = this.fGetParameterValue<int>(1);
            sSql = string.Format($@"

");

            return sSql;
        }
    }
}
