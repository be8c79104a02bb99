/*
 * Handles shipping interfaces numbered 1 to 17. SetInterfacePollingDictionary builds a lookup from
 * display text to (record id, interface number) and writes each row's position in that lookup into
 * the xPolling column. IsLizenzOK checks an interface number against its license date.
 * IsMentionLogistics tests for the numbers 10 to 14. The same numbering drives the switches in
 * both methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using fenvoBex;
using dnI18n;

namespace pelveRel
{
  internal static class ShippingServices
  {
    /// <summary>
    /// Does nothing when refTable has no poidName column. The finished dictionary is stored under
    /// EXTPROP_SCHNITTSTELLEN_POLLING and its Count becomes enIntMax; since ExtendedProperties.Add
    /// rejects an existing key, this can run only once per table.
    /// </summary>
    internal static void SetInterfacePollingDictionary(ref DataTable refTable, ref DDfeldDef refFfid_eFeld, string ffidName, string poidName)
    {
      if (refTable.Columns.Contains(poidName))
      {
        if (!refTable.Columns.Contains("xPolling"))
        {
          throw new KeyNotFoundException("spalte xPolling (int) muss in der oTable implementiert werden! (wird für den Index in der View benötigt)");
        }
        var dic = new Dictionary<string, (int, int)>
        { { dnI18n.Properties.Resources._tcbkeineangabe, (0, 0) } }; // index = 0
        for (int i = 1; i <= 17; i++)
        {
          //nur diese Schnittstellen sind verfügbar
          var shippingCheckboxText = "";
          var poidTable = "";
          var where = "";
          // Numbers 13 and 15 have no case, so both strings stay empty and nothing is added for
          // them.
          switch (i)
          {
            //aktiviert die poids der entsprechenden Schnittstellen
            case 1:
              poidTable = "FF";
              shippingCheckboxText = "CS5";
              break;
            case 2:
              poidTable = "ELPROCED";
              shippingCheckboxText = "Easylog";
              break;
            case 3:
              poidTable = "UPSPROCED";
              shippingCheckboxText = "UPS Worldship";
              break;
            case 4:
              poidTable = "GLSPROCED";
              shippingCheckboxText = "GLS";
              break;
            case 5:
              poidTable = "TOFPROCED";
              shippingCheckboxText = "TOF";
              break;
            case 7:
              poidTable = "DSVPROCED";
              shippingCheckboxText = "DSV";
              break;
            case 8:
              poidTable = "POLLPROC";
              // POLLPROC holds several interfaces, so its cases filter by ff_ff equal to the
              // interface number and by the interface-parameter mandant.
              shippingCheckboxText = "EasyFLEX";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
            // Interfaces 6 and 9 have no record table and are added once with record id 1.
            case 6:
              shippingCheckboxText = "Heidler Versandsystem";
              break;
            case 9:
              shippingCheckboxText = "DPD";
              break;
            case 10:
              poidTable = "POLLPROC";
              shippingCheckboxText = "Amazon Shipping Services";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
            case 11:
              poidTable = "POLLPROC";
              shippingCheckboxText = "DHL";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
            case 12:
              poidTable = "POLLPROC";
              shippingCheckboxText = "DPD Cloud Webservice";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
            case 14:
              poidTable = "POLLPROC";
              shippingCheckboxText = "DHL Express";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
            case 16:
              poidTable = "POLLPROC";
              shippingCheckboxText = "DHL Freight";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
            case 17:
              poidTable = "POLLPROC";
              shippingCheckboxText = "Kühne und Nagel";
              where = "WHERE ff_ff = " + i.CharExp() + " AND ffmankey = " + ExeStart.DDman.cParamversSchnittstellen;
              break;
          }
          if (string.IsNullOrWhiteSpace(poidTable))
          {
            if (!string.IsNullOrWhiteSpace(shippingCheckboxText))
            {
              dic.Add(shippingCheckboxText, (1, i));
            }
          }
          else
          {
            // Each returned row adds one entry keyed by ff_name, prefixed with the interface text
            // and '/' when the query returns more than one row. Dictionary.Add throws if two
            // entries produce the same text, and a failed query (elOk false) adds nothing.
            var dtPol = DDRFreeSelect.bSuchToDataTable($@"
SELECT ff_id, ff_name
FROM {poidTable} WITH(NOLOCK)
{where}
ORDER BY ff_id", "tmpPoid");
            if (dtPol.elOk)
            {
              foreach (var dtPolRow in dtPol.fGetDataTable().AsEnumerable())
              {
                var text = (dtPol.enCount > 1 ? shippingCheckboxText + "/" : string.Empty) + dtPolRow.Field<string>("ff_name");
                if (!string.IsNullOrWhiteSpace(text))
                {
                  dic.Add(text, (dtPolRow.Field<int>("ff_id"), i));
                }
              }
            }
          }
        }
        refFfid_eFeld.enIntMax = dic.Count;
        refTable.ExtendedProperties.Add("EXTPROP_SCHNITTSTELLEN_POLLING", dic);

        // ffidName must be an int column and poidName a byte column. The first entry whose record
        // id and interface number both match writes its position into xPolling; for example, a row
        // with ffid 1 and poid 6 matches the (1, 6) entry of interface 6.
        foreach (DataRow row in refTable.AsEnumerable())
        {
          var ffid = row.Field<int>(ffidName);
          var poid = row.Field<byte>(poidName);
          for (int i = 1; i < dic.Count; i++)
          {
            var pairItem = dic.ElementAt(i);
            if (pairItem.Value.Item1 == ffid && pairItem.Value.Item2 == poid)
            {
              row.SetField("xPolling", i);
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Maps the interface number to a license date and a label; 9 and any unlisted number use
    /// today's date, so they always pass.
    /// </summary>
    internal static DDretBool IsLizenzOK(int shippingService, bool isSilent = false)
    {
      DateTime luLizenz;
      string lsLsArt;
      switch (shippingService)
      {
        case 1:
          luLizenz = ExeStart.DDlizenz.Mo32Dat;
          lsLsArt = "CS5";
          break;
        case 2:
          luLizenz = ExeStart.DDlizenz.Mo33Dat;
          lsLsArt = "Easylog";
          break;
        case 3:
          luLizenz = ExeStart.DDlizenz.Mo34Dat;
          lsLsArt = "UPS";
          break;
        case 4:
          luLizenz = ExeStart.DDlizenz.Mo35Dat;
          lsLsArt = "GLS";
          break;
        case 5:
          luLizenz = ExeStart.DDlizenz.Mo36Dat;
          lsLsArt = "TOF";
          break;
        case 6:
          luLizenz = ExeStart.DDlizenz.Mo37Dat;
          lsLsArt = "Heidler";
          break;
        case 7:
          luLizenz = ExeStart.DDlizenz.Mo38Dat;
          lsLsArt = "DSV";
          break;
        case 8:
          luLizenz = ExeStart.DDlizenz.Mo39Dat;
          lsLsArt = "EasyFLEX";
          break;
        case 9:
          luLizenz = DateTime.Now.Date;
          lsLsArt = "DPD CSV";
          break;
        case 10:
          luLizenz = ExeStart.DDlizenz.Mo41Dat;
          lsLsArt = "Amazon Ship.";
          break;
        case 11:
          luLizenz = ExeStart.DDlizenz.Mo42Dat;
          lsLsArt = "DHL Gesch.KD";
          break;
        case 12:
          luLizenz = ExeStart.DDlizenz.Mo44Dat;
          lsLsArt = "DPD Cloud";
          break;
        case 13:
          luLizenz = ExeStart.DDlizenz.Mo50Dat;
          lsLsArt = "HDL Int-Marke";
          break;
        case 14:
          luLizenz = ExeStart.DDlizenz.Mo52Dat;
          lsLsArt = "DHL Express";
          break;
        case 15:
          luLizenz = ExeStart.DDlizenz.Mo53Dat;
          lsLsArt = "DHL Retoure";
          break;
        case 16:
          luLizenz = ExeStart.DDlizenz.Mo54Dat;
          lsLsArt = "DHL Freight";
          break;
        case 17:
          luLizenz = ExeStart.DDlizenz.Mo55Dat;
          lsLsArt = "Kuehne und Nagel";
          break;
        default:
          luLizenz = DateTime.Now.Date;
          lsLsArt = string.Empty;
          break;
      }
      var lizResult = new DDretBool(false, "", "", 0);
      // Valid when the license date is today or later. Otherwise elOk stays false, and unless
      // isSilent the message holds two resource texts plus the label, or "Modul" with the number
      // when the label is empty, which only the unlisted numbers produce.
      if (luLizenz >= DateTime.Now.Date)
      {
        lizResult.elOk = true;
      }
      else if (!isSilent)
      {
        lizResult.ecMessage = dnI18n.Properties.Resources._t9999_1_lizenz_nicht_gueltig + Environment.NewLine + dnI18n.Properties.Resources._t9999_2_lizenz_nicht_gueltig + Environment.NewLine + (string.IsNullOrWhiteSpace(lsLsArt) ? "Modul " + shippingService : lsLsArt);
      }

      return lizResult;
    }
    /// <summary>
    /// True for interface numbers 10 to 14.
    /// </summary>
    internal static bool IsMentionLogistics(int pnPgpoid) => pnPgpoid.In(new int[] { 10, 11, 12, 13, 14 });
  }
}
