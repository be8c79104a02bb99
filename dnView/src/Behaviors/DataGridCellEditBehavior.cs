/*
 * Limits editing of a DataGridCell to edits begun while the mouse is over it or while Tab is held.
 * It also shows a MentionIconButton found in the cell's visual tree. Static property descriptors
 * watch IsEditing and IsMouseOver on each attached cell. The mouse-over handler records whether
 * editing is allowed and toggles the icon, but only for data that the caller's predicate accepts.
 * The editing handler cancels edit mode when neither condition holds.
 */
using dnView.Controls;
using dnView.Services;
using Microsoft.Xaml.Behaviors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace dnView.Behaviors
{
    internal class DataGridCellEditBehavior<T> : Behavior<DataGridCell>
    {
        private bool _canEdit;
        private static DependencyPropertyDescriptor _isEditingDescriptor;
        private static DependencyPropertyDescriptor _isMouseOverDescriptor;
        /// <summary>
        /// The predicate is held weakly, so this behavior does not keep it alive. Once it has been
        /// collected, mouse-over changes are ignored.
        /// </summary>
        private readonly WeakReference<Predicate<T>> _predicateEditWhenAction;
        private MentionIconButton _editIconButton;

        /// <summary>
        /// When T is DataRow, the DataContext must be a DataRowView, and its Row is converted to T.
        /// For any other T, the DataContext is cast directly.
        /// </summary>
        protected T HoldingData 
            => typeof(T) == typeof(DataRow) ? (T)Convert.ChangeType((AssociatedObject.DataContext as DataRowView).Row, typeof(T)) : (T)AssociatedObject.DataContext;


        /// <summary>
        /// Both descriptors are created once for each closed generic type and shared by all its
        /// instances. Handlers are registered per cell in OnAttached.
        /// </summary>
        static DataGridCellEditBehavior()
        {
            _isEditingDescriptor = DependencyPropertyDescriptor.FromProperty(DataGridCell.IsEditingProperty, typeof(DataGridCell));
            _isMouseOverDescriptor = DependencyPropertyDescriptor.FromProperty(UIElement.IsMouseOverProperty, typeof(UIElement));
        }

        public DataGridCellEditBehavior(Predicate<T> predicateEditWhenAction)
            => _predicateEditWhenAction = new WeakReference<Predicate<T>>(predicateEditWhenAction);

        protected override void OnAttached()
        {
            _isEditingDescriptor.AddValueChanged(AssociatedObject, IsEditingPropertyChanged);
            _isMouseOverDescriptor.AddValueChanged(AssociatedObject, IsMouseOverPropertyChanged);
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            _isEditingDescriptor.RemoveValueChanged(AssociatedObject, IsEditingPropertyChanged);
            _isMouseOverDescriptor.RemoveValueChanged(AssociatedObject, IsMouseOverPropertyChanged);
            base.OnDetaching();
        }

        /// <summary>
        /// _canEdit changes only when the predicate accepts the data. For rejected data it keeps
        /// its last value.
        /// </summary>
        private void IsMouseOverPropertyChanged(object sender, EventArgs e)
        {
            if (sender is DataGridCell cell && ValidateHoldingEditIconButton(cell)
                && _predicateEditWhenAction.TryGetTarget(out Predicate<T> predicate)
                && predicate(HoldingData))
            {
                _canEdit = cell.IsMouseOver;
                // For example, hovering a cell that is not editing gives Visible. Leaving the
                // cell, or hovering while editing, gives Collapsed.
                _editIconButton.Visibility = cell.IsMouseOver && !cell.IsEditing ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void IsEditingPropertyChanged(object sender, EventArgs e)
        {
            // Only the switch into edit mode is checked; leaving edit mode is ignored.
            if (sender is DataGridCell cell && cell.IsEditing)
            {
                // Editing is allowed if the last mouse-over check granted it or if Tab is down, as
                // when moving into the cell by keyboard. When no icon is found in the cell, edit
                // mode is left unchanged.
                if ((_canEdit || Keyboard.IsKeyDown(Key.Tab)) && ValidateHoldingEditIconButton(cell))
                {
                    _editIconButton.Visibility = Visibility.Visible;
                }
                else if (ValidateHoldingEditIconButton(cell))
                {
                    // Otherwise the edit that just began is cancelled by clearing IsEditing.
                    cell.IsEditing = false;
                }
            }
        }

        /// <summary>
        /// Validiert, ob das Stift-Icon vorhanden ist
        /// Wenn es noch nicht gemerkt ist, wird es unter den visuellen Kindern der Zelle gesucht
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool ValidateHoldingEditIconButton(DataGridCell cell)
        {
            // The search result is cached. While it is null, the search runs again on each call.
            if (_editIconButton is null)
            {
                _editIconButton = ControlService.GetVisualChild<MentionIconButton>(cell);
            }

            return _editIconButton is object;
        }
    }
}
