/*
 * Turns the controls of a grid into drag-and-drop targets and rearranges the grid when something
 * is dropped on one of them. The static entry point builds an instance. Its constructor does two
 * things: it attaches a DragAndDropBehavior to each control whose AllowDrop is true at that
 * moment, and it fills free cells with placeholders. The instance then stays reachable through the
 * MoveFrameworkElement and MoveFrameworkElementDragOverVisualFeedback delegates that each behavior
 * holds. A drop edits the shared controlsInGrid list in place: it removes placeholders, inserts
 * the dragged element, moves later elements up, resizes the row definitions and adds fresh
 * placeholders. Drop targets and drag-over borders are worked out from the mouse's screen position
 * measured against the target's bounds.
 */
using dnView.Behaviors;
using dnView.Factories;
using dnView.Views.UserControls;
using solvaFen.Models;
using Microsoft.Xaml.Behaviors;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using Point = System.Windows.Point;
using System;
using System.Windows.Media;
using System.Runtime.InteropServices;
using dnView.Adorners;
using dnView.Controls;

namespace dnView.Services
{
    /// <summary>
    /// An instance from the public constructor has every field null. SwitchFrameworkElements
    /// touches no field, so it still works on such an instance, while MoveFrameworkElement returns
    /// at its parameter check because controlsInGrid is null.
    /// </summary>
    public class DragAndDropService
    {
        /// <summary>
        /// A press becomes a drag only once the pointer moves more than this many WPF units on
        /// either axis; the two axes are checked separately, not combined.
        /// </summary>
        private const double _dragBeginRange = 5;

        /// <summary>
        /// Handed unchanged to every DragAndDropBehavior this instance creates.
        /// </summary>
        private readonly IEnumerable<ControlModel> controlModels;
        /// <summary>
        /// Every behavior built here receives this same list, and MoveFrameworkElement edits it in
        /// place: placeholders are added and removed, and its elements' Grid.Row and Grid.Column
        /// change.
        /// </summary>
        private readonly IList<Control> controlsInGrid;
        /// <summary>
        /// Picked once in the constructor from the column count and shared by all behaviors.
        /// </summary>
        private readonly Cursor dragAndDropMouseCursor;
        private readonly GridService gridService;

        public DragAndDropService()
        {
        }

        private DragAndDropService(IEnumerable<ControlModel> controlModels, IList<Control> controlsInGrid, int columnCount)
        {
            this.controlModels = controlModels;
            this.controlsInGrid = controlsInGrid;

            // gridService and the cursor must be set before the two steps below, which use them
            // through GetEmptyGridPositions and GetDragAndDropBehavior.
            gridService = new GridService();
            dragAndDropMouseCursor = GetDragAndDropMouseCursor(columnCount);

            // The AllowDrop pass runs before placeholders are added, so placeholders are not
            // picked up by it; they get their behavior inside the fill step instead.
            PrepareControlsForDragAndDrop();
            FillEmptyGridCellsWithDragAndDropPlaceholders();
        }

        /// <summary>
        /// Example: first (10,10) and latest (14,16) give dx 4 and dy 6, and 6 &gt; 5 returns true;
        /// a move of exactly 5 on both axes returns false.
        /// </summary>
        public static bool IsValidBeginDragRange(Point firstPoint, Point latestPoint)
        {
            double distanceX = Math.Abs(firstPoint.X - latestPoint.X);
            double distanceY = Math.Abs(firstPoint.Y - latestPoint.Y);

            return distanceX > _dragBeginRange || distanceY > _dragBeginRange;
        }

        /// <summary>
        /// The new instance is not returned; it stays reachable only through the delegates its
        /// behaviors hold.
        /// </summary>
        public static void AddDragAndDropBehaviorToControls(IEnumerable<ControlModel> controlModels, IList<Control> controlsInGrid, int columnCount)
        {
            new DragAndDropService(controlModels, controlsInGrid, columnCount);
        }

        private void FillEmptyGridCellsWithDragAndDropPlaceholders()
        {
            // Positions come back as System.Drawing.Point values, which GridService computes from
            // the cells the current controls occupy.
            IEnumerable<System.Drawing.Point> freeGridPositions = gridService.GetEmptyGridPositions(controlsInGrid);

            foreach (var freeGridPosition in freeGridPositions)
            {
                Control placeholder = ControlFactory.CreatePlaceholder(freeGridPosition);

                // Placeholders are shown only while User.CanDesign is true; the converter maps
                // false to Collapsed, so they take no layout space otherwise.
                BindVisibilityToDesignMode(placeholder);

                AddDragAndDropBehavior(placeholder);

                // Each placeholder is fully wired before it joins the shared list.
                controlsInGrid.Add(placeholder);
            }
        }

        private void BindVisibilityToDesignMode(FrameworkElement frameworkElement)
        {
            Binding binding = CreateDesignModeIsActiveBinding();
            binding.Converter = new BooleanToVisibilityConverter();
            frameworkElement.SetBinding(FrameworkElement.VisibilityProperty, binding);
        }

        private void PrepareControlsForDragAndDrop()
        {
            // AllowDrop is read only once, here. An element whose AllowDrop is false at this
            // moment gets no behavior, even if the binding applied later makes it true.
            IEnumerable<Control> controlsThatAllowDragAndDrop = GetControlsThatAllowDrop(controlsInGrid);

            foreach (var control in controlsThatAllowDragAndDrop)
            {
                PrepareControlsForDragAndDrop(control);
            }
        }

        private IEnumerable<Control> GetControlsThatAllowDrop(IEnumerable<Control> controls)
        {
            return controls.Where(frameworkElement => frameworkElement.AllowDrop);    
        }

        private Cursor GetDragAndDropMouseCursor(int columnCount)
        {
            // Zero columns gives the vertical-only scroll cursor; any other count gives the
            // four-way one.
            return columnCount == 0 ? Cursors.ScrollNS : Cursors.ScrollAll;
        }

        private void PrepareControlsForDragAndDrop(FrameworkElement frameworkElement)
        {
            AddDragAndDropBehavior(frameworkElement);
            // The binding replaces any local AllowDrop value, so from here on the element accepts
            // drops only while User.CanDesign is true.
            BindAllowDropPropertyToDesignMode(frameworkElement);
        }
        private void AddDragAndDropBehavior(FrameworkElement frameworkElement)
        {
            // Each element gets its own behavior instance, but all of them share this service's
            // state.
            DragAndDropBehavior dragAndDropBehavior = GetDragAndDropBehavior();
            AddBehavior(frameworkElement, dragAndDropBehavior);
        }

        private DragAndDropBehavior GetDragAndDropBehavior()
        {
            // Both delegates point back to this instance, so drops and drag-over feedback from
            // every element work on the same controlsInGrid, cursor and gridService.
            return new DragAndDropBehavior(
                controlModels,
                dragAndDropMouseCursor,
                null,
                new DropDelegateWithContainer(MoveFrameworkElement),
                controlsInGrid,
                new PreviewDragOverDelegate(MoveFrameworkElementDragOverVisualFeedback));
        }

        private void AddBehavior(DependencyObject dependencyObject, Behavior behavior)
        {
            BehaviorCollection behaviors = Interaction.GetBehaviors(dependencyObject);
            behaviors.Add(behavior);
        }

        private void BindAllowDropPropertyToDesignMode(FrameworkElement frameworkElement)
        {
            Binding binding = CreateDesignModeIsActiveBinding();
            frameworkElement.SetBinding(FrameworkElement.AllowDropProperty, binding);
        }

        private Binding CreateDesignModeIsActiveBinding()
        {
            // No Source is set, so the path resolves against each element's DataContext; with
            // OneWay the elements never write back to User.CanDesign.
            return new Binding("User.CanDesign")
            {
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
        }

        /// <summary>
        /// Reading all four indexes before any write is what makes this a swap, since once
        /// dropTarget is moved its old cell can no longer be read from it. Spans stay as they were;
        /// only row, column and margin are exchanged, and each element's indent is redone for its
        /// new column.
        /// </summary>
        public void SwitchFrameworkElements(FrameworkElement dragSource, FrameworkElement dropTarget)
        {
            // Throws when either element is null, whereas MoveFrameworkElement returns quietly in
            // that case.
            ValidateParameters(dragSource, dropTarget);

            int destinationGridRowIndex = GetGridRowIndex(dropTarget);
            int destinationGridColumnIndex = GetGridColumnIndex(dropTarget);

            int sourceGridRowIndex = GetGridRowIndex(dragSource);
            int sourceGridColumnIndex = GetGridColumnIndex(dragSource);

            SetNewPositionInGrid(dropTarget, sourceGridRowIndex, sourceGridColumnIndex);
            SetNewPositionInGrid(dragSource, destinationGridRowIndex, destinationGridColumnIndex);

            SwitchMargin(dragSource, dropTarget);
        }

        private void ValidateParameters(FrameworkElement dragSource, FrameworkElement dropTarget)
        {
            if (IsAnyDragAndDropParticipantNull(dragSource, dropTarget))
            {
                throw new ArgumentNullException("Neither the DragSource nor the DropTarget can be null.");
            }
        }

        private bool IsAnyDragAndDropParticipantNull(FrameworkElement dragSource, FrameworkElement dropTarget)
        {
            return dragSource == null || dropTarget == null;
        }

        private int GetGridRowIndex(DependencyObject dependencyObject)
        {
            // Grid.Row holds an int and defaults to 0 for elements that never set it, so the cast
            // does not fail on such elements.
            return (int)dependencyObject.GetValue(Grid.RowProperty);
        }

        private int GetGridColumnIndex(DependencyObject dependencyObject)
        {
            return (int)dependencyObject.GetValue(Grid.ColumnProperty);
        }

        private void SetNewPositionInGrid(DependencyObject dependencyObject, int gridRowIndex, int gridColumnIndex)
        {
            SetGridRowIndex(dependencyObject, gridRowIndex);
            SetGridColumnIndex(dependencyObject, gridColumnIndex);

            // The column index is passed so that the indent follows the new column.
            ControlService.HandleFrameworkElementIndent(dependencyObject as FrameworkElement, gridColumnIndex);
        }

        private void SetGridRowIndex(DependencyObject dependencyObject, int gridRowIndex)
        {
            dependencyObject.SetValue(Grid.RowProperty, gridRowIndex);
        }

        private void SetGridColumnIndex(DependencyObject dependencyObject, int gridColumnIndex)
        {
            dependencyObject.SetValue(Grid.ColumnProperty, gridColumnIndex);
        }

        /// <summary>
        /// Swapping margins lets each element take over the spacing of the cell it moved into.
        /// </summary>
        private void SwitchMargin(FrameworkElement frameworkElementOne, FrameworkElement frameworkElementTwo)
        {
            var margin = frameworkElementOne.Margin;
            frameworkElementOne.Margin = frameworkElementTwo.Margin;
            frameworkElementTwo.Margin = margin;
        }

        /// <summary>
        /// A drop runs these steps: resolve the destination cell, clear all placeholders, free the
        /// destination section and place the element, compact later elements upward, resize the
        /// rows, then re-add placeholders.
        /// </summary>
        public void MoveFrameworkElement(FrameworkElement dragSource, FrameworkElement dropTarget)
        {
            if (AreParametersValid(controlsInGrid, dragSource, dropTarget))
            { 
                // Dropping an element onto itself changes nothing.
                if (dragSource == dropTarget) return;

                // Points in this class hold the row in X and the column in Y.
                System.Drawing.Point oldPosition = GetGridPositionAsPoint(dragSource);
                // The grid is found by walking up the visual tree from the first entry of
                // controlsInGrid, so that entry has to sit inside a MentionGrid for the rest of
                // the move to work.
                var grid = TryGetParentMentionGrid(controlsInGrid.First());
                // Only the first column's width is used to turn the mouse offset into a column
                // count.
                double columnWidth = GetColumnWidth(grid);
                System.Drawing.Point dropTargetPosition = GetDestinationGridPositionAsPoint(controlsInGrid, columnWidth, dropTarget);

                // A non-placeholder target that resolves to the source's own cell means the move
                // would change nothing; a placeholder target is let through even then.
                if (oldPosition == dropTargetPosition && !(dropTarget is Placeholder)) return;

                Rectangle gridCellsBelowFrameworkElement = GetGridCellsBelowDependencyObject(dragSource);
                IEnumerable<DependencyObject> dependencyObjectsBelowDragSource =
                    gridService.GetDependencyObjectsInGridCell(controlsInGrid, gridCellsBelowFrameworkElement);

                // The section starts at the destination cell and takes the dragged element's
                // spans.
                Rectangle gridSectionToInsertIn = GetInsertGridSection(dropTargetPosition, dragSource);

                if (dropTarget is Placeholder placeholder)
                {
                    controlsInGrid.Remove(placeholder);
                }

                // Looping over a ToList snapshot lets the loop remove from controlsInGrid without
                // breaking its own enumeration.
                foreach (var frameworkElement in controlsInGrid.Where(control => control is Placeholder).ToList())
                {
                    controlsInGrid.Remove(frameworkElement);
                }

                InsertFrameworkElement(gridSectionToInsertIn, controlsInGrid, dragSource);

                // Uses the row count from before CorrectGridRowCount runs.
                HandleMoveUpFrameworkElements(grid.RowDefinitions.Count, controlsInGrid);

                CorrectGridRowCount(grid, controlsInGrid);

                // All placeholders were removed above, so the cells left empty after compacting
                // get fresh placeholders, each with a new behavior.
                FillEmptyGridCellsWithDragAndDropPlaceholders();
            }
        }

        /// <summary>
        /// Returns false, which stops the move, when either element is null or the list is null or
        /// empty. ValidateFrameworkElementContainer returns true for the bad case, which is why it
        /// appears here without negation.
        /// </summary>
        private bool AreParametersValid(IEnumerable<FrameworkElement> frameworkElements, FrameworkElement dragSource, FrameworkElement dropTarget)
        {
            if (IsAnyDragAndDropParticipantNull(dragSource, dropTarget) || ValidateFrameworkElementContainer(frameworkElements))
            {
                return false;
            }

            return true;
        }
        private bool ValidateFrameworkElementContainer(IEnumerable<FrameworkElement> frameworkElementContainer)
        {
            return frameworkElementContainer == null || !frameworkElementContainer.Any();
        }
        private System.Drawing.Point GetGridPositionAsPoint(FrameworkElement frameworkElement)
        {
            int gridColumnIndex = GetGridColumnIndex(frameworkElement);
            int gridRowIndex = GetGridRowIndex(frameworkElement);

            return new System.Drawing.Point(gridRowIndex, gridColumnIndex);
        }

        private MentionGrid TryGetParentMentionGrid(FrameworkElement frameworkElement)
        {
            DependencyObject parentGrid = ControlService.GetFirstVisualAncestorOfType(frameworkElement, typeof(MentionGrid));

            return parentGrid as MentionGrid;
        }
        /// <summary>
        /// With no ColumnDefinitions the whole grid counts as one column, so its ActualWidth is
        /// used.
        /// </summary>
        private double GetColumnWidth(Grid grid)
        {
            if (HasColumnDefinitions(grid))
            {
                return GetFirstColumnsActualWidth(grid);
            }
            else
            {
                return grid.ActualWidth;
            }
        }
        private bool HasColumnDefinitions(Grid grid)
        {
            return grid.ColumnDefinitions.Count != 0;
        }
        private double GetFirstColumnsActualWidth(Grid grid)
        {
            return grid.ColumnDefinitions.First().ActualWidth;
        }

        /// <summary>
        /// Example: columnWidth 200, mouse 450 units right of the target's left edge, target in row
        /// 3, column 1, span 2, mouse in its lower half. The column offset is 2, giving column 3,
        /// and the position is Below, giving row 5; the result is Point(5, 3).
        /// </summary>
        private System.Drawing.Point GetDestinationGridPositionAsPoint(IEnumerable<DependencyObject> dependencyObjectsInGrid, double columnWidth, FrameworkElement dropTarget)
        {
            if (dropTarget is Placeholder)
            {
                // A placeholder marks exactly one free cell, so its own cell is used without any
                // mouse math.
                return GetGridPositionAsPoint(dropTarget);
            }

            int destinationGridColumnIndex = CalculateDestinationGridColumnIndex(columnWidth, dropTarget);

            InsertPosition insertPosition = GetInsertPosition(dropTarget);
            int destinationGridRowIndex = GetDestinationGridRowIndex(dropTarget, insertPosition);

            var destinationPoint = new System.Drawing.Point(destinationGridRowIndex, destinationGridColumnIndex);

            if (insertPosition == InsertPosition.Above)
            {
                // A target in row 0 gives row -1 for Above, which is clamped to 0 here without the
                // occupancy check.
                if (IsValidGridRowIndex(destinationPoint.X))
                {
                    // Example: target in row 4 and Above gives row 3. If row 3 is taken at that
                    // column, the row goes back to 4; if it is free, row 3 stays.
                    destinationPoint = HandleOccupiedDestinationGridPosition(dependencyObjectsInGrid, destinationPoint);
                }
                else
                {
                    destinationPoint.X = 0;
                }
            }

            return destinationPoint;
        }
        private int CalculateDestinationGridColumnIndex(double columnWidth, FrameworkElement dropTarget)
        {
            Point mousePositionRelativeToFrameworkElement = CalucalteMousePositionRelativeToFrameworkElement(dropTarget);
            // The int cast truncates toward zero: 450 / 200 gives 2, and 150 / 200 gives 0,
            // keeping the target's own column.
            int gridColumnYOffset = (int)(mousePositionRelativeToFrameworkElement.X / columnWidth);
            return GetGridColumnIndex(dropTarget) + gridColumnYOffset;
        }
        private Point CalucalteMousePositionRelativeToFrameworkElement(FrameworkElement dropTarget)
        {
            Point mouseScreenPosition = InputService.GetMouseScreenPosition();
            // Converting the screen point into the target's coordinates makes X the distance from
            // the target's left edge.
            return dropTarget.PointFromScreen(mouseScreenPosition);
        }

        private enum InsertPosition
        {
            Above,
            Below
        }
        /// <summary>
        /// Example: target top at screen Y 300 and height 40 puts the center at 320. A mouse at 310
        /// gives Above, while 320 or more gives Below.
        /// </summary>
        private InsertPosition GetInsertPosition(FrameworkElement dropTarget)
        {
            Point mouseScreenPosition = InputService.GetMouseScreenPosition();
            Point screenCenterPosition = GetPositionOfFrameworkElementsVerticalCenter(dropTarget);

            if (mouseScreenPosition.Y < screenCenterPosition.Y)
            {
                return InsertPosition.Above;
            }
            else
            {
                return InsertPosition.Below;
            }
        }
        private Point GetPositionOfFrameworkElementsVerticalCenter(FrameworkElement frameworkElement)
        {
            // Point (0,0) of the element is its top-left corner, here mapped to screen
            // coordinates.
            var topLeftCornerPosition = frameworkElement.PointToScreen(new Point(0, 0));
            return OffsetByVerticalCenter(frameworkElement, topLeftCornerPosition);
        }
        private Point OffsetByVerticalCenter(FrameworkElement frameworkElement, Point positionTopLeftCorner)
        {
            double verticalCenter = CalculateVerticalCenter(frameworkElement);
            // Point is a struct, so this changes only the local copy that is then returned.
            positionTopLeftCorner.Y += verticalCenter;
            return positionTopLeftCorner;
        }
        private double CalculateVerticalCenter(FrameworkElement frameworkElement)
        {
            return frameworkElement.ActualHeight / 2;
        }
        private int GetDestinationGridRowIndex(FrameworkElement dropTarget, InsertPosition insertPosition)
        {
            if (insertPosition == InsertPosition.Above)
            {
                return GetGridRowIndexAboveFrameworkElement(dropTarget);
            }
            else
            {
                return GetGridRowIndexBelowFrameworkElement(dropTarget);
            }
        }
        private int GetGridRowIndexAboveFrameworkElement(FrameworkElement frameworkElement)
        {
            int gridRowIndex = GetGridRowIndex(frameworkElement);
            // Example: an element in row 3 gives row 2, and an element in row 0 gives -1, which
            // the caller then handles.
            return gridRowIndex - 1;
        }
        private int GetGridRowIndexBelowFrameworkElement(FrameworkElement frameworkElement)
        {
            int gridRowIndex = GetGridRowIndex(frameworkElement);
            int gridRowSpan = GetGridRowSpan(frameworkElement);
            // Example: row 3 with row span 2 gives row 5, the first row past the element.
            return gridRowIndex + gridRowSpan;
        }
        private bool IsValidGridRowIndex(int gridRowIndex)
        {
            return gridRowIndex >= 0;
        }
        private System.Drawing.Point HandleOccupiedDestinationGridPosition(IEnumerable<DependencyObject> dependencyObjectsInGrid, System.Drawing.Point destinationPosition)
        {
            // Checks a single cell; any object found there counts as occupied.
            var gridSection = PointToGridCell(destinationPosition);

            if (gridService.GetDependencyObjectsInGridCell(dependencyObjectsInGrid, gridSection).FirstOrDefault() != null)
            {
                destinationPosition.X += 1;
            }

            return destinationPosition;
        }

        private Rectangle PointToGridCell(System.Drawing.Point point)
        {
            return new Rectangle(point.X, point.Y, 1, 1);
        }

        private Rectangle GetInsertGridSection(System.Drawing.Point newPosition, FrameworkElement frameworkElement)
        {
            // Starts at the new position and is sized by the element's spans, with the column span
            // as width and the row span as height.
            return new Rectangle(newPosition.X,
                        newPosition.Y,
                        Grid.GetColumnSpan(frameworkElement),
                        Grid.GetRowSpan(frameworkElement));
        }
        private void InsertFrameworkElement(Rectangle insertGridSection, IEnumerable<DependencyObject> dependencyObjectsInGrid, FrameworkElement frameworkElementToInsert)
        {
            // GridService first clears room in the section, then the element is moved into it.
            gridService.FreeGridSection(dependencyObjectsInGrid, insertGridSection);
            SetNewPositionInGrid(frameworkElementToInsert, insertGridSection.X, insertGridSection.Y);

            ControlService.HandleFrameworkElementIndent(frameworkElementToInsert, insertGridSection.Y);
        }

        private Rectangle GetGridCellsBelowDependencyObject(DependencyObject dependencyObject)
        {
            int gridRowIndexBelow = GetGridRowIndexBelowDependencyObject(dependencyObject);
            int gridColumnIndex = GetGridColumnIndex(dependencyObject);
            int gridColumnSpan = GetGridColumnSpan(dependencyObject);

            // One row high, starting just under the element and as wide as its column span.
            return new Rectangle(gridRowIndexBelow, gridColumnIndex, gridColumnSpan, 1);
        }

        private int GetGridRowIndexBelowDependencyObject(DependencyObject dependencyObject)
        {
            int gridRowIndex = GetGridRowIndex(dependencyObject);
            int gridRowSpan = GetGridRowSpan(dependencyObject);
            // Example: row 2 with row span 3 gives 5.
            int gridRowIndexBelow = gridRowIndex + gridRowSpan;
            return gridRowIndexBelow;
        }

        private int GetGridRowSpan(DependencyObject dependencyObject)
        {
            return (int)dependencyObject.GetValue(Grid.RowSpanProperty);
        }

        private int GetGridColumnSpan(DependencyObject dependencyObject)
        {
            return (int)dependencyObject.GetValue(Grid.ColumnSpanProperty);
        }

        private void HandleMoveUpFrameworkElements(int gridRowCount, IEnumerable<FrameworkElement> frameworkElementsInGrid)
        {
            // The OrderBy query is deferred. Each time frameworkElementsOrdered is enumerated
            // inside MoveUpDependencyObjects it sorts again using the rows as they are at that
            // moment, while the foreach walks the order taken when it began.
            var frameworkElementsOrdered = OrderFrameworkElementsByGridPosition(frameworkElementsInGrid);
            foreach (var frameworkElement in frameworkElementsOrdered)
            {
                gridService.MoveUpDependencyObjects(frameworkElementsOrdered, gridRowCount, frameworkElement);
            }
        }
        private IEnumerable<FrameworkElement> OrderFrameworkElementsByGridPosition(IEnumerable<FrameworkElement> frameworkElements)
        {
            return frameworkElements.OrderBy(frameworkElement => Grid.GetRow(frameworkElement))
                                    .ThenBy(frameworkElement => Grid.GetColumn(frameworkElement));
        }

        private void CorrectGridRowCount(Grid grid, IEnumerable<DependencyObject> dependencyObjectsInGrid)
        {
            // Example: elements at row 0 span 1 and row 2 span 2 need 4 rows, since the largest
            // row + span is 4.
            int neededGridRowCount = CalculateNeededGridRowCount(dependencyObjectsInGrid);

            if (grid.RowDefinitions.Count < neededGridRowCount)
            {
                AddMissingGridRows(grid, neededGridRowCount);
            }
            else if (grid.RowDefinitions.Count > neededGridRowCount)
            {
                RemoveSuperfluousGridRows(grid, neededGridRowCount);
            }
        }

        private int CalculateNeededGridRowCount(IEnumerable<DependencyObject> dependencyObjectsInGrid)
        {
            // The needed count is the largest row + row span over all elements, i.e. one past the
            // lowest occupied row.
            return dependencyObjectsInGrid.Max(dependencyObject => GetGridRowIndex(dependencyObject) + GetGridRowSpan(dependencyObject));
        }

        private void AddMissingGridRows(Grid grid, int neededGridRowCount)
        {
            for (int rowIndex = grid.RowDefinitions.Count; rowIndex <= neededGridRowCount; rowIndex++)
            {
                // Auto height makes each new row size to its content.
                grid.RowDefinitions.Add(new RowDefinition()
                {
                    Height = GridLength.Auto
                });
            }
        }

        private void RemoveSuperfluousGridRows(Grid grid,int neededGridRowCount)
        {
            int superfluousRowCount = grid.RowDefinitions.Count - neededGridRowCount;
            // Removes definitions from the start of the collection. Example: 6 rows with 4 needed
            // removes the first two, while elements keep their Grid.Row values.
            grid.RowDefinitions.RemoveRange(0, superfluousRowCount);
        }

        /// <summary>
        /// Gives a full border when the target is a placeholder. Otherwise it gives a top or bottom
        /// line for the insert side, or no border when the drop would leave the element where it
        /// is.
        /// </summary>
        internal void MoveFrameworkElementDragOverVisualFeedback(FrameworkElement dragSource, FrameworkElement dropTarget, BorderAdorner borderAdorner)
        {
            Thickness borderThicknessToSet;

            if (dropTarget is Placeholder)
            {
                borderThicknessToSet = GetThicknessIndicatingPlaceholderInsertPosition();
            }
            else
            {
                InsertPosition insertPosition = GetInsertPosition(dropTarget);

                // A zero thickness hides the indicator for moves that would change nothing.
                if (dragSource == dropTarget || IsTargetedPositionEqualToOld(dragSource, dropTarget, insertPosition))
                {
                    borderThicknessToSet = new Thickness(0);
                }
                else
                {
                    borderThicknessToSet = GetThicknessIndicatingInsertPosition(insertPosition);
                }
            }

            borderAdorner.Border.BorderThickness = borderThicknessToSet;
        }

        private bool IsTargetedPositionEqualToOld(FrameworkElement dragSource, FrameworkElement dropTarget, InsertPosition insertPosition)
        {
            // The target's cell is shifted one step in X toward the side the mouse is on. If the
            // drag source already occupies that shifted cell, the method returns true.
            var gridCell = gridService.DependencyObjectToRectangle(dropTarget);

            if (insertPosition == InsertPosition.Above)
            {
                gridCell.X -= 1;
            }
            else
            {
                gridCell.X += 1;
            }

            IEnumerable<DependencyObject> objectsInGridCell = gridService.GetDependencyObjectsInGridCell(controlsInGrid, gridCell);

            return objectsInGridCell.Contains(dragSource);
        }

        private Thickness GetThicknessIndicatingPlaceholderInsertPosition()
        {
            // A border on all four sides marks a placeholder cell as the drop destination.
            return new Thickness(2, 2, 2, 2);
        }

        private Thickness GetThicknessIndicatingInsertPosition(InsertPosition insertPosition)
        {
            // A 2-unit line on the top edge means insert above; a line on the bottom edge means
            // insert below.
            return insertPosition == InsertPosition.Above ? new Thickness(0, 2, 0, 0) : new Thickness(0, 0, 0, 2);
        }

        /// <summary>
        /// Reads only the first format offered. Data that is not a FrameworkElement yields null
        /// through the as cast, and no formats at all also gives null.
        /// </summary>
        internal static FrameworkElement GetDraggedDataAsFrameworkElement(IDataObject dataObject)
        {
            var format = dataObject.GetFormats().FirstOrDefault();

            if (format != null)
            {
                try
                {
                    return dataObject.GetData(format) as FrameworkElement;
                }
                catch (COMException)
                {
                    // A COMException of "OLE successfully initilialized", which is published online as a windows bug but isn't
                    // an issue can be caught to avoid the error, but there is no valid resolution. We don't need the return value in this case anyway.

                    return null;
                }
            }

            return null;
        }
    }
}
