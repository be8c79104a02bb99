/*
 * Builds the SQL for a search over hdmain rows with hdhist = 0. Status, action and priority titles
 * are joined in, and the result is sorted by hdnummer.
 */
namespace pelveRel.DorteRex.DDRForView
{
  using pelveRel.DorteRex;

  internal sealed class DDRVdohdsuch : DDRV000
  {
    public DDRVdohdsuch() => this.aSqlTabellen = new string[1]
    {
      "hdmain"
    };

    protected override string fBuildSqlSelect()
    {
      string parameterValue = this.fGetParameterValue<string>(1);
      // A parameter 1 of "*" gives the always-true 1 = 1. Any other value gets % appended and
      // becomes a LIKE prefix match on hdtitel, so "Ab" matches titles starting with "Ab".
      string sqlString = parameterValue == "*" ? " 1 = 1 " : " hdtitel LIKE " + SqlFuncString.CharExp(parameterValue + "%", false);
      return "\r\nSELECT hdnummer, hdtitel, hpstitel, hpatitel, hpptitel, \r\nhdtermin, hdwsdatum, hdwszeit, hdwbnummer, hdwbclosed,\r\nhdtext1, hdtext2, CAST(0 AS BIT) AS lhdbtnOK,\r\nCAST((CASE WHEN hdwbclosed = 2 THEN 1 ELSE 0 END) AS BIT) AS xAbgeschlossen\r\nFROM hdmain WITH(NOLOCK)\r\nLEFT JOIN hdstatus WITH(NOLOCK) ON hdstatus.hpstatus = hdmain.hdstatus\r\nLEFT JOIN hdaction WITH(NOLOCK) ON hdaction.hpaction = hdmain.hdaction\r\nLEFT JOIN hdprio WITH(NOLOCK) ON hdprio.hpprio = hdmain.hdprio\r\nWHERE hdhist = 0 AND " + sqlString + "\r\nORDER BY hdnummer\r\n";
    }
  }
}
