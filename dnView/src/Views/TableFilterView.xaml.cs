/*
 * Lists per-column field filters for a table and offers a clear button and a hide button for each.
 * Each button's DataContext is taken as its column model and handed to TableFilterService. Hiding
 * a filter then runs FilterCommand with TableFilterCode.RecordSource to refresh the records, while
 * clearing a filter does not run the command.
 */
namespace dnView.Views
{
    using dnView.Controls;
    using dnView.Services;
    using solvaFen;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaktionslogik für TableFilterView.xaml
    /// </summary>
    public partial class TableFilterView : BaseCaptionContentView
    {

        #region Dependencyproperties

        /// <summary>
        /// Holds the column models the filter rows display; it has no default, so it is null until
        /// set or bound.
        /// </summary>
        public static readonly DependencyProperty FieldFilterColumnsProperty =
            DependencyProperty.Register("FieldFilterColumns",
                                        typeof(IEnumerable<TableColumnModel>),
                                        typeof(TableFilterView));

        public static readonly DependencyProperty FilterCommandProperty =
            DependencyProperty.Register(nameof(FilterCommand),
                                        typeof(DelegateCommand),
                                        typeof(TableFilterView));

        #endregion Dependencyproperties

        public TableFilterView()
        {
            InitializeComponent();
        }

        public IEnumerable<TableColumnModel> FieldFilterColumns
        {
            get
            {
                return GetValue(FieldFilterColumnsProperty) as IEnumerable<TableColumnModel>;
            }
            set
            {
                SetValue(FieldFilterColumnsProperty, value);
            }
        }

        public DelegateCommand FilterCommand
        {
            get { return GetValue(FilterCommandProperty) as DelegateCommand; }
            set { SetValue(FilterCommandProperty, value); }
        }

        /// <summary>
        /// The hard cast throws if the sender is not a MentionIconButton; a DataContext of any
        /// other type reaches the service as null.
        /// </summary>
        private void ClearFilterButton_Click(object sender, RoutedEventArgs e)
        {
            TableFilterService.Clear(((MentionIconButton)sender).DataContext as TableColumnModel);
        }

        private void HideFilterButton_Click(object sender, RoutedEventArgs e)
        {
            TableFilterService.DeactivateFieldFilter(((MentionIconButton)sender).DataContext as TableColumnModel);

            // When no command is set, the filter is only deactivated and nothing is executed
            // afterwards.
            DelegateCommand filterCommand = GetValue(FilterCommandProperty) as DelegateCommand;

            if (filterCommand != null)
            {
                filterCommand.Execute(TableFilterCode.RecordSource);
            }
        }
    }
}
