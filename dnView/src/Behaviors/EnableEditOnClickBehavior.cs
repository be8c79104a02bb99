/*
 * Puts the DataGrid supplied through the DataGrid dependency property into edit mode whenever the
 * associated button is clicked.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace dnView.Behaviors
{
    public class EnableEditOnClickBehavior : Behavior<ButtonBase>
    {
        public DataGrid DataGrid
        {
            get => GetValue(DataGridProperty) as DataGrid;
            set => SetValue(DataGridProperty, value);
        }

        public static readonly DependencyProperty DataGridProperty 
            = DependencyProperty.Register("DataGrid", typeof(UIElement), typeof(EnableEditOnClickBehavior));

        protected override void OnAttached()
        {
            AssociatedObject.Click += AssociatedObject_Click;
            base.OnAttached();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.Click -= AssociatedObject_Click;
            base.OnDetaching();
        }

        /// <summary>
        /// BeginEdit acts on the grid's current cell or row, so the cell meant for editing has to
        /// be current before the click.
        /// </summary>
        private void AssociatedObject_Click(object sender, RoutedEventArgs e)
            => DataGrid.BeginEdit();
    }
}
