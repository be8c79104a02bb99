/*
 * Moves DataRow items between the left and right collections of an AssignmentModel through
 * move-selected and move-all buttons, double-clicks and drag and drop. Handlers name the side rows
 * go to, and GetSourceListBox with ReverseSide turns that side into a list box. Button and
 * double-click moves end with the list box on the destination side focused and the moved rows
 * selected. A drag stores its source list box for the drop handler and sets a flag that gates
 * adorner refreshes.
 */
using dnView.Adorners;
using dnView.Services;
using solvaFen.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace dnView.Views
{
    /// <summary>
    /// Interaction logic for CaptionAssignmentView.xaml
    /// </summary>
    public partial class CaptionAssignmentView : BaseCaptionContentView
    {
        /// <summary>
        /// List box a drag started from; ListBox_Drop removes the dropped row from its ItemsSource.
        /// </summary>
        private ListBox _dragSource;
        /// <summary>
        /// True only while DoDragDrop runs; it blocks a second drag and gates the adorner refresh.
        /// </summary>
        private bool _isDragging;
        /// <summary>
        /// Mouse-down point relative to this view, used as the origin for the drag threshold.
        /// </summary>
        private Point _clickPoint;

        public static readonly DependencyProperty AssignmentProperty =
            DependencyProperty.Register(nameof(Assignment), typeof(AssignmentModel<DataRow>), typeof(CaptionAssignmentView));
        public AssignmentModel<DataRow> Assignment
        {
            get => (AssignmentModel<DataRow>)GetValue(AssignmentProperty);
            set => SetValue(AssignmentProperty, value);
        }

        public static readonly DependencyProperty ListBoxItemTextStyleProperty
            = DependencyProperty.Register(nameof(ListBoxItemTextStyle), typeof(Style), typeof(CaptionAssignmentView));
        public Style ListBoxItemTextStyle
        {
            get => (Style)GetValue(ListBoxItemTextStyleProperty);
            set => SetValue(ListBoxItemTextStyleProperty, value);
        }

        public CaptionAssignmentView()
        {
            InitializeComponent();
        }

        private void LeftSide_All_Click(object sender, RoutedEventArgs e) => HandleAllClick(TargetSide.Left);
        private void LeftSide_Single_Click(object sender, RoutedEventArgs e) => HandleSinglelClick(TargetSide.Left);
        private void RightSide_All_Click(object sender, RoutedEventArgs e) => HandleAllClick(TargetSide.Right);
        private void RightSide_Single_Click(object sender, RoutedEventArgs e) => HandleSinglelClick(TargetSide.Right);

        /// <summary>
        /// side is the destination. Rows are added there first and then removed from the source in
        /// a pass over a separate list. That way the source's SelectedItems, which shrinks as rows
        /// leave its ItemsSource, is never enumerated while it changes.
        /// </summary>
        private void HandleSinglelClick(TargetSide side)
        {
            var assignment = GetValue(AssignmentProperty) as AssignmentModel<DataRow>;
            var sourceListBox = GetSourceListBox(side);
            if (sourceListBox.SelectedItems?.Count > 0)
            {
                List<DataRow> newItemsToSelect = new List<DataRow>();
                var addTo = side == TargetSide.Left ? assignment.LeftSide : assignment.RightSide;
                foreach (var selectedItem in sourceListBox.SelectedItems)
                {
                    var selectedRow = (DataRow)selectedItem;
                    addTo.Add(selectedRow);
                    newItemsToSelect.Add(selectedRow);
                }

                var removeFrom = side == TargetSide.Left ? assignment.RightSide : assignment.LeftSide;
                foreach (var selectedRow in newItemsToSelect)
                {
                    removeFrom.Remove(selectedRow);
                }

                SetFocusAndSelectItems(side, newItemsToSelect);
            }
        }

        private void HandleAllClick(TargetSide side)
        {
            var assignment = GetValue(AssignmentProperty) as AssignmentModel<DataRow>;
            var allItemsSource = side == TargetSide.Right ? assignment.LeftSide : assignment.RightSide;
            var destinationItems = side == TargetSide.Right ? assignment.RightSide : assignment.LeftSide;

            foreach (var item in allItemsSource)
            {
                destinationItems.Add(item);
            }
            // Must precede Clear: allItemsSource is the live collection, so after Clear it would
            // be empty and the first-row fallback would run instead.
            SetFocusAndSelectItems(side, allItemsSource);
            allItemsSource.Clear();
        }

        private void ListBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                var targetListBox = ControlService.FindParent<ListBox>(sender as DependencyObject);
                if (targetListBox != null && (this.GetValue(AssignmentProperty) is AssignmentModel<DataRow> assignment))
                {
                    // A double-click in the list bound to LeftSide sends its selection right, and
                    // any other list sends it left. HandleSinglelClick then takes the selection
                    // from the list box opposite that side.
                    TargetSide side = (targetListBox.ItemsSource as ObservableCollection<DataRow>) == assignment.LeftSide ? TargetSide.Right : TargetSide.Left;
                    HandleSinglelClick(side);
                }
            }
            // Recorded on every button press, double-clicks included, as the drag start point.
            _clickPoint = e.GetPosition(this);
        }

        private ListBox GetSourceListBox(TargetSide side)
        {
            // Maps a destination side to the opposite list box, the one rows come from, so passing
            // ReverseSide(side) gives the destination. Returns null if the content isn't a
            // ListBox.
            return (side == TargetSide.Right ? LeftListBox.Content : RightListBox.Content) as ListBox;
        }

        private void SetFocusAndSelectItems(TargetSide side, IEnumerable<DataRow> newSelectedRows = null)
        {
            var listBox = GetSourceListBox(ReverseSide(side));
            listBox.Focus();
            // Null when no rows were passed and false when they are empty. Only true selects the
            // rows, adding them to any selection already there; otherwise the list's first row, or
            // null, is selected.
            var isFocused = newSelectedRows?.Any();
            if (isFocused.HasValue && isFocused.Value)
            {
                foreach (var row in newSelectedRows)
                {
                    listBox.SelectedItems.Add(row);
                }
            }
            else
            {
                listBox.SelectedItem = (listBox.ItemsSource as ObservableCollection<DataRow>).FirstOrDefault();
            }
        }

        private static TargetSide ReverseSide(TargetSide side)
        {
            return side == TargetSide.Left ? TargetSide.Right : TargetSide.Left;
        }

        private void ListBox_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // A drag needs the left button down, no drag already running, and, as judged by
            // DragAndDropService, a move far enough from _clickPoint.
            if (e.LeftButton == MouseButtonState.Pressed && !_isDragging
                && DragAndDropService.IsValidBeginDragRange(_clickPoint, e.GetPosition(this)))
            {
                var listBox = (ListBox)sender;
                _dragSource = listBox;
                var listBoxItem = GetListBoxItemFromMousePosition(_dragSource, e.GetPosition(listBox));
                // A press on empty list space finds no ListBoxItem and starts no drag.
                if (listBoxItem != null && listBox.ItemContainerGenerator.ItemFromContainer(listBoxItem) is DataRow row)
                {
                    var dragAndDropAdorner = AdornerLayer.GetAdornerLayer(this);
                    var itemAdorner = new DrawUIElementAtMousePositionAdorner(listBoxItem);
                    dragAndDropAdorner.Add(itemAdorner);
                    this.PreviewGiveFeedback += new GiveFeedbackEventHandler(CaptionAssignmentView_PreviewGiveFeedback);

                    _isDragging = true;
                    // DoDragDrop blocks until the drop ends, so the flag stays true for the whole
                    // drag and the adorner is removed only afterwards.
                    DragDrop.DoDragDrop(listBox, row, DragDropEffects.Move);
                    _isDragging = false;

                    dragAndDropAdorner.Remove(itemAdorner);
                }
            }
        }

        private void CaptionAssignmentView_PreviewGiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            if (_isDragging)
            {
                var adorner = AdornerLayer.GetAdornerLayer(this);
                adorner.Update();
            }
        }

        private void ListBox_Drop(object sender, DragEventArgs e)
        {
            var listBox = (ListBox)sender;
            // The drop runs inside DoDragDrop, so _dragSource still names the origin list.
            // Dropping onto that same list removes the row and adds it back at the end.
            var data = (DataRow)e.Data.GetData(typeof(DataRow));
            ((ObservableCollection<DataRow>)_dragSource.ItemsSource).Remove(data);
            ((listBox.ItemsSource as ObservableCollection<DataRow>)).Add(data);
        }
        private static ListBoxItem GetListBoxItemFromMousePosition(ListBox source, Point point)
        {
            ListBoxItem item = null;
            // point is in the list box's coordinates. The hit element is walked up to its
            // ListBoxItem, giving null when none encloses it.
            UIElement child = source.InputHitTest(point) as UIElement;
            if (child != null && ControlService.FindParent<ListBoxItem>(child) is ListBoxItem listBoxItem)
            {
                item = listBoxItem;
            }
            return item;
        }

        private enum TargetSide { Left, Right }
    }
}
