/*
 * A single method that takes no arguments and returns a DDretDataTable.
 */
namespace pelveRel.DDFactory
{
    public interface IFeiertag
    {
        #region Methods
        
        DDretDataTable GetFeiertage();
        #endregion
    }
}
