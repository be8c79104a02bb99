/*
 * Created from BfEk. InitTerminInfo takes one position DataRow, TerminAenderungInformieren returns
 * a flag, and EmailErstellen returns a list of string triples.
 */
using System.Collections.Generic;
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDEk_VkTerminInfo
    {
        #region Methods

        bool InitTerminInfo(DataRow rowPos);

        bool TerminAenderungInformieren(bool antwortAufFrage707);

        List<(string, string, string)> EmailErstellen(bool lVerkaufBeaInfo);
        #endregion
    }
}
