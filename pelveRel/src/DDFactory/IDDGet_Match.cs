/*
 * Created as SerienVerw+get_match. It takes two string lists and returns an int.
 */
using System.Collections.Generic;

namespace pelveRel.DDFactory
{
    public interface IDDGet_Match
    {
        #region Methods
        int Get_MatchInit(List<string> cSuchList, List<string> cSuchWert);

        #endregion
    }
}
