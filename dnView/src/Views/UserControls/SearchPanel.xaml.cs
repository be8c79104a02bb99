/*
 * WPF user control that exposes the inputs of a search area as dependency properties for a parent
 * view or view model to bind: column models and a DataRow for search input, commands for
 * searching, loading external data and tag changes, an evaluation lookup, tag, composite and smart
 * search models, and styles, a brush and a height for its parts. The code-behind holds no search
 * logic; every wrapper only reads or writes its dependency property, and the constructor builds
 * the visual tree declared in XAML.
 */
using dnView.Views.Charts;
using solvaFen.Models.SuformModels;
using solvaFen.Models;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using dnView.Controls;
using solvaFen;
using System.Data;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for SearchPanel.xaml
    /// </summary>
    public partial class SearchPanel : UserControl
    {

        #region Dependency Properties

        /// <summary>
        /// None of these registrations pass metadata, so each property starts at its type's
        /// default: null for lists, rows, commands, styles and brushes, false for the bool flags,
        /// 0.0 for LowerPanelHeight and a pair of 0 and null for SelectedEvaluation. No property
        /// has a change callback or validation.
        /// </summary>
        public static readonly DependencyProperty SearchControlsProperty =
            DependencyProperty.Register("SearchControls"
                , typeof(IList<BaseDataColumnModel>), typeof(SearchPanel));

        /// <summary>
        /// Stored as a reference, so edits made through bindings change the same DataRow object the
        /// caller supplied.
        /// </summary>
        public static readonly DependencyProperty SearchRowProperty =
            DependencyProperty.Register("SearchRow",
                typeof(DataRow), typeof(SearchPanel));

        /// <summary>
        /// Both flags stay false until a binding or setter supplies true.
        /// </summary>
        public static readonly DependencyProperty CanSearchProperty =
            DependencyProperty.Register("CanSearch"
                , typeof(bool), typeof(SearchPanel));

        public static readonly DependencyProperty IsCombinedSearchModeProperty =
            DependencyProperty.Register("IsCombinedSearchMode"
                , typeof(bool), typeof(SearchPanel));

        /// <summary>
        /// The property type is DelegateCommand, so SetValue throws an ArgumentException for any
        /// other ICommand type; only a DelegateCommand or null is accepted.
        /// </summary>
        public static readonly DependencyProperty SearchCommandProperty =
            DependencyProperty.Register("SearchCommand",
                typeof(DelegateCommand), typeof(SearchPanel));

        /// <summary>
        /// Integer keys map to strings; SelectedEvaluation holds a KeyValuePair of the same shape,
        /// so it can carry one entry of this dictionary.
        /// </summary>
        public static readonly DependencyProperty EvaluationSourceProperty =
            DependencyProperty.Register("EvaluationSource",
                typeof(Dictionary<int, string>), typeof(SearchPanel));

        /// <summary>
        /// The field name differs from the registered name "SelectedEvaluation"; bindings and
        /// styles use the registered name, while code must use this field.
        /// </summary>
        public static readonly DependencyProperty SelectedEvaluationPropery =
            DependencyProperty.Register("SelectedEvaluation",
                typeof(KeyValuePair<int, string>), typeof(SearchPanel));

        public static readonly DependencyProperty IsExternDataSelectionVisibleProperty =
            DependencyProperty.Register("IsExternDataSelectionVisible",
                typeof(bool), typeof(SearchPanel));

        /// <summary>
        /// Typed as DelegateCommand like SearchCommand, so the same type rule applies to values set
        /// here.
        /// </summary>
        public static DependencyProperty ExternDataCommandProperty =
            DependencyProperty.Register("ExternDataCommand", typeof(DelegateCommand), typeof(SearchPanel));

        /// <summary>
        /// Any sequence of UserTagModel can be bound; items added to it later reach the UI only if
        /// the supplied collection itself raises change notifications.
        /// </summary>
        public static readonly DependencyProperty TagSourceProperty =
            DependencyProperty.Register("TagSource",
                typeof(IEnumerable<UserTagModel>), typeof(SearchPanel));

        public static readonly DependencyProperty TagValueChangedCommandProperty =
            DependencyProperty.Register("TagValueChangedCommand",
                typeof(DelegateCommand), typeof(SearchPanel));

        public static readonly DependencyProperty CompositeControlsProperty =
            DependencyProperty.Register("CompositeControls"
                , typeof(IList<CompositeSearchModel>), typeof(SearchPanel));

        /// <summary>
        /// Holds a single SmartSearchModel, null until one is supplied.
        /// </summary>
        public static readonly DependencyProperty SmartSearchProperty =
            DependencyProperty.Register("SmartSearch"
                , typeof(SmartSearchModel), typeof(SearchPanel));

        public static readonly DependencyProperty ComponentNameProperty =
            DependencyProperty.Register("ComponentName", typeof(string)
                , typeof(SearchPanel));

        /// <summary>
        /// A null Style leaves the element it is applied to at its default look, so the style
        /// properties can stay unset.
        /// </summary>
        public static readonly DependencyProperty SearchButtonStyleProperty =
            DependencyProperty.Register("SearchButtonStyle"
                , typeof(Style), typeof(SearchPanel));

        public static readonly DependencyProperty SmartSearchStyleProperty =
            DependencyProperty.Register("SmartSearchStyle",
                typeof(Style), typeof(SearchPanel));

        /// <summary>
        /// Without a validation callback this accepts any double, including NaN and negative
        /// values.
        /// </summary>
        public static readonly DependencyProperty LowerPanelHeightProperty =
            DependencyProperty.Register("LowerPanelHeight",
                typeof(double), typeof(SearchPanel));

        public static readonly DependencyProperty LowerPanelBrushProperty =
            DependencyProperty.Register("LowerPanelBrush",
                typeof(Brush), typeof(SearchPanel));

        public static readonly DependencyProperty ExpanderStyleProperty =
            DependencyProperty.Register("ExpanderStyle",
            typeof(Style), typeof(SearchPanel));

        public static readonly DependencyProperty ScrollViewerStyleProperty =
            DependencyProperty.Register("ScrollViewerStyle",
            typeof(Style), typeof(SearchPanel));

        #endregion Dependency Properties

        #region Property bindigns

        /// <summary>
        /// These wrappers only forward to GetValue and SetValue; XAML and bindings set values
        /// through the dependency property system directly, so code added here would not run for
        /// bound values.
        /// </summary>
        public IList<BaseDataColumnModel> SearchControls
        {
            get { return (IList<BaseDataColumnModel>)GetValue(SearchControlsProperty); }
            set { SetValue(SearchControlsProperty, value); }
        }

        public DataRow SearchRow
        {
            get { return (DataRow)GetValue(SearchRowProperty); }
            set { SetValue(SearchRowProperty, value); }
        }

        public bool CanSearch
        {
            get { return (bool)GetValue(CanSearchProperty); }
            set { SetValue(CanSearchProperty, value); }
        }

        public bool IsCombinedSearchMode
        {
            get { return (bool)GetValue(IsCombinedSearchModeProperty); }
            set { SetValue(IsCombinedSearchModeProperty, value); }
        }

        public DelegateCommand SearchCommand
        {
            get { return (DelegateCommand)GetValue(SearchCommandProperty); }
            set { SetValue(SearchCommandProperty, value); }
        }

        public Dictionary<int, string> EvaluationSource
        {
            get { return (Dictionary<int, string>)GetValue(EvaluationSourceProperty); }
            set { SetValue(EvaluationSourceProperty, value); }
        }

        /// <summary>
        /// Because the type is a struct, the getter never returns null; an unset value comes back
        /// with Key 0 and Value null.
        /// </summary>
        public KeyValuePair<int, string> SelectedEvaluation
        {
            get { return (KeyValuePair<int, string>)GetValue(SelectedEvaluationPropery); }
            set { SetValue(SelectedEvaluationPropery, value); }
        }

        public bool IsExternDataSelectionVisible
        {
            get { return (bool)GetValue(IsExternDataSelectionVisibleProperty); }
            set { SetValue(IsExternDataSelectionVisibleProperty, value); }
        }
        public DelegateCommand ExternDataCommand
        {
            get { return (DelegateCommand)GetValue(ExternDataCommandProperty); }
            set { SetValue(ExternDataCommandProperty, value); }
        }

        public IEnumerable<UserTagModel> TagSource
        {
            get { return (IEnumerable<UserTagModel>)GetValue(TagSourceProperty); }
            set { SetValue(TagSourceProperty, value); }
        }

        public DelegateCommand TagValueChangedCommand
        {
            get { return (DelegateCommand)GetValue(TagValueChangedCommandProperty); }
            set { SetValue(TagValueChangedCommandProperty, value); }
        }

        public IList<CompositeSearchModel> CompositeControls
        {
            get { return (IList<CompositeSearchModel>)GetValue(CompositeControlsProperty); }
            set { SetValue(CompositeControlsProperty, value); }
        }

        public SmartSearchModel SmartSearch
        {
            get { return (SmartSearchModel)GetValue(SmartSearchProperty); }
            set { SetValue(SmartSearchProperty, value); }
        }

        public string ComponentName
        {
            get { return (string)GetValue(ComponentNameProperty); }
            set { SetValue(ComponentNameProperty, value); }
        }

        public Style SearchButtonStyle
        {
            get { return (Style)GetValue(SearchButtonStyleProperty); }
            set { SetValue(SearchButtonStyleProperty, value); }
        }

        public Style SmartSearchStyle
        {
            get { return (Style)GetValue(SmartSearchStyleProperty); }
            set { SetValue(SmartSearchStyleProperty, value); }
        }

        /// <summary>
        /// Unboxes the stored double; unset it returns 0.0.
        /// </summary>
        public double LowerPanelHeight
        {
            get { return (double)GetValue(LowerPanelHeightProperty); }
            set { SetValue(LowerPanelHeightProperty, value); }
        }

        public Brush LowerPanelBrush
        {
            get { return (Brush)GetValue(LowerPanelBrushProperty); }
            set { SetValue(LowerPanelBrushProperty, value); }
        }

        public Style ExpanderStyle
        {
            get { return (Style)GetValue(ExpanderStyleProperty); }
            set { SetValue(ExpanderStyleProperty, value); }
        }

        public Style ScrollViewerStyle
        {
            get { return (Style)GetValue(ScrollViewerStyleProperty); }
            set { SetValue(ScrollViewerStyleProperty, value); }
        }

        #endregion Property bindigns

        /// <summary>
        /// InitializeComponent must run first, since the named elements from the XAML stay null
        /// until it has built the tree.
        /// </summary>
        public SearchPanel()
        {
            InitializeComponent();
        }
    }
}
