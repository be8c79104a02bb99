/*
 * Created as Wiedervorlage+Geburt_Loeschen, with one void method that takes no arguments.
 */
namespace pelveRel.DDFactory
{
    public interface IDDGeburt_Loeschen
    {
        #region Methods

        void Loeschen();
        #endregion
    }
}
