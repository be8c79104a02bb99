/*
 * Loads the captions of a named list when a name is given; with no name, nothing is loaded.
 */
using System;

using dnI18n;

namespace dnView.Converters
{
  [Serializable]
  public class ListZeroIndexConverter : BaseListZeroIndexConverter
  {
    public ListZeroIndexConverter(string pArrayName = null)
    {
      if ( !string.IsNullOrWhiteSpace(pArrayName) )
      {
        ListValues = DDlistCap.GetListCap(pArrayName);
      }
    }
  }
}
