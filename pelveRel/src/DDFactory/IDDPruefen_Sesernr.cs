/*
 * Created as SerienVerw+pruefen_sesernr. It takes four ints and two strings and returns a
 * DDretDataTable.
 */
namespace pelveRel.DDFactory
{
    public interface IDDPruefen_Sesernr
    {
        #region Methods

        DDretDataTable Pruefen_SesernrInit(int xebmenge , int xarsernr , int xarchargen , string xebseriennr , int xaridnr , string xlager);
        #endregion
    }
}
