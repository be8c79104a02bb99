/*
 * Created as SerienVerw+egbest_loeschen. It works on one DataRow with two flags and returns a
 * bool.
 */
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDEgbest_Loeschen
    {
        #region Methods

        bool Egbest_Loeschen(DataRow oRow, bool lLagerortEingabeErforderlich, bool lSammelabwicklung);
        #endregion
    }
}
