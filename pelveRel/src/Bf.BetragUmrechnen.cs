/*
 * Converts an amount between two currencies with rates looked up through DDRwaeh.GetWaehrungFeld
 * rather than supplied by the caller. BetragMitKursUmrechnen delegates here when it gets no rate.
 * For dates from 1999 on, each lookup is first made without a date, and its Kurs/Einheit are used
 * if EwuWaehrung is non-zero; otherwise a second lookup for the given date supplies the rate.
 * Amounts into the main currency are divided by Kurs and multiplied by Einheit, amounts out of it
 * the reverse, and other pairs pass through the main currency. A blank Bezeichnung counts as "not
 * found" and leaves that step's value unchanged.
 */
using pelveRel.DorteRex;
using pelveRel.DorteRex.DDRTab;
using garraTro;
using System;
using ExeStart;
#pragma warning disable CA1416
#pragma warning disable IDE0060
namespace pelveRel
{
  internal static partial class Bf
  {
    /// <summary>
    /// vKDez 0 becomes 2 inside the conversion branch; equal currency codes skip that and return
    /// the amount unrounded.
    /// </summary>
    internal static decimal BetragUmrechnen(decimal vonBetrag, string vonWaehrung, string zuWaehrung = "", DateTime datum = new DateTime(), int vKDez = 0)
    {
      #region Param. Pruefung
      decimal tempRV = 0;
      // Exact, case-sensitive comparison: "eur" and "EUR" are treated as different and go through
      // the lookups.
      if (!(vonWaehrung == zuWaehrung))
      {
        tempRV = 0;

        if (vKDez == 0)
        {
          vKDez = 2;
        }

        // Same main-currency choice as in BetragMitKursUmrechnen: DDfimand for DSFINA, DDve
        // otherwise.
        string ds_hauptwaehrungsKuerzel =
          DDdspath._ds_Projekt == "DSFINA" ?
          DDfimand.FMWAEHRUNG : DDve._ve006Waehrungskuerzel;

        if (datum >= new DateTime(1999, 1, 1))
        {
          #region Berechnung mit Datum größer 31.12.1999
          if (vonWaehrung == ds_hauptwaehrungsKuerzel)
          // Wenn es sich bei der Umrechnung um den Waehrungskuerzel handelt
          // DS_Waehr. Als Bsp. FMWAEHRUNG, VE006
          {
            // The undated lookup comes first; its EwuWaehrung flag decides whether that record's
            // rate is used regardless of datum.
            var dtaWrng = DDRwaeh.GetWaehrungFeld(waehrung: zuWaehrung, date: null);

            if (!string.IsNullOrWhiteSpace(dtaWrng.Bezeichnung))
            {
              // Irgendwann mal gefunden
              bool retIpfd = dtaWrng.EwuWaehrung is not 0;

              if (retIpfd)
              {
                // Example: 100 out of the main currency at Kurs 1.2, Einheit 1 gives 120.00.
                tempRV = Math.Round(vonBetrag * dtaWrng.Kurs / dtaWrng.Einheit, vKDez, MidpointRounding.AwayFromZero);
              }
              else
              {
                // Without the flag, the rate for datum is fetched; if that record also has no
                // Bezeichnung, the result stays 0.
                dtaWrng = DDRwaeh.GetWaehrungFeld(waehrung: zuWaehrung, date: datum);
                if (!string.IsNullOrWhiteSpace(dtaWrng.Bezeichnung))
                {
                  tempRV = Math.Round(vonBetrag * dtaWrng.Kurs / dtaWrng.Einheit, vKDez, MidpointRounding.AwayFromZero);
                }
              }
            }
          }
          else if (zuWaehrung == ds_hauptwaehrungsKuerzel)
          {
            var kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: vonWaehrung, date: null);

            if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
            {
              // irgendwan mal gefunden
              bool retIpfd = kowaehResultInal.EwuWaehrung is not 0;

              if (retIpfd)
              {
                // Into the main currency the rate is inverted: 120 at Kurs 1.2, Einheit 1 gives
                // 100.00.
                tempRV = (Math.Round((vonBetrag / kowaehResultInal.Kurs * kowaehResultInal.Einheit), (vKDez), MidpointRounding.AwayFromZero));
              }
              else
              {
                kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: vonWaehrung, date: datum);

                if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
                {
                  tempRV = Math.Round(vonBetrag / kowaehResultInal.Kurs * kowaehResultInal.Einheit, vKDez, MidpointRounding.AwayFromZero);
                }
              }
            }
          }
          else
          {
            // Neither side is the main currency, so the source is first converted into the main
            // currency.
            var kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: vonWaehrung, date: null);

            if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
            {
              // irgendwan mal gefunden

              bool retIpfd = kowaehResultInal.EwuWaehrung is not 0;

              if (retIpfd)
              {
                // Kept to vKDez+1 places because the value feeds a second conversion.
                tempRV = Math.Round(vonBetrag / kowaehResultInal.Kurs * kowaehResultInal.Einheit, vKDez + 1, MidpointRounding.AwayFromZero);
              }
              else
              {
                kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: vonWaehrung, date: datum);

                if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
                {
                  tempRV = Math.Round(vonBetrag / kowaehResultInal.Kurs * kowaehResultInal.Einheit, vKDez + 1, MidpointRounding.AwayFromZero);
                }
              }

              // ausgangswaehrung wird ausgelesen
              var convInWaehr = DDRwaeh.GetWaehrungFeld(waehrung: zuWaehrung, date: null);

              // If the target is never found, tempRV keeps the intermediate main-currency amount
              // at vKDez+1 places.
              if (!string.IsNullOrWhiteSpace(convInWaehr.Bezeichnung))
              {
                // Irgendwan mal gefunden

                bool converIpfd = convInWaehr.EwuWaehrung is not 0;

                if (converIpfd)
                {
                  // Example: 100 at source Kurs 2, Einheit 1 gives 50.000 in the main currency;
                  // target Kurs 1.2, Einheit 1 then yields 60.00.
                  tempRV = Math.Round(tempRV * convInWaehr.Kurs / convInWaehr.Einheit, vKDez, MidpointRounding.AwayFromZero);
                }
                else
                {
                  convInWaehr = DDRwaeh.GetWaehrungFeld(waehrung: zuWaehrung, date: datum);

                  if (!string.IsNullOrWhiteSpace(convInWaehr.Bezeichnung))
                  {
                    tempRV = Math.Round(tempRV * convInWaehr.Kurs / convInWaehr.Einheit, vKDez, MidpointRounding.AwayFromZero);
                  }
                }
              }
            }
          }

          #endregion
        }
        else
        {
          #region Berechnung VOR 31.12.1999
          // Before 1999 there is no EwuWaehrung fallback. Into EUR, the main currency's own record
          // is read undated; other targets are read for datum.
          if (vonWaehrung == ds_hauptwaehrungsKuerzel)
          {
            if (zuWaehrung == "EUR")
            {
              // The rate comes from the main currency's own record, not from an EUR record.
              var kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: ds_hauptwaehrungsKuerzel, date: null);

              if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
              {
                // Before 1999, an amount out of the main currency is multiplied by Einheit and
                // divided by Kurs, the reverse of the branches above.
                tempRV = Math.Round(vonBetrag * kowaehResultInal.Einheit / kowaehResultInal.Kurs, vKDez, MidpointRounding.AwayFromZero);
              }
            }
            else
            {
              var kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: zuWaehrung, date: datum);

              if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
              {
                tempRV = Math.Round(vonBetrag * kowaehResultInal.Einheit / kowaehResultInal.Kurs, vKDez, MidpointRounding.AwayFromZero);
              }
            }
          }
          else
          {
            if (zuWaehrung == ds_hauptwaehrungsKuerzel && zuWaehrung != "EUR")
            {
              var kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: vonWaehrung, date: datum);

              if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
              {
                // A source other than the main currency is multiplied by its Kurs and divided by
                // its Einheit, as read for datum.
                tempRV = Math.Round(vonBetrag * kowaehResultInal.Kurs / kowaehResultInal.Einheit, vKDez, MidpointRounding.AwayFromZero);
              }
            }
            else
            {
              var kowaehResultInal = DDRwaeh.GetWaehrungFeld(waehrung: vonWaehrung, date: datum);

              if (!string.IsNullOrWhiteSpace(kowaehResultInal.Bezeichnung))
              {
                tempRV = Math.Round(vonBetrag * kowaehResultInal.Kurs / kowaehResultInal.Einheit, vKDez, MidpointRounding.AwayFromZero);
              }
            }
          }
          #endregion
        }
      }
      else
      {
        // Equal codes return the amount as given, with no rounding.
        tempRV = vonBetrag;
      }
      return tempRV;

      #endregion
    }
  }
}
