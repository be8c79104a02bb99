/*
 * Recalculates the purchase-price figures of a document held in in-memory DataTables: it clears
 * the tax-rate totals and per-position flags, walks the position rows once in order, then writes
 * header totals. Each `G` or `P` group row is first rolled up from the `+` rows that follow it, or
 * deleted if none follow. Every remaining row then gets a calculated cost, a share in the document
 * total and its tax rate's total, and its sort, group and running numbers. Flags read from
 * `ExeStart` (settings and a license check) decide which cost components count. Demand lookup for
 * document types `A`/`B`, weight and volume totals, and the header price run after the loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using pelveRel.DorteRex;
using pelveRel.Linq;

namespace pelveRel;

internal static partial class BfEk
{
  /// <summary>
  /// Expects at least one row in both `dtAbw` and `dtBelKopf`, since only `Rows[0]` of each is read
  /// and written; the `ref` tables are changed in place and `message` is handed on to the helper
  /// calls.
  /// </summary>
  internal static void Ek_DataTableBelPosCalc(
    bool lXrecnoNichtAendern,
    ref DataTable tableMwst,
    ref DataTable dtBelPos,
    ref DataTable dtAbw,
    ref DataTable dtBelKopf,
    ref string message)
  {
    // Clears the per-tax-rate totals; the loop adds each position's net price to `blekpreis`.
    tableMwst.ReplaceAll(oRow =>
    {
        oRow["blEkPreis"] = 0;
        oRow["blBetrag"] = 0;
        oRow["blMwst"] = 0;
    });
    // Resets the document flags and the position counter that the loop raises once per kept row.
    dtAbw.ReplaceAll(oRow =>
    {
        oRow["yyPosDa"] = false;
        oRow["yyPosCount"] = 0;
        oRow["yyGruppe"] = 1;
        oRow["yyGRecno"] = 0;
        oRow["yyGMenge"] = 0;
    });
    // Running counters for the numbering; they carry across all rows, so the numbering depends on
    // row order.
    int startPosDZ = 0;
    int startPosGI = 0;
    int startPosGruppe = 0;
    int startGruppeBeleg = 0;
    bool lInGruppe = false;
    int nPosDez = 0;
    // Per-group accumulators, reset at each `G`/`P` row before its `+` rows are summed.
    Decimal nSumVersand = new Decimal();
    Decimal nSumVerpack = new Decimal();
    Decimal nSumVersich = new Decimal();
    Decimal nSumVersint = new Decimal();
    Decimal nSumZoll = new Decimal();
    Decimal nSumFracht = new Decimal();
    Decimal nSumBelRab = new Decimal();
    Decimal nSumBonus = new Decimal();
    Decimal nSumAufschl0 = new Decimal();
    Decimal nSumAufschl1 = new Decimal();
    Decimal nSumAufschl2 = new Decimal();
    Decimal nSumAufschl3 = new Decimal();
    Decimal nSumWeZuschl = new Decimal();
    Decimal nSumEarKost = new Decimal();
    Decimal nSumRabLag = new Decimal();
    Decimal nSumGewicht = new Decimal();
    Decimal nSumEkPreis = new Decimal();
    Decimal nEkGesamt = new Decimal();
    DataRow rowGewicht;
    DataRow rowVolumen;
    // If `dtBelPos` is null, only the resets above take effect.
    if (dtBelPos != null)
    {
      for (int index = 0; index < dtBelPos.Rows.Count; ++index)
      {
        if (dtBelPos.Rows[index].GetString("lpgrund").In("G", "P"))
        {
          // An `arekdez` of 0 on the group row falls back to 2 decimals for the per-unit results.
          int nRundDez = dtBelPos.Rows[index].GetInt("arekdez") == 0 ? 2 : dtBelPos.Rows[index].GetInt("arekdez");
          int nNext = index + 1;
          bool lHatPositionen = false;
          bool OneIsTaxable = false;
          Decimal nMwst = 0M;
          nSumVersand = nSumVerpack = nSumVersich = nSumVersint = nSumZoll = nSumFracht = nSumBelRab = nSumBonus = 0M;
          nSumAufschl0 = nSumAufschl1 = nSumAufschl2 = nSumAufschl3 = nSumWeZuschl = nSumEarKost = nSumRabLag = nSumGewicht = nSumEkPreis = 0M;
          // A group's members are the consecutive `+` rows right after it; the scan stops at the
          // first row with any other code.
          while (nNext < dtBelPos.Rows.Count && dtBelPos.Rows[nNext].GetString("lpgrund") == "+")
          {
            // `Math.Round` without a digit count rounds each member's amount to a whole number
            // before summing, e.g. 2.5 and 3.4 give 3 + 3 = 6.
            nSumVersand += Math.Round(dtBelPos.Rows[nNext].GetDec("lpversand"), MidpointRounding.AwayFromZero);
            nSumVerpack += Math.Round(dtBelPos.Rows[nNext].GetDec("lpverpack"), MidpointRounding.AwayFromZero);
            nSumVersich += Math.Round(dtBelPos.Rows[nNext].GetDec("lpversich"), MidpointRounding.AwayFromZero);
            nSumVersint += Math.Round(dtBelPos.Rows[nNext].GetDec("lpversint"), MidpointRounding.AwayFromZero);
            nSumZoll += Math.Round(dtBelPos.Rows[nNext].GetDec("lpzoll"), MidpointRounding.AwayFromZero);
            nSumFracht += Math.Round(dtBelPos.Rows[nNext].GetDec("lpfracht"), MidpointRounding.AwayFromZero);
            nSumBelRab += Math.Round(dtBelPos.Rows[nNext].GetDec("lpbelrab"), MidpointRounding.AwayFromZero);
            nSumBonus += Math.Round(dtBelPos.Rows[nNext].GetDec("lpbonus"), MidpointRounding.AwayFromZero);
            nSumAufschl0 += Math.Round(dtBelPos.Rows[nNext].GetDec("lpaufschl0"), MidpointRounding.AwayFromZero);
            nSumAufschl1 += Math.Round(dtBelPos.Rows[nNext].GetDec("lpaufschl1"), MidpointRounding.AwayFromZero);
            nSumAufschl2 += Math.Round(dtBelPos.Rows[nNext].GetDec("lpaufschl2"), MidpointRounding.AwayFromZero);
            nSumAufschl3 += Math.Round(dtBelPos.Rows[nNext].GetDec("lpaufschl3"), MidpointRounding.AwayFromZero);
            nSumWeZuschl += Math.Round(dtBelPos.Rows[nNext].GetDec("lpwezuschl"), MidpointRounding.AwayFromZero);
            nSumEarKost += Math.Round(dtBelPos.Rows[nNext].GetDec("lpearkost"), MidpointRounding.AwayFromZero);
            nSumRabLag += Math.Round(dtBelPos.Rows[nNext].GetDec("lprablag"), MidpointRounding.AwayFromZero);
            nSumGewicht += Math.Round(dtBelPos.Rows[nNext].GetDec("argewicht"), MidpointRounding.AwayFromZero);
            // The price sum is not rounded: it is quantity times unit price summed over members.
            nSumEkPreis += dtBelPos.Rows[nNext].GetDec("lpstueck") * dtBelPos.Rows[nNext].GetDec("lpekpreis");
            // The first member's rate is taken; any member with a different rate turns `nMwst`
            // into -1, e.g. rates 19, 19, 7 give -1.
            if (lHatPositionen)
            {
              if (dtBelPos.Rows[nNext].GetDec("lpmwst") != nMwst)
                nMwst = Decimal.MinusOne;
            }
            else
              nMwst = dtBelPos.Rows[nNext].GetDec("lpmwst");
            lHatPositionen = true;
            // Becomes true as soon as any member has `xWeMenge` above zero.
            if (!OneIsTaxable && dtBelPos.Rows[nNext].GetDec("xWeMenge") > 0M)
              OneIsTaxable = true;
            ++nNext;
          }
          if (lHatPositionen)
          {
            // Only for type `F` when no member has `xWeMenge` above zero are member totals pushed
            // up into the group row; otherwise the group row keeps its own values.
            if (dtAbw.Rows[0].GetString("yybelTyp") == "F" && !OneIsTaxable)
            {
              // A group quantity of 0 skips the division but still sets the tax rate below.
              // Example: member freight 6 over group quantity 4 gives 1.50 with 2 decimals.
              if (dtBelPos.Rows[index].GetDec("lpstueck") != 0M)
              {
                dtBelPos.Rows[index]["lpekpreis"] = Math.Round(nSumEkPreis / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpversand"] = Math.Round(nSumVersand / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpverpack"] = Math.Round(nSumVerpack / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpversich"] = Math.Round(nSumVersich / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpversint"] = Math.Round(nSumVersint / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpzoll"] = Math.Round(nSumZoll / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpfracht"] = Math.Round(nSumFracht / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpbelrab"] = Math.Round(nSumBelRab / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpbonus"] = Math.Round(nSumBonus / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpaufschl0"] = Math.Round(nSumAufschl0 / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpaufschl1"] = Math.Round(nSumAufschl1 / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpaufschl2"] = Math.Round(nSumAufschl2 / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                // This surcharge is rounded to 6 decimals instead of the item's decimals.
                dtBelPos.Rows[index]["lpaufschl3"] = Math.Round(nSumAufschl3 / dtBelPos.Rows[index].GetDec("lpstueck"), 6, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpwezuschl"] = Math.Round(nSumWeZuschl / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lpearkost"] = Math.Round(nSumEarKost / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                dtBelPos.Rows[index]["lprablag"] = Math.Round(nSumRabLag / dtBelPos.Rows[index].GetDec("lpstueck"), nRundDez, MidpointRounding.AwayFromZero);
                // An existing group weight is kept; only a zero weight is filled from the members,
                // at 3 decimals.
                if (dtBelPos.Rows[index].GetDec("argewicht") == 0M)
                  dtBelPos.Rows[index]["argewicht"] = Math.Round(nSumGewicht / dtBelPos.Rows[index].GetDec("lpstueck"), 3, MidpointRounding.AwayFromZero);
              }
              dtBelPos.Rows[index]["lpmwst"] = nMwst;
            }
          }
          else
          {
            // A group without members is removed and committed at once, so the following row moves
            // into this index; `--index` with `continue` makes the loop visit it next.
            dtBelPos.Rows[index].Delete();
            dtBelPos.AcceptChanges();
            --index;
            continue;
          }
        }
        // Checked so that index never reads past the last row.
        if (index < dtBelPos.Rows.Count)
        {
          // Base calculated cost is unit price plus surcharge 0 plus `lprablag`; setting flags add
          // further components.
          Decimal nKalkEk = dtBelPos.Rows[index].GetDec("lpekpreis") + dtBelPos.Rows[index].GetDec("lpaufschl0") + dtBelPos.Rows[index].GetDec("lprablag");
          string cGrund = dtBelPos.Rows[index].GetString("lpgrund");
          if (ExeStart.DDve._ve504EkMitAufschlaegen)
            nKalkEk = nKalkEk + dtBelPos.Rows[index].GetDec("lpaufschl1") + dtBelPos.Rows[index].GetDec("lpaufschl2") + dtBelPos.Rows[index].GetDec("lpaufschl3") + dtBelPos.Rows[index].GetDec("lpbonus") + Math.Round(dtBelPos.Rows[index].GetDec("lpearkost"), dtBelPos.Rows[index].GetInt("arekdez"), MidpointRounding.AwayFromZero);
          // A nonzero `lbekvers` in the header adds the shipping-type costs (customs and freight
          // only under their own flag), rounded to the item's decimals.
          if (dtBelKopf.Rows[0].GetInt("lbekvers") != 0)
            nKalkEk += Math.Round(dtBelPos.Rows[index].GetDec("lpversand") + dtBelPos.Rows[index].GetDec("lpverpack") + dtBelPos.Rows[index].GetDec("lpversich") + dtBelPos.Rows[index].GetDec("lpversint") + (ExeStart.DDve._ve524EkMitZollFracht ? dtBelPos.Rows[index].GetDec("lpzoll") + dtBelPos.Rows[index].GetDec("lpfracht") : 0M), dtBelPos.Rows[index].GetInt("arekdez"), MidpointRounding.AwayFromZero);
          // Under this setting the document discount per unit lowers the calculated cost.
          if (ExeStart.DDve._ve2111EinkaufWeBsEkPreisMitBelegrabatt)
            nKalkEk -= dtBelPos.Rows[index].GetDec("lpbelrab");
          // `" +".Contains` also matches an empty code, since every string contains the empty
          // string; so blank, space and `+` rows get the inventory-value adjustment for type `F`.
          if (dtAbw.Rows[0].GetString("yyBelTyp") == "F" && " +".Contains(cGrund))
            nKalkEk = BfEk.Ek_Lagerwertausgleich_Position(nKalkEk, dtBelPos.Rows[index].GetDec("lpstueck"), dtBelPos.Rows[index].GetInt("arekdez"), dtBelPos, ref message);
          // Line net value is rounded to 2 decimals, e.g. 3 × 1.335 = 4.005 becomes 4.01.
          Decimal nEkPreis = Math.Round(dtBelPos.Rows[index].GetDec("lpstueck") * dtBelPos.Rows[index].GetDec("lpekpreis"), 2, MidpointRounding.AwayFromZero);
          Decimal nPosBelRab = Math.Round(dtBelPos.Rows[index].GetDec("lpstueck") * dtBelPos.Rows[index].GetDec("lpbelrab"), 2, MidpointRounding.AwayFromZero);
          // For type `E`, stock codes `A` or `V` (or an empty code, by the same `Contains` rule)
          // make the line value negative.
          if (dtAbw.Rows[0].GetString("yybelTyp") == "E" && "AV".Contains(dtBelPos.Rows[index].GetString("lpbestand")))
            nEkPreis = -nEkPreis;
          if (dtAbw.Rows[0].GetString("yyBelTyp") == "F" && " +".Contains(cGrund))
            BfEk.Ek_ReinEkBerechnen(dtBelPos.Rows[index], ref message, true);
          // Group rows are left out of the document total and tax totals, because their members
          // are counted individually.
          if (!cGrund.In("G", "P"))
          {
            nEkGesamt += nEkPreis;
            // The tax rate is read as an integer id and matched against `blmwstid`; the line's net
            // value minus its document discount is added there.
            int nStSatzId = dtBelPos.Rows[index].GetInt("lpmwst");
            if (tableMwst != null)
              tableMwst.Update(x => x["blekpreis"] = x.GetDec("blekpreis") + nEkPreis - nPosBelRab, r => r.GetInt("blmwstid") == nStSatzId);
          }
          // `G`/`P` opens a group at this row's index, a blank or space row closes it, and `+`
          // rows keep the current state; other codes leave it unchanged.
          if (" GP+".Contains(cGrund))
          {
            if (dtBelPos.Rows[index].GetString("lpgrund") != "+")
            {
              if (cGrund.In("G", "P"))
              {
                dtAbw.Rows[0]["yyGDa"] = true;
                startGruppeBeleg = dtBelPos.Rows.IndexOf(dtBelPos.Rows[index]);
                lInGruppe = true;
              }
              else
              {
                startGruppeBeleg = 0;
                lInGruppe = false;
              }
            }
          }
          dtAbw.Rows[0]["yyPosDa"] = true;
          // Example: codes ` `, `G`, `+`, `+`, ` ` get `xSortNeu` 1, 2, 2, 2, 3 and `xSortGrNeu`
          // 0, 0, 1, 2, 0.
          if (!lInGruppe)
          {
            ++startPosDZ;
            nPosDez = 0;
          }
          else if (dtBelPos.Rows[index].GetString("lpgrund") == "+")
          {
            ++nPosDez;
          }
          else
          {
            ++startPosDZ;
            nPosDez = 0;
          }
          // `startPosGI` counts every kept row, while `startPosGruppe` counts only group and
          // top-level rows; `+` rows get `xLfdNr` 0.
          ++startPosGI;
          if ("GP ".Contains(cGrund))
            ++startPosGruppe;
          // With the `LISTAN` license, type `C`/`D` rows that already have a nonzero `lpkalkek`
          // keep it instead of the computed cost.
          if (ExeStart.DDdspath.LizLeft("LISTAN") && new string[2]
          {
            "C",
            "D"
          }.Contains<string>(dtBelPos.Rows[index].GetString("lpbeltyp")) && dtBelPos.Rows[index].GetDec("lpkalkek") != 0M)
            nKalkEk = dtBelPos.Rows[index].GetDec("lpkalkek");
          // Rows outside any group get group reference 0; members point to their group row's
          // index.
          dtBelPos.Rows[index]["lpGRecno"] = startGruppeBeleg;
          dtBelPos.Rows[index]["xSortNeu"] = startPosDZ;
          dtBelPos.Rows[index]["xSortGrNeu"] = nPosDez;
          dtBelPos.Rows[index]["xSortGuNeu"] = 0;
          dtBelPos.Rows[index]["xLfdNr"] = "GP ".Contains(cGrund) ? startPosGruppe : 0;
          dtBelPos.Rows[index]["xposnrTmp"] = startPosGI;
          dtBelPos.Rows[index]["lpkalkek"] = nKalkEk;
          if (!"AB".Contains(dtAbw.Rows[0].GetString("yyBelTyp")))
            dtBelPos.Rows[index]["xSernMark"] = false;
          // `xRecno` becomes the row's current index unless the caller asked to keep existing
          // values.
          if (!lXrecnoNichtAendern)
            dtBelPos.Rows[index]["xRecno"] = dtBelPos.Rows.IndexOf(dtBelPos.Rows[index]);
          dtAbw.Rows[0]["yyPosCount"] = dtAbw.Rows[0].GetInt("yyPosCount") + 1;
        }
      }
      // The new sort keys are copied only after all rows are numbered, so no row is compared
      // against half-updated keys.
      dtBelPos.ReplaceAll(xRow =>
      {
          xRow["xSort"] = xRow.GetInt("xSortNeu");
          xRow["xSortGr"] = xRow.GetInt("xSortGrNeu");
          xRow["xSortGu"] = xRow.GetInt("xSortGuNeu");
      });
      // For types `A`/`B` the demand columns are cleared, then refilled for rows with an item id
      // and a warehouse.
      if ("AB".Contains(dtAbw.Rows[0].GetString("yyBelTyp")))
      {
        dtBelPos.ReplaceAll(xRow =>
        {
            xRow["xBedarf"] = 0;
            xRow["xBedarfC"] = string.Empty;
        });
        string cIdListe = string.Empty;
        // The id list is built with a leading comma that `Substring(1)` removes; repeated ids are
        // repeated in the `IN` list.
        foreach (DataRow oRow in ((IEnumerable<DataRow>) dtBelPos.AsEnumerable()).Where<DataRow>(x => x.GetInt("lpidnr") > 0 && !string.IsNullOrWhiteSpace(x.GetString("lplager"))))
          cIdListe = cIdListe + "," + SqlFuncString.CharExp(oRow.GetInt("lpidnr"));
        if (!string.IsNullOrWhiteSpace(cIdListe))
        {
          string str = cIdListe.Substring(1);
          string DdQueryString = $"\r\n SELECT mlidnr, mllager,\r\n {Bf.Bedarfsberechnung_get_Bedarf(Bf.ColumnsType.COLUMNS, null, true, true)} as xColBedarf\r\n FROM aellager WITH(NOLOCK)\r\n {DDTabJoin.InnerJoin_Aellager_Ael}\r\n WHERE mlidnr in({str})\r\n and mlmankey = {ExeStart.DDman.cAktiverMandant}\r\n";
          DDretDataTable retBedarf = DDRFreeSelect.bSuchToDataTable(DdQueryString);
          if (retBedarf.elOk && retBedarf.enCount > 0)
          {
            foreach (DataRow oRow in ((IEnumerable<DataRow>) dtBelPos.AsEnumerable()).Where<DataRow>(x => x.GetInt("lpidnr") > 0 && !string.IsNullOrWhiteSpace(x.GetString("lplager"))))
            {
              // When several result rows match id and warehouse, the first is used; with no match,
              // `FirstOrDefault` yields 0.
              Decimal nBedarf = retBedarf.DataTable.AsEnumerable().Where<DataRow>(x => x.GetInt("mlidnr") == oRow.GetInt("lpidnr") && x.GetString("mllager") == oRow.GetString("lplager")).Select<DataRow, Decimal>(x => x.GetDec("xColBedarf")).FirstOrDefault<Decimal>();
              oRow["xBedarf"] = nBedarf;
              // The text form is formatted with the item's `ardez` decimals, trimmed and
              // right-aligned to 15 characters.
              oRow["xBedarfC"] = FuncString.ntocG(oRow.GetDec("xBedarf"), oRow.GetInt("ardez")).TrimStart().PadLeft(15);
            }
          }
        }
      }
      // Weight covers top-level and `G` rows only; `+` members are excluded, so a group's weight
      // enters once through its group row. The constant key puts all rows into one group.
      var gewichte = ((IEnumerable<DataRow>) dtBelPos.AsEnumerable()).Where<DataRow>(rows => " G".Contains(rows.GetString("lpgrund"))).GroupBy<DataRow, int>(rows => 1).Select(groups => new
      {
        aGewicht1 = groups.Sum<DataRow>((Func<DataRow, Decimal>) (x => x.GetDec("argewicht") * x.GetDec("lpstueck"))),
        aGewicht2 = groups.Min<DataRow>((Func<DataRow, Decimal>) (x => x.GetDec("argewicht")))
      });
      DDretDataTable retGewicht = new DDretDataTable(gewichte.Count(), gewichte.ToDataTable());
      if (retGewicht.elOk)
      {
        rowGewicht = retGewicht.fGetTopOne();
        if (rowGewicht != null)
        {
          dtBelKopf.Rows[0]["lbgewicht"] = rowGewicht.GetDec("aGewicht1");
          // `xGew0Da` is true when at least one counted row has weight 0.
          dtBelKopf.Rows[0]["xGew0Da"] = rowGewicht.GetDec("aGewicht2") == 0M;
        }
      }
      // Volume and package index use top-level and `+` rows, so here groups are counted through
      // their members.
      var volumen = ((IEnumerable<DataRow>) dtBelPos.AsEnumerable()).Where<DataRow>(rows => " +".Contains(rows.GetString("lpgrund"))).GroupBy<DataRow, int>(rows => 1).Select(groups => new
      {
        aGewicht1 = groups.Sum<DataRow>((Func<DataRow, Decimal>) (x => x.GetDec("arvolum") * x.GetDec("lpstueck"))),
        aGewicht2 = groups.Sum<DataRow>((Func<DataRow, Decimal>) (x => x.GetDec("arpakindex") * x.GetDec("lpstueck")))
      });
      DDretDataTable retVolumen = new DDretDataTable(volumen.Count(), volumen.ToDataTable());
      if (retVolumen.elOk)
      {
        rowVolumen = retVolumen.fGetTopOne();
        if (rowVolumen != null)
        {
          dtBelKopf.Rows[0]["xVolum"] = rowVolumen.GetDec("aGewicht1");
          dtBelKopf.Rows[0]["xPakIndex"] = rowVolumen.GetDec("aGewicht2");
        }
      }
      // In edit mode the header purchase price becomes the summed net value minus the header's
      // document discount.
      if (dtAbw.Rows[0].GetBool("yyEdit"))
      {
        nEkGesamt -= dtBelKopf.Rows[0].GetDec("lbbelrab");
        dtBelKopf.Rows[0]["lbekpreis"] = nEkGesamt;
      }
    }
  }
}
