/*
 * Created from BfEk. It takes a whole DataTable and a flag and returns a list of string triples.
 */
using System.Collections.Generic;

namespace pelveRel.DDFactory
{
    public interface IDDEk_VkTerminInfo_Konsolidiert
    {
        #region Methods

        List<(string, string, string)> TerminAenderungInformieren(System.Data.DataTable dtTermInfo, bool lMeldungFrage);
 
        #endregion
    }
}
