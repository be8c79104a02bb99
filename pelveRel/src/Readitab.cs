/*
 * Builds field definitions for the selection grids. Befe chooses, for each info type, a set of
 * table names, a join condition, key prefixes and a numbering base. PreisGrup appends sales-price
 * fields to itab for every row of Global.VerkaufsPreise. Each price field carries a SQL subquery
 * in Expression that reads one price column from aelpprs for the outer query's article and
 * currency. For the first six price rows, PreisGrup also writes these subqueries into entries itab
 * already holds, found through the ID tables returned by AltIdAnpassen, so it has to run after
 * those entries were added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using fenvoBex;
using garraTro.Models.Mention;

namespace pelveRel
{
  /// <summary>
  /// Dient dem initialen Einlesen der oTable sowie der entsprechenden Befehlsleiste jemweils für die drei Infotabellen.
  /// btable ist eine logische zusammenstellung
  /// btable ist teil faktisch eines datentabellenteils
  /// beide sind so aufgebaut wie die daten<... tabellen.
  /// es gibt jeweils zwei index. für die oTable ist es HintergrundFarbe und Position
  /// </summary>
  static class Readitab
  {
    /// <summary>
    /// Info type codes used as case labels in Befe, next to the literal codes KD, LF, AR, ET, HR
    /// and KA.
    /// </summary>
    private const string k_LfdVorgKund = "LK";
    private const string k_UmsatzKund = "UK";
    private const string k_ArtikelSD = "AS";
    private const string k_KundAnspr = "PA";
    private const string k_ArtikelBest = "BE";
    private const string k_ArtikelZub = "ZU";
    #region ItabRela
    /// <summary>
    /// Ein Datentabellenteil wird besonders gestaltet und bedient.
    /// </summary>
    /// <param name="infoTyp">Welcher Tabellenteil ist es? KD, LF, AR, ET, AS, PA, HR, KA, LK oder UK</param>
    /// <param name="itab">Hier hinein kommensie alle ueblichen Felder, wie sie im SelectUndEdit vom SelctContrl verwedent werden.</param> 
    /// <param name="itabrela">Hier hinein kommen alle die Felder aus <paramref name="itab"/> die eine Bedeutung haben, in der Tabelle "itabrela" sind alle fuer SelctContrl vorhanden.</param>
    public static void Befe(string infoTyp, ref List<InfoTable> itab, ref List<InfoTableRelation> itabrela)
    {
      string lsBef = "";
      string lsBbfe = "";
      string lsBPfe = "";
      string lsBDat = "";
      string lsBKey = "";
      string lsBw = "";
      string lsBPr = "";
      string lsBPbez = "";
      string lsBma = "";
      string lsBfkey = "";
      int lnBfnn = 0;
      int lnBfnha = 0;
      // Every case fills the same locals: the names lsBef and lsBbfe, the table lsBDat with its
      // join condition to the main table lsBw, the column prefix lsBfkey, the mandant key column
      // lsBPr, the mandant setting name lsBma, the count lnBfnn, the base lnBfnha, and a label
      // built from two resource strings. An infoTyp not listed leaves every string empty and both
      // numbers at 0.
      switch (infoTyp)
      {
        case "KD":
          {
            lsBef = "_gaBFKD";
            lsBfkey = "kx";
            lsBbfe = "_gaBPKD";
            lsBDat = "KUNDBEFE";
            lsBKey = "kundbefe.kxmankey = kunden.kdmankey AND kundbefe.kxnummer = kunden.kdnummer";
            lsBw = "KUNDEN";
            lnBfnn = 4;
            lsBma = "_gnDsmainMandantKunden";
            lsBPr = "kxmankey";
            // Each info type gets its own base: KD 100000, LF 200000, AR/ET 300000, KA 500000, HR
            // 600000, AS 700000, LK 800000, UK 900000, PA 1000000.
            lnBfnha = 100000;
            lsBPbez = dnI18n.Properties.Resources._tsg_131 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_131 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        case "LF":
          {
            lsBef = "_gaBFLF";
            lsBfkey = "lx";
            lsBbfe = "_gaBPLF";
            lsBDat = "LIEFBEFE";
            lsBKey = "liefbefe.lxmankey = lief.lfmankey AND liefbefe.lxnummer = lief.lfnummer";
            lsBw = "LIEF";
            lnBfnn = 4;
            lsBma = "_gnDsmainMandantLief";
            lsBPr = "lxmankey";
            lnBfnha = 200000;
            lsBPbez = dnI18n.Properties.Resources._tsg_133 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_133 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        // AR and ET share one configuration, reading AELBEFE against AEL.
        case "AR":
        case "ET":
          {
            lsBef = "_gaBFAR";
            lsBfkey = "ax";
            lsBbfe = "_gaBPAR";
            lsBDat = "AELBEFE";
            lsBKey = "AELBEFE.axnummer = ael.aridnr and AELBEFE.axmankey = ael.armankey ";
            lsBw = "AEL";
            lnBfnn = 3;
            lsBma = "_gnDsmainMandantAEL";
            lsBPr = "axmankey";
            lnBfnha = 300000;
            lsBPbez = dnI18n.Properties.Resources._tsg_134 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_134 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        case k_ArtikelSD:
          {
            lsBef = "_gaBFAS";
            lsBfkey = "axst";
            lsBbfe = "_gaBPAS";
            lsBDat = "AELBEFST";
            lsBKey = "AELBEFST.axstnummer = ael.aridnr and AELBEFST.axstmankey = ael.armankey ";
            lsBw = "AEL";
            lnBfnn = 3;
            lsBma = "_gnDsmainMandantAEL";
            lsBPr = "axstmankey";
            lnBfnha = 700000;
            lsBPbez = dnI18n.Properties.Resources._tsg_134 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_134 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        // The PA condition links three tables: kundapbefe to kunden by number and mandant, and to
        // adresspa through pxxsatzid.
        case k_KundAnspr:
          {
            lsBef = "_gaBFPA";
            lsBfkey = "px";
            lsBbfe = "_gaBPPA";
            lsBDat = "kundapbefe";
            lsBKey = "kundapbefe.pxnummer = kunden.kdnummer and kundapbefe.pxmankey = kunden.kdmankey and kundapbefe.pxxsatzid = adresspa.palfdnr";
            lsBw = "kunden";
            lnBfnn = 3;
            lsBma = "_gnDsmainMandantKunden";
            lsBPr = "pxmankey";
            lnBfnha = 1000000;
            lsBPbez = dnI18n.Properties.Resources._tsg_131 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_131 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        case "HR":
          {
            lsBef = "_gaBFHR";
            lsBfkey = "hx";
            lsBbfe = "_gaBPHR";
            lsBDat = "KOHERSTBEFE";
            lsBKey = "KOHERSTBEFE.hxnummer = koherst.xsatzid and KOHERSTBEFE.hxmankey = koherst.kohmankey ";
            lsBw = "KOHERST";
            lnBfnn = 3;
            lsBma = "_gnMandantHersteller";
            lsBPr = "hxmankey";
            lnBfnha = 600000;
            lsBPbez = dnI18n.Properties.Resources._tsg_429 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_429 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        case "KA":
          {
            lsBef = "_gaBFKA";
            lsBfkey = "rx";
            lsBbfe = "_gaBPKA";
            lsBDat = "KOKATARBEFE";
            lsBKey = "KOKATARBEFE.rxnummer = KOKATAR.xsatzid and KOKATARBEFE.rxmankey = KOKATAR.kamankey ";
            lsBw = "KOKATAR";
            lnBfnn = 3;
            lsBma = "_gnMandantKatArtikel";
            lsBPr = "rxmankey";
            lnBfnha = 500000;
            lsBPbez = dnI18n.Properties.Resources._tsg_37 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_37 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        // LK and UK share the names _gaBFWE/_gaBPWE, the bsx prefix and the active-mandant
        // setting, but they differ in table, main table and base; UK's join matches on the
        // document id alone.
        case k_LfdVorgKund:
          {
            lsBef = "_gaBFWE";
            lsBfkey = "bsx";
            lsBbfe = "_gaBPWE";
            lsBDat = "BESTKBENFEL";
            lsBKey = "bestkk.bsbelid = bestkbenfel.bsxbelid and bestkk.bsmankey = bestkbenfel.bsxmankey";
            lsBw = "BESTKK";
            lnBfnn = 1;
            lsBma = "_gnDsmainAktiverMandant";
            lsBPr = "bsxmankey";
            lnBfnha = 800000;
            lsBPbez = dnI18n.Properties.Resources._tsg_33 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_33 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
        case k_UmsatzKund:
          {
            lsBef = "_gaBFWE";
            lsBfkey = "bsx";
            lsBbfe = "_gaBPWE";
            lsBDat = "RECHKBENFEL";
            lsBKey = "rechkk.bsbelid = rechkbenfel.bsxbelid";
            lsBw = "RECHKK";
            lnBfnn = 1;
            lsBma = "_gnDsmainAktiverMandant";
            lsBPr = "bsxmankey";
            lnBfnha = 900000;
            lsBPbez = dnI18n.Properties.Resources._tsg_33 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            lsBPfe = dnI18n.Properties.Resources._tsg_33 + "_" + dnI18n.Properties.Resources._tpbbenfel;
            break;
          }
      }
      var ospAktiviert = 2;
      // True only when infoTyp matched one of the cases above.
      if (!string.IsNullOrWhiteSpace(lsBef))
      {
      }
    }
    /// <param name="befeID">ID des Datentabllteils</param>
    /// <param name="itab">Hier hinein kommen nehmensie alle ueblichen Felder, wie sie im SelectUndEdit vom SelctContrl verwedent werden.</param> 
    public static void FelderDef_Befe(int befeID, ref List<InfoTable> itab)
    {
    }
    #endregion
    #region Itab und PrefeGrup sowie Werte und 
    /// <summary>
    /// Nimmt die Verkaufspreise aus Global.VerkaufsPreise und baut die Preisfelder in die Tabelle "itab" ein.
    /// </summary>
    /// <param name="itab">Hier hinein kommen nehmensie alle ueblichen Felder, wie sie im SelectUndEdit vom SelctContrl verwedent werden.</param> 
    public static void PreisGrup(ref List<InfoTable> itab)
    {
      List<(string altValue, string idValue)> idList;
      List<List<string>> idStaffelList;
      var idListNetto = new List<(string, string)>();
      var idListBrutto = new List<(string, string)>();
      var idListKatProz = new List<(string, string)>();
      // Three strings of six id pairs each: part 0 fills idListNetto, part 1 idListBrutto and part
      // 2 idListKatProz, and each pair is split on '|' into (altValue, idValue). For example,
      // "1|1172;2|1173" yields ("1","1172") and ("2","1173").
      var idNettoString = AltIdAnpassen("NETTO");
      foreach (var part in idNettoString)
      {
        var pair = part.Split(';').Select(zeilPart => zeilPart.Split('|'));
        foreach (var zeile in pair)
        {
          // IndexOf gives the part's position in the list, and it does so reliably because the
          // three strings differ.
          switch (idNettoString.IndexOf(part))
          {
            case 0:
              idListNetto.Add((zeile[0], zeile[1]));
              break;
            case 1:
              idListBrutto.Add((zeile[0], zeile[1]));
              break;
            default:
              idListKatProz.Add((zeile[0], zeile[1]));
              break;
          }
        }
      }

      // Preisfelder
      var numAvkfeldinit = 1;
      // numzaehler goes into Dec and lengthNum into Length of every price field; the percentage
      // fields use avkLenAng as their Length instead.
      var numzaehler = 2;
      const int lengthNum = 10;
      const int avkLenAng = 6;
      var menge = "N";
      var dbfNam = "AELPWAH";
      var mandSql = "CALC_PR";
      var expPart1 = " from aelpprs with(nolock) where anidnr = ael.aridnr and anwaehrung = aelpwah.awwaehrung";
      string bSqt;
      string bLa;
      string bLn;
      string bdbfwertzw;
      // With no price table loaded, anzahlPreise is 0, the loop does not run and itab stays
      // unchanged.
      var anzahlPreise = Global.VerkaufsPreise.Value != null ? Global.VerkaufsPreise.Value.Rows.Count : 0;
      for (var counter = 0; counter < anzahlPreise; counter++)
      {
        // bgew is fixed for the whole price row, while numAvkfeldinit advances by 23 per row (3
        // base fields plus 20 graduated fields). So row 0 uses _1 and IDs 400001 to 400023, and
        // row 1 uses _24 and starts at 400024.
        var bgew = $"_{numAvkfeldinit}";
        var bdbfwert = "";
        var plength = 0;
        var plor = 0;
        if (Global.VerkaufsPreise.Value != null)
        {
          // aapidavk becomes plor, the anpid filter of every subquery; aaorder becomes plength,
          // the number shown in the Long labels.
          bdbfwert = Global.VerkaufsPreise.Value.Rows[counter].Field<string>("aapbez").TrimAll();
          plor = Global.VerkaufsPreise.Value.Rows[counter].Field<int>("aapidavk");
          plength = Global.VerkaufsPreise.Value.Rows[counter].Field<int>("aaorder");
        }
        for (var counterPrice = 0; counterPrice < 3; counterPrice++)
        {
          // counterPrice 0, 1 and 2 select ANVKPREIS, ANVKPROZ and ANVKBRUTT. The same index also
          // picks the name suffix (none, _K, _B), the label suffix resource and the id list, so
          // for row 0 the names are CALC_PR_1, CALC_PR_1_K and CALC_PR_1_B.
          var sbedg = (counterPrice == 0) ? "ANVKPREIS" : ((counterPrice == 1) ? "ANVKPROZ" : "ANVKBRUTT");
          // The subquery filters aelpprs by the outer article and currency, the price id plor and
          // the mandant ExeStart.DDman.nAvk.
          bSqt = $"(select {sbedg}{expPart1} and anpid = {plor} and anmankey = {ExeStart.DDman.nAvk})";
          bLa = $"{dnI18n.Properties.Resources._tsg_176} {plength}{((counterPrice == 0) ? string.Empty : (" " + (counterPrice == 1 ? dnI18n.Properties.Resources._tsg_196 : dnI18n.Properties.Resources._tsg_205)))}";
          bLn = dnI18n.Properties.Resources._tsg_176 + " " + bdbfwert + " " + ((counterPrice == 0) ? "" : (counterPrice == 1 ? dnI18n.Properties.Resources._tsg_196 : dnI18n.Properties.Resources._tsg_205));
          bdbfwertzw = mandSql + bgew + ((counterPrice == 0) ? "" : (counterPrice == 1 ? "_K" : "_B"));
          idList = (counterPrice == 0) ? idListNetto : ((counterPrice == 1) ? idListBrutto : idListKatProz);
          itab.Add(new InfoTable
          {
            ID = 400000 + numAvkfeldinit,
            Data = "S",
            Dbf = dbfNam,
            Name = bdbfwertzw,
            ColumnType = menge,
            Length = lengthNum,
            Dec = numzaehler,
            Long = bLa,
            Lang = bLn,
            Expression = bSqt
          });
          // The id tables hold six entries per list, so only price rows 0 to 5 update an existing
          // entry, namely the one whose ID equals idList[counter].idValue. For example, row 0 with
          // counterPrice 0 gives entry 1172 the same subquery.
          if (counter <= 5)
          {
            itab.Where(elem => elem.ID == Convert.ToInt32(idList.ElementAt(counter).idValue)).FirstOrDefault().Expression = bSqt;
          }
          numAvkfeldinit++;
        }

        // für Staffelpreise erweitert
        var idStaffelString = AltIdAnpassen("STAFFEL");
        var idStaffelNetto = new List<List<string>>();
        var idStaffelBrutto = new List<List<string>>();
        foreach (var part in idStaffelString)
        {
          var staffel = part.Split(';').ToList();
          foreach (var zeil in staffel)
          {
            if (idStaffelString.IndexOf(part) == 0)
            {
              idStaffelNetto.Add(zeil.Split('|').ToList());
            }
            else
            {
              idStaffelBrutto.Add(zeil.Split('|').ToList());
            }
          }
        }

        // Twenty graduated fields per price row: ten netto (anvkStNe1 to anvkStNe10) and then ten
        // brutto (anvkStBr1 to anvkStBr10), named for example CALC_PR_1_ST_3 and CALC_PR_1_ST_3_B.
        for (var bew = 0; bew < 2; bew++)
        {
          for (var staffNr = 0; staffNr <= 9; staffNr++)
          {
            var bedg = (bew == 0) ? "anvkStNe" :"anvkStBr";
            bedg += (staffNr+1).ToString();
            bSqt = $"(select {bedg}{expPart1} and anpid = {plor} and anmankey = {ExeStart.DDman.nAvk})";
            bLa = $"{dnI18n.Properties.Resources._tsg_531} {plength} {dnI18n.Properties.Resources._tsg_532} {staffNr + 1} {(bew > 0 ? dnI18n.Properties.Resources._tsg_205 : "")}";
            bLn = $"{bdbfwert} {dnI18n.Properties.Resources._tsg_532} {staffNr + 1} {(bew > 0 ? dnI18n.Properties.Resources._tsg_205 : "")}";

            bdbfwertzw = mandSql + bgew + "_ST_" + (staffNr+1).ToString() + ((bew == 0) ? "" : "_B");
            idStaffelList = (bew == 0) ? idStaffelNetto : idStaffelBrutto;

            itab.Add(new InfoTable
            {
              ID = 400000 + numAvkfeldinit,
              Data = "S",
              Dbf = dbfNam,
              Name = bdbfwertzw,
              ColumnType = menge,
              Length = lengthNum,
              Dec = numzaehler,
              Long = bLa,
              Lang = bLn,
              Expression = bSqt
            });
            // For the first six rows, every itab entry with the id at [counter][staffNr] receives
            // this subquery; row 0, brutto step 1 targets ID 3991.
            if (counter <= 5)
            {
              foreach (var ableIDList in itab.Where(elem => elem.ID == Convert.ToInt32(idStaffelList.ElementAt(counter).ElementAt(staffNr)))) {
                ableIDList.Expression = bSqt;
              }
            }
            numAvkfeldinit++;
          }
        }
        // für Katproz erweitert
        bSqt = "(select akpprek from katppar as kp WITH(NOLOCK) inner join veprpar as ve WITH(NOLOCK) on kp.akpid=ve.aapid where ve.aamankey=" +
            ExeStart.DDman.nVoreinstellungen + " and kp.akmankey = " + ExeStart.DDman.nVoreinstellungen + "  and kp.akkat=kakat and ve.aaorder = " +
            (counter + 1) + ")";
        bdbfwertzw = $"CALC_KP_{counter + 1}";

        // Rows from index 6 on have no existing entry, so a new KOKATAR field is added with ID
        // 800000 + numAvkfeldinit. That counter has already passed the row's 23 price fields, so
        // row 6 gets 800162.
        if (counter > 5)
        {
          itab.Add(new InfoTable
          {
            ID = 800000 + numAvkfeldinit,
            Data = "S",
            Dbf = "KOKATAR",
            Name = bdbfwertzw,
            ColumnType = menge,
            Length = avkLenAng,
            Dec = numzaehler,
            Long = $"{bdbfwert}%".CharExp(false) ?? "",
            Lang = $"{bdbfwert}%".CharExp(false) ?? "",
            Expression = bSqt
          });
        }
        else {
          // The first six rows take an ID from the KATPROZ list by position and overwrite
          // Expression, both labels and Name of each matching entry; row 0 renames entry 7553 to
          // CALC_KP_1.
          var idKatProz = AltIdAnpassen("KATPROZ").First().Split('|').ToList();
          foreach (var ablKatProz in itab.Where(elem => elem.ID == Convert.ToInt32(idKatProz.ElementAt(counter))))
          {
            ablKatProz.Expression = bSqt;
            ablKatProz.Long = $"{bdbfwert}%".CharExp(false) ?? "";
            ablKatProz.Lang = $"{bdbfwert}%".CharExp(false) ?? "";
            ablKatProz.Name = bdbfwertzw;
          }
        }
      }
    }

    /// <summary>
    /// Returns fixed ID tables as strings: each list item is a block that PreisGrup parses on its
    /// own, ';' separates rows and '|' separates values. Any other function name returns null; the
    /// callers here pass only NETTO, STAFFEL and KATPROZ.
    /// </summary>
    public static List<string> AltIdAnpassen(string function)
    {
      switch (function)
      {
        case "KATPROZ":
          // One row of six IDs, read by position with the price row index.
          return new List<string> { "7553|7554|7555|7556|7557|7558"};
        case "NETTO":
          // Three blocks of six pairs; the first value of each pair becomes altValue and the
          // second idValue.
          return new List<string> { "1|1172;2|1173;3|1174;4|1175;5|1176;6|1177",
            "1|1178;2|1179;3|1180;4|1181;5|1182;6|1183",
            "1|3924;2|3925;3|3926;4|3927;5|3928;6|3929" };
        case "STAFFEL":
          // Two blocks, netto then brutto, each with six rows of ten IDs, one ID per graduation
          // step.
          return new List<string> { "1188|1189|1190|1191|10345|10346|10347|10348|10349|10350;" +
            "1192|1193|1194|1195|10351|10352|10353|10354|10355|10356;" +
            "1196|1197|1198|1199|10357|10358|10359|10360|10361|10362;" +
            "1200|1201|1202|1203|10363|10364|10365|10366|10367|10368;" +
            "1204|1205|1206|1207|10369|10370|10371|10372|10373|10374;" +
            "1208|1209|1210|1211|10375|10376|10377|10378|10379|10380",
            "3991|3997|4003|4009|10381|10382|10383|10384|10385|10386;" +
            "3992|3998|4004|4010|10387|10388|10389|10390|10391|10392;" +
            "3993|3999|4005|4011|10393|10394|10395|10396|10397|10398;" +
            "3994|4000|4006|4012|10399|10400|10401|10402|10403|10404;" +
            "3995|4001|4007|4013|10405|10406|10407|10408|10409|10410;" +
            "3996|4002|4008|4014|10411|10412|10413|10414|10415|10416" };
        default:
          return null;
      }
    }
    #endregion
  }
}
