/*
 * Created as SerienVerw+pruefen_ob_im_lager. It takes a result table and a decimal quantity and
 * returns a bool.
 */
namespace pelveRel.DDFactory
{
    public interface IDDPruefen_Ob_Im_Lager
    {
        #region Methods

        bool Pruefen_Ob_Im_LagerInit(DDretDataTable pcCursor, decimal pnMengeDieImLagerVorhandenseinMuss);
        #endregion
    }
}
