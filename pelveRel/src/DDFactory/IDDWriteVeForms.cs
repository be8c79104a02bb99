/*
 * The write counterpart of IDDReadVeForms, created from DDWveforms. It saves the user and Firma
 * settings for a form name as XML strings.
 */
namespace pelveRel.DDFactory
{
    public interface IDDWriteVeForms
    {
        #region Methods

        DDretBool fXmlUserSettingsSpeichern(string cFormName, string cXmlSettings);

        DDretBool fXmlFirmaSettingsSpeichern(string cFormName, string cXmlSettings);
        #endregion
    }
}
