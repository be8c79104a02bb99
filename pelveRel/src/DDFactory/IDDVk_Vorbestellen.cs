/*
 * Created from BfAbw+Vk_Vorbestellen. Both the init and the processing call take cBelegNr, nBelId
 * and lAusAutomatik, returning DDretString and DDretInt respectively. Errors are logged with a
 * code and a text.
 */
namespace pelveRel.DDFactory
{
    public interface IDDVk_Vorbestellen
    {
        #region Methods

        DDretString InitVorbestellen(int nBelId, string cBelegNr, int nPosNr, bool lAusAutomatik, bool lOhneSperrMeldung);

        DDretInt Vorbestellung_Bearbeiten(string cBelegNr, int nBelId, bool lAusAutomatik);
        void FehlerProtokollieren(string fehlerCode, string cText);
        #endregion
    }
}
