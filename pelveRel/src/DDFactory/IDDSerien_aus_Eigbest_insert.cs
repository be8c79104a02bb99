/*
 * A single method that takes five ints and two strings and returns a bool.
 */
namespace pelveRel.DDFactory
{
    public interface IDDSerien_aus_Eigbest_insert
    {
        #region Methods

        bool Serien_aus_Eigbest_uebernehmen_insertInit(int xarchargen, int xebmenge, string xebseriennr, int xebidnr, int xebbelnr, int xebsatzid, string eblager);
        #endregion
    }
}
