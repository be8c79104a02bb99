using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Extensions
{
    public static class TreeViewItemExtension
    {
        /// <summary>
        /// Gets depth of TreeViewItem
        /// </summary>
        /// <param name="item">Item to calculate its depth</param>
        /// <returns>Calculated depth of item</returns>
        public static int GetDepth(this TreeViewItem item)
        {
            TreeViewItem parent;
            // The loop body returns on its first pass, so it acts as a single if.
            while ((parent = GetTreeViewParent(item)) != null)
            {
                return parent.GetDepth() + 1;
            }

            return 0;
        }

        /// <summary>
        /// Gets parent of TreeViewItem
        /// </summary>
        /// <param name="item">TreeViewItem</param>
        /// <returns>Parent</returns>
        private static TreeViewItem GetTreeViewParent(TreeViewItem item)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(item);

            // Walks up the visual tree past container visuals; an item outside any TreeView
            // reaches a null parent, which ends the walk.
            while ((parent is TreeViewItem || parent is TreeView) == false && parent != null)
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            // Reaching the TreeView itself gives null, which ends the depth recursion.
            return parent as TreeViewItem;
        }
    }
}
