using System;

using dnI18n;

namespace dnView.Converters
{
  [Serializable]
  public class ListCountDownConverter : BaseListCountDownConverter
  {
    /// <summary>
    /// Initialize a ListCountDownConverter for the given string array name
    /// </summary>
    public ListCountDownConverter(string pArrayName)
    {
      // The caption list is looked up once, by name, when the converter is constructed.
      ListValues = DDlistCap.GetListCap(pArrayName);
    }
  }
}
