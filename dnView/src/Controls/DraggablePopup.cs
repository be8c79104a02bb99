using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace dnView.Controls
{
    /// <summary>
    /// Draggable popup control.
    /// Based on:
    ///         https://www.codeproject.com/articles/647644/wpf-draggable-popup
    ///         http://stackoverflow.com/questions/4115200/how-to-make-wpf-popup-draggable
    /// </summary>
    public class DraggablePopup : Popup
    {
        /// <summary>
        /// A zero-sized Thumb is hidden inside the popup and moves the popup when it is dragged.
        /// </summary>
        public DraggablePopup()
        {
            var thumb = new Thumb { Width = 0, Height = 0 };

            // Combine thumb with the content of the popup
            Initialized += (sender, e) =>
            {
                // A child that is already a Grid receives the thumb directly, behind its other
                // children.
                if (sender is Popup popup && !IsPopupContentGrid(popup))
                {
                    CombinePopupContentWithThumb(popup, thumb);
                }
                else if (sender is Popup gridPopup)
                {
                    ((Grid)gridPopup.Child).Children.Insert(0, thumb);
                }
            };

            // Enable moving the popup
            MouseDown += (sender, mouseButtonEventArgs) =>
            {
                // Mouse presses are forwarded to the thumb, so a drag can start anywhere on the
                // popup.
                thumb.RaiseEvent(mouseButtonEventArgs);
            };

            thumb.DragDelta += (sender, dragDeltaEventArgs) =>
            {
                HorizontalOffset += dragDeltaEventArgs.HorizontalChange;
                VerticalOffset += dragDeltaEventArgs.VerticalChange;
            };
        }

        private bool IsPopupContentGrid(Popup popup) => popup.Child is Grid;

        private void CombinePopupContentWithThumb(Popup popup, Thumb thumb)
        {
            UIElement child = popup.Child;
            var grid = new Grid();
            // The child must be detached from the popup before it can be added to the grid.
            popup.Child = grid;
            // The thumb is added first, so the content is drawn above it.
            grid.Children.Add(thumb);
            grid.Children.Add(child);
        }
    }
}
