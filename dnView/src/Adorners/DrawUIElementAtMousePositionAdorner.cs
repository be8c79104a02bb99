/*
 * Paints a picture of an element at the mouse position over the adorned element. The constructor
 * turns the element to draw into a VisualBrush. OnRender reads the adorned element's size once,
 * converts the mouse's screen position from InputService into the adorned element's coordinates,
 * and fills a rectangle of that size whose top-left corner is at the pointer.
 */
using dnView.Services;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace dnView.Adorners
{
    public class DrawUIElementAtMousePositionAdorner : Adorner
    {
        public DrawUIElementAtMousePositionAdorner(UIElement adornedElement, UIElement uIElementToDraw) : base(adornedElement)
        {
            IsHitTestVisible = false;

            IsAdornedElementSizeSet = false;
            VisualBrushOfAdornedElement = CreateVisualBrushOfUIElement(uIElementToDraw);
        }

        /// <summary>
        /// Uses the adorned element as both the target and the picture that is drawn.
        /// </summary>
        public DrawUIElementAtMousePositionAdorner(UIElement adornedElement) : this(adornedElement, adornedElement)
        {
        }

        private VisualBrush VisualBrushOfAdornedElement { get; }

        /// <summary>
        /// Once set, the cached size is kept, so later resizing of the adorned element does not
        /// change the drawn rectangle.
        /// </summary>
        private bool IsAdornedElementSizeSet { get; set; }

        private Size AdornedElementSize { get; set; }

        private VisualBrush CreateVisualBrushOfUIElement(UIElement uIElement)
            => new VisualBrush(uIElement)
            {
                Stretch = Stretch.None,
                AlignmentX = AlignmentX.Left,
                AlignmentY = AlignmentY.Top
            };

        protected override void OnRender(DrawingContext drawingContext)
        {
            TrySetAdornedElementSize();

            Point mousePostionRelativeToAdornedElement = GetMousePostionRelativeToAdornedElement();
            // The rectangle is placed with its top-left corner at the pointer, e.g. a mouse at
            // (30, 12) with a size of 80 by 20 gives (30, 12, 80, 20).
            Rect rectangle = new Rect(mousePostionRelativeToAdornedElement, AdornedElementSize);

            drawingContext.DrawRectangle(VisualBrushOfAdornedElement, null, rectangle);
        }

        private void TrySetAdornedElementSize()
        {
            if (IsAdornedElementSizeSet == false)
            {
                AdornedElementSize = GetUIElementSize(AdornedElement);
                IsAdornedElementSizeSet = true;
            }
        }

        /// <summary>
        /// Only a Control supplies its RenderSize; any other UIElement yields an empty 0 by 0 size,
        /// so nothing visible is drawn for it.
        /// </summary>
        private Size GetUIElementSize(UIElement uIElement)
        {
            Size uIElementSize = new Size();
            
            if (IsUIElementControl(uIElement))
            {
                uIElementSize = GetSizeOfControl((Control)uIElement);
            }
            
            return uIElementSize;
        }

        private bool IsUIElementControl(UIElement uIElement) => uIElement is Control ? true : false;

        private Size GetSizeOfControl(Control control) => new Size(control.RenderSize.Width, control.RenderSize.Height);

        private Point GetMousePostionRelativeToAdornedElement() => AdornedElement.PointFromScreen(InputService.GetMouseScreenPosition());
    }
}
