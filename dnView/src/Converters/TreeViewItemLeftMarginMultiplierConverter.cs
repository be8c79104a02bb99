/*
 * Indents a tree item by its depth, from GetDepth, times the step in the second value. A step of
 * 19 at depth 2 gives a left margin of 38. Anything that is not a TreeViewItem gets zero margin.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

using dnView.Extensions;

namespace dnView.Converters
{
  public class TreeViewItemLeftMarginMultiplierConverter : MultiConverterMarkupExtension<TreeViewItemLeftMarginMultiplierConverter>
  {
    public override object Convert(object[] pValues, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      var vTreeViewItem = pValues[0] as TreeViewItem;
      return vTreeViewItem is not null ? new Thickness((double)pValues[1] * vTreeViewItem.GetDepth(),0,0,0) : new Thickness(0);
    }
  }
}
