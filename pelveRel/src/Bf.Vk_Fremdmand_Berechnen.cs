/*
 * Computes an article's selling price for another mandant by loading that mandant's data step by
 * step and handing it to Vk_Berechnen. fimand supplies its customer or supplier number and
 * currency. veglobal may redirect which mandant supplies presettings and catalogue data. vewws
 * gives four flags, veprpar the price-key parameters, and a final query the article's costs and
 * prices in that currency. Each step runs only after the previous query succeeded; otherwise that
 * query's error becomes the result via ErrorToRetDec. The DDretDec is finally cast to decimal.
 */
using pelveRel.DorteRex;
using System;
using System.Data;
using System.Linq;
using garraTro;
using dnI18n;

using ExeStart;
using dr = System.Data.DataRow;
using retDec = pelveRel.DDretDec;

namespace pelveRel
{
  internal static partial class Bf
  {
    #region Verkaufs Berechnung

    /// <summary>
    /// arlIdNr identifies the article, and preisKennzeichenNr is the price key used for veprpar and
    /// the aelpprs join.
    /// </summary>
    internal static decimal Vk_Fremdmand_Berechnen(int fremdMandantKey, int arlIdNr, int preisKennzeichenNr)
    {
      string strSQl =
      $@"
SELECT FMWWMANAVK, FMWWMANAEL, FMWAEHRUNG
FROM fimand WITH(NOLOCK)
WHERE fmmankey = {fremdMandantKey.CharExp()}
";

      var result = DDRFreeSelect.bSuchToDataTable(strSQl, "FremdMandantInfo");

      retDec retVal = new retDec(0, "", "");

      if (result.elOk && result.fGetTopOne() is dr drFremdMandantLadenSql)
      {
        // The sales-side number wins; fmwwmanael is used only when fmwwmanavk is 0. This number
        // filters the currency-specific price tables below.
        int mandantKundenLieferant = drFremdMandantLadenSql.Field<int>("fmwwmanavk") is not 0 ? drFremdMandantLadenSql.Field<int>("fmwwmanavk") : drFremdMandantLadenSql.Field<int>("fmwwmanael");

        string waehrung = drFremdMandantLadenSql.Field<string>("fmwaehrung");

        // vgl and vg341 from the G01 row choose the mandants for presettings and catalogue
        // articles.
        strSQl = @"
SELECT vgl, vg341
FROM veglobal WITH(NOLOCK)
WHERE vgkey = 'G01'";

        var fremdmandantGlobal = DDRFreeSelect.bSuchToDataTable(strSQl, "globalVeFremdMandant");

        int mandantVorEinstellungen = 0;

        int mandantKatArtikel = 0;

        if (fremdmandantGlobal.elOk && fremdmandantGlobal.fGetTopOne() is dr drFremdMandant_Nummer_Sql)
        {
          mandantVorEinstellungen = drFremdMandant_Nummer_Sql.Field<int>("vgl");

          // 0 means no redirect, so the foreign mandant itself is used; the catalogue mandant
          // below follows the same rule.
          if (mandantVorEinstellungen is 0)
          {
            mandantVorEinstellungen = fremdMandantKey;
          }

          mandantKatArtikel = drFremdMandant_Nummer_Sql.Field<int>("vg341");

          if (mandantKatArtikel is 0)
          {
            mandantKatArtikel = fremdMandantKey;
          }

          //Art der Berechnung bestimmen
          var fremdMandantBerechungsVariablen = new FremdMandantBerechnung()
          {
            FremdMandantenNummer = fremdMandantKey,
            MandantKatArtikel = mandantKatArtikel,
            WaehrungsKuerzel = waehrung,
          };

          // Only ids 27, 482, 836 and 927 are read, and each maps to one flag below.
          strSQl =
         @$"
SELECT vwid, vwvalue
FROM vewws WITH(NOLOCK)
WHERE vwmankey = {mandantVorEinstellungen.CharExp()}
AND vwarray = '_VE' AND vwid IN(27, 482, 836, 927)";

          var fremdMandantVoreinstellungen = DDRFreeSelect.bSuchToDataTable(strSQl, "fremdMandantVoreinstellungen");

          if (fremdMandantVoreinstellungen.elOk is true)
          {
            var datarowFremdMandantenVoreinstellungen = fremdMandantVoreinstellungen.fGetDataTable().AsEnumerable();

            fremdMandantBerechungsVariablen.HandelsSpanne = _GetBool(27);

            fremdMandantBerechungsVariablen.VerkaufVonEinkauf2 = _GetBool(482);

            fremdMandantBerechungsVariablen.VerkaufVonEinkauf3 = _GetBool(836);

            fremdMandantBerechungsVariablen.SonderEinkauf2NurFuerSonderLaeger = _GetBool(927);

            // A local function, callable above its declaration. A missing id yields false, and
            // SingleOrDefault throws if the same id appears twice for the mandant.
            bool _GetBool(int id) => datarowFremdMandantenVoreinstellungen.SingleOrDefault(x => x.Field<int>("vwid") == id)?.Field<bool>("vwvalue") ?? false;

            strSQl =
           @$"
SELECT *
FROM veprpar WITH(NOLOCK)
WHERE aamankey = {mandantVorEinstellungen.CharExp()}
AND aapid = {preisKennzeichenNr.CharExp()}";

            var fremdMandantVerkaufsPreise = DDRFreeSelect.bSuchToDataTable(strSQl, "fremdMandantVerkaufsPreise");

            if (fremdMandantVerkaufsPreise.elOk is true)
            {
              //Berechnung des Verkaufspreises
              fremdMandantBerechungsVariablen.VerkaufsPreis = fremdMandantVerkaufsPreise.fGetTopOne();

              // Collects costs from aelek for the foreign mandant. aelpwah and aelpprs give prices
              // in its currency for the customer or supplier number. The category percentage comes
              // via kokatar for the catalogue mandant. VkGetAkpprek adds one select expression,
              // read back below as xVe28X.
              strSQl =
              $@"
SELECT artyp, arvkdez, aeekpreis, awkeinrund, armwstsatz, kklfdnr,
aeekpreis2, aeekpr2p, aeekpr2t, aeekpreis3,
anvkpreis AS xVkPreisX,
anvkproz AS xVkProzX,
anvkbrutt AS xVkBruttX,
{VkGetAkpprek(preisKennzeichenNr.ToString(), "xVe28x", mandantVorEinstellungen)},
awformel, awformelx, awformely,
kaek2proz
FROM ael WITH(NOLOCK)
LEFT JOIN aelek WITH(NOLOCK) ON aeidnr = aridnr AND aemankey = {fremdMandantKey}
LEFT JOIN aelpwah WITH(NOLOCK) ON awidnr = aridnr AND awwaehrung = {waehrung.CharExp(false)}
    AND awmankey = {mandantKundenLieferant}
LEFT JOIN aelpprs WITH(NOLOCK) ON anidnr = awidnr AND anwaehrung = {waehrung.CharExp(false)}
    AND anmankey = {mandantKundenLieferant} AND anpid = {preisKennzeichenNr}
{DDTabJoin.LeftJoin_Ael_Aelka} AND kklfdnr = 0
LEFT JOIN kokatar WITH(NOLOCK) ON kokatar.kakat = kkkat and kokatar.kamankey = {mandantKatArtikel}
WHERE aridnr = {arlIdNr}";
              //Artkelpreise für Fremdmandant Ermitteln
              var fremdMandantSuch = DDRFreeSelect.bSuchToDataTable(strSQl, "tmpVkSuch_FremdMandanat");

              if (fremdMandantSuch.elOk && fremdMandantSuch.fGetTopOne() is dr drAelLadenSql)
              {
                // Columns that can be null after the LEFT JOINs fall back to 0 or false. AApId is
                // fixed at 1, and Brutto and Gruppe at false. FremdMandant carries the flags and
                // price parameters gathered above.
                retVal = (retDec)Vk_Berechnen(new VerkaufBerechnung()
                {
                  ArtikelTyp = drAelLadenSql.Field<string>("artyp"),
                  Verkauf = drAelLadenSql.Field<decimal?>("xVkPreisX") ?? 0,
                  FixVkPreisProzent = drAelLadenSql.Field<decimal?>("xVkProzX") ?? 0,
                  Einkauf = drAelLadenSql.Field<decimal?>("aeekpreis") ?? 0,
                  AApId = 1,
                  KeineRundung = drAelLadenSql.Field<bool?>("awkeinrund") ?? false,
                  MwStSatz = drAelLadenSql.Field<int>("armwstsatz"),
                  VerkaufBrutto = drAelLadenSql.Field<decimal?>("xVkBruttX") ?? 0,
                  Brutto = false,
                  KategorieProzent = drAelLadenSql.Field<decimal>("xVe28X"),
                  LieferantenNummer = drAelLadenSql.Field<int?>("kklfdnr") ?? 0,
                  ArtikelIdNummer = arlIdNr,
                  Einkauf2 = drAelLadenSql.Field<decimal?>("aeekpreis2") ?? 0,
                  Einkauf2Prozent = drAelLadenSql.Field<decimal?>("aeekpr2p") ?? 0,
                  Einkauf2Datum = drAelLadenSql.Field<DateTime?>("aeekpr2t"),
                  KategorieEinkauf2Prozent = drAelLadenSql.Field<decimal?>("kaek2proz") ?? 0,
                  Gruppe = false,
                  Einkauf3 = drAelLadenSql.Field<decimal?>("aeekpreis3") ?? 0,
                  VerkaufDez = drAelLadenSql.Field<byte>("arvkdez"),
                  Formel = drAelLadenSql.Field<byte?>("awformel") ?? 0,
                  FormelX = drAelLadenSql.Field<decimal?>("awformelx") ?? 0,
                  FormelY = drAelLadenSql.Field<decimal?>("awformely") ?? 0,
                  FremdMandant = fremdMandantBerechungsVariablen,
                });
              }
              else
              {
                //Fehlermeldung(Info) wenn die Verkaufs Preise nicht vorhanden
                if (string.IsNullOrWhiteSpace(fremdMandantSuch.ecMessage))
                {
                  // A successful query with no article row has no message, so a localized one
                  // naming the foreign mandant is set before conversion.
                  fremdMandantSuch.ecMessage = I18nNeu._msg_3017_FremdMandant_VerkaufsBerechnung_Keine_Daten(fremdMandantKey);
                }

                retVal = fremdMandantSuch.ErrorToRetDec();
              }
            }
            else
            {
              retVal = fremdMandantVerkaufsPreise.ErrorToRetDec();
            }
          }
          else
          {
            retVal = fremdMandantVoreinstellungen.ErrorToRetDec();
          }
        }
        else
        {
          retVal = fremdmandantGlobal.ErrorToRetDec();
        }
      }
      else
      {
        // Each else passes on the error of the query that failed at that level.
        retVal = result.ErrorToRetDec();
      }

      return (decimal)retVal;
    }

    #endregion Verkaufs Berechnung
  }
}
