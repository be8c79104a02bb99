/*
 * A single select that takes a DDprimKey and returns a DDretInt. IDDReadStAr extends this
 * interface.
 */
namespace pelveRel.DDFactory
{
    public interface IDDReadAel
    {
        #region Methods

        DDretInt fStArSelectAndSetHauptTab(DDprimKey oPrimKey);
        #endregion
    }
}
