/*
 * Computes WPF Grid layout for child elements by reading and writing their Grid.Row, Grid.Column,
 * Grid.RowSpan and Grid.ColumnSpan attached properties. It finds empty cells, finds which elements
 * cover a cell, pushes elements down a row to clear an area, slides elements up to close gaps, and
 * picks a start row from a caller-owned list of row counts per column. No fields are kept; all
 * shared state lives in the elements' attached properties and in that list, which are changed in
 * place. DependencyObjectToRectangle puts the row index in X and the column index in Y, and
 * SpansGridCell swaps width and height so each axis pairs an index with its own span.
 */
using solvaFen.Enums;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Point = System.Drawing.Point;

namespace dnView.Services
{
    public class GridService
    {
        /// <summary>
        /// Returns the cells inside the box from row 0 and column 0 up to the largest start row and
        /// column that no element covers; a null or empty input gives an empty list.
        /// </summary>
        public IEnumerable<Point> GetEmptyGridPositions(IEnumerable<DependencyObject> dependencyObjectsInsideGrid)
        {
            List<Point> gridPositions = new List<Point>();

            if (HasElements(dependencyObjectsInsideGrid))
            {
                IEnumerable<Point> existingGridPositions = GetExistingGridPositions(dependencyObjectsInsideGrid);
                gridPositions.AddRange(existingGridPositions);

                IEnumerable<Point> occupiedGridPositions = GetOccupiedGridPositions(dependencyObjectsInsideGrid);
                gridPositions.AddRange(occupiedGridPositions);
                // Because Except yields distinct values and drops every occupied cell, the net
                // result is the existing cells minus the covered ones, whatever was added on the
                // line before.
                gridPositions = gridPositions.Except(occupiedGridPositions).ToList();
            }

            return gridPositions;
        }

        /// <summary>
        /// Count() runs through the whole sequence just to test for at least one item, and null
        /// counts as no elements.
        /// </summary>
        private bool HasElements(IEnumerable<DependencyObject> dependencyObjects) => dependencyObjects != null ? dependencyObjects.Count() > 0 : false;

        /// <summary>
        /// Builds every point from (0,0) to (max row, max column), for example start rows 0 and 2
        /// with columns 0 and 1 give 3 × 2 = 6 points.
        /// </summary>
        private IEnumerable<Point> GetExistingGridPositions(IEnumerable<DependencyObject> dependencyObjectsInsideGrid)
        {
            int maxGridRowIndex = GetMaxGridRowIndex(dependencyObjectsInsideGrid);
            int maxGridColumnIndex = GetMaxGridColumnIndex(dependencyObjectsInsideGrid);

            List<Point> existingGridPositions = new List<Point>();

            for (int gridColumnIndex = 0; gridColumnIndex <= maxGridColumnIndex; gridColumnIndex++)
            {
                for (int gridRowIndex = 0; gridRowIndex <= maxGridRowIndex; gridRowIndex++)
                {
                    // Point.X holds the row and Point.Y the column, matching GetGridPositions so
                    // that Except compares like with like.
                    Point gridPosition = new Point(gridRowIndex, gridColumnIndex);
                    existingGridPositions.Add(gridPosition);
                }
            }

            return existingGridPositions;
        }

        /// <summary>
        /// Only start indices are used here, so a span reaching past the largest start row or
        /// column does not widen the box.
        /// </summary>
        private int GetMaxGridRowIndex(IEnumerable<DependencyObject> dependencyObjectsInsideGrid) => dependencyObjectsInsideGrid.Max(dependencyObject => GetGridRowIndex(dependencyObject));
        private int GetMaxGridColumnIndex(IEnumerable<DependencyObject> dependencyObjectsInsideGrid) => dependencyObjectsInsideGrid.Max(dependencyObject => GetGridColumnIndex(dependencyObject));

        private IEnumerable<Point> GetOccupiedGridPositions(IEnumerable<DependencyObject> dependencyObjectsInsideGrid)
        {
            List<Point> occupiedGridPositions = new List<Point>();

            foreach (DependencyObject dependencyObject in dependencyObjectsInsideGrid)
            {
                IEnumerable<Point> gridPositions = GetGridPositions(dependencyObject);
                occupiedGridPositions.AddRange(gridPositions);
            }

            // Distinct removes cells counted twice where spans overlap.
            return occupiedGridPositions.Distinct();
        }

        /// <summary>
        /// Lists each cell an element covers, for example row 1, column 2, RowSpan 2, ColumnSpan 1
        /// gives (1,2) and (2,2).
        /// </summary>
        private IEnumerable<Point> GetGridPositions(DependencyObject dependencyObject)
        {
            int gridRowIndex = GetGridRowIndex(dependencyObject);
            int gridColumnIndex = GetGridColumnIndex(dependencyObject);
            int gridRowSpan = GetGridRowSpan(dependencyObject);
            int gridColumnSpan = GetGridColumnSpan(dependencyObject);

            IList<Point> gridPositions = new List<Point>();

            for (int i = gridColumnIndex; i < gridColumnIndex + gridColumnSpan; i++)
            {
                for (int j = gridRowIndex; j < gridRowIndex + gridRowSpan; j++)
                {
                    Point gridPosition = new Point(j, i);
                    gridPositions.Add(gridPosition);
                }
            }

            return gridPositions;
        }

        /// <summary>
        /// Each getter casts the attached property value to int; the span properties default to 1
        /// in WPF, so an element with no span set covers one cell.
        /// </summary>
        private int GetGridRowIndex(DependencyObject dependencyObject) => (int)dependencyObject.GetValue(Grid.RowProperty);
        private int GetGridColumnIndex(DependencyObject dependencyObject) => (int)dependencyObject.GetValue(Grid.ColumnProperty);
        private int GetGridRowSpan(DependencyObject dependencyObject) => (int)dependencyObject.GetValue(Grid.RowSpanProperty);
        private int GetGridColumnSpan(DependencyObject dependencyObject) => (int)dependencyObject.GetValue(Grid.ColumnSpanProperty);

        /// <summary>
        /// Only negative coordinates are rejected; width and height are not checked.
        /// </summary>
        private bool IsValidGridSection(Rectangle gridSection)
        {
            if (gridSection.X < 0 || gridSection.Y < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Throws ArgumentNullException on null, then returns X = row, Y = column, Width = column
        /// span and Height = row span.
        /// </summary>
        public Rectangle DependencyObjectToRectangle(DependencyObject dependencyObject)
        {
            ValidateDependencyObject(dependencyObject);

            int gridRowIndex = GetGridRowIndex(dependencyObject);
            int gridColumnIndex = GetGridColumnIndex(dependencyObject);
            int gridRowSpan = GetGridRowSpan(dependencyObject);
            int gridColumnSpan = GetGridColumnSpan(dependencyObject);

            return new Rectangle(gridRowIndex, gridColumnIndex, gridColumnSpan, gridRowSpan);
        }

        private void ValidateDependencyObject(DependencyObject dependencyObject)
        {
            if (dependencyObject == null)
            {
                throw new ArgumentNullException("dependencyObject", "The dependency object cannot be null.");
            }
        }

        /// <summary>
        /// Frees the area with no element exempted from being moved.
        /// </summary>
        public void FreeGridSection(IEnumerable<DependencyObject> dependencyObjectsInGrid, Rectangle gridSectionToFree) => FreeGridSection(dependencyObjectsInGrid, gridSectionToFree, null);

        /// <summary>
        /// Clears every cell of the area by pushing whatever covers it one row down;
        /// dependencyObjectToInsert is the element whose own space is being cleared in a recursive
        /// call, so it is never moved out of its own way.
        /// </summary>
        private void FreeGridSection(IEnumerable<DependencyObject> dependencyObjectsInGrid, Rectangle gridSectionToFree, DependencyObject dependencyObjectToInsert = null)
        {
            for (int gridRowIndex = gridSectionToFree.Y; gridRowIndex < gridSectionToFree.Y + gridSectionToFree.Width; gridRowIndex++)
                for (int gridColumnIndex = gridSectionToFree.X; gridColumnIndex < gridSectionToFree.X + gridSectionToFree.Height; gridColumnIndex++)
                {
                    Rectangle rectangle = new Rectangle(gridColumnIndex, gridRowIndex, 1, 1);
                    // Only the first covering element is taken; the while loop below queries again
                    // after each move until the cell is clear.
                    DependencyObject possibleDependencyObject = GetDependencyObjectsInGridCell(dependencyObjectsInGrid, rectangle).FirstOrDefault();

                    // The loop ends when the cell is empty or is covered only by the exempt
                    // element.
                    while (possibleDependencyObject != null && possibleDependencyObject != dependencyObjectToInsert)
                    {
                        Rectangle possibleDependencyObjectRectangle = DependencyObjectToRectangle(possibleDependencyObject);
                        // The blocker's rectangle is shifted before recursing, so the space
                        // cleared for it is measured from the next index along.
                        possibleDependencyObjectRectangle.X = gridColumnIndex + 1;

                        // The recursive call runs first so the area the blocker will move into is
                        // cleared before its row is raised by one on the next line.
                        FreeGridSection(dependencyObjectsInGrid, possibleDependencyObjectRectangle, possibleDependencyObject);
                        SetGridPosition(possibleDependencyObject, GetGridRowIndex(possibleDependencyObject) + 1, GetGridColumnIndex(possibleDependencyObject));

                        // Querying again catches a second element that still covers the same cell
                        // after the first one has moved.
                        possibleDependencyObject = GetDependencyObjectsInGridCell(dependencyObjectsInGrid, rectangle).FirstOrDefault();
                    }
                }
        }

        /// <summary>
        /// Writes the row before the column; both go through SetValue on the attached properties.
        /// </summary>
        private void SetGridPosition(DependencyObject dependencyObject, int gridRowIndex, int gridColumnIndex)
        {
            SetGridRowIndex(dependencyObject, gridRowIndex);
            SetGridColumnIndex(dependencyObject, gridColumnIndex);
        }

        private void SetGridRowIndex(DependencyObject dependencyObject, int gridRowIndex) => dependencyObject.SetValue(Grid.RowProperty, gridRowIndex);
        private void SetGridColumnIndex(DependencyObject dependencyObject, int gridColumnIndex) => dependencyObject.SetValue(Grid.ColumnProperty, gridColumnIndex);

        /// <summary>
        /// Helper method to get the occupying elements in the grid section rectangle of parameter gridCell
        /// </summary>
        /// <param name="dependencyObjects">List of dependency objects in the grid</param>
        /// <param name="gridCell">Section for looking up occupied grid sections</param>
        public IEnumerable<DependencyObject> GetDependencyObjectsInGridCell(IEnumerable<DependencyObject> dependencyObjects, Rectangle gridCell)
        {
            IList<DependencyObject> dependencyObjectsInGridCell = new List<DependencyObject>();

            // A null or empty list, or a cell with negative X or Y, gives an empty result instead
            // of an exception.
            if (HasElements(dependencyObjects) && IsValidGridSection(gridCell))
            {
                foreach (DependencyObject dependencyObject in dependencyObjects)
                {
                    if (SpansGridCell(gridCell, dependencyObject))
                    {
                        dependencyObjectsInGridCell.Add(dependencyObject);
                    }
                }
            }

            return dependencyObjectsInGridCell;
        }

        /// <summary>
        /// For example an element at row 1, column 0 with RowSpan 2 becomes (1,0,1,2) and after the
        /// swap (1,0,2,1), so it covers rows 1 and 2; the probe (2,0,1,1) overlaps it and returns
        /// true.
        /// </summary>
        private bool SpansGridCell(Rectangle gridCell, DependencyObject dependencyObject)
        {
            Rectangle dependencyObjectRectangle = DependencyObjectToRectangle(dependencyObject);

            gridCell = SwapWidthAndHeight(gridCell);
            dependencyObjectRectangle = SwapWidthAndHeight(dependencyObjectRectangle);

            Rectangle intersection = Rectangle.Intersect(gridCell, dependencyObjectRectangle);

            // Rectangles that only share an edge give a zero-sized intersection, so a neighbouring
            // element does not count as covering the cell.
            bool spansGridCell = intersection.Width > 0 && intersection.Height > 0;

            return spansGridCell;
        }

        /// <summary>
        /// Rectangle is a struct, so the swap changes a copy and the caller's value stays unchanged
        /// until it assigns the result.
        /// </summary>
        private Rectangle SwapWidthAndHeight(Rectangle rectangle)
        {
            int width = rectangle.Width;
            rectangle.Width = rectangle.Height;
            rectangle.Height = width;
            return rectangle;
        }

        /// <summary>
        /// Slides the element up as far as it can go, then pulls up the elements under it; the
        /// second step calls back into this method, so the whole column chain is compacted
        /// recursively.
        /// </summary>
        public void MoveUpDependencyObjects(IEnumerable<DependencyObject> dependencyObjectsInGrid, int gridRowCount, DependencyObject currentlyTopmostDependencyObject)
        {
            MoveUpDependencyObjectUntilObstacle(dependencyObjectsInGrid, currentlyTopmostDependencyObject);
            MoveUpDependencyObjectsBelow(dependencyObjectsInGrid, gridRowCount, currentlyTopmostDependencyObject);
        }

        /// <summary>
        /// Helper method to recursively move up grid row indices of dependency objects by 1
        /// </summary>
        private void MoveUpDependencyObjectUntilObstacle(IEnumerable<DependencyObject> dependencyObjectsInGrid, DependencyObject currentlyTopmostDependencyObject)
        {
            // Checks the rows above the element one at a time across its full column span and
            // stops at the first row that holds another element.
            int gridColumnIndex = GetGridColumnIndex(currentlyTopmostDependencyObject);
            int lastGridCellsGridColumnIndex = CalculateLastGridCellsGridColumnIndex(currentlyTopmostDependencyObject);
            int gridRowIndex = GetGridRowIndex(currentlyTopmostDependencyObject);

            for (int currentGridRow = gridRowIndex - 1; currentGridRow >= 0; currentGridRow--)
            {
                for (int currentGridColumn = gridColumnIndex; currentGridColumn <= lastGridCellsGridColumnIndex; currentGridColumn++)
                {
                    if (IsGridPositionOccupiedFromOtherDependencyObject(dependencyObjectsInGrid, currentlyTopmostDependencyObject, currentGridRow, currentGridColumn))
                    {
                        return;
                    }
                    else
                    {
                        // The element moves up one row only after the last column of the row has
                        // been checked without finding another element, so a partly blocked row
                        // stops it.
                        if (currentGridColumn == lastGridCellsGridColumnIndex)
                        {
                            MoveUpDependencyObject(currentlyTopmostDependencyObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For example column 2 with ColumnSpan 3 gives 2 + 3 - 1 = 4.
        /// </summary>
        private int CalculateLastGridCellsGridColumnIndex(DependencyObject dependencyObject) => GetGridColumnIndex(dependencyObject) + GetGridColumnSpan(dependencyObject) - 1;

        /// <summary>
        /// Helper method to indicate whether the grid position (grid row index and grid column index)
        /// at the grid row index and grid column index of the dependency object parameter currentlyTopmostDependencyObject
        /// is occupied from other dependency objects than the one from the dependency object
        /// parameter currentlyTopmostDependencyObject itself or not.
        /// </summary>
        /// <param name="dependencyObjectsInGrid">List of dependency objects in the grid</param>
        /// <param name="referenceDependencyObject">Reference dependency object whose grid row index column index occupied grid sections are included or not.</param>
        /// <param name="gridRowIndex">The current grid row index.</param>
        /// <param name="gridColumnIndex">The current grid column index.</param>
        private bool IsGridPositionOccupiedFromOtherDependencyObject(IEnumerable<DependencyObject> dependencyObjectsInGrid, DependencyObject referenceDependencyObject, int gridRowIndex, int gridColumnIndex)
        {
            // The probe puts the row in X and the column in Y, the same layout as
            // DependencyObjectToRectangle.
            Rectangle rectangle = new Rectangle(gridRowIndex, gridColumnIndex, 1, 1);
            DependencyObject possibleDependencyObject = GetDependencyObjectsInGridCell(dependencyObjectsInGrid, rectangle).FirstOrDefault();

            // Only the first match counts, so if the reference element comes first in the list, a
            // second element covering the same cell is not seen.
            return possibleDependencyObject != null && possibleDependencyObject != referenceDependencyObject;
        }

        /// <summary>
        /// Helper method to move up a dependency object by 1 grid row
        /// </summary>
        private void MoveUpDependencyObject(DependencyObject dependencyObject)
        {
            // No lower bound is enforced here; MoveUpDependencyObjectUntilObstacle calls it only
            // for rows at 0 or above.
            int gridRowIndex = GetGridRowIndex(dependencyObject);
            gridRowIndex--;
            int gridColumnIndex = GetGridColumnIndex(dependencyObject);
            SetGridPosition(dependencyObject, gridRowIndex, gridColumnIndex);
        }

        /// <summary>
        /// Helper method to move up by 1 grid row the dependency objects below parameter currentlyTopmostDependencyObject
        /// </summary>
        private void MoveUpDependencyObjectsBelow(IEnumerable<DependencyObject> dependencyObjectsInGrid, int gridRowCount, DependencyObject currentlyTopmostDependencyObject)
        {
            // Scans downward from the element's row to gridRowCount inclusive, across its column
            // span, for the first other element, then compacts that element and whatever is under
            // it.
            int gridColumnIndex = GetGridColumnIndex(currentlyTopmostDependencyObject);
            int lastGridCellsGridColumnIndex = CalculateLastGridCellsGridColumnIndex(currentlyTopmostDependencyObject);
            int gridRowIndex = GetGridRowIndex(currentlyTopmostDependencyObject);
            bool firstBelowDependencyObjectFound = false;

            for (int currentGridRow = gridRowIndex; currentGridRow <= gridRowCount; currentGridRow++)
            {
                // The stop is checked only at the start of a row, so every column of the row where
                // an element was found is still handled.
                if (firstBelowDependencyObjectFound)
                {
                    return;
                }

                for (int currentGridColumn = gridColumnIndex; currentGridColumn <= lastGridCellsGridColumnIndex; currentGridColumn++)
                {
                    Rectangle rectangle = new Rectangle(currentGridRow, currentGridColumn, 1, 1);
                    DependencyObject possibleDependencyObject = GetDependencyObjectsInGridCell(dependencyObjectsInGrid, rectangle).FirstOrDefault();

                    if (possibleDependencyObject != null && possibleDependencyObject != currentlyTopmostDependencyObject)
                    {
                        // Compares the found row with the element's row minus one, as
                        // GetGridRowIndexBelow computes it.
                        if (IsFirstRowBelowDependencyObject(currentlyTopmostDependencyObject, currentGridRow))
                        {
                            return;
                        }

                        firstBelowDependencyObjectFound = true;
                        // The recursion moves the found element up and then handles the elements
                        // under it in turn.
                        MoveUpDependencyObjects(dependencyObjectsInGrid, gridRowCount, possibleDependencyObject);
                    }
                }
            }
        }

        private bool IsFirstRowBelowDependencyObject(DependencyObject dependencyObject, int gridRowIndex)
        {
            int gridRowIndexBelow = GetGridRowIndexBelow(dependencyObject);
            return gridRowIndexBelow == gridRowIndex;
        }

        private int GetGridRowIndexBelow(DependencyObject dependencyObject) => GetGridRowIndex(dependencyObject) - 1;

        /// <summary>
        /// Sets every row to Auto height so rows size to their content again.
        /// </summary>
        internal static void ResetRowHeights(Grid grid)
        {
            foreach (var rowDefinition in grid.RowDefinitions)
            {
                rowDefinition.Height = new GridLength(1.0, GridUnitType.Auto);
            }
        }

        /// <summary>
        /// Returns the first row where a block of gridColumnSpan columns starting at
        /// gridColumnIndex is free, and records the new row counts in the list. For example counts
        /// [1], column 1, span 2, RowSpan 2 grow the list to [1,0,0], give row 0, and set columns 1
        /// and 2 to 0 + 1 + 2 - 1 = 2.
        /// </summary>
        public int CalculateGridRowIndex(IList<int> gridRowCountPerGridColumn, int gridColumnIndex, int gridColumnSpan, int gridRowSpan)
        {
            ValidateGridRowCountPerGridColumn(gridRowCountPerGridColumn);

            // Pads the list with zero counts so every spanned column has an entry before it is
            // read or written.
            HandleMissingGridColumn(gridRowCountPerGridColumn, gridColumnIndex, gridColumnSpan);

            int freeGridRowIndex = CalculateFreeGridRowIndex(gridRowCountPerGridColumn, gridColumnIndex, gridColumnSpan);

            // gridRowIndex is gridRowCount - 1 and as the index starts at 0 and not at 1,
            // gridRowCount is equal to gridRowIndex + 1
            int newGridRowCount = freeGridRowIndex + 1;
            UpdateGridRowCounts(gridRowCountPerGridColumn, gridColumnIndex, gridColumnSpan, gridRowSpan, newGridRowCount);

            return freeGridRowIndex;
        }

        private void ValidateGridRowCountPerGridColumn(IList<int> gridRowCountPerGridColumn)
        {
            if (gridRowCountPerGridColumn == null)
            {
                throw new ArgumentNullException("gridRowCountPerGridColumn", "Parameter gridRowCountPerGridColumn cannot be null.");
            }
        }

        private void HandleMissingGridColumn(IList<int> gridRowCountPerGridColumn, int gridColumnIndex, int gridColumnSpan)
        {
            int requiredGridColumnCount = gridColumnIndex + gridColumnSpan;
            int missingGridColumnCount = requiredGridColumnCount - gridRowCountPerGridColumn.Count;

            if (missingGridColumnCount > 0)
            {
                AddGridColumns(gridRowCountPerGridColumn, missingGridColumnCount);
            }
        }

        private void AddGridColumns(IList<int> gridRowCountPerGridColumn, int gridColumnCount)
        {
            for (int i = 0; i < gridColumnCount; i++)
            {
                gridRowCountPerGridColumn.Add(0);
            }
        }

        /// <summary>
        /// The free row is the highest count among the spanned columns, so the element starts below
        /// the tallest of them; for [2,0,3] with column 0 and span 2 it is 2.
        /// </summary>
        private int CalculateFreeGridRowIndex(IList<int> gridRowCountPerGridColumn, int gridColumnIndex, int gridColumnSpan)
        {
            int freeGridRowIndex = 0;

            for (int currentGridColumnIndex = gridColumnIndex; currentGridColumnIndex < gridColumnIndex + gridColumnSpan; currentGridColumnIndex++)
            {
                int gridRowCount = gridRowCountPerGridColumn.ElementAt(currentGridColumnIndex);

                if (gridRowCount > freeGridRowIndex)
                {
                    freeGridRowIndex = gridRowCount;
                }
            }

            return freeGridRowIndex;
        }

        private void UpdateGridRowCounts(IList<int> gridRowCountPerGridColumn, int gridColumnIndex, int gridColumnSpan, int gridRowSpan, int newGridRowCount)
        {
            for (int gridColumnIndexSpanned = gridColumnIndex; gridColumnIndexSpanned < gridColumnIndex + gridColumnSpan; gridColumnIndexSpanned++)
            {
                // Each spanned column gets the same count, start row plus row span; for start row
                // 2 and RowSpan 1 that is 3 + 1 - 1 = 3, even if the column was lower before.
                gridRowCountPerGridColumn[gridColumnIndexSpanned] = newGridRowCount + gridRowSpan - 1;
            }
        }

        /// <summary>
        /// Point.X is used as the row and Point.Y as the column, the same as in the other helpers.
        /// </summary>
        internal static void SetGridPosition(FrameworkElement frameworkElement, Point gridPosition)
        {
            Grid.SetRow(frameworkElement, gridPosition.X);
            Grid.SetColumn(frameworkElement, gridPosition.Y);
        }

        /// <summary>
        /// Any value of -1 or below counts as not set.
        /// </summary>
        internal static bool IsRowIndexSet(int rowIndex) => rowIndex > -1;

        internal static bool IsFirstColumn(int columnIndex) => columnIndex == 0;

        /// <summary>
        /// Always stores the alignment on the owner; the grid sizes change only when resetSize is
        /// false, and alignments other than the two handled leave them unchanged.
        /// </summary>
        internal static void SetContentTabViewAlignment(AlignmentCode alignment, Controls.MentionWindow owner, bool resetSize = false)
        {
            owner.TableAlignment = alignment;

            if (!resetSize)
            {
                // Looks up the named inner grid within the owner's root Grid; the row and column
                // indices used below assume that grid has at least three rows and one column.
                var contentGrid = (owner.Content as Grid).FindName("ContentGrid") as Grid;
                switch (alignment)
                {
                    //Masterdetail anzeigen
                    case AlignmentCode.Vertical:
                        double horizontalSpace = contentGrid.ActualWidth / 2;
                        // Collapses the third row to zero height in vertical mode.
                        contentGrid.RowDefinitions[2].Height = new GridLength(0);
                        // ActualWidth is 0 before layout, so 100 is used until a real width
                        // exists.
                        contentGrid.ColumnDefinitions[0].Width = new GridLength(double.IsNaN(horizontalSpace) || horizontalSpace <= 0 ? 100 : horizontalSpace);
                        break;
                    //Mastetailansicht
                    case AlignmentCode.Horizontal:
                        contentGrid.RowDefinitions[2].Height = new GridLength(1, GridUnitType.Star);
                        // In horizontal mode the third row takes the leftover space and the first
                        // row gets half of the grid's current height.
                        contentGrid.RowDefinitions[0].Height = new GridLength(contentGrid.ActualHeight / 2);
                        break;
                }
            }
        }
    }
}
