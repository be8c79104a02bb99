/*
 * The base of IDDReadStKd. It has a main-table select by DDprimKey and a select of further tables
 * by name, both returning DDretInt, plus a string property.
 */
namespace pelveRel.DDFactory
{
    public interface IDDReadStamm
    {
        #region Properties
        
        string ecHashTags { get; set; }

        #endregion

        #region Methods
        
        DDretInt fStammSelectAndSetHauptTab(DDprimKey oPrimKey);
        DDretInt fStammSelectAndSetWeitereTab(params string[] acTabName);
        #endregion
    }
}
