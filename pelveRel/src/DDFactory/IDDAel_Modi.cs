/*
 * Created by DDFactorySerienVerw as ael_modi; its single method maps an int to a decimal.
 */
namespace pelveRel.DDFactory
{
    public interface IDDAel_Modi
    {
        #region Methods

        decimal Ael_Modi(int nEbidnr);

        #endregion
    }
}
