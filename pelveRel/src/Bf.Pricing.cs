using fenvoBex;
using fenvoBex.Models;
using ExeStart;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using VFPlib;
using dnI18n.Properties;

namespace pelveRel
{
  /// <summary>
  /// *** Allgemeine zentrale Funktionen, die VFP-Funktionen ersetzen ***
  /// ADSBfFunctions
  /// </summary>
  internal static partial class Bf
  {
    #region private static fields

    /// <summary>
    ///  Protokoll Prüfung.
    /// Diese Variable ist als Reference übergeben.
    ///  Protokolleinträge werden je nach einstellung in den Texbox eingetragen
    /// </summary>
    internal static DataTable LastPruefProtokollTable;
    #endregion private static fields


    #region static methods
    /// <summary>
    /// Bf ADS und SQL
    /// RECH_REALTERM01.PRG
    /// Offenen Posten Mahnwesen.
    /// "datum": Rechnungsdatum
    /// "kzTgReal": Die Mehretage zur ermittlung im Mahnwesen,
    /// wird vom Version oder aus den Stammdaten Zahlungsbedingung geholt.
    /// "kzCtrl1": Version Zahlungsartenkennzeichen.gSQL_NETacAValuesdaNetTag
    /// </summary>
    internal static int Get_Tage_Real(DateTime datum, int kzTgReal, int kzCtrl1)
    {
      // For kzCtrl1 of 1 or less no date arithmetic happens and kzTgReal is returned as it stands.
      var tageReal = kzTgReal;

      // Each branch below counts the days from datum to a date fixed by the calendar month of
      // datum, and kzTgReal is then added on top of that distance.
      if (kzCtrl1 > 1)
      {

        DateTime zeitreal;
        TimeSpan ts;

        if (kzCtrl1 == 2)
        {

          /// 1 = 30.d 20/Folgemonat
          /// 1)letzter tag b.monat
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(1);
          // Mode 2 counts to the last day of the invoice month: datum 10 March gives 1 April,
          // minus one day is 31 March, so 21 days; the cast drops any fractional day from a time
          // of day.
          ts = zeitreal.AddDays(-1).Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 3)
        {
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(1);
          // Mode 3 counts to the first day of the following month: 10 March to 1 April gives 22
          // days.
          ts = zeitreal.Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 7)
        {
          /// 7 = 30.d 20/15.Monatsmitte (endemonat navision faktur Mahntag!!!)

          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(1);
          // Mode 7 counts to the 15th of the following month: 10 March to 15 April gives 36 days.
          ts = zeitreal.AddDays(14).Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 4)
        {

          /// 3 = 30.d 20/Folgem2
          /// 2)letzter tag b.monat
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(2);
          // Mode 4 counts to the last day of the following month: 10 March to 30 April gives 51
          // days.
          ts = zeitreal.AddDays(-1).Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 5)
        {
          // Mode 5 counts to the first day of the month after next: 10 March to 1 May gives 52
          // days.
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(2);
          ts = zeitreal.Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 6)
        {

          /// 5 = 30.d 20/Folgem3
          /// 4)letzter tag b.monat
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(3);
          // Mode 6 counts to the last day of the second following month: 10 March to 31 May gives
          // 82 days.
          ts = zeitreal.AddDays(-1).Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 8)
        {

          // Mode 8 counts to the first day three months on: 10 March to 1 June gives 83 days.
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(3);
          ts = zeitreal.Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 9)
        {

          // Mode 9 counts to the first day four months on: 10 March to 1 July gives 113 days.
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(4);
          ts = zeitreal.Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);

        }
        else if (kzCtrl1 == 10)
        {

          // Mode 10 counts to the first day five months on: 10 March to 1 August gives 144 days.
          zeitreal = new DateTime(datum.Year, datum.Month, 1).AddMonths(5);
          ts = zeitreal.Subtract(datum);
          tageReal = (int)Math.Abs(ts.TotalDays);
        }

        // The extra days come on top of the calendar distance, so mode 2 with datum 10 March and
        // kzTgReal 5 returns 21 + 5 = 26.
        tageReal += kzTgReal;

      }
      return tageReal;
    }


    /// <summary>
    /// Initialisierung kundensteuer und warensteuer für Kunden-, Lieferanten- und Artikelstammdaten
    /// </summary>
    /// <param name="katart"></param>
    /// <returns></returns>
    public static Dictionary<int, string> InitSteuer(Kategorie katart)
    {
      // Keys are tax codes and values are display texts; Dictionary.Add throws on a duplicate key,
      // so each code may appear only once per category.
      var liste = new Dictionary<int, string>();

      switch (katart)
      {
        case Kategorie.Kunden:
          // The customer list holds the fixed codes 0, -1, -2 and 14 first, then the enabled
          // configured rates.
          liste.Add(0, Resources._tsg_1139 + " " + Resources._tsg_1236);
          //Nicht ändern!
          liste.Add(-1, Resources._tsg_1211 ?? "");
          liste.Add(-2, Resources._tsg_1238 ?? "");
          liste.Add(14, Resources._tsg_2974 ?? "");

          // SteuerSaetzeJa is read at the same index as SteuerSaetze, so it needs at least as many
          // entries; rate index i gets code i + 1, so three rates with the second disabled give
          // codes 1 and 3.
          for (var i = 0; i < Global.SteuerSaetze.Value.Count; i++)
          {
            if (Global.SteuerSaetzeJa.Value[i])
              liste.Add(i + 1, $"{mellaVio.Properties.Resources._tsg_535} {i + 1}");
          }

          // A second pass lists the same enabled rates under codes offset by 101 (index 0 gives
          // 101), labelled with the _tsg_1199 text in front.
          for (var i = 0; i < Global.SteuerSaetze.Value.Count; i++)
          {
            if (Global.SteuerSaetzeJa.Value[i])
              liste.Add(i + 101, $"{Resources._tsg_1199} {mellaVio.Properties.Resources._tsg_535} {i + 1}");
          }
          break;


        case Kategorie.Lieferanten:
          // Suppliers get only code 0 and the enabled rates, without the 101 range.
          liste.Add(0, Resources._tsg_1139 ?? "");

          for (var i = 0; i < Global.SteuerSaetze.Value.Count; i++)
          {
            if (Global.SteuerSaetzeJa.Value[i])
              liste.Add(i + 1, $"{mellaVio.Properties.Resources._tsg_535} {i + 1}");
          }
          break;


        case Kategorie.Artikel:
        case Kategorie.KundenVErsand:
          // Articles and KundenVErsand share a fixed set of codes that does not depend on the
          // configured rates.
          liste.Add(1, Resources._tsg_1473 ?? "");
          liste.Add(13, Resources._tsg_1534 ?? "");
          liste.Add(11, Resources._tsg_1535 ?? "");
          liste.Add(15, Resources._tsg_1238 ?? "");
          liste.Add(101, $"{Resources._tsg_1199} {Resources._tsg_1473}");
          liste.Add(14, Resources._tsg_2974 ?? "");
          // Only articles have their codes moved, and ToDictionary builds a new dictionary:
          // setting 2 turns 1 into 301 and 101 into 401, setting 3 turns them into 601 and 701,
          // any other setting keeps them.
          if (katart == Kategorie.Artikel)
          {
            if (DDve._ve1927KatNrKonten == 2)
              liste = liste.ToDictionary(d => d.Key + 300, d => d.Value);
            else if (DDve._ve1927KatNrKonten == 3)
              liste = liste.ToDictionary(d => d.Key + 600, d => d.Value);
          }
          break;
      }
      // A Kategorie value without a case returns an empty dictionary.
      return liste;
    }

    /// <summary>
    /// Initialisierung von Katart
    /// </summary>
    /// <param name="katart"></param>
    /// <returns></returns>
    public static Kategorie InitKategorie(string katart)
    {
      // The match is exact and case-sensitive, so null, an empty string, "a" or any unknown code
      // all give Kunden.
      switch (katart)
      {
        case "A":
          return Kategorie.Artikel;

        case "L":
          return Kategorie.Lieferanten;

        case "V":
          return Kategorie.KundenVErsand;

        default:
          return Kategorie.Kunden;
      }
    }

    /// <summary>
    /// INSERT in Tabelle DrfirstNotizen bzw. ifirstNotizen
    /// </summary>
    /// <param name="notizInsert"></param>
    internal static DDretString Notizen_Insert_Sql(NotizenInsert notizInsert)
    {
      // The Control entry supplies the table name, the column prefix and the Mandant flag; the
      // prefix is upper-cased and put in front of every column name below.
      var prefix = Global.ControlNotizen.Value[notizInsert.Control].Prefix.ToUpper();

      // Each value passes through SqlFuncString.CharExp; the client key is the active client
      // number when the entry's Mandant flag is set, else 0.
      var sqlBefehl = $@"
INSERT INTO {Global.ControlNotizen.Value[notizInsert.Control].Table}
({prefix}MANKEY,
{prefix}NUMMER,
{prefix}BELTYP,
{prefix}BELNR,
{prefix}WSNAME,
{prefix}WSDATUM,
{prefix}WSZEIT,
{prefix}BNUMMER,
{prefix}KAT,
{prefix}ANSPRECH,
{prefix}STAMM,
{prefix}NOTIZEN)
VALUES ({(Global.ControlNotizen.Value[notizInsert.Control].Mandant ? ExeStart.DDman.nAktiverMandant : 0)},
{SqlFuncString.CharExp(notizInsert.Nummer)},
{SqlFuncString.CharExp(notizInsert.BelegTyp, false)},
{SqlFuncString.CharExp(notizInsert.BelegNr)},
{SqlFuncString.CharExp(notizInsert.WorkStationName, false)},
{SqlFuncString.CharExp(notizInsert.WorkStationDatum, false)},
{SqlFuncString.CharExp(notizInsert.WorkStationZeit, false)},
{SqlFuncString.CharExp(notizInsert.BearbeiterNr)},
{SqlFuncString.CharExp(notizInsert.Kategorie, false)},
{SqlFuncString.CharExp(notizInsert.Ansprechpartner, false)},
{SqlFuncString.CharExp(notizInsert.IstStamm)},
{SqlFuncString.CharExp(notizInsert.Notizen, false)})";

      // With ReturnSQLString the statement is handed back as text and not run, so the caller can
      // run it itself.
      if (notizInsert.ReturnSQLString)
        return new DDretString(sqlBefehl);

      // Otherwise the statement goes to BfSqlWrite.bTranConnExecCommit under this method's name,
      // and the result carries an empty string plus that call's message, extra text and message
      // id.
      var retSql = new BfSqlWrite("oTran").bTranConnExecCommit(sqlBefehl, nameof(Notizen_Insert_Sql));
      return new DDretString(String.Empty, retSql.ecMessage, retSql.ecZusatzText, retSql.enMessageId);
    }

    /// <summary>
    /// ADSBf-SQLDaten1.PRG
    /// Prüf-Protokoll.
    /// Hinterlegt Meldungen im Prüf-Protokoll,
    /// welche im Codingmodus angezeigt werden.
    /// </summary>
    internal static void pruef_prot(string funktion, string key, string protText)
    {
      // Rows are added only after a table has been assigned to LastPruefProtokollTable; it must
      // have the columns prDateTime, prFunk, prKey and prText, or SetField throws.
      if (LastPruefProtokollTable != null)
      {
        var row = LastPruefProtokollTable.NewRow();
        // Only hours and minutes are stored, so 14:05 becomes "1405", with no date or seconds.
        row.SetField("prDateTime", DateTime.Now.ToString("HHmm"));
        row.SetField("prFunk", funktion);
        row.SetField("prKey", key);
        row.SetField("prText", protText);
        LastPruefProtokollTable.Rows.Add(row);
      }


      // Independently of the table, when setting 374 is 1 the same entry is also passed to
      // ClassSqlProt as one text joined with " - ".
      if (DDve._ve374SqlProtokoll == 1) 
      {
        var sqlProt = new ClassSqlProt();
        sqlProt.SqlProt("PruefProt", funktion + " - " + key + " - " + protText);
      }
    }


    /// <summary>
    /// DfSqlData1.PRG
    /// Runde Zahlen. "_func_nahe" entspricht dem FoxPro-Befehl FUNC nahe
    /// </summary>
    internal static decimal Runden_Zahl(decimal preis, int dez, decimal zahl, byte rich)
    {
      // The factor is 10 to the power dez, so dez 2 gives 100; Math.Pow works in double before the
      // cast to decimal.
      var dezimal = (decimal)Math.Pow(10, dez);

      // Modes 0, 1 and 2 mean nearest with midpoints away from zero, up, and down. Any other value
      // returns the price unchanged.
      if (rich == 0)
        preis = Math.Round(preis - zahl, dez, MidpointRounding.AwayFromZero) + zahl;

      else if (rich == 1)
        preis = Math.Ceiling((preis - zahl) * dezimal) / dezimal + zahl;

      else if (rich == 2)
        preis = Math.Floor((preis - zahl) * dezimal) / dezimal + zahl;

      // Rounding works on the distance above zahl, so prices end on that offset: preis 12.34, dez
      // 1, zahl 0.09 gives 12.25, which rounds to 12.3 in mode 0, to 12.3 in mode 1 (122.5 up to
      // 123) and to 12.2 in mode 2; adding 0.09 back gives 12.39, 12.39 and 12.29.
      return preis;
    }

    /// <summary>
    /// ADSz_ANGB2.PRG
    /// </summary>
    internal static decimal Runden_Brutto(decimal brutto, RundungsArt rundArt, int rundungDez, decimal rundenDez, byte rundenRich, decimal mwstKoef, int waehDez)
    {
      // A gross price at or below the offset rundenDez is returned unchanged.
      var vkPreis = brutto;

      if (brutto > rundenDez)
      {
        // With BruttoRundung the gross price itself is rounded by the rules.
        if (rundArt == RundungsArt.BruttoRundung)
        {
          vkPreis = Runden_Zahl(brutto, rundungDez, rundenDez, rundenRich);
        }
        else
        {
          // Otherwise the net price is rounded and then taxed again: 11.90 / 1.19 gives 10.00,
          // rules with 0 decimals, offset 0.99 and mode 1 give 10.99, and 10.99 * 1.19 = 13.0781
          // rounds to 13.08.
          var brutto2 = Math.Round(brutto / mwstKoef, waehDez, MidpointRounding.AwayFromZero);
          var runden = Runden_Zahl(brutto2, rundungDez, rundenDez, rundenRich);
          vkPreis = Math.Round(runden * mwstKoef, waehDez, MidpointRounding.AwayFromZero);
        }
      }

      return vkPreis;
    }


    /// <summary>
    /// ADSz_ANGB2.PRG
    /// </summary>
    internal static decimal Runden_Netto(decimal netto, RundungsArt rundArt, int rundenDez, decimal rundenZahl, byte rundenRich, decimal mwstKoef, int waehDez)
    {
      // vkPreis is assigned on every path before it is returned.
      decimal vkPreis;

      // Mit nachträglicher Prüfung!
      if (netto > rundenZahl)
      {
        // With NettoRundung the net price itself is rounded by the rules.
        if (rundArt == RundungsArt.NettoRundung)
        {
          vkPreis = Runden_Zahl(netto, rundenDez, rundenZahl, rundenRich);
        }
        else
        {
          // Otherwise the gross price is rounded by the rules and the net price is derived back
          // from it; because the net is rounded to waehDez, taxing it again need not hit the
          // rounded gross exactly.
          var netto2 = Math.Round(netto * mwstKoef, waehDez, MidpointRounding.AwayFromZero);
          var runden = Runden_Zahl(netto2, rundenDez, rundenZahl, rundenRich);
          netto = Math.Round(runden / mwstKoef, waehDez, MidpointRounding.AwayFromZero);
          var brutto2 = Math.Round(netto * mwstKoef, waehDez, MidpointRounding.AwayFromZero);
          //Nachprüfung
          vkPreis = netto;
          // If the taxed net misses the rounded gross, the gross target moves one step of
          // 10^-rundenDez, down for mode 2 and up otherwise (0.01 for 2 decimals), and the net is
          // derived again.
          if (brutto2 != runden)
          {
            runden = rundenRich == 2 ? runden - (decimal)Math.Pow(10, -rundenDez) : runden + (decimal)Math.Pow(10, -rundenDez);
            netto = Math.Round(runden / mwstKoef, waehDez, MidpointRounding.AwayFromZero);
            brutto2 = Math.Round(netto * mwstKoef, waehDez, MidpointRounding.AwayFromZero);
            vkPreis = netto;
            // There are at most two steps; the second net replaces the first only when it
            // reproduces its target exactly, otherwise the net from the first step is kept.
            if (brutto2 != runden)
            {
              runden = rundenRich == 2 ? runden - (decimal)Math.Pow(10, -rundenDez) : runden + (decimal)Math.Pow(10, -rundenDez);
              netto = Math.Round(runden / mwstKoef, waehDez, MidpointRounding.AwayFromZero);
              brutto2 = Math.Round(netto * mwstKoef, waehDez, MidpointRounding.AwayFromZero);
              if (brutto2 == runden)
              {
                vkPreis = netto;
              }
            }
          }
        }
      }
      else
      {
        // A net price at or below the offset rundenZahl is returned unchanged.
        vkPreis = netto;
      }

      return vkPreis;
    }


    /// <summary>
    /// Aufbau Query für die Kategorie Einstellungen
    /// </summary>
    internal static string VkGetAkpprek(string akpId, string column, int fremdMandantVe = 0)
    {
      // Returns a column expression, not a full query: it refers to aelka.kkkat, so the enclosing
      // SELECT must have aelka in its FROM, and akpId is inserted as given, so the caller formats
      // it; no match yields 0 as DEC(15,2).
      return $@"
ISNULL((
SELECT TOP 1 vkkatppar.akpprek
FROM veprpar AS vkveprpar WITH(NOLOCK)
INNER JOIN katppar AS vkkatppar WITH(NOLOCK) ON vkkatppar.akkat = aelka.kkkat
AND vkkatppar.akpid = vkveprpar.aapidavk
AND vkkatppar.akmankey = vkveprpar.aamankey
WHERE vkveprpar.aapidkun = {akpId}
AND vkveprpar.aamankey = {(fremdMandantVe != 0 ? SqlFuncString.CharExp(fremdMandantVe) : ExeStart.DDman.cVoreinstellungen)}
), CAST(0 AS DEC(15, 2))) AS {column}";
    }

    /// <summary>
    /// ADSContr.PRG
    /// Berechnet VK-Preise - vormals Wrapper für ZAsContrCContrl.Contr_Contr_Vk_Berechnen.
    /// 
    /// ! Achtung! durch das Runden im Feld feVkPreis kann es zu falschen Berechnungen kommen
    ///            Wenn das Feld verkauf = 0.00 ist muss geprüft werden ob diee Variable Berechnung.Verkauf ein Wert hat (Siehe Purchase => ParseVk)
    /// </summary>
    internal static decimal Vk_Berechnen(VerkaufBerechnung berechnung)
    {
      // The method writes back into berechnung (Verkauf, Einkauf, Einkauf2, FixVkPreisProzent,
      // Formel, KeineRundung and others), so the caller sees those changes; fremdMandant stays 0
      // unless another client is given.
      var fremdMandant = 0;
      // The formula and the default percentages come from the price parameters of AApId, unless a
      // VerkaufsPreis row of the other client replaces them below.
      var formel = Vk_Par<string>(berechnung.AApId, "aapformel");
      var arPrEkG = Vk_Par<decimal>(berechnung.AApId, "aapPrEkG");
      var arPrEkA = Vk_Par<decimal>(berechnung.AApId, "aapPrEkA");
      var arPrEkE = Vk_Par<decimal>(berechnung.AApId, "aapPrEkE");
      var arPrEkL = Vk_Par<decimal>(berechnung.AApId, "aapPrEkL");

      string hWaehEk;
      bool hndHandel, hndVkVonEk2, hndVkVonEk3, sondEKMussSL;
      int fremdMandantKatArtikel;

      if (berechnung.FremdMandant != null)
      {
        fremdMandant = berechnung.FremdMandant.FremdMandantenNummer;
        hWaehEk = berechnung.FremdMandant.WaehrungsKuerzel;
        hndHandel = berechnung.FremdMandant.HandelsSpanne;
        hndVkVonEk2 = berechnung.FremdMandant.VerkaufVonEinkauf2;
        hndVkVonEk3 = berechnung.FremdMandant.VerkaufVonEinkauf3;
        sondEKMussSL = berechnung.FremdMandant.SonderEinkauf2NurFuerSonderLaeger;
        fremdMandantKatArtikel = berechnung.FremdMandant.MandantKatArtikel;

        if (berechnung.FremdMandant.VerkaufsPreis != null)
        {
          // Field<decimal> throws on DBNull, so the percentage columns of that row must be filled.
          formel = berechnung.FremdMandant.VerkaufsPreis?.Field<string>("aapformel");
          arPrEkG = berechnung.FremdMandant.VerkaufsPreis.Field<decimal>("aapPrEkG");
          arPrEkA = berechnung.FremdMandant.VerkaufsPreis.Field<decimal>("aapPrEkA");
          arPrEkE = berechnung.FremdMandant.VerkaufsPreis.Field<decimal>("aapPrEkE");
          arPrEkL = berechnung.FremdMandant.VerkaufsPreis.Field<decimal>("aapPrEkL");
        }
      }
      else
      {
        // Without another client, currency and flags come from the global settings and the article
        // category client from the active client.
        hWaehEk = DDve._ve006Waehrungskuerzel;
        hndHandel = DDve._ve027Handelsspanne;
        hndVkVonEk2 = DDve._ve482VKvonEK2;
        sondEKMussSL = DDve._ve927SonderEK2NurFuerSonderlager;
        hndVkVonEk3 = DDve._ve836VKvonEK3;
        fremdMandantKatArtikel = ExeStart.DDman.nKatAel;
      }

      // A VerkaufDez of zero or less becomes 2.
      if (!(berechnung.VerkaufDez > 0))
        berechnung.VerkaufDez = 2;

      // A non-blank formula makes Formel equal AApId, and a non-zero Formel later selects the
      // formula path.
      if (!string.IsNullOrWhiteSpace(formel))
        berechnung.Formel = berechnung.AApId;

      // MwStSatz is at least 1 and indexes the rate list; if the list has no entry at that index
      // the factor stays 1, so 3 rates and MwStSatz 3 give 1.
      berechnung.MwStSatz = Math.Max(berechnung.MwStSatz, 1);

      // The rates are held as fractions, so 0.19 gives the factor 1.19.
      decimal mehrWSt = 1;
      if (Global.SteuerSaetze.Value.Count > berechnung.MwStSatz)
        mehrWSt = 1 + Global.SteuerSaetze.Value[Convert.ToInt32(berechnung.MwStSatz)];

      // A Verkauf of exactly -0.01 counts as a supplied price even though its amount is not used.
      var hIstVer1 = false;
      decimal Brutto;
      Brutto = 0;

      // In gross mode a net Verkauf is taxed (10.00 * 1.19 = 11.90) and VerkaufBrutto is taken as
      // it is; Verkauf wins when both are positive.
      if (berechnung.Brutto)
      {
        if (berechnung.Verkauf == (decimal)-0.01)
          hIstVer1 = true;
        else if (berechnung.Verkauf > 0)
          Brutto = Math.Round(berechnung.Verkauf * mehrWSt, berechnung.VerkaufDez, MidpointRounding.AwayFromZero);

        else if (berechnung.VerkaufBrutto > 0)
          Brutto = berechnung.VerkaufBrutto;
      }
      else
      {
        // In net mode Verkauf is taken as it is and VerkaufBrutto is untaxed (11.90 / 1.19 =
        // 10.00).
        if (berechnung.Verkauf == (decimal)-0.01)
          hIstVer1 = true;
        else if (berechnung.Verkauf > 0)
          Brutto = berechnung.Verkauf;

        else if (berechnung.VerkaufBrutto > 0)
          Brutto = Math.Round(berechnung.VerkaufBrutto / mehrWSt, berechnung.VerkaufDez, MidpointRounding.AwayFromZero);
      }

      // hLastnoVK1 marks a supplied price, which later skips the extra tax and the rounding rules;
      // hVersEKWaeh is true for any non-blank currency.
      var hLastnoVK1 = false;
      var hVersEKWaeh = !string.IsNullOrWhiteSpace(berechnung.Waehrung);

      if (Brutto != 0 || hIstVer1)
      {
        hLastnoVK1 = true;
        // A supplied price is passed through BetragMitKursUmrechnen with the own currency, the
        // target currency, today's date, the given rate and unit.
        if (hVersEKWaeh)
          Brutto = BetragMitKursUmrechnen(Brutto, hWaehEk, berechnung.Waehrung, DateTime.Now.Date, berechnung.WaehrungKurs, berechnung.WaehrungEinheit, berechnung.VerkaufDez); // Preis umrechnen
      }

      // The calculation block runs when no price was supplied, and also whenever a ReturnType is
      // set, so purchase price or percentage can be derived even next to a given price.
      if (Brutto == 0 && !hIstVer1 || berechnung.ReturnType != null)
      {
        // keine Rundung wenn VK-Preis angegeben ist und die Waehrung nicht geändert wurde
        if (hndVkVonEk2 && !sondEKMussSL && berechnung.Einkauf2Prozent != 0 && berechnung.Einkauf2Datum != null && berechnung.Einkauf2Datum >= DateTime.Now.Date)
          berechnung.Einkauf2 = berechnung.Einkauf2Prozent;

        // && binds tighter than ||, so a non-zero Verkauf alone, or a given currency equal to the
        // own one, turns rounding off.
        if (berechnung.Verkauf != 0 || hVersEKWaeh && berechnung.Waehrung == hWaehEk)
          berechnung.KeineRundung = true;

        // Purchase-based calculation runs only when both sale prices are 0 or a ReturnType is set.
        if (berechnung.Verkauf == 0 && berechnung.VerkaufBrutto == 0 || berechnung.ReturnType != null)
        {
          // von lieferanten waehrung auf feldwaehr umrechnen
          if (berechnung.Einkauf > 0 & hVersEKWaeh && berechnung.Waehrung != hWaehEk)
            berechnung.Einkauf = BetragMitKursUmrechnen(berechnung.Einkauf, hWaehEk, berechnung.Waehrung, DateTime.Now.Date, berechnung.WaehrungKurs, berechnung.WaehrungEinheit, berechnung.VerkaufDez);

          // The percentage and Einkauf2 are looked up only when no fixed percentage is given, or
          // when Einkauf2 is missing while sale from EK2 is on.
          if (berechnung.FixVkPreisProzent == 0 || hndVkVonEk2 && berechnung.Einkauf2 == 0)
          {
            // The fallback percentage comes from the price parameters: G for a group, A for type
            // "A", E for type "B", L for anything else.
            decimal? dz = 0;
            if (berechnung.Gruppe)
            {
              dz = arPrEkG;
            }
            else if (berechnung.ArtikelTyp == "A")
            {
              dz = arPrEkA;
            }
            else if (berechnung.ArtikelTyp == "B")
            {
              dz = arPrEkE;
            }
            else
            {
              dz = arPrEkL;
            }

            // With a supplier number the category row decides; without one, the values already on
            // berechnung are used.
            if (berechnung.LieferantenNummer != 0)
            {
              DDretDataTable data = null;
              if (berechnung.KategorienArtikelVerkaufsPreise != null)
              {
                var q = from verkaufsPreis in berechnung.KategorienArtikelVerkaufsPreise.AsEnumerable()
                        where verkaufsPreis.Field<int>("kkidnr") == berechnung.ArtikelIdNummer &&
                        verkaufsPreis.Field<int>("akpid") == berechnung.AApId
                        select verkaufsPreis;

                // When no preloaded row matches article and price id, Clone gives an empty table
                // with the same columns, so the later row stays null.
                data = new DDretDataTable(q.Count(), q.Any() ? q.CopyToDataTable() : berechnung.KategorienArtikelVerkaufsPreise.Clone());
              }
              else
              {
                // The query embeds the VkGetAkpprek expression with aelka in FROM and reads only
                // the entry with kklfdnr 0 under the article category client.
                string query = $@"
SELECT {Bf.VkGetAkpprek(SqlFuncString.CharExp(berechnung.AApId), "akpprek")},
kaek2proz
FROM aelka WITH(NOLOCK)
INNER JOIN kokatar WITH(NOLOCK) ON kakat = kkkat AND kamankey = {SqlFuncString.CharExp(fremdMandantKatArtikel)}
WHERE kkidnr = {SqlFuncString.CharExp(berechnung.ArtikelIdNummer)}
AND kklfdnr = 0";

                data = DDRFreeSelect.bSuchToDataTable(query, nameof(Vk_Berechnen));
              }

              // Only the first row is used, and only when the lookup reports success; otherwise
              // the fallbacks apply.
              var row = data.elOk ? data.fGetTopOne() : null;

              if (berechnung.FixVkPreisProzent == 0)
              {
                // A positive category percentage wins; otherwise the fallback percentage dz is
                // used.
                berechnung.FixVkPreisProzent = row != null && row.Field<decimal>("akpprek") > 0 ? row.Field<decimal>("akpprek") : Convert.ToDecimal(dz);
              }


              if (hndVkVonEk2 && berechnung.Einkauf2 == 0 && row != null && row.Field<decimal>("kaek2proz") != 0)
              {
                // Einkauf2 is Einkauf raised by kaek2proz percent: 100.00 with 5 gives 105.00.
                berechnung.Einkauf2 = Math.Round(berechnung.Einkauf * (1 + (row.Field<decimal>("kaek2proz") / 100)), 2, MidpointRounding.AwayFromZero);
              }
            }
            else
            {
              if (berechnung.FixVkPreisProzent == 0)
              {
                // Without a supplier a positive KategorieProzent wins over the fallback
                // percentage.
                berechnung.FixVkPreisProzent = berechnung.KategorieProzent > 0 ? berechnung.KategorieProzent : Convert.ToDecimal(dz);
              }

              if (hndVkVonEk2 && berechnung.Einkauf2 == 0 && berechnung.Einkauf2Prozent != 0)
              {
                // The raise uses KategorieEinkauf2Prozent: 100.00 with 5 gives 105.00.
                berechnung.Einkauf2 = Math.Round(berechnung.Einkauf * (1 + (berechnung.KategorieEinkauf2Prozent / 100)), 2, MidpointRounding.AwayFromZero);
              }
            }
          }

          // The base purchase price is replaced by EK3 when its setting and value are present,
          // else by EK2 under the same conditions.
          if (hndVkVonEk3 && berechnung.Einkauf3 != 0)
          {
            berechnung.Einkauf = berechnung.Einkauf3;
          }
          else
          {
            if (hndVkVonEk2 && berechnung.Einkauf2 != 0)
            {
              berechnung.Einkauf = berechnung.Einkauf2;
            }
          }

          if (berechnung.Formel != 0)
          {
            // The formula text is upper-cased and then its letters are replaced as plain text in
            // this order: "EK" first, so its letters are gone before the single-letter passes;
            // numbers are inserted in the invariant culture, so Compute reads a decimal point
            // whatever the system's culture.
            string formult = formel.ToUpper()
              .Replace("EK", berechnung.Einkauf.ToString(CultureInfo.InvariantCulture))
              .Replace("P", berechnung.FixVkPreisProzent.ToString(CultureInfo.InvariantCulture))
              .Replace("X", berechnung.FormelX.ToString(CultureInfo.InvariantCulture))
              .Replace("Y", berechnung.FormelY.ToString(CultureInfo.InvariantCulture));

            // fehler abfangen wen Data too long for constraint
            try
            {
              // Any exception while computing the formula yields 0.
              berechnung.Verkauf = Convert.ToDecimal(formult.Compute());
            }
            catch (Exception)
            {
              berechnung.Verkauf = 0;
            }

            // 2147483647 Wenn Date korrekt angelegt wird feVkPreis DECIMAL(15,2) DEFAULT 0.00 NULL funktioniert die Berechnung auch wenn das Ergebnis 2147483646 ist das hinwiederum zum DD too long führt.
            if (berechnung.Verkauf > 1000000000000000 || berechnung.Verkauf < -1000000000000000)
              berechnung.Verkauf = 0;
          }
          else
          {
            if (hndHandel)
            {
              // With Handelsspanne the percentage is a margin on the sale price: EK 80 and P 20
              // give 80 / 80 * 100 = 100.00; P 100 makes the divisor zero and decimal division
              // throws.
              berechnung.Verkauf = Math.Round(berechnung.Einkauf / (100 - berechnung.FixVkPreisProzent) * 100, berechnung.VerkaufDez, MidpointRounding.AwayFromZero);
            }
            else
            {
              // Otherwise the percentage is a markup on cost: EK 80 and P 25 give 80 + 20.00 =
              // 100.00.
              berechnung.Verkauf = berechnung.Einkauf + Math.Round(berechnung.Einkauf * berechnung.FixVkPreisProzent / 100, berechnung.VerkaufDez, MidpointRounding.AwayFromZero);
            }
          }
        }

        // The calculated Verkauf becomes the result only when no price was supplied; a supplied
        // price is kept even when the block ran for a ReturnType.
        if (Brutto == 0)
          Brutto = berechnung.Verkauf;
      }

      if (Brutto != 0 && berechnung.RabattProz != 0)
      {
        // The discount applies to supplied and calculated prices alike: 100.00 with 10 percent
        // gives 90.00.
        Brutto = Math.Round(Brutto * (1 - (berechnung.RabattProz / 100)), berechnung.VerkaufDez, MidpointRounding.AwayFromZero);
      }

      // Tax is added here only to a calculated price in gross mode, since a supplied price was
      // already brought to gross or net above: 90.00 * 1.19 gives 107.10.
      if (!hLastnoVK1 && berechnung.Brutto)
        Brutto = Math.Round(Brutto * mehrWSt, berechnung.VerkaufDez, MidpointRounding.AwayFromZero);

      // Rounding rules apply only to a calculated price under another client with KeineRundung
      // not set, and only where its currency has a rounding row.
      if (Brutto != 0 && !hLastnoVK1 && fremdMandant != 0 && !berechnung.KeineRundung)
      {
        // The rounding row is looked up for the target currency if one is given, else the own
        // currency, with "G" for groups and the article type otherwise.
        var dzwaehr = hVersEKWaeh ? berechnung.Waehrung : hWaehEk;
        var dz = Vk_Par_Runden(berechnung.AApId, berechnung.Gruppe ? "G" : berechnung.ArtikelTyp, dzwaehr);
        // Gross mode rounds through Runden_Brutto and net mode through Runden_Netto, both with 2
        // currency decimals.
        if (dz != null && dz.Art != RundungsArt.KeineRundung)
          Brutto = berechnung.Brutto ? Runden_Brutto(Brutto, dz.Art, dz.Dezimal, dz.Zahl, dz.Rich, mehrWSt, 2) : Runden_Netto(Brutto, dz.Art, dz.Dezimal, dz.Zahl, dz.Rich, mehrWSt, 2);
      }

      // Rueckgabe als  EK
      if (berechnung.ReturnType != null && berechnung.ReturnType == VerkaufBerechnung.Return.Ek)
      {
        // The Ek return gives the purchase price after currency conversion and EK2 or EK3
        // substitution, discarding the sale price.
        Brutto = berechnung.Einkauf;
      }
      else
      {
        // The Proz return gives the percentage back: with Handelsspanne 1 - 80 / 100 gives 20,
        // otherwise (100 - 80) / 80 gives 25; a zero price or cost gives 0.
        if (berechnung.ReturnType != null && berechnung.ReturnType == VerkaufBerechnung.Return.Proz)
        {
          var hPro = 0m;
          if (Brutto != 0 && berechnung.Einkauf != 0)
          {
            if (hndHandel)
            {
              hPro = (1 - berechnung.Einkauf / Brutto) * 100;
            }
            else
            {
              hPro = ((Brutto - berechnung.Einkauf) / berechnung.Einkauf) * 100;
            }

            hPro = Math.Round(hPro, 2, MidpointRounding.AwayFromZero);
          }
          Brutto = hPro;
        }
      }

      // Without a ReturnType the result is the sale price, gross or net as berechnung.Brutto
      // requests.
      return Brutto;
    }
    #endregion static methods
  }
}
