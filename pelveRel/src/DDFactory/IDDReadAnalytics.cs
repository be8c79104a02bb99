/*
 * The analytics classes from DDFactoryReadSelect.CreateAnalytic. FilterWert is settable, and the
 * method returns an array of result tables.
 */
namespace pelveRel.DDFactory
{
    public interface IDDReadAnalytics
    {
        string FilterWert { get; set; }

        #region Methods

        DDretDataTable[] fGetAnalyticReads();

        #endregion
    }
}
