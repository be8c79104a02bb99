/*
 * Created as Bf+Get_Termin. It derives a DateTime from a date, a day count, a mode and two
 * strings.
 */
using System;

namespace pelveRel.DDFactory
{
    public interface IDDGet_Termin
    {
        #region Methods

        DateTime RestDatum(DateTime datum, int tage, int art, string landKz, string plz);
        #endregion
    }
}
