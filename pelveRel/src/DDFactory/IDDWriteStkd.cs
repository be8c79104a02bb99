/*
 * Extends IDDWriteStamm with fGetNextKdNummer. DDFactoryWriteStamm creates it from pelveRelStamm.
 */
namespace pelveRel.DDFactory
{
    public interface IDDWriteStkd : IDDWriteStamm
    {
        #region Methods
        
        DDretInt fGetNextKdNummer();
        #endregion
    }
}
