/*
 * Draws a border over an adorned element without taking part in hit tests. The constructor builds
 * a Border around a hidden, stretched Button and wraps that Border in a VisualBrush once. Each
 * OnRender then sizes the Border to the adorned element's current ActualWidth and ActualHeight and
 * paints the brush into a rectangle of that size at the element's top-left corner.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace dnView.Adorners
{
    internal class BorderAdorner : Adorner
    {
        internal BorderAdorner(FrameworkElement frameworkElement, Thickness borderThickness, Brush borderBrush)
            : base(frameworkElement)
        {
            // Keeps the adorner from catching mouse input, so clicks still reach the adorned
            // element beneath it.
            IsHitTestVisible = false;

            BorderContent = CreateBorderContent();
            Border = CreateBorder(BorderContent, borderThickness, borderBrush);
            VisualBrushOfBorder = CreateVisualBrushOfBorder(Border);
        }

        internal Border Border { get; }

        private UIElement BorderContent { get; }

        private VisualBrush VisualBrushOfBorder { get; }

        private UIElement CreateBorderContent()
        {
            // The Button exists only as stretched content for the Border; Hidden keeps it in
            // layout while it draws nothing, and it ignores hit tests as well.
            Button content = new Button();
            content.Visibility = Visibility.Hidden;
            content.IsHitTestVisible = false;
            content.HorizontalAlignment = HorizontalAlignment.Stretch;
            content.VerticalAlignment = VerticalAlignment.Stretch;

            return content;
        }

        private Border CreateBorder(UIElement borderContent, Thickness borderThickness, Brush borderBrush)
        {
            Border border = new Border();
            border.Child = borderContent;
            border.BorderThickness = borderThickness;
            border.BorderBrush = borderBrush;

            return border;
        }

        private VisualBrush CreateVisualBrushOfBorder(Border border)
        {
            VisualBrush visualBrush = new VisualBrush(border);
            visualBrush.Stretch = Stretch.None;
            visualBrush.AlignmentX = AlignmentX.Left;
            // With Stretch None the brush draws the Border at its own size rather than scaling it
            // to the rectangle.
            visualBrush.AlignmentY = AlignmentY.Bottom;

            return visualBrush;
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            // Copying the size on every render makes the border follow the adorned element when it
            // resizes, e.g. an element of 120 by 40 gives a 120 by 40 Border and the rectangle (0,
            // 0, 120, 40).
            CopyActualSize(Border, (FrameworkElement)AdornedElement);
            Rect drawingRectangle = CreateDrawingRectangleFromBorder(Border);

            drawingContext.DrawRectangle(VisualBrushOfBorder, null, drawingRectangle);
        }

        private void CopyActualSize(FrameworkElement targetFrameworkElementOne, FrameworkElement sourceFrameworkElement)
        {
            targetFrameworkElementOne.Width = sourceFrameworkElement.ActualWidth;
            targetFrameworkElementOne.Height = sourceFrameworkElement.ActualHeight;
        }

        /// <summary>
        /// The rectangle starts at 0,0 in the adorner's coordinates, which coincide with the
        /// adorned element's top-left corner.
        /// </summary>
        private Rect CreateDrawingRectangleFromBorder(Border border)
        {
            return new Rect()
            {
                Width = border.Width,
                Height = border.Height
            };
        }
    }
}
