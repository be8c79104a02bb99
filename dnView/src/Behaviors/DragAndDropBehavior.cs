/*
 * Makes a FrameworkElement both a drag source and a drop target. A left-button press starts a Move
 * drag carrying the pressed element and adds an adorner that draws it at the mouse. Drag enter and
 * leave add and remove a border adorner, and drag over calls an optional preview delegate. A drop
 * calls a drop delegate, clears the adorners and copies each control's Grid row, column and spans
 * back into the ControlModel with the same name. During feedback, the cursor near the top or
 * bottom tenth of the enclosing CaptionDetailView's ScrollViewer scrolls it by 50, throttled by a
 * timer.
 */
using dnView.Adorners;
using dnView.Services;
using dnView.Views.UserControls;
using solvaFen.Models;
using Microsoft.Xaml.Behaviors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using solvaFen;

namespace dnView.Behaviors
{
    internal class DragAndDropBehavior : Behavior<FrameworkElement>
    {
        /// <summary>
        /// These models get their Row, Column, RowSpan and ColumnSpan rewritten after each drop.
        /// Each is matched to a control in Container by name, ignoring case.
        /// </summary>
        private readonly IEnumerable<ControlModel> controlModels;

        /// <summary>
        /// Only one drop delegate runs: DropDelegate when it is set, otherwise
        /// DropDelegateWithContainer. Grid positions are written back only when both controlModels
        /// and container are non-null.
        /// </summary>
        internal DragAndDropBehavior(IEnumerable<ControlModel> controlModels, System.Windows.Input.Cursor defaultMouseCursor, DropDelegate dropDelegate = null, DropDelegateWithContainer dropDelegateWithContainer = null, IList<System.Windows.Controls.Control> container = null, PreviewDragOverDelegate previewDragOverDelegate = null)
        {
            this.controlModels = controlModels;
            DefaultMouseCursor = defaultMouseCursor;
            DropDelegate = dropDelegate;
            DropDelegateWithContainer = dropDelegateWithContainer;
            Container = container;
            InvalidDropAreaCursor = Cursors.No;
            CanScroll = true;
            // The interval is 50 ms, and each elapse sets CanScroll to true. AutoReset keeps its
            // default, so after the first Start the timer goes on reopening scrolling every 50 ms.
            ScrollDelayTimer = new Timer(50);
            ScrollDelayTimer.Elapsed += AllowDrop;
            PreviewDragOverDelegate = previewDragOverDelegate;
        }

        private DropDelegate DropDelegate { get; }
        private DropDelegateWithContainer DropDelegateWithContainer { get; }
        private PreviewDragOverDelegate PreviewDragOverDelegate { get; }
        private IList<System.Windows.Controls.Control> Container { get; }
        private Cursor DefaultMouseCursor { get; }
        private Cursor InvalidDropAreaCursor { get; }
        private AdornerLayer AdornerLayer { get; set; }
        private ScrollViewer ScrollViewContainer { get; set; }

        private DrawUIElementAtMousePositionAdorner DrawUIElementAtMousePositionAdorner { get; set; }
        private BorderAdorner BorderAdorner { get; set; }
        /// <summary>
        /// Every handler is gated on AllowDrop, which OnAttached sets to true and OnDetaching sets
        /// to false.
        /// </summary>
        private bool IsDragAndDropEnabled => AssociatedObject.AllowDrop;
        private Timer ScrollDelayTimer { get; }
        private bool CanScroll { get; set; }

        private enum ScrollDirection
        {
            Upwards,
            Downwards
        }

        private void AllowDrop(object sender, ElapsedEventArgs elapsedEventArguments) => CanScroll = true;

        protected override void OnAttached()
        {
            AssociatedObject.AllowDrop = true;
            // Both adorners are created once here and added to the layer again for each drag.
            DrawUIElementAtMousePositionAdorner = new DrawUIElementAtMousePositionAdorner(AssociatedObject);
            BorderAdorner = InitializeBorderAdorner(AssociatedObject);
            AddEventHandlersToAssociatedObject(AssociatedObject);
        }

        /// <summary>
        /// Creates a black border adorner that starts with zero thickness. It is later passed to
        /// the preview delegate during drag over.
        /// </summary>
        private BorderAdorner InitializeBorderAdorner(FrameworkElement frameworkElement)
        {
            Thickness thickness = new Thickness(0);
            BorderAdorner borderAdorner = new BorderAdorner(frameworkElement, thickness, Brushes.Black);

            return borderAdorner;
        }

        private void AddEventHandlersToAssociatedObject(UIElement associatedObject)
        {
            associatedObject.PreviewMouseDown += PreviewMouseDownHandler;
            associatedObject.PreviewMouseLeftButtonDown += PreviewMouseLeftButtonDownHandler;
            associatedObject.Drop += DropHandler;
            associatedObject.GiveFeedback += GiveFeedBackHandler;
            associatedObject.PreviewDragEnter += PreviewDragEnterHandler;
            associatedObject.PreviewDragOver += PreviewDragOverHandler;
            associatedObject.PreviewDragLeave += PreviewDragLeaveHandler;

            // For the AssociatedObject passed from OnAttached this always holds, so Loaded is
            // hooked to fetch the adorner layer and the scroll viewer.
            if (associatedObject is FrameworkElement frameworkElement)
            {
                frameworkElement.Loaded += AssociatedObjectLoadedHandler;
            }
        }

        /// <summary>
        /// Any press first clears adorners left on the element. Presses on a Placeholder carry on
        /// normally. All other presses are marked handled, so later handlers that skip handled
        /// events ignore them.
        /// </summary>
        private void PreviewMouseDownHandler(object sender, MouseButtonEventArgs mouseButtonEventArgs)
        {
            if (!IsDragAndDropEnabled)
            {
                return;
            }

            TryRemoveAdorners(AdornerLayer, AssociatedObject);

            if (sender is Placeholder)
            {
                return;
            }

            mouseButtonEventArgs.Handled = true;
        }

        /// <summary>
        /// GetAdorners returns null when the element has no adorners, which is why the result is
        /// checked.
        /// </summary>
        private void TryRemoveAdorners(AdornerLayer adornerLayer, UIElement uIElement)
        {
            Adorner[] adorners = adornerLayer.GetAdorners(uIElement);

            if (adorners != null)
            {
                RemoveAdorners(adornerLayer, adorners);
            }
        }

        private void RemoveAdorners(AdornerLayer adornerLayer, Adorner[] adorners)
        {
            foreach (Adorner adorner in adorners)
            {
                adornerLayer.Remove(adorner);
            }
        }

        private void PreviewMouseLeftButtonDownHandler(object sender, MouseButtonEventArgs mouseButtonEventArguments)
        {
            if (IsDragAndDropEnabled && AssociatedObject.AllowDrop)
            {
                TryStartDragAndDropOperation(sender, mouseButtonEventArguments);
            }
        }

        private void TryStartDragAndDropOperation(object dragSource, MouseButtonEventArgs mouseButtonEventArguments)
        {
            // A drag starts only while the left button is pressed and the source is not a
            // Placeholder. The border is reset to zero thickness and the mouse adorner is added
            // before DoDragDrop. DoDragDrop blocks until the drag ends, and the dragged data is
            // the source element itself.
            if (IsLeftMouseButtonPressed(mouseButtonEventArguments) && !(dragSource is Placeholder))
            {

                BorderAdorner.Border.BorderThickness = new Thickness(0);
                AdornerLayer.Add(DrawUIElementAtMousePositionAdorner);
                DragDrop.DoDragDrop((UIElement)dragSource, dragSource, DragDropEffects.Move);
            }
        }

        private bool IsLeftMouseButtonPressed(MouseButtonEventArgs mouseButtonEventArguments) => mouseButtonEventArguments.LeftButton == MouseButtonState.Pressed;

        /// <summary>
        /// The dragged element is read back from the data object and passed, with the receiving
        /// element, to the drop delegate. Grid positions are synced after the delegate has run, so
        /// they reflect any layout changes it made.
        /// </summary>
        private void DropHandler(object sender, DragEventArgs dragEventArguments)
        {
            if (IsDragAndDropEnabled)
            {
                FrameworkElement dragSource = DragAndDropService.GetDraggedDataAsFrameworkElement(dragEventArguments.Data);
                FrameworkElement dropTarget = (FrameworkElement)sender;

                TryInvokeDropDelegate(dragSource, dropTarget);
                TryRemoveAdorners(AdornerLayer, AssociatedObject);
                TryUpdateGridPositionOfControlModels(controlModels, Container);
            }
        }

        private void TryInvokeDropDelegate(FrameworkElement dragSource, FrameworkElement dropTarget)
        {
            if (DropDelegate != null)
            {
                DropDelegate(dragSource, dropTarget);
            }
            else
            {
                DropDelegateWithContainer?.Invoke(dragSource, dropTarget);
            }
        }

        /// <summary>
        /// For each model, the first control whose name matches supplies the grid values. Models
        /// with no matching control keep their old values.
        /// </summary>
        private void TryUpdateGridPositionOfControlModels(IEnumerable<ControlModel> controlModels, IEnumerable<UIElement> controls)
        {
            if (controlModels != null && controls != null)
            {
                foreach (ControlModel controlModel in controlModels)
                {
                    UIElement uIElementOfControlModel = controls.FirstOrDefault(c => ControlBelongsToControlModel(c, controlModel));

                    if (uIElementOfControlModel != null)
                    {
                        UpdateGridPositionOfControlModel(controlModel, uIElementOfControlModel);
                    }
                }
            }
        }

        /// <summary>
        /// A control that is not a FrameworkElement has a null name here, so it matches only a
        /// model whose Name is also null.
        /// </summary>
        private bool ControlBelongsToControlModel(UIElement control, ControlModel controlModel)
            => string.Equals((control as FrameworkElement)?.Name, controlModel.Name, StringComparison.OrdinalIgnoreCase);

        private void UpdateGridPositionOfControlModel(ControlModel controlModel, UIElement uIElement)
        {
            controlModel.Row = Grid.GetRow(uIElement);
            controlModel.Column = Grid.GetColumn(uIElement);
            controlModel.RowSpan = Grid.GetRowSpan(uIElement);
            controlModel.ColumnSpan = Grid.GetColumnSpan(uIElement);
        }

        /// <summary>
        /// This is raised on the drag source throughout the drag. Outside the adorner layer's
        /// bounds the cursor becomes the No cursor, and inside it scrolling is tried. The default
        /// cursor is set only when no scroll happened and scrolling is not throttled. This keeps
        /// the ScrollN or ScrollS cursor while the timer is closed.
        /// </summary>
        private void GiveFeedBackHandler(object sender, GiveFeedbackEventArgs giveFeedbackEventArguments)
        {
            if (IsDragAndDropEnabled)
            {
                AdornerLayer.Update(AssociatedObject);
                Point mousePosition = InputService.GetMouseScreenPosition();

                if (IsMouseInsideAdornerLayer(mousePosition))
                {
                    if (!(TryScrolling(mousePosition, ScrollViewContainer)) && CanScroll)
                    {
                        Mouse.SetCursor(DefaultMouseCursor);
                    }
                }
                else
                {
                    Mouse.SetCursor(InvalidDropAreaCursor);
                }

                PreventDefaultMouseCursorFeedback(giveFeedbackEventArguments);
            }
        }

        /// <summary>
        /// Converts the screen point into the adorner layer's coordinates and tests it against a
        /// rectangle at the origin with the layer's actual size.
        /// </summary>
        private bool IsMouseInsideAdornerLayer(Point mousePosition)
        {
            Point pointInAbsoluteAdornerLayerCoordinates = AdornerLayer.PointFromScreen(mousePosition);
            return FrameworkElementToZeroPositionRect(AdornerLayer).Contains(pointInAbsoluteAdornerLayerCoordinates);
        }

        private Rect FrameworkElementToZeroPositionRect(FrameworkElement frameworkElement)
            => new Rect(0, 0, frameworkElement.ActualWidth, frameworkElement.ActualHeight);

        /// <summary>
        /// Returns true only when it actually scrolled. Each scroll closes the throttle until the
        /// timer next elapses.
        /// </summary>
        private bool TryScrolling(Point mousePosition, ScrollViewer scrollViewer)
        {
            bool isScrolling = false;

            if (CanScroll && scrollViewer != null)
            {
                ScrollDirection? scrollDirection = TryGetScrollingDirection(mousePosition, scrollViewer);
                switch (scrollDirection)
                {
                    case ScrollDirection.Upwards:
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - 50);
                        Mouse.SetCursor(Cursors.ScrollN);
                        isScrolling = true;
                        CanScroll = false;
                        ScrollDelayTimer.Start();
                        break;
                    case ScrollDirection.Downwards:
                        scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset + 50);
                        Mouse.SetCursor(Cursors.ScrollS);
                        isScrolling = true;
                        CanScroll = false;
                        ScrollDelayTimer.Start();
                        break;
                }
            }

            return isScrolling;
        }

        /// <summary>
        /// For example, with an ActualHeight of 400, a Y in the band 0 to 40 scrolls up and a Y in
        /// 360 to 400 scrolls down. The upward band is checked first. Any other position, including
        /// one outside the viewer, yields null, meaning no scroll.
        /// </summary>
        private ScrollDirection? TryGetScrollingDirection(Point mousePosition, ScrollViewer scrollViewer)
        {
            Range<double> upwardsScrollingRange = CalculateUpwardsScrollingRange(scrollViewer.ActualHeight);
            Range<double> downwardsScrollingRange = CalculateDownwardsScrollingRange(scrollViewer.ActualHeight);
            Point scrollViewPoint = scrollViewer.PointFromScreen(mousePosition);

            ScrollDirection? scrollDirection = null;

            if (upwardsScrollingRange.ContainsValue(scrollViewPoint.Y))
            {
                scrollDirection = ScrollDirection.Upwards;
            }
            else if (downwardsScrollingRange.ContainsValue(scrollViewPoint.Y))
            {
                scrollDirection = ScrollDirection.Downwards;
            }

            return scrollDirection;
        }

        private Range<double> CalculateUpwardsScrollingRange(double actualHeightFrameworkElement)
        {
            double maximum = actualHeightFrameworkElement * 0.1;

            Range<double> upwardsScrollingRange = new Range<double>
            {
                Minimum = 0,
                Maximum = maximum
            };

            return upwardsScrollingRange;
        }

        private Range<double> CalculateDownwardsScrollingRange(double actualHeightFrameworkElement)
        {
            double minimum = actualHeightFrameworkElement - (actualHeightFrameworkElement * 0.1);

            Range<double> downwardsScrollingRange = new Range<double>
            {
                Minimum = minimum,
                Maximum = actualHeightFrameworkElement
            };

            return downwardsScrollingRange;
        }

        private void PreventDefaultMouseCursorFeedback(RoutedEventArgs routedEventArguments) => routedEventArguments.Handled = true;

        /// <summary>
        /// The border adorner is added on each drag enter and removed again on drag leave.
        /// </summary>
        private void PreviewDragEnterHandler(object sender, DragEventArgs dragEventArguments)
        {
            if (IsDragAndDropEnabled)
            {
                AdornerLayer.Add(BorderAdorner);
            }
        }

        /// <summary>
        /// Only drags whose data resolves to a FrameworkElement are handled here. After the preview
        /// delegate runs and the layer is refreshed, the event is marked handled.
        /// </summary>
        private void PreviewDragOverHandler(object sender, DragEventArgs dragEventArguments)
        {
            if (IsDragAndDropEnabled &&
                DragAndDropService.GetDraggedDataAsFrameworkElement(dragEventArguments.Data) is FrameworkElement dragSource)
            {
                TryInvokePreviewDragOverDelegate(dragSource);
                AdornerLayer.Update(AssociatedObject);
                PreventDefaultDragOverValidation(dragEventArguments);
            }
        }

        private void TryInvokePreviewDragOverDelegate(FrameworkElement dragSource)
        {
            PreviewDragOverDelegate?.Invoke(dragSource, AssociatedObject, BorderAdorner);
        }

        private void PreventDefaultDragOverValidation(DragEventArgs dragEventArguments) => dragEventArguments.Handled = true;

        private void PreviewDragLeaveHandler(object sender, DragEventArgs dragEventArguments)
        {
            if (IsDragAndDropEnabled)
            {
                AdornerLayer.Remove(BorderAdorner);
            }
        }

        /// <summary>
        /// The layer is looked up once and then kept. GetAdornerLayer needs the element to sit in a
        /// visual tree under an adorner layer, which is why this runs from Loaded.
        /// </summary>
        private void InitializeAdornerLayerIfNull()
        {
            if (AdornerLayer is null)
            {
                AdornerLayer = AdornerLayer.GetAdornerLayer(AssociatedObject);
            }
        }

        private void AssociatedObjectLoadedHandler(object sender, RoutedEventArgs routedEventArguments)
        {
            InitializeAdornerLayerIfNull();
            ScrollViewContainer = TryGetContainersScrollViewer();
        }

        /// <summary>
        /// Scrolling during a drag works only inside a CaptionDetailView. Anywhere else the scroll
        /// viewer is null and TryScrolling does nothing.
        /// </summary>
        private ScrollViewer TryGetContainersScrollViewer()
        {
            return ControlService.GetFirstVisualAncestorOfType(AssociatedObject, typeof(Views.CaptionDetailView)) is Views.CaptionDetailView captionDetailView
                ? captionDetailView.ScrollViewer
                : null;
        }

        /// <summary>
        /// Turning AllowDrop off also turns off IsDragAndDropEnabled, so every handler gate closes.
        /// </summary>
        protected override void OnDetaching()
        {
            AssociatedObject.AllowDrop = false;
            RemoveEventHandlersFromAssociatedObject();
        }

        private void RemoveEventHandlersFromAssociatedObject()
        {
            AssociatedObject.PreviewMouseDown -= PreviewMouseDownHandler;
            AssociatedObject.PreviewMouseLeftButtonDown -= PreviewMouseLeftButtonDownHandler;
            AssociatedObject.Drop -= DropHandler;
            AssociatedObject.GiveFeedback -= GiveFeedBackHandler;
            AssociatedObject.PreviewDragEnter -= PreviewDragEnterHandler;
            AssociatedObject.PreviewDragOver -= PreviewDragOverHandler;
            AssociatedObject.PreviewDragLeave -= PreviewDragLeaveHandler;
            AssociatedObject.Loaded -= AssociatedObjectLoadedHandler;
        }
    }
}
