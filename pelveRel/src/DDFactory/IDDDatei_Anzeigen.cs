/*
 * Its single method takes a file name, a flag and a string, and returns a DDretString.
 */
namespace pelveRel.DDFactory
{
    public interface IDDDatei_Anzeigen
    {
        #region Methods

        DDretString GetProgramm(string dateiName, bool lesenProgramm, string erweiterungOhnePruefung);
        #endregion
    }
}
