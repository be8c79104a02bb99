/*
 * Holds the context of a permission check. fKennwortInit stores its parameters in fields and
 * returns DDve.GetKeyBool for the permission number. Protokollieren and Prot_Pruefen_Berechtigung
 * then read those fields, so Init has to run first. Protokollieren passes the document values and
 * the workstation to fkennwort_protokoll. Prot_Pruefen_Berechtigung writes a pruef_prot entry
 * under bf.kennwort with the permission number, both hints, the workstation and the outcome.
 */
using pelveRel.DDFactory;
using ExeStart;

namespace pelveRel
{
  partial class Bf
  {
    internal sealed partial class fKennwort : IDDfKennwort
    {
      private const string _funk = "bf.kennwort";
      private int _berechtigung;
      private string _hinweis1;
      private string _hinweis2;
      private bool _pruefen;
      private int _pfkdnummer;
      private string _pfBelTyp;
      private int _pfbelnr;
      private int _pfidnr;
      private int _pfposnr;
      private int _pfprotnr;
      private object _pfval1;
      private object _pfval2;
      private bool _belegBezogen;
      private bool _ohneVal;
      private string _uBelTyp;
      private int _uBelNr;

      /// <summary>
      /// Only berechtigung affects the return value; the rest is kept in fields for the later
      /// calls.
      /// </summary>
      public bool fKennwortInit(int berechtigung,
        string hinweis1,
        string hinweis2,
        bool pruefen,
        int pfkdnummer,
        string pfBelTyp,
        int pfbelnr,
        int pfidnr,
        int pfposnr,
        int pfprotnr,
        object pfval1,
        object pfval2,
        bool belegBezogen,
        bool ohneVal,
        string uBelTyp,
        int uBelNr,
        bool ohneMeldung,
        bool kennwortTrotzFreigabeLogik)
      {
        _berechtigung = berechtigung;
        _hinweis1 = hinweis1;
        _hinweis2 = hinweis2;
        _pruefen = pruefen;
        _pfkdnummer = pfkdnummer;
        _pfBelTyp = pfBelTyp;
        _pfbelnr = pfbelnr;
        _pfidnr = pfidnr;
        _pfposnr = pfposnr;
        _pfprotnr = pfprotnr;
        _pfval1 = pfval1;
        _pfval2 = pfval2;
        _belegBezogen = belegBezogen;
        _ohneVal = ohneVal;
        _uBelTyp = uBelTyp;
        _uBelNr = uBelNr;
        return DDve.GetKeyBool(berechtigung);
      }

      public DDretBool Protokollieren() => fkennwort_protokoll(_berechtigung, DDdspath._dWorkStation, _pfkdnummer,
        _pfBelTyp, _pfbelnr, _pfidnr, _pfposnr, _pfprotnr, _pfval1, _pfval2);

      /// <summary>
      /// The outcome is recorded twice: as code "1" or "2" for the entry, and as JA or NEIN inside
      /// the text.
      /// </summary>
      public void Prot_Pruefen_Berechtigung(bool berechtigung) => pruef_prot(_funk,
        berechtigung ? "1" : "2",
        $"FunktionNr={_berechtigung.CharExp()}" +
        $";Hinweis1={_hinweis1.CharExp(false)}" +
        $";Hinweis2={_hinweis2.CharExp(false)}" +
        $";[{DDdspath._dWorkStation.TrimAll()}]Berechtigung={(berechtigung ? "JA" : "NEIN")}");
    }
  }
}
