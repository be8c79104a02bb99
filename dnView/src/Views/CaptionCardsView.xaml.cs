/*
 * A cards view whose code-behind only loads its XAML and registers two dependency properties: a
 * DataView of rows and a sequence of TableColumnModel entries that bindings can target.
 */
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.Windows;

namespace dnView.Views
{
    /// <summary>
    /// Interaction logic for CaptionCardsView.xaml
    /// </summary>
    public partial class CaptionCardsView : BaseCaptionContentListView
    {
        /// <summary>
        /// Both properties register without metadata, so they start null and have no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty DataViewProperty = DependencyProperty.Register(nameof(DataView), typeof(DataView), typeof(CaptionCardsView));
        public DataView DataView
        {
            get => GetValue(DataViewProperty) as DataView;
            set => SetValue(DataViewProperty, value);
        }

        public static readonly DependencyProperty CardColumnsProperty = DependencyProperty.Register(nameof(CardColumns), typeof(IEnumerable<TableColumnModel>), typeof(CaptionCardsView));
        public IEnumerable<TableColumnModel> CardColumns
        {
            get => GetValue(CardColumnsProperty) as IEnumerable<TableColumnModel>;
            set => SetValue(CardColumnsProperty, value);
        }

        public CaptionCardsView() => InitializeComponent();
    }
}
