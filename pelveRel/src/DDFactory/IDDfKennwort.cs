/*
 * Created as Bf+fkennwort. fKennwortInit takes eighteen arguments, two of them dynamic, and
 * returns a bool. The Prot_Pruefen members record permission and password results, and
 * Protokollieren reports through DDretBool.
 */
namespace pelveRel.DDFactory
{
    public interface IDDfKennwort
    {
        #region Methods

        bool fKennwortInit(int nBerechtigung, string cHinweis1, string cHinweis2, bool lPruefen, int npfkdnummer, string cpfBelTyp, int npfbelnr, int npfidnr, int npfposnr, int npfprotnr, dynamic cpfval1, dynamic cpfval2, bool lBelegBezogen, bool lOhneVal, string cUBelTyp, int nUBelNr, bool lOhneMeldung, bool lKennwortTrotzFreigabeLogik);
        void Prot_Pruefen_Berechtigung(bool lBerechtigung);

        void Prot_Pruefen_Kennwort(bool lKennwort_Ok);

        DDretBool Protokollieren();

        bool Berechtigung_Definiert();
        bool Pruefe_Eingabe_Erforderlich();
        #endregion

    }
}
