/*
 * Reads price-key parameters and rounding rules from the shared tables VerkaufsPreise and
 * VerkaufsPreisRundungen. Vk_Par scans for the first row whose aapid, aapidkun, aapidavk or
 * aapidmit equals the given id. It returns a column value or that row's 1-based position, and the
 * generic overload only casts the result. Vk_par_pruefen tells whether a price key has a row, and
 * Vk_Par_Runden picks the rounding settings for a price key and currency by article type.
 */
#nullable enable
using System;
using System.Data;
using System.Linq;
using garraTro;
using static fenvoBex.Global;
using dr = System.Data.DataRow;

namespace pelveRel
{
  partial class Bf
  {
    internal static object? Vk_Par(byte abrufauftragId, string columnName, bool returnLaufendeNr = false)
    {
      object? retVal = null;

      // An unknown column name returns null without scanning the rows.
      if (VerkaufsPreise.Value.Columns.Contains(columnName))
      {
        foreach (dr row in VerkaufsPreise.Value.Rows)
        {
          if (((int)abrufauftragId).In(row.Field<int>("aapid"), row.Field<int>("aapidkun"), row.Field<int>("aapidavk"), row.Field<int>("aapidmit")))
          {
            // With returnLaufendeNr the row index plus one is returned, e.g. 3 for the third row,
            // instead of the column value.
            retVal = returnLaufendeNr ? VerkaufsPreise.Value.Rows.IndexOf(row) + 1 : row[columnName];
            break;
          }
        }
      }

      return retVal;
    }

    /// <summary>
    /// The object is cast to T as is, so T must match the stored type, or the row position's int
    /// when returnLaufendeNr is set.
    /// </summary>
    internal static T? Vk_Par<T>(byte abrufauftragId, string columnName, bool returnLaufendeNr = false) =>
      (T?)Vk_Par(abrufauftragId, columnName, returnLaufendeNr);


    /// <summary>
    /// Es wird gepüft ob die naapid einen Eintrag in verkaufspreis enthält
    /// bzw. ob der Verkaufspreis für diese Preiskennung ermittelt wird
    /// ansonsten werden nur die Einkaufspreise displiert
    /// </summary>
    internal static bool Vk_par_pruefen(int naapid) =>
      naapid is not 0 &&
      VerkaufsPreise.Value is not null &&
      VerkaufsPreise.Value.AsEnumerable().Any(x => x.Field<int>("aapid") == naapid);

    /// <summary>
    /// Runde die Preise abhängig vom Artikeltyp
    /// </summary>
    internal static GerundetePreise? Vk_Par_Runden(int aapId, string artikelTyp, string waehrungRunden)
    {
      // The currency matches ignoring case; SingleOrDefault throws if two rows share the price key
      // and currency.
      dr? rowRunden = VerkaufsPreisRundungen.Value?
        .Rows?
        .AsEnumerable()?
        .SingleOrDefault(row =>
          row.Field<int>("aupid") == aapId
          &&
          row.Field<string>("auwaehrung").Equals(waehrungRunden, StringComparison.OrdinalIgnoreCase));

      GerundetePreise? returnValue = null;

      if (rowRunden is not null)
      {
        // Types A, G and L select their own column set and any other type uses the e-columns;
        // ToUpper makes the type match case-insensitive.
        returnValue = artikelTyp.ToUpper() switch
        {
          "A" => new GerundetePreise(rowRunden.Field<byte>("auarta"), rowRunden.Field<int>("audeza"), rowRunden.Field<decimal>("auzahla"), rowRunden.Field<byte>("auricha")),
          "G" => new GerundetePreise(rowRunden.Field<byte>("auartg"), rowRunden.Field<int>("audezg"), rowRunden.Field<decimal>("auzahlg"), rowRunden.Field<byte>("aurichg")),
          "L" => new GerundetePreise(rowRunden.Field<byte>("auartl"), rowRunden.Field<int>("audezl"), rowRunden.Field<decimal>("auzahll"), rowRunden.Field<byte>("aurichl")),
          _ => new GerundetePreise(rowRunden.Field<byte>("auarte"), rowRunden.Field<int>("audeze"), rowRunden.Field<decimal>("auzahle"), rowRunden.Field<byte>("auriche")),
        };
      }

      return returnValue;
    }
  }
}
#nullable restore
