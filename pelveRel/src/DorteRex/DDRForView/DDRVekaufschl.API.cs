/*
 * Builds a summary of bestlk/bestlp lines with lbbeltyp F for ExeStart.DDman.cAktiverMandant,
 * grouped by the kokatar kaprodm value and by article or category, optionally split by supplier.
 * The grouping mode comes from comparing the caption at index grp with four captions built from
 * resources. Those choices are spliced into a single SQL text. After the query, rows are grouped
 * by xProdm into subtotals, and a grand-total row is summed from the query rows. When sumz is
 * present, rows with a set xGrup are deleted.
 */
using System;
using System.Data;
using System.Linq;
using dnI18n.Properties;
using pelveRel.Linq;
using zaldeTra;

namespace pelveRel.DorteRex.DDRForView
{
  internal sealed class DDRVekaufschl : DDRV000
  {
    public DDRVekaufschl()
    {
      aSqlTabellen = new string[]
      { "AEL", "AELKA", "AELSPRACH", "BESTLK", "BESTLP",  "KOKATAR", "KOBEA"};
    }

    /// <summary>
    /// Captions built from two resource texts joined by one space. fBuildAndSelect chooses the
    /// grouping by exact string comparison of the caption for grp against these.
    /// </summary>
    readonly string katMitLief = $"{Resources._tsg_544} {Resources._tsg_1749}";
    readonly string katOhneLief = $"{Resources._tsg_544} {Resources._tsg_1750}";
    readonly string artMitLief = $"{Resources._tsg_134} {Resources._tsg_1749}";
    readonly string artOhneLief = $"{Resources._tsg_134} {Resources._tsg_1750}";

    protected override DDretDataTable fBuildAndSelect()
    {
      this.fGetLookUpValueIfValid<int>("prodManager", out var prodManager);
      this.fGetLookUpValueIfValid<DateTime>("DatumVon", out var datumVon);
      this.fGetLookUpValueIfValid<DateTime>("DatumBis", out var datumBis);
      this.fGetLookUpValueIfValid<int>("grp", out var grp);
      string listCapByIndex = dnI18n.DDlistCap.GetListCapByIndex("_kategorienMitLieferanten", grp);

      var xaTable = new DDretDataTable();

      // The two date clauses differ only in the column, lbdatum versus lbedatum. The kaprodm
      // filter is added only for a non-zero prodManager.
      var whereDatum = (prodManager == 0 ? string.Empty : $"AND {DDTabIsnull.Kokatar_kaprodm} = {SqlFuncString.CharExp(prodManager)}") +
                                         $@"
                                    {SqlFuncString.SqlWhereDatum("lbdatum", datumVon, datumBis, false, false)}";

      var whereEdatum = (prodManager == 0 ? string.Empty : $"AND {DDTabIsnull.Kokatar_kaprodm} = {SqlFuncString.CharExp(prodManager)}") +
                                     $@"
                                     {SqlFuncString.SqlWhereDatum("lbedatum", datumVon, datumBis, false, false)}";

      string aranummer, aridnr, sArGr, arben, kkkats, kkkatGroup;

      // aridnr becomes xGrup, aranummer feeds xKey, sArGr goes into the GROUP BY and arben into
      // the ORDER BY. kkkats and kkkatGroup add the supplier columns and joins. The final else
      // covers category with supplier and any caption that matches none of the four.
      if (listCapByIndex == this.artOhneLief)
      {
        aranummer = "aranummer";
        aridnr = "aridnr";
        sArGr = "aridnr";
        arben = "arben";
        kkkats = " ";
        kkkatGroup = " ";
      }
      else if (listCapByIndex == this.katOhneLief)
      {
        aranummer = "kkkat";
        aridnr = "kkkat";
        sArGr = "kkkat";
        arben = "kkkat";
        kkkats = " ";
        kkkatGroup = " ";
      }
      else if (listCapByIndex == this.artMitLief)
      {
        aranummer = "aranummer";
        aridnr = "aridnr";
        sArGr = "aridnr, lbliefnr";
        arben = "arben, lbliefnr";
        kkkats = " max(lbliefnr) as lbliefnr, max(adname2) as adname2,";
        kkkatGroup = $" {DDTabJoin.LeftJoin_Bestlk_Lief} {DDTabJoin.LeftJoin_Lief_Adressen}";
      }
      else
      {
        aranummer = "kkkat";
        aridnr = "kkkat";
        sArGr = "kkkat, lbliefnr";
        arben = "kkkat, lbliefnr";
        kkkats = " max(lbliefnr) as lbliefnr, max(adname2) as adname2,";
        kkkatGroup = $" {DDTabJoin.LeftJoin_Bestlk_Lief} {DDTabJoin.LeftJoin_Lief_Adressen}";
      }


      // Each amount is multiplied by lpstueck and rounded per row before summing; for example,
      // lpaufschl0 1.234 with lpstueck 3 adds 3.70. Replace strips the alias from the shared
      // column expressions so they can be wrapped in MAX under a new name. lpgrund LIKE '[ +]'
      // keeps only the values that are a single space or plus.
      string sqlSelect = $@"
SELECT {aridnr} AS xGrup,
MAX({aranummer}) AS xKey,
{DDTabIsnull.Kokatar_kaprodm} AS xProdm,
MAX({DDTabIsnull.Kokatar_katext.Replace("AS katext", string.Empty)}) AS xKaText,
CAST(SUM(lpstueck) AS decimal(15,3)) AS lpstueck,
CAST(SUM(ROUND(lpaufschl0 * lpstueck, 2)) AS decimal(15,2)) AS lpaufschl0,
CAST(SUM(ROUND(lpaufschl1 * lpstueck, 2)) AS decimal(15,2)) AS lpaufschl1,
CAST(SUM(ROUND(lpaufschl2 * lpstueck, 2)) AS decimal(15,2)) AS lpaufschl2,
CAST(SUM(ROUND(lpaufschl3 * lpstueck, 2)) AS decimal(15,2)) AS lpaufschl3,
CAST(SUM(ROUND(lpearkost * lpstueck, 6)) AS decimal(15,2)) AS lpearkost,
CAST(SUM(ROUND(lpbonus * lpstueck, 2)) AS decimal(15,2)) AS lpbonus,
CAST(SUM(ROUND(lprablag * lpstueck, 2)) AS decimal(15,2)) AS lprablag,
CAST(SUM(ROUND(lpekpreis * lpstueck, 2)) AS decimal(15,2)) AS lpekpreis,
CAST(SUM(ROUND((lpversand + lpverpack + lpversich + lpversint + lpzoll + lpfracht) * lpstueck, 2)) AS decimal(15,2)) AS xVersand,
CAST(SUM(ROUND(lpkalkek * lpstueck, 2)) AS decimal(15,2)) AS lpkalkek,
MAX({DDTabIsnull.Kobea_A_Kobname.Replace("AS xBeaName", string.Empty)}) AS xBeaName,
MAX(aranummer) AS aranummer,
MAX({DDTabIsnull.Best_aspben_Else_Arben.Replace("AS aspben", string.Empty)}) AS arben,
{kkkats}
'1' AS xSort,
' ' AS xGesamt
FROM bestlk WITH(NOLOCK)
{kkkatGroup}
{DDTabJoin.InnerJoin_Bestlk_Bestlp}
{DDTabJoin.InnerJoin_Bestlp_Ael}
{DDTabJoin.LeftJoin_Ael_Aelsprach}
{DDTabJoin.InnerJoin_Ael_Aelka} AND kklfdnr = 0
{DDTabJoin.LeftJoin_Aelka_Kokatar} AND kktyp = 'A'
LEFT JOIN kobea AS kobea_A WITH(NOLOCK) ON kobea_A.kobnummer = kokatar.kaprodm
AND kobea_A.kobmankey = {ExeStart.DDman.cBearbeiter}
WHERE lbbeltyp = 'F' AND lbstbear = 0
AND lbmankey = {ExeStart.DDman.cAktiverMandant}
AND lpgrund LIKE '[ +]'
{whereDatum}
GROUP BY {DDTabIsnull.Kokatar_kaprodm}, {sArGr}
ORDER BY xProdm, {arben}";

      // whereDatum occurs once in sqlSelect, so this swap makes the query filter on lbedatum
      // instead of lbdatum.
      if (ExeStart.DDve._ve655VKSuchenBelegeEdatum)
      {
        sqlSelect = sqlSelect.Replace(whereDatum, whereEdatum);
      }

      xaTable = DDRFreeSelect.bSuchToDataTable(sqlSelect, "tmpDiff");
      DataTable xaTableInter;
      // Subtotals and the grand total are built only when the query succeeded with rows and yields
      // a DataTable.
      if (xaTable.elOk && xaTable.enCount > 0 &&
   (xaTableInter = xaTable.fGetDataTable()) != null)
      {
        // Produces one subtotal row per xProdm, with xKey set to the _tsg_272 text and the amounts
        // summed.
        var xaTableXSubTotalGroupBy = xaTableInter.GroupBySimple("xProdm", new string[]
        {
          "'1' AS xSort",
          "' ' AS xGesamt",
          $"'{Resources._tsg_272}' AS xKey",
          "xProdm",
          "xBeaName",
          "SUM(lpstueck) AS lpstueck",
          "SUM(lpaufschl0) AS lpaufschl0",
          "SUM(lpaufschl1) AS lpaufschl1",
          "SUM(lpaufschl2) AS lpaufschl2",
          "SUM(lpaufschl3) AS lpaufschl3",
          "SUM(lpearkost) AS lpearkost",
          "SUM(lpbonus) AS lpbonus",
          "SUM(lprablag) AS lprablag",
          "SUM(lpekpreis) AS lpekpreis",
          "SUM(lpkalkek) AS lpkalkek",
          "SUM(xVersand) AS xVersand"
        }).ToDataTable();

        var xAenrows = xaTableInter.AsEnumerable();

        // Sum runs eagerly here, before any subtotal row is added, so these totals cover only the
        // query rows; two rows with lpstueck 3 and 2 give 5.
        var xaNeu = new
        {
          lpstueck = xAenrows.Sum(row => row.GetDec("lpstueck")),
          lpaufschl0 = xAenrows.Sum(row => row.GetDec("lpaufschl0")),
          lpaufschl1 = xAenrows.Sum(row => row.GetDec("lpaufschl1")),
          lpaufschl2 = xAenrows.Sum(row => row.GetDec("lpaufschl2")),
          lpaufschl3 = xAenrows.Sum(row => row.GetDec("lpaufschl3")),
          lpearkost = xAenrows.Sum(row => row.GetDec("lpearkost")),
          lpbonus = xAenrows.Sum(row => row.GetDec("lpbonus")),
          lprablag = xAenrows.Sum(row => row.GetDec("lprablag")),
          lpekpreis = xAenrows.Sum(row => row.GetDec("lpekpreis")),
          lpkalkek = xAenrows.Sum(row => row.GetDec("lpkalkek")),
          xVersand = xAenrows.Sum(row => row.GetDec("xVersand"))
        };
        // When there is no subtotal group, a single labelled row with xProdm 0 and no amounts is
        // added instead.
        if (xaTableXSubTotalGroupBy.Rows.Count == 0)
        {
          var xrow = xaTableInter.NewRow();

          xrow["xSort"] = 1;
          xrow["xProdm"] = 0;
          xrow["xKey"] = Resources._tsg_272;
          xaTableInter.Rows.Add(xrow);
        }
        else
        {
          xaTable.DataTable.AppendFrom(xaTableXSubTotalGroupBy);
        }

        // In the grand-total row, xSort 2 and xGesamt 1 set it apart from the detail and subtotal
        // rows, which carry xSort '1'.
        var xServ1 = xaTableInter.NewRow();

        xServ1["xSort"] = 2;
        xServ1["xGesamt"] = 1;
        xServ1["xProdm"] = 0;
        xServ1["xKey"] = Resources._tsg_312;
        if (xaTableInter.Count() > 0)
        {
          xServ1["lpstueck"] = xaNeu.lpstueck;
          xServ1["lpaufschl0"] = xaNeu.lpaufschl0;
          xServ1["lpaufschl1"] = xaNeu.lpaufschl1;
          xServ1["lpaufschl2"] = xaNeu.lpaufschl2;
          xServ1["lpaufschl3"] = xaNeu.lpaufschl3;
          xServ1["lpearkost"] = xaNeu.lpearkost;
          xServ1["lpbonus"] = xaNeu.lpbonus;
          xServ1["lprablag"] = xaNeu.lprablag;
          xServ1["lpekpreis"] = xaNeu.lpekpreis;
          xServ1["lpkalkek"] = xaNeu.lpkalkek;
          xServ1["xVersand"] = xaNeu.xVersand;
        }
        xaTableInter.Rows.Add(xServ1);
      }
      // This runs whenever the lookup reports sumz valid, whatever its value. xGrup holds aridnr
      // read as int in the article modes and kkkat read as string in the category modes. Rows with
      // a non-zero or non-empty xGrup are deleted.
      if (this.fGetLookUpValueIfValid<bool>("sumz", out var sumz))
      {
        if (listCapByIndex == this.artOhneLief || listCapByIndex == this.artMitLief)
          xaTable.DataTable.Where(x => (int)x["xGrup"] != 0)
            .ForEach(y => y.Delete());
        else
          xaTable.DataTable.Where(x => (string)x["xGrup"] != string.Empty)
            .ForEach(y => y.Delete());
      }
      return xaTable;
    }
  }
}
