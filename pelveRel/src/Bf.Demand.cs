/*
 * Builds SQL text for a stock-item quantity called Bedarf, or computes that quantity in C#,
 * depending on a ColumnsType mode. The column and filter modes combine a CASE expression over
 * mltagesvk, mlanztagum, mlminbest and mlsolbest with the text returned by
 * Bedarfsberechnung_get_Bestand. The SUMME mode applies the same rule to a DataRow, adds and
 * subtracts columns parsed from that Bestand text, and can round up to a packing quantity. The
 * other modes return either a correlated subquery column or a bare "sum … from … where" fragment,
 * depending on whether cxParm is empty. Settings in ExeStart.DDve and fenvoBex.Global decide which
 * parts appear.
 */
using pelveRel.DorteRex;
using pelveRel;
using zaldeTra;
using System;
using System.Collections.Generic;
using System.Linq;
using fenvoBex;
using dnI18n;
using System.Data.SqlClient;
using garraTro;
using ExeStart;
using System.Data;
using zaldeTra.Services;

namespace pelveRel
{
    internal static partial class Bf
  {
    /// <summary>
    /// Returns a string for the SQL modes and a boxed decimal for SUMME. It returns null for any
    /// mode without a case here, and for BEDSPERR, BEDWMOFF and BEDRSOFF when their setting is off.
    /// </summary>
    internal static object Bedarfsberechnung_get_Bedarf(Bf.ColumnsType cControl, object cxParm=null, bool lDirBedarfLeer = false, object cAelAlias=null, string cVorbestellungenFuerBedarf = "")
    {
      // The day count as a SQL literal, used wherever mlanztagum is 0.
      string cmlbedtag = SqlFuncString.CharExp(ExeStart.DDve._ve914BedarfTageTagesumsatz);
      // Declared dynamic because the same variable carries concatenated SQL strings in most modes
      // and a decimal in SUMME.
      dynamic cxParm1 = null;
      switch (cControl)
      {
        case Bf.ColumnsType.NURBEDARF_COLUMNS:
        case Bf.ColumnsType.COLUMNS:
          string str1 = string.Empty;
          // Only arauftrbez gets the table alias prefix; the ml… columns are left unqualified.
          if (cAelAlias is string && !string.IsNullOrWhiteSpace((string) cAelAlias))
            str1 = (string) cAelAlias + ".";
          // Rows with arauftrbez=1 give 0; otherwise the result is the daily figure times the
          // days. Example: mltagesvk 2.5 with mlanztagum 0 and a setting of 14 gives 35. In this
          // branch no Bestand text is appended.
          if (ExeStart.DDve._ve915BedarfausTagesumsatz == 1)
            cxParm1 = "case when " + str1 + "arauftrbez=1 then 0 else(mltagesvk * case when mlanztagum=0 then " + cmlbedtag + " else mlanztagum end)end ";
          else
          {
            // When mlanztagum is 0, mlsolbest is used if both mlminbest and mlsolbest are
            // positive, and mlminbest otherwise. Example: min 5 and sol 20 gives 20; min 5 and sol
            // 0 gives 5.
            cxParm1 = "case when " + str1 + "arauftrbez=1 then 0 when mlanztagum=0 and mlminbest>0 and mlsolbest>0 then mlsolbest when mlanztagum=0 then mlminbest  else (mltagesvk * case when mlanztagum = 0 then " + cmlbedtag + "  else mlanztagum end) end";
            // COLUMNS appends the joined list returned for SQLSTRING. NURBEDARF_COLUMNS appends
            // the string form of the NURBEDARF_SQLSTRING result.
            if (cControl == Bf.ColumnsType.COLUMNS)
            {
              List<string> stringList = (List<string>)(Bedarfsberechnung_get_Bestand(Bf.ColumnsType.SQLSTRING, null, false, lDirBedarfLeer, ""));
              cxParm1 = cxParm1 + " " + string.Join("", stringList);
            }
            else
              cxParm1 += string.Format(" {0}", Bedarfsberechnung_get_Bestand(Bf.ColumnsType.NURBEDARF_SQLSTRING, null, false, lDirBedarfLeer, ""));
          }
          // When a sales window in days is set, any positive expression is replaced by mlkundbest
          // plus the net rechkp quantity since that date, with G and N lines counted negative.
          // Example: a window of 30 compares bptime with the date 30 days back as yyyyMMdd. A
          // non-positive expression is kept as is.
          if (ExeStart.DDve._ve1963BedarfAusVerkaufsmenge > 0)
          {
            string obj = "case when(" + cxParm1 + ") > 0";
            obj += " then mlkundbest + isnull((select sum(case when bpbeltyp in('G','N')then -bpstueck else bpstueck end) from rechkp with(nolock) " + DorteRex.DDTabJoin.InnerJoin_Rechkk_Rechkp + " where bpidnr=mlidnr and bplager=mllager and bpmankey=mlmankey and bpbeltyp in('F','G','M','N') and bpgrund in(' ','+','G','U') and bptime >= " + SqlFuncString.CharExp(DateTime.Now.AddDays(-ExeStart.DDve._ve1963BedarfAusVerkaufsmenge).ToString("yyyyMMdd"), false) + " and bsgara not in('G','U') and bsstbear=0),cast(0 as decimal(15,3)))";
            cxParm1 = obj + ("else " + cxParm1 + " end ");
          }
          break;
        // Produces an AND clause that keeps rows with mldispmen above 0, or whose quantity
        // expression followed by the Bestand text compares above 0. When the GARROVEX license
        // check fails, the comparison is "not 0" instead.
        case Bf.ColumnsType.FILTER:
          cxParm1 = " AND (mldispmen > 0";
          if (ExeStart.DDve._ve915BedarfausTagesumsatz == 1)
            cxParm1 += (" or (mltagesvk * case when mlanztagum = 0 then " + cmlbedtag + " else mlanztagum end)");
          else
            cxParm1 += (" or case when mlanztagum=0 and mlminbest>0 and mlsolbest>0 then mlsolbest when mlanztagum=0 then mlminbest else (mltagesvk * case when mlanztagum = 0 then " + cmlbedtag + " else mlanztagum end) end");
          // Here lDirBedarfLeer is passed as false whatever the caller supplied.
          List<string> stringList1 = (List<string>)(Bedarfsberechnung_get_Bestand(Bf.ColumnsType.SQLSTRING, null, false, false, ""));
          if (ExeStart.DDdspath.LizLeft("GARROVEX"))
            cxParm1 = cxParm1 + " " + string.Join("", stringList1) + " > 0)";
          else
            cxParm1 = cxParm1 + " " + string.Join("", stringList1) + " <> 0)";
          string obj1;
          // Any non-blank cxParm string is appended after the closing parenthesis as extra filter
          // text.
          if ((obj1 = cxParm as string) != null && !string.IsNullOrWhiteSpace(obj1))
            cxParm1 = (        cxParm1 + obj1);
          break;
        // cxParm must be the DataRow that holds the ml… columns. cAelAlias is only consulted for
        // arauftrbez when the first row lacks that column. A true arauftrbez leaves the base
        // quantity at 0.
        case Bf.ColumnsType.SUMME:
          decimal Bedarf = 0M;
          bool flag1 = false;
          DataRow dataRow1 = (DataRow) cxParm;
          DataRow dataRow2 = (DataRow) cAelAlias;
          if (dataRow1 != null && dataRow1.Table.Columns.Contains("arauftrbez"))
            flag1 = Extensions.GetBool(dataRow1, "arauftrbez");
          else if (dataRow2 != null && dataRow2.Table.Columns.Contains("arauftrbez"))
            flag1 = Extensions.GetBool(dataRow2, "arauftrbez");
          if (!flag1)
          {
            if (ExeStart.DDve._ve915BedarfausTagesumsatz == 1)
            {
              // The C# mirror of the SQL rule above, so the grid total and the generated column
              // agree.
              Bedarf = (        Extensions.GetDec(dataRow1, "mltagesvk") * (Extensions.GetInt(dataRow1, "mlanztagum") == 0 ? ExeStart.DDve._ve914BedarfTageTagesumsatz : Extensions.GetInt(dataRow1, "mlanztagum")));
            }
            else
            {
              bool flag2 = Extensions.GetInt(dataRow1, "mlanztagum") == 0;
              // Same choice as the SQL: mlanztagum 0 picks mlsolbest only when both it and
              // mlminbest are positive, and mlminbest otherwise.
              Bedarf = (              flag2 ? (!(Extensions.GetDec(dataRow1, "mlsolbest") > 0M) || !(Extensions.GetDec(dataRow1, "mlminbest") > 0M) ? Extensions.GetDec(dataRow1, "mlminbest") : Extensions.GetDec(dataRow1, "mlsolbest")) : Extensions.GetDec(dataRow1, "mltagesvk") * dataRow1.GetInt("mlanztagum"));
            }
          }
          // Entries 1 and 3 of the Bestand list are each expected to contain a bracketed sum of
          // column names. The text that Extract pulls from the brackets is split on '+', and each
          // name is read from the row. Example: "(a+b)" and "(c)" with a=10, b=5, c=3 add 12. The
          // list needs at least four entries.
          List<string> stringList2 = (List<string>)(Bedarfsberechnung_get_Bestand(Bf.ColumnsType.SQLSTRING, (DataRow)cxParm, true, false, cVorbestellungenFuerBedarf));
          string[] source1 = Extensions.Extract(stringList2[1], "(", ")", 1, false, false, "").Split('+');
          string[] source2 = Extensions.Extract(stringList2[3], "(", ")", 1, false, false, "").Split('+');
          decimal num1 = 0.0M;
          decimal num2 = 0.0M;
          foreach (string str2 in source1)
            num1 += Extensions.GetDec(dataRow1, str2);
          foreach (string str2 in source2)
            num2 += Extensions.GetDec(dataRow1, str2);
          Bedarf = Bedarf + (num1 - num2);
          // With the sales-window setting on and a positive result, the whole value is replaced by
          // the row's xBedVKStk, the column that ZUSATZSPALTEN produces.
          if (ExeStart.DDve._ve1963BedarfAusVerkaufsmenge != 0 && Bedarf > 0M && dataRow1.Table.Columns.Contains("xBedVKStk"))
            Bedarf = Extensions.GetDec(dataRow1, "xBedVKStk");
          // Rounds up to whole packing units. Example: 13 with a factor of 5 gives ceiling(2.6)*5
          // = 15. Zero stays 0, and -13 becomes -10 because Ceiling moves toward zero for
          // negatives.
          if (ExeStart.DDve._ve1106EkVpeVorschlagen)
          {
            if (dataRow1.Table.Columns.Contains("xnVpeKoef"))
            {
              if (Extensions.GetDec(dataRow1, "xnVpeKoef") > 0M)
                Bedarf = Math.Ceiling(Bedarf / Extensions.GetDec(dataRow1, "xnVpeKoef")) * Extensions.GetDec(dataRow1, "xnVpeKoef");
            }
            else
            {
              // The item id comes from aridnr, then mlidnr, else 0. The query takes the aelvpe row
              // with the highest avpstandek, and among equal values the smallest avpstueck.
              int num3;
              if (dataRow1.Table.Columns.Contains("aridnr") && Extensions.GetInt(dataRow1, "aridnr") != 0)
                num3 = Extensions.GetInt(dataRow1, "aridnr");
              else if (dataRow1.Table.Columns.Contains("mlidnr") && Extensions.GetInt(dataRow1, "mlidnr") != 0)
                num3 = Extensions.GetInt(dataRow1, "mlidnr");
              else
                num3 = 0;
              string cSql = "\r\n SELECT TOP 1 avpstueck\r\n FROM aelvpe with(nolock)\r\n WHERE avpidnr = " + SqlFuncString.CharExp(num3) + "\r\n ORDER BY avpstandek desc, avpstueck\r\n";
              DDretDataTable DDretDataTable = DDRFreeSelect.bSuchToDataTable(cSql, "");
              // Rounding happens only when the query succeeded, returned a row, and that row's
              // avpstueck is positive; otherwise the value stays unrounded.
              if (DDretDataTable.elOk ? DDretDataTable.fGetTopOne() != null : false)
              {
                DataRow dataRow3 = DDretDataTable.fGetTopOne();
                if (Extensions.GetDec(dataRow3, "avpstueck") > 0M)
                  Bedarf = Math.Ceiling(Bedarf / Extensions.GetDec(dataRow3, "avpstueck")) * Extensions.GetDec(dataRow3, "avpstueck");
              }
            }
          }
          cxParm1 = Bedarf;
          break;
        // With an empty cxParm this returns a full select-list item with a leading comma,
        // correlated on mlmankey, mlidnr and mllager and aliased xBedDirekt. Otherwise it returns
        // an uncorrelated "SUM … FROM … WHERE" for the caller to finish. Each position counts
        // bpstueck minus the open remainder of its linked bestlp 'B' line, or the full bpstueck
        // when there is no such line.
        case Bf.ColumnsType.BEDDIREKT:
          cxParm1 = ValueService.IsValueEmpty(cxParm) ? "\r\n , isnull((\r\n SELECT sum(bpstueck - isnull(lpstueck-(lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst), 0))\r\n FROM bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n LEFT JOIN bestlp with(nolock) on lpkdbelnr = bestkp.bpbelnr and lpkdbeltyp = bestkp.bpbeltyp\r\n and lpkdposnr = bestkp.bpposnr and lpkdbelman = bestkp.bpmankey and lpbeltyp='B'\r\n WHERE bsdirekt = 'D'\r\n and bsstbear=0\r\n and bsbeltyp = 'B' and bpreserv = 'V'\r\n and bsmankey = mlmankey\r\n and bpidnr = mlidnr\r\n and bplager = mllager\r\n), 00000000.000) as xBedDirekt\r\n" : "\r\n SUM(bpstueck - isnull(lpstueck-(lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst), 0))\r\n FROM bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n LEFT JOIN bestlp with(nolock) on lpkdbelnr = bestkp.bpbelnr and lpkdbeltyp = bestkp.bpbeltyp\r\n and lpkdposnr = bestkp.bpposnr and lpkdbelman = bestkp.bpmankey and lpbeltyp='B'\r\n WHERE bsdirekt = 'D'\r\n and bsstbear=0\r\n and bsbeltyp = 'B' and bpreserv = 'V'\r\n";
          break;

        case Bf.ColumnsType.BEDSPERR:
          // The setting text is placed verbatim inside the IN list; when it is blank, this mode
          // returns null.
          if (!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value)) {
            if (ValueService.IsValueEmpty(cxParm))
              cxParm1 = "\r\n , isnull((\r\n SELECT sum(bpstueck)\r\n FROM bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n WHERE bssperr in(" + fenvoBex.Global.BelSperrenKeinBedarf.Value + ")\r\n and bsstbear=0\r\n and bsbeltyp in('B','L') and bsmankey = mlmankey\r\n and bpreserv = 'V' and bpidnr = mlidnr\r\n and bplager = mllager\r\n ), 00000000.000) as xBedSperr\r\n";
            else
              cxParm1 = "\r\n sum(bpstueck)\r\n FROM bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n WHERE bssperr in(" + fenvoBex.Global.BelSperrenKeinBedarf.Value + ")\r\n and bsstbear=0\r\n and bsbeltyp in('B','L') and bpreserv = 'V'\r\n";
          }
          break;

        case Bf.ColumnsType.BEDWMOFF:
          // Counts positions whose item has arumbidnr equal to the current mlidnr. The warehouse
          // condition is dropped when the Jalrevel license check holds. The bare variant uses a
          // different join constant from the correlated one.
          if (ExeStart.DDve._ve1653BedarfEigenfertigung == 1) {
            if (ValueService.IsValueEmpty(cxParm))
              cxParm1 = "\r\n ,isnull((\r\n select sum(bpstueck)\r\n from bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.InnerJoin_Bestkk_Bestkp + "\r\n where bsbeltyp='B'\r\n and bsstatkz in('W','I','F')\r\n and bsstbear=0\r\n and bsmankey=mlmankey\r\n and bpidnr in(select aridnr from ael with(nolock) where arumbidnr=mlidnr)\r\n " + (ExeStart.DDdspath.LizLeft("Jalrevel") ? "" : " and bplager=mllager") + "\r\n ),00000000.000) as xBedWmOff\r\n";
            else
              cxParm1 = "\r\n sum(bpstueck)\r\n from bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n where bsbeltyp='B'\r\n and bsstatkz in('W','I','F')\r\n and bsstbear=0\r\n";
          }
          break;

        case Bf.ColumnsType.BEDRSOFF:
          // Sums the open remainder of 'C' lines with lpkundennr 0, counting only lines whose
          // remainder is positive.
          if (ExeStart.DDve._ve1679BedarfRuecksendung == 1) {
            if (ValueService.IsValueEmpty(cxParm))
              cxParm1 = "\r\n ,isnull((\r\n SELECT sum(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst))\r\n FROM bestlp with(nolock)\r\n WHERE lpidnr=mlidnr\r\n AND lpbeltyp='C'\r\n AND(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst)>0)\r\n AND lpkundennr=0\r\n AND lplager=mllager\r\n AND lpmankey=mlmankey\r\n ),00000000.000) as xBedRsOff\r\n";
            else
              cxParm1 = "\r\n sum(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst))\r\n FROM bestlp with(nolock)\r\n WHERE lpbeltyp='C'\r\n AND lpkundennr=0\r\n AND(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst)>0)\r\n";
          }
          break;

        case Bf.ColumnsType.BEDWEOFF:
          // Unlike its neighbours this mode always yields text. Without the setting, the
          // correlated form is a constant zero column so that xBedWeOff still exists. The bare
          // form ignores the setting.
          if (ValueService.IsValueEmpty(cxParm))
            {
                if (ExeStart.DDve._ve1262BedarfMindestUmlagerungAbziehen)
                {
                    cxParm1 = "\r\n ,isnull(\r\n (select sum(apstueck)\r\n from lagerp with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Lagerp_Lagerk + "\r\n where apidnr=mlidnr and apbeltyp='U'\r\n and apmankey=mlmankey and akzulager=mllager and akstbear=0\r\n ),cast(0 as decimal(15,3)))as xBedWeOff\r\n";
                }
                else
                {
                    cxParm1 = ",cast(0 as decimal(15,3))as xBedWeOff";
                }
            }
            else
            {
                cxParm1 = "\r\n sum(apstueck)\r\n from lagerp with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Lagerp_Lagerk + "\r\n where apbeltyp='U' and akstbear=0\r\n";
            }
          break;

        case Bf.ColumnsType.BEDVKSTK:
          // An empty cxParm yields an empty string here, not a column. The bare form ends with
          // "from aellager" and uses today's date without its time.
          if (ExeStart.DDve._ve1963BedarfAusVerkaufsmenge > 0) {
            if (ValueService.IsValueEmpty(cxParm))
              cxParm1 = "";
            else
              cxParm1 = "\r\n mlkundbest\r\n + isnull((select sum(case when bpbeltyp in('G','N')then -bpstueck else bpstueck end)\r\n from rechkp with(nolock)\r\n " + DorteRex.DDTabJoin.InnerJoin_Rechkk_Rechkp + "\r\n where bpidnr=mlidnr\r\n and bplager=mllager\r\n and bpmankey=mlmankey\r\n and bpbeltyp in('F','G','M','N')\r\n and bpgrund in(' ','+','G','U')\r\n and bptime >= " + SqlFuncString.CharExp(DateTime.Now.Date.AddDays(-ExeStart.DDve._ve1963BedarfAusVerkaufsmenge).ToString("yyyyMMdd"), false) + "\r\n and bsgara not in('G','U')\r\n and bsstbear=0),cast(0 as decimal(15,3)))\r\n from aellager with(nolock)\r\n";
          }
          break;

        // Concatenates the correlated variants of the modes above into one select-list tail.
        // xBedDirekt and xBedWeOff are always present; the others appear only when their settings
        // are on. SUMME later reads xBedVKStk from rows built this way.
        case Bf.ColumnsType.ZUSATZSPALTEN:
          cxParm1 = "\r\n , isnull((\r\n select sum(bpstueck - isnull(lpstueck-(lpteilst+lpbest2+lpbestwe+lpresbst+lpfakbst), 0))\r\n FROM bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n LEFT JOIN bestlp with(nolock) on lpkdbelnr = bestkp.bpbelnr and lpkdbeltyp = bestkp.bpbeltyp\r\n and lpkdposnr = bestkp.bpposnr and lpkdbelman = bestkp.bpmankey and lpbeltyp='B'\r\n WHERE bsdirekt = 'D'\r\n and bsstbear=0\r\n and bsbeltyp = 'B' and bpreserv = 'V'\r\n and bsmankey = mlmankey\r\n and bpidnr = mlidnr\r\n and bplager = mllager\r\n), 00000000.000) as xBedDirekt\r\n";
          if (!string.IsNullOrWhiteSpace(fenvoBex.Global.BelSperrenKeinBedarf.Value))
            cxParm1 += ("\r\n , isnull((\r\n SELECT sum(bpstueck)\r\n FROM bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Bestkp_Bestkk + "\r\n WHERE bssperr in(" + fenvoBex.Global.BelSperrenKeinBedarf.Value + ")\r\n and bsbeltyp in('B','L') and bsmankey = mlmankey\r\n and bsstbear=0\r\n and bpreserv = 'V' and bpidnr = mlidnr\r\n and bplager = mllager\r\n ), 00000000.000) as xBedSperr\r\n");
          if (ExeStart.DDve._ve1653BedarfEigenfertigung == 1)
            cxParm1 += ("\r\n ,isnull((\r\n select sum(bpstueck)\r\n from bestkk with(nolock)\r\n " + DorteRex.DDTabJoin.InnerJoin_Bestkk_Bestkp + "\r\n where bsbeltyp='B'\r\n and bsstatkz in('W','I','F')\r\n and bsstbear=0\r\n and bsmankey=mlmankey\r\n and bpidnr in(select aridnr from ael with(nolock) where arumbidnr=mlidnr)\r\n " + (ExeStart.DDdspath.LizLeft("Jalrevel") ? "" : " and bplager=mllager") + "\r\n ),00000000.000) as xBedWmOff\r\n");
          if (ExeStart.DDve._ve1679BedarfRuecksendung == 1)
            cxParm1 += "\r\n ,isnull((\r\n SELECT sum(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst))\r\n FROM bestlp with(nolock)\r\n WHERE lpidnr=mlidnr\r\n AND lpbeltyp='C'\r\n AND(lpstueck-(lpbest2+lpbestwe+lpteilst+lpresbst+lpfakbst)>0)\r\n AND lpkundennr=0\r\n AND lplager=mllager\r\n AND lpmankey=mlmankey\r\n ),00000000.000) as xBedRsOff\r\n";
          if (ExeStart.DDve._ve1262BedarfMindestUmlagerungAbziehen)
            cxParm1 = cxParm1 + "\r\n ,isnull(\r\n (select sum(apstueck)\r\n from lagerp with(nolock)\r\n " + DorteRex.DDTabJoin.LeftJoin_Lagerp_Lagerk + "\r\n where apidnr=mlidnr and apbeltyp='U'\r\n and apmankey=mlmankey and akzulager=mllager and akstbear=0\r\n ),cast(0 as decimal(15,3)))as xBedWeOff\r\n";
          else
            cxParm1 += ",cast(0 as decimal(15,3))as xBedWeOff";
          if (ExeStart.DDve._ve1963BedarfAusVerkaufsmenge > 0)
            cxParm1 += ("\r\n ,mlkundbest\r\n + isnull((select sum(case when bpbeltyp in('G','N')then -bpstueck else bpstueck end)\r\n from rechkp with(nolock)\r\n " + DorteRex.DDTabJoin.InnerJoin_Rechkk_Rechkp + "\r\n where bpidnr=mlidnr\r\n and bplager=mllager\r\n and bpmankey=mlmankey\r\n and bpbeltyp in('F','G','M','N')\r\n and bpgrund in(' ','+','G','U')\r\n and bptime >= " + SqlFuncString.CharExp(DateTime.Now.Date.AddDays(-ExeStart.DDve._ve1963BedarfAusVerkaufsmenge).ToString("yyyyMMdd"), false) + "\r\n and bsgara not in('G','U')\r\n and bsstbear=0),cast(0 as decimal(15,3)))as xBedVKStk\r\n");
          break;
      }
      // The dynamic result is returned boxed; modes not matched above return null.
      return cxParm1;
    }
  }
}
