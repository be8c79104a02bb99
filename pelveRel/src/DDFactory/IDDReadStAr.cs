/*
 * Extends IDDReadAel with seventeen settable DataTable properties and adds no methods of its own.
 * The only select it inherits is fStArSelectAndSetHauptTab, which takes a DDprimKey.
 */
using System.Data;

namespace pelveRel.DDFactory
{
    public interface IDDReadStAr : IDDReadAel
    {
        #region Properties

        DataTable eTabAel { get; set; }

        DataTable eTabAelek { get; set; }

        DataTable eTabAelpwah { get; set; }

        DataTable eTabAekpprs { get; set; }

        DataTable eTabAellief { get; set; }

        DataTable eTabKomarker { get; set; }

        DataTable eTabKosvk { get; set; }

        DataTable eTabKokatar { get; set; }

        DataTable eTabKokatael { get; set; }

        DataTable eTabKokatael3 { get; set; }

        DataTable eTabKatppar { get; set; }

        DataTable eTabAellager { get; set; }

        DataTable eTabAellago { get; set; }

        DataTable eTabAelsprach { get; set; }

        DataTable eTabAelka { get; set; }

        DataTable eTabAelka2 { get; set; }

        DataTable eTabAelka3 { get; set; }

        #endregion
    }
}
