/*
 * Selects description, remark and id of veprpar rows whose aamankey equals parameter 1, read as an
 * int.
 */
namespace pelveRel.DorteRex.DDRForView
{
    internal sealed class DDRVlivkppar : DDRV000
    {
        public DDRVlivkppar() : base()
        {
            aSqlTabellen = new string[] { "vkppar" };
        }
        protected override string fBuildSqlSelect()
        {
            string xSql = string.Format(@"
SELECT aapbez, aapbem, aapid 
FROM veprpar WITH(nolock) 
WHERE aamankey={0}", fGetParameterValue<int>(1));
            return xSql;
        }
    }
}
