/*
 * Created as Bf+Waeh_KursText. It builds a string from two strings, two decimals, an inversion
 * flag and an int.
 */
namespace pelveRel.DDFactory
{
    public interface IDDWaeh_KursText
    {
        #region Methods
        string GetKursText(string waeh, decimal kurs, decimal einh, string zuWaeh, bool invers, int decStellen);
        #endregion
    }
}
