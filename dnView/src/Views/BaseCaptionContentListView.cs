/*
 * Adds list-related bindable properties to the caption content view: the current user, a filter
 * command, an item double-click command, and the selected row and index. XAML templates and view
 * models can bind to these properties on any derived list view.
 */
using System.Data;
using System.Windows;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.Views {
    public class BaseCaptionContentListView : BaseCaptionContentView {

        public static readonly DependencyProperty UserProperty = DependencyProperty.Register("User", typeof(UserModel), typeof(BaseCaptionContentListView));
        public static readonly DependencyProperty FilterCommandProperty = DependencyProperty.Register("FilterCommand", typeof(DelegateCommand), typeof(BaseCaptionContentListView));
        public static readonly DependencyProperty SelectedDataRowViewProperty = DependencyProperty.Register("SelectedDataRowView", typeof(DataRowView), typeof(BaseCaptionContentListView));
        /// <summary>
        /// This property is registered without metadata, so its default is 0, not -1, until
        /// something sets it.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(BaseCaptionContentListView));
        public static readonly DependencyProperty ItemDoubleClickCommandProperty = DependencyProperty.Register("ItemDoubleClickCommand", typeof(DelegateCommand), typeof(BaseCaptionContentListView));

        /// <summary>
        /// These wrappers only forward to GetValue and SetValue. WPF bindings set the dependency
        /// property directly, so any logic added to these setters would not run for bound updates.
        /// The "as" casts return null while a value is unset.
        /// </summary>
        public UserModel User { get { return GetValue(UserProperty) as UserModel; } set { SetValue(UserProperty, value); } }
        public DelegateCommand FilterCommand { get { return GetValue(FilterCommandProperty) as DelegateCommand; } set { SetValue(FilterCommandProperty, value); } }
        public DataRowView SelectedDataRowView { get { return GetValue(SelectedDataRowViewProperty) as DataRowView; } set { SetValue(SelectedDataRowViewProperty, value); } }
        /// <summary>
        /// The unboxing cast is safe because the registered type is int, and an unset value reads
        /// as 0.
        /// </summary>
        public int SelectedIndex { get { return (int)GetValue(SelectedIndexProperty); } set { SetValue(SelectedIndexProperty, value); } }
        public DelegateCommand ItemDoubleClickCommand { get { return GetValue(ItemDoubleClickCommandProperty) as DelegateCommand; } set { SetValue(ItemDoubleClickCommandProperty, value); } }
    }
}
