/*
 * Created from DDRveforms. It reads the user and Firma settings for a form name, each as a
 * DDretString.
 */
namespace pelveRel.DDFactory
{
    public interface IDDReadVeForms
    {
        #region Methods
        
        DDretString fUserSettingsLesen(string cFormName);

        DDretString fFirmaSettingsLesen(string cFormName);
        #endregion
    }
}
