/*
 * Declares delegate signatures for drag-over and drop handling between a drag source and a drop
 * target; only the drag-over one also receives a BorderAdorner.
 */
using zaldeTra;
using dnView.Adorners;
using dnView.Services;
using dnView.ViewModels;
using dnView.Views.UserControls;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Behaviors
{
    internal delegate void PreviewDragOverDelegate(FrameworkElement dragSource, FrameworkElement dropTarget,
        BorderAdorner borderAdorner);

    internal delegate void DropDelegate(FrameworkElement dragSource, FrameworkElement dropTarget);

    /// <summary>
    /// Has the same parameters as DropDelegate but is a separate delegate type.
    /// </summary>
    internal delegate void DropDelegateWithContainer(FrameworkElement dragSource, FrameworkElement dropTarget);
}
