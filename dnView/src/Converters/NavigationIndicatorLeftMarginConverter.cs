/*
 * Computes the left margin of a navigation indicator from three bound values: the
 * NavigationIconItem, an indicator width and a base margin. The base margin's left side is widened
 * by the width times the item's nesting depth. The depth is found by walking up the visual tree
 * and counting NavigationIconItem ancestors.
 */
using dnView.Controls;
using dnView.Extensions;
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Converters
{
    internal sealed class NavigationIndicatorLeftMarginConverter : MultiConverterMarkupExtension<NavigationIndicatorLeftMarginConverter>
    {
        public override object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            double indicatorWidth = default;
            Thickness indicatorMarging = default;

            Thickness returnValue = new Thickness(0);
            // Any other count or type of values gives a zero margin.
            if (values.Count() == 3)
            {
                if (values[0] is NavigationIconItem container
                    && values[1] is double value1
                    && values[2] is Thickness value2)
                {
                    indicatorWidth = value1;
                    indicatorMarging = value2;

                    // Thickness is a struct, so changing Left edits this copy and not the bound
                    // margin.
                    returnValue = indicatorMarging;

                    // The left margin grows by one indicator width per level of nesting. For
                    // example, a width of 12 at depth 2 adds 24.
                    var depth = indicatorWidth * GetDepth(container);
                    if(depth != 0)
                    {
                        returnValue.Left += depth;
                    }
                }
            }


            return returnValue;
        }
        private int GetDepth(NavigationIconItem nav)
        {
            NavigationIconItem parent;
            // The loop body returns at once, so it acts as a single test, and each
            // NavigationIconItem ancestor adds one level.
            while ((parent = GetNavigationParent(nav)) != null)
            {
                return GetDepth(parent) + 1;
            }

            return 0;
        }

        private NavigationIconItem GetNavigationParent(dnView.Controls.NavigationIconItem item)
        {
            var parent = VisualTreeHelper.GetParent(item);

            // The walk stops at a UserControl or Window, so items beyond that boundary are not
            // counted. An item with no such ancestor has depth 0.
            while (!(parent is NavigationIconItem) 
                   && !(parent is UserControl)
                   && !(parent is Window)
                   && parent != null)
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as NavigationIconItem;
        }
    }
}
