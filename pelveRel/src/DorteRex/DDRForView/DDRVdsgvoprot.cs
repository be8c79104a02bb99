/*
 * Builds a query over protdsgvo and then labels its rows. fBuildSqlSelect turns the ProtTyp lookup
 * into a dsvkz code and a decrypt flag, stores both in fields and filters on them.
 * fTableKalkulieren reads the same fields, so its labels follow the most recent build call. It
 * fills the columns dsvnotiz and dsvkatBez, which the query selects only as blank placeholders.
 */
namespace pelveRel.DorteRex.DDRForView
{
  using pelveRel.DorteRex;
  using pelveRel.Linq;
  using dnI18n.Properties;
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;

  internal sealed class DDRVdsgvoprot : DDRV000
  {
    /// <summary>
    /// Code chosen from ProtTyp. Null means no dsvkz filter is added and no category label is
    /// written.
    /// </summary>
    private string _dsvkz = null;
    private bool _lWithDecrypt = false;

    public DDRVdsgvoprot() => this.aSqlTabellen = new string[1]
    {
      "protdsgvo"
    };

    protected override string fBuildSqlSelect()
    {
      // Reset so that a ProtTyp outside 1 to 9 does not keep the code or flag of an earlier call.
      this._dsvkz = null;
      this._lWithDecrypt = false;
      List<string> stringList = new List<string>()
      {
        "dsvdecrypt < 100"
      };
      int protTyp;
      this.fGetLookUpValueIfValid<int>("ProtTyp", out protTyp);
      // Values 1 to 3 pick K, L and A; 4 to 6 pick the same codes and set the decrypt flag; 7 to 9
      // pick KP, LP and AP. For example, 5 filters dsvkz on L and adds dsvdecrypt = 1.
      switch (protTyp)
      {
        case 1:
          this._dsvkz = "K";
          break;
        case 2:
          this._dsvkz = "L";
          break;
        case 3:
          this._dsvkz = "A";
          break;
        case 4:
          this._dsvkz = "K";
          this._lWithDecrypt = true;
          break;
        case 5:
          this._dsvkz = "L";
          this._lWithDecrypt = true;
          break;
        case 6:
          this._dsvkz = "A";
          this._lWithDecrypt = true;
          break;
        case 7:
          this._dsvkz = "KP";
          break;
        case 8:
          this._dsvkz = "LP";
          break;
        case 9:
          this._dsvkz = "AP";
          break;
      }
      if (!string.IsNullOrEmpty(this._dsvkz))
      {
        stringList.Add("dsvkz = " + SqlFuncString.CharExp(this._dsvkz, false));
        if (this._lWithDecrypt)
          stringList.Add("dsvdecrypt = 1");
      }
      int dsvMankey;
      // The DsvMankey filter is added only when the lookup reports the value valid and it is above
      // zero.
      if (this.fGetLookUpValueIfValid<int>("DsvMankey", out dsvMankey) && dsvMankey > 0)
        stringList.Add("dsvmankey = " + SqlFuncString.CharExp(dsvMankey));
      string str = "\r\nSELECT dsvwsname, dsvbea, dsvdate, dsvkat, CAST('' as char(40)) AS dsvkatBez, dsvlfdnr,\r\ndsvnotiz AS dsvnotiz1, CAST(' ' AS char(245)) AS dsvnotiz, dsvkz, dsvnum, dsvdecrypt,\r\nupdtime, dsvadnum, dsvmankey\r\nFROM protdsgvo WITH(NOLOCK)\r\nWHERE " + pelveRel.Extensions.JoinToAnd(stringList, false);
      return str;
    }

    protected override void fTableKalkulieren(ref DataTable oTable)
    {
      // An empty table is returned unchanged.
      if (oTable.Rows.Count <= 0)
        return;
      // Copies the text of dsvnotiz1 into the blank dsvnotiz column, cut to 254 characters.
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvnotiz"] = oRow.GetString("dsvnotiz1").Truncate(254));
      // Each predicate ignores the row and tests only the fields, and the nine cases are disjoint,
      // so at most one label is written, to every row. With no code set, dsvkatBez keeps its blank
      // placeholder.
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_131, oRowF => this._dsvkz == "K" && !this._lWithDecrypt);
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_133, oRowF => this._dsvkz == "L" && !this._lWithDecrypt);
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_847, oRowF => this._dsvkz == "A" && !this._lWithDecrypt);
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_4204 + Resources._tsg_131, oRowF => this._dsvkz == "K" && this._lWithDecrypt);
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_4204 + Resources._tsg_133, oRowF => this._dsvkz == "L" && this._lWithDecrypt);
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_4204 + Resources._tsg_847, oRowF => this._dsvkz == "A" && this._lWithDecrypt);
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_4208 + " " + Resources._tsg_131, oRowF => this._dsvkz == "KP");
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_4208 + " " + Resources._tsg_133, oRowF => this._dsvkz == "LP");
      Extensions.ReplaceAll(oTable, oRow => oRow["dsvkatBez"] = Resources._tsg_4208 + " " + Resources._tsg_847, oRowF => this._dsvkz == "AP");
    }
  }
}
