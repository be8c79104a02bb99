/*
 * Created as Bf+KassenPruefung, with one check that takes no arguments and reports through
 * DDretBool.
 */
namespace pelveRel.DDFactory
{
    public interface IDDKassenPruefung
    {
        #region Methods
        
        DDretBool WoechentlicherKassenAbschlussPruefen();

        #endregion
    }
}
