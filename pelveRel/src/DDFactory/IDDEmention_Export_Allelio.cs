/*
 * Created from Bfedi. Its init takes an int id and returns DDretBool, and the two void members
 * take a file name, or a text together with a double.
 */
namespace pelveRel.DDFactory
{
    public interface IDDEmention_Export_Allelio
    {
        #region Methods

        DDretBool InitExportBeleg(int nBelId);

        void PDF_Bearbeiten(string fileName);

        void FehlerProtokollieren(string cXmlProt, double nSek);
        #endregion
    }
}
