/*
 * Converts an amount from one currency to another, using either a caller-supplied rate (kurs per
 * einh units) or, when both are 0, the table-driven BetragUmrechnen. The main currency comes from
 * DDfimand when the project is DSFINA and from DDve otherwise, and the placeholder XXXX, bare or
 * quoted, stands for it. For dates from 1999 on, the branches separate conversions into the main
 * currency, out of it, and between two other currencies. For EUR mandants before 1 March 2002,
 * they route through the stored national and old currency rates. Dates before 1999 use a simpler
 * set of cases, and results round half away from zero to vkDez places.
 */
#nullable enable
using System;
using garraTro;
using ExeStart;

namespace pelveRel
{
  internal static partial class Bf
  {
    /// <summary>
    /// Every parameter has a default, so callers pass only what they need. The result is 0 when no
    /// branch matches.
    /// </summary>
    public static decimal BetragMitKursUmrechnen(decimal vonBetrag = 0m,
      string vonWaeh = "",
      string zuWaeh = "",
      DateTime datum = new(),
      decimal kurs = 0m,
      decimal einh = 0m,
      int vkDez = 0)
    {
      // Stays 0 for combinations that reach no assignment, e.g. a main-currency source with einh 0
      // on or after the changeover date.
      decimal retVal = default;

      // 0 means "not given"; two decimal places then apply to every rounding below.
      if (vkDez is 0)
      {
        vkDez = 2;
      }

      //Mandantenwährung bzw. Standardwährung feststellen
      string ds_hauptwaehrungsKuerzel = DDdspath._ds_Projekt is "DSFINA" ? DDfimand.FMWAEHRUNG : DDve._ve006Waehrungskuerzel;

      // Both the bare and the single-quoted form of the placeholder are accepted.
      if (vonWaeh == "XXXX" || vonWaeh == "'XXXX'")
      {
        vonWaeh = ds_hauptwaehrungsKuerzel;
      }
     
      // EU Währung
      const int eu_kurs = 1;
      // Used only in the pre-1999 conversion into EUR.
      const int eu_einh = 2;

      //ist die datum größer oder gleich 1999 
      //Der der Umrechnung wird vom Datum der Rechnung abhängig gemacht
      if (datum >= new DateTime(1999, 1, 1) )
      {
        //Datum für den neuen Euro der 1.3.2002
        var zweiteUmstellungsDatum = new DateTime(2002, 3, 1);

        // The comparison ignores case and surrounding spaces; identical currencies return the
        // amount unrounded.
        if (vonWaeh.EqualsUpperTrimmed(zuWaeh))
        {
          retVal = vonBetrag;
        }
        else if (kurs is 0 && einh is 0)
        {
          //Berechnung der Beträge
          retVal = BetragUmrechnen(vonBetrag, vonWaeh, zuWaeh, datum, vkDez);
        }
        else if (vonWaeh.EqualsUpperTrimmed(ds_hauptwaehrungsKuerzel))
        {
          // From 1 March 2002 the caller's rate applies directly. Before that, an EUR mandant
          // converting into the national or old currency uses the stored rate pair instead of
          // kurs/einh.
          if (datum >= zweiteUmstellungsDatum)
          {
            if (einh is not 0)
            {
              // Out of the main currency the amount is multiplied by kurs and divided by einh: 100
              // at kurs 1.5, einh 1, vkDez 2 gives 150.00.
              retVal = Math.Round(vonBetrag * kurs / einh, vkDez, MidpointRounding.AwayFromZero);
            }
          }
          else if (zuWaeh.EqualsUpperTrimmed(DDfimand.FMWAEHLAND) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
          {
            // Uses the stored national-currency rate pair; the caller's kurs and einh are ignored
            // here.
            retVal = Math.Round(vonBetrag * Convert.ToDecimal(DDwaeh._gcLandKurs_EuKurs) / Convert.ToDecimal(DDwaeh._gcLandKurs_EuEinh), vkDez, MidpointRounding.AwayFromZero);
          }
          else if (zuWaeh.EqualsUpperTrimmed(DDfimand.FMALTWAEH) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
          {
            retVal = Math.Round(vonBetrag * Convert.ToDecimal(DDwaeh._gcAltKurs_EuKurs) / Convert.ToDecimal(DDwaeh._gcAltKurs_EuEinh), vkDez, MidpointRounding.AwayFromZero);
          }
          else if (einh is not 0)
          {
            retVal = Math.Round(vonBetrag * kurs / einh, vkDez, MidpointRounding.AwayFromZero);
          }
        }
        else if (zuWaeh.EqualsUpperTrimmed(ds_hauptwaehrungsKuerzel))
        {
          if (datum >= zweiteUmstellungsDatum)
          {
            // Into the main currency the direction reverses, dividing by kurs and multiplying by
            // einh: 150 at kurs 1.5, einh 1 gives 100.00.
            retVal = Math.Round(vonBetrag / kurs * einh, vkDez, MidpointRounding.AwayFromZero);
          }
          else if (vonWaeh.EqualsUpperTrimmed(DDfimand.FMWAEHLAND) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
          {
            retVal = Math.Round(vonBetrag / Convert.ToDecimal(DDwaeh._gcLandKurs_EuKurs) * Convert.ToDecimal(DDwaeh._gcLandKurs_EuEinh), vkDez, MidpointRounding.AwayFromZero);
          }
          else if (vonWaeh.EqualsUpperTrimmed(DDfimand.FMALTWAEH) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
          {
            retVal = Math.Round(vonBetrag / Convert.ToDecimal(DDwaeh._gcAltKurs_EuKurs) * Convert.ToDecimal(DDwaeh._gcAltKurs_EuEinh), vkDez, MidpointRounding.AwayFromZero);
          }
          else
          {
            retVal = Math.Round(vonBetrag / kurs * einh, vkDez, MidpointRounding.AwayFromZero);
          }
        }
        else if (vonWaeh.EqualsUpperTrimmed(DDfimand.FMWAEHLAND) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
        {
          if (einh is not 0)
          {
            // Two steps when neither side is the main currency. The source first goes into the
            // main currency at the stored rate, kept to vkDez+1 places so the second rounding
            // loses less. Then the caller's rate takes it to the target. E.g. 200 at a stored 2
            // per 1 gives 100.000, then kurs 1.2, einh 1 gives 120.00.
            retVal = Math.Round(vonBetrag / Convert.ToDecimal(DDwaeh._gcLandKurs_EuKurs) * Convert.ToDecimal(DDwaeh._gcLandKurs_EuEinh), vkDez + 1, MidpointRounding.AwayFromZero);
            retVal = Math.Round(retVal * kurs / einh, vkDez, MidpointRounding.AwayFromZero);
          }
        }
        else if (zuWaeh.EqualsUpperTrimmed(DDfimand.FMWAEHLAND) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
        {
          // Reverse order: the caller's rate brings the source into the main currency, then the
          // stored national rate takes it to the target.
          retVal = Math.Round(vonBetrag / kurs * einh, vkDez + 1, MidpointRounding.AwayFromZero);
          retVal = Math.Round(retVal * Convert.ToDecimal(DDwaeh._gcLandKurs_EuKurs) / Convert.ToDecimal(DDwaeh._gcLandKurs_EuEinh), vkDez, MidpointRounding.AwayFromZero);
        }
        else if (vonWaeh.EqualsUpperTrimmed(DDfimand.FMALTWAEH) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
        {
          if (einh is not 0)
          {
            // Same two-step scheme as the national-currency branch, with the old-currency rate
            // pair for the first step.
            retVal = Math.Round(vonBetrag / Convert.ToDecimal(DDwaeh._gcAltKurs_EuKurs) * Convert.ToDecimal(DDwaeh._gcAltKurs_EuEinh), vkDez + 1, MidpointRounding.AwayFromZero);
            // einh is checked as a guard; the second step uses the given kurs/einh rate.
            retVal = Math.Round(retVal * kurs / einh, vkDez, MidpointRounding.AwayFromZero);
          }
        }
        else if (zuWaeh.EqualsUpperTrimmed(DDfimand.FMALTWAEH) && ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
        {
          // Mirror of the step above: the caller's rate first, then the stored old-currency rate
          // into the target.
          retVal = Math.Round(vonBetrag / kurs * einh, vkDez + 1, MidpointRounding.AwayFromZero);
          retVal = Math.Round(retVal * Convert.ToDecimal(DDwaeh._gcAltKurs_EuKurs) / Convert.ToDecimal(DDwaeh._gcAltKurs_EuEinh), vkDez, MidpointRounding.AwayFromZero);
        }
      }
      else
      {
        //Vorgängiger Verlauf Divid die der Berechnung
        if (vonWaeh.EqualsUpperTrimmed(zuWaeh))
        {
          retVal = vonBetrag;
        }
        else if (zuWaeh.EqualsUpperTrimmed("EUR"))
        {
          // Before 1999 only three cases count: EUR as target, EUR as source, or a direct rate.
          // The main currency matters only inside the EUR branch.
          if (einh is not 0)
          {
            // The caller's rate is applied first and kept to vkDez+1 places before the fixed EU
            // factors are applied.
            retVal = Math.Round(vonBetrag * kurs / einh, vkDez + 1, MidpointRounding.AwayFromZero);

            if (ds_hauptwaehrungsKuerzel.EqualsUpperTrimmed("EUR"))
            {
              retVal = Math.Round(retVal / eu_kurs * eu_einh, vkDez, MidpointRounding.AwayFromZero);
            }
            else
            {
              retVal = Math.Round(retVal / eu_kurs * eu_einh, vkDez, MidpointRounding.AwayFromZero);
            }
          }
        }
        else if (vonWaeh.EqualsUpperTrimmed("EUR"))
        {
          // Out of EUR the caller's rate is inverted, dividing by kurs and multiplying by einh.
          retVal = Math.Round(vonBetrag / kurs * einh, vkDez, MidpointRounding.AwayFromZero);
        }
        else if (einh is not 0)
        {
          retVal = Math.Round(vonBetrag * kurs / einh, vkDez, MidpointRounding.AwayFromZero);
        }
      }
      return retVal;
    }
  }
}
#nullable restore
