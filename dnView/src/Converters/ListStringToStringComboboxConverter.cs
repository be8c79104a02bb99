/*
 * Fills a combobox converter with the captions and matching keys of a named list; a blank name
 * skips loading both.
 */
using System;

using dnI18n;

namespace dnView.Converters
{
  [Serializable]
  public class ListStringToStringComboboxConverter : BaseListStringToStringConverter
  {
    public ListStringToStringComboboxConverter(string pArrayName)
    {
      if ( !string.IsNullOrWhiteSpace(pArrayName) )
      {
        ListValues = DDlistCap.GetListCap(pArrayName);
        ListValuesTabFeld = DDlistCap.ListStringKeysForListCaption[pArrayName];
      }      
    }
  }
}
