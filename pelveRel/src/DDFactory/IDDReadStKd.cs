using System.Data;

namespace pelveRel.DDFactory
{
    /// <summary>
    /// Customer read session that holds one DataTable per related customer and address table. It is
    /// created from the pelveRelStamm assembly.
    /// </summary>
    public interface IDDReadStKd : IDDReadStamm
    {
        #region Properties

        DataTable eTabKunden { get; set; }

        DataTable eTabKundenka { get; set; }

        DataTable eTabKunden2 { get; set; }

        DataTable eTabKundenan { get; set; }

        DataTable eTabKundssp { get; set; }

        DataTable eTabKundaut { get; set; }

        DataTable eTabAdressen { get; set; }

        DataTable eTabAdresspa { get; set; }

        DataTable eTabAdressb { get; set; }

        DataTable eTabVebild { get; set; }
        #endregion
    }
}
