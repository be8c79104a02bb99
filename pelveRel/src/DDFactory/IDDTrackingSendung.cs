/*
 * Created as Bf+TrackingSendung. Its init takes one DataRow, and Get_UrlText returns a
 * DDretString.
 */
namespace pelveRel.DDFactory
{
    public interface IDDTrackingSendung
    {
        #region Methods
        
         void InitTracking(System.Data.DataRow rowUps);

        DDretString Get_UrlText();
        #endregion
    }
}
