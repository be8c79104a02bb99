/*
 * Builds a new Card from a DataRow and the column settings bound alongside it. Each setting names
 * a column and a content slot, and the row's value in that column is copied into the matching Card
 * property. Settings with any other slot type are ignored. If either bound value is missing or has
 * the wrong type, UnsetValue is returned so the binding falls back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using dnView.Controls;
using dnView.Extensions;

using solvaFen.Enums;

using DNVIEW_MODEL = solvaFen.Models;

namespace dnView.Converters
{
  /// <summary>
  /// MultiConverter für das Binden von Table-Column-Einstellungen an eine ViewControls (Card)
  /// </summary>
  [ValueConversion(typeof(DataRow), typeof(Card))]
  public class DataRowToCardConverter : MultiConverterMarkupExtension<DataRowToCardConverter>
  {
    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      if (pValues[0] is DataRow vRow && pValues[1] is IEnumerable<DNVIEW_MODEL.TableColumnModel> vCardList)
      {
        var vCard = new Card();

        // Settings are applied in list order, so when two columns map to the same slot the later
        // one wins. The `as string` cast yields null for DBNull or for non-string cells.
        foreach (DNVIEW_MODEL.TableColumnModel vCheckModel in vCardList)
        {
          switch (vCheckModel.CardContentType)
          {
            case  CardContentTypeCode.DictCard_Titel:
              vCard.Caption = vRow[vCheckModel.Name] as string;
              break;
            case CardContentTypeCode.DictCard_Subtitle:
              vCard.Subtitle = vRow[vCheckModel.Name] as string;
              break;
            case CardContentTypeCode.DictCard_Description:
              vCard.Description = vRow[vCheckModel.Name] as string;
              break;
            case CardContentTypeCode.DictCard_Description2:
              vCard.Description2 = vRow[vCheckModel.Name] as string;
              break;
            case CardContentTypeCode.DictCard_Image:
              vCard.Image = vRow[vCheckModel.Name];
              break;
            default:
              break;
          }
        }
        return vCard;
      }
      return DependencyProperty.UnsetValue;
    }
  }
}
