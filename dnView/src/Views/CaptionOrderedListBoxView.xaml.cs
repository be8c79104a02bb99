/*
 * Wraps a list box in a UserControl that derives straight from UserControl rather than from the
 * caption base views. It exposes ItemsSource as a list of strings for the XAML to display, and the
 * TemplatePart attribute names the list box template part it expects.
 */
namespace dnView.Views
{
    using solvaFen;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    [TemplatePart(Name = "PART_ListBox", Type = typeof(ListBox))]
    public partial class CaptionOrderedListBoxView : UserControl
    {
        #region Dependencyproperties

        /// <summary>
        /// Registered without metadata: the default is null and no callback runs on change, so the
        /// control never reacts to a new list in code.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource),
                                        typeof(IList<string>),
                                        typeof(CaptionOrderedListBoxView));

        #endregion Dependencyproperties

        public IList<string> ItemsSource
        {
            get { return (IList<string>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public CaptionOrderedListBoxView()
        {
            InitializeComponent();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

        }
    }
}
