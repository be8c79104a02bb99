/*
 * Drives a captioned stock picker. Assigning a StockControlModel hands it to the base view and
 * two-way binds StockType and Stocks to it, while SetLagerValues fills Stocks from the DDlag
 * lookup that StockType selects. The selection is held in two linked properties, SelectedStock and
 * SelectedDesignation, whose change callbacks fall back to the first entry of Stocks whenever the
 * selection is cleared. Both callbacks do nothing while Stocks is null, so Stocks must be filled
 * first. Pressing Enter moves focus on to the next control without consuming the key.
 */
namespace dnView.Views
{
    using solvaFen;
    using solvaFen.Enums;
    using solvaFen.Models;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using dnView.Services;

    public partial class StockCaptionComboBoxView : BaseCaptionControlView
    {
        #region Dependencyproperties
        
        /// <summary>
        /// Chooses which stock list SetLagerValues loads; as an enum registered without metadata,
        /// it defaults to the enum's default value rather than null.
        /// </summary>
        public static readonly DependencyProperty StockTypeProperty =
            DependencyProperty.Register("StockType",
                                        typeof(StockTypeCode),
                                        typeof(StockCaptionComboBoxView));

        public StockTypeCode StockType
        {
            get { return (StockTypeCode)GetValue(StockTypeProperty); }
            set { SetValue(StockTypeProperty, value); }
        }

        /// <summary>
        /// Holds the entries that the selection callbacks and SetLagerValues draw their fallback
        /// first entry from; it is null until set, bound or loaded.
        /// </summary>
        public static readonly DependencyProperty StocksProperty =
            DependencyProperty.Register("Stocks",
                                        typeof(IEnumerable<ExeStart.Stock>),
                                        typeof(StockCaptionComboBoxView));

        public IEnumerable<ExeStart.Stock> Stocks
        {
            get { return (IEnumerable<ExeStart.Stock>)GetValue(StocksProperty); }
            set { SetValue(StocksProperty, value); }
        }
        
        /// <summary>
        /// Binding model
        /// </summary>
        public static readonly DependencyProperty StockControlModelProperty =
            DependencyProperty.Register("StockControlModel",
                                        typeof(StockControlModel),
                                        typeof(StockCaptionComboBoxView),
                                        new FrameworkPropertyMetadata(null, OnStockControlModelPropertyChanged));

        public StockControlModel StockControlModel
        {
            get { return (StockControlModel)GetValue(StockControlModelProperty); }
            set { SetValue(StockControlModelProperty, value); }
        }

        /// <summary>
        /// Only a non-null model is acted on; setting the property back to null leaves the earlier
        /// ControlModel value and both bindings in place.
        /// </summary>
        private static void OnStockControlModelPropertyChanged(DependencyObject d,
                                                                DependencyPropertyChangedEventArgs e)
        {
            StockControlModel model = (StockControlModel)e.NewValue;
            StockCaptionComboBoxView control = (StockCaptionComboBoxView)d;

            if (model != null)
            {
                // The same instance is also stored in the base view's ControlModel property, so
                // the base class works with the same model.
                control.SetValue(BaseCaptionView.ControlModelProperty, model);

                // The binding path starts at this control's own StockControlModel property, so
                // StockType and Stocks follow whichever model is assigned later.
                BindingOperations.SetBinding(control,
                                             StockTypeProperty,
                                             BindingService.GetTwoWayBinding("StockControlModel.StockType",
                                                                             control));

                BindingOperations.SetBinding(control,
                                             StocksProperty,
                                             BindingService.GetTwoWayBinding("StockControlModel.Stocks",
                                                                             control));
            }
        }

        public ExeStart.Stock SelectedStock
        {
            get { return (ExeStart.Stock)GetValue(SelectedStockProperty); }
            set { SetValue(SelectedStockProperty, value); }
        }

        /// <summary>
        /// Setting SelectedStock from inside its own callback raises the callback again with a
        /// non-null value, which leaves the branch untaken, so there is no loop.
        /// </summary>
        public static readonly DependencyProperty SelectedStockProperty =
            DependencyProperty.Register("SelectedStock",
                                        typeof(ExeStart.Stock),
                                        typeof(StockCaptionComboBoxView),
                                        new FrameworkPropertyMetadata(null, SelectedStockPropertyChanged));

        private static void SelectedStockPropertyChanged(DependencyObject e,
                                                         DependencyPropertyChangedEventArgs args)
        {
            StockCaptionComboBoxView target = (StockCaptionComboBoxView)e;

            // Acts only when the selection is cleared while Stocks exists. For example, with
            // Stocks = [A, B], setting SelectedStock to null makes it A, and SelectedDesignation
            // becomes A.Bezeichnung.
            if (args.NewValue == null && target.GetValue(StocksProperty) != null)
            {
                // With an empty Stocks, FirstOrDefault returns null; writing null over null raises
                // no change, so SelectedStock just stays null.
                target.SetValue(SelectedStockProperty, (target.GetValue(StocksProperty) as IEnumerable<ExeStart.Stock>)?.FirstOrDefault());
                // Reads back the stock just stored, so the designation matches the fallback; a
                // null stock gives a null designation. This write runs
                // SelectedDesignationPropertyChanged, which for a blank value only sets
                // SelectedStock to the same first entry again.
                target.SetValue(SelectedDesignationProperty, (target.GetValue(SelectedStockProperty) as ExeStart.Stock)?.Bezeichnung);
                // Pushes the new designation to its binding source right away; the
                // null-conditional skips this when SelectedDesignation has no binding.
                BindingOperations.GetBindingExpression(target, StockCaptionComboBoxView.SelectedDesignationProperty)?.UpdateSource();
            }
        }

        public string SelectedDesignation
        {
            get { return (string)GetValue(SelectedDesignationProperty); }
            set { SetValue(SelectedDesignationProperty, value); }
        }

        /// <summary>
        /// Holds the designation text linked to SelectedStock; its callback treats null, empty and
        /// whitespace-only values alike as a cleared selection.
        /// </summary>
        public static readonly DependencyProperty SelectedDesignationProperty =
            DependencyProperty.Register("SelectedDesignation",
                                        typeof(string),
                                        typeof(StockCaptionComboBoxView),
                                        new FrameworkPropertyMetadata(null, SelectedDesignationPropertyChanged));

        private static void SelectedDesignationPropertyChanged(DependencyObject e,
                                                               DependencyPropertyChangedEventArgs args)
        {
            StockCaptionComboBoxView target = (StockCaptionComboBoxView)e;

            // A non-blank designation leaves SelectedStock untouched here, and so does a blank one
            // while Stocks is null.
            if (string.IsNullOrWhiteSpace(args.NewValue as string) && target.GetValue(StocksProperty) != null)
            {
                // Setting a non-null stock does not run the SelectedStock fallback branch, so on
                // this path SelectedDesignation stays blank and only SelectedStock changes.
                target.SetValue(SelectedStockProperty, (target.GetValue(StocksProperty) as IEnumerable<ExeStart.Stock>)?.FirstOrDefault());
            }
        }

        
        public bool ShowWithEmptyStock
        {
            get { return (bool)GetValue(ShowWithEmptyStockProperty); }
            set { SetValue(ShowWithEmptyStockProperty, value); }
        }

        /// <summary>
        /// Defaults to false; SetLagerValues passes it as the addEmptyRow argument of each DDlag
        /// lookup.
        /// </summary>
        public static readonly DependencyProperty ShowWithEmptyStockProperty =
            DependencyProperty.Register("ShowWithEmptyStock",
                                        typeof(bool),
                                        typeof(StockCaptionComboBoxView));

        public bool IsReadOnlyTextBoxVisible
        {
            get { return (bool)GetValue(IsReadOnlyTextBoxVisibleProperty); }
            set { SetValue(IsReadOnlyTextBoxVisibleProperty, value); }
        }

        /// <summary>
        /// Registered without a callback and never read in this code-behind; the XAML side decides
        /// what it affects.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyTextBoxVisibleProperty =
            DependencyProperty.Register("IsReadOnlyTextBoxVisible",
                                        typeof(bool),
                                        typeof(StockCaptionComboBoxView));

        /// <summary>
        /// Like AdditionalTextBlockStyle below, it holds a Style with a null default; the as-cast
        /// in the getter returns null for any other value.
        /// </summary>
        public Style AdditionalTextStyle
        {
            get { return GetValue(AdditionalTextStyleProperty) as Style; }
            set { SetValue(AdditionalTextStyleProperty, value); }
        }

        public static readonly DependencyProperty AdditionalTextStyleProperty =
            DependencyProperty.Register("AdditionalTextStyle",
                                         typeof(Style),
                                         typeof(StockCaptionComboBoxView));

        public Style AdditionalTextBlockStyle
        {
            get { return GetValue(AdditionalTextBlockStyleProperty) as Style; }
            set { SetValue(AdditionalTextBlockStyleProperty, value); }
        }

        public static readonly DependencyProperty AdditionalTextBlockStyleProperty =
            DependencyProperty.Register("AdditionalTextBlockStyle",
                                         typeof(Style),
                                         typeof(StockCaptionComboBoxView));

        #endregion Dependencyproperties
        
        public StockCaptionComboBoxView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because StockType is a value-type property, GetValue always returns a boxed
        /// StockTypeCode, so the pattern always matches and an unset type takes the enum's default.
        /// SetLagerValues then replaces Stocks and, if nothing is selected, selects the first
        /// entry.
        /// </summary>
        internal void SetLagerValues()
        {
            if (GetValue(StockTypeProperty) is StockTypeCode stockType)
            {
                bool addEmptyRow = (bool)GetValue(ShowWithEmptyStockProperty);

                switch (stockType)
                {
                    case StockTypeCode.AllStock:
                        SetValue(StocksProperty, ExeStart.DDlag.GetAlleLaeger(addEmptyRow));
                        break;
                    case StockTypeCode.UserStock:
                        SetValue(StocksProperty, ExeStart.DDlag.GetAlleUserLaeger(addEmptyRow));
                        break;
                    case StockTypeCode.AktMandant:
                        SetValue(StocksProperty, ExeStart.DDlag.GetAlleAktMandantenLaeger(addEmptyRow));
                        break;
                    // Any other code yields a list holding one new, empty Stock, so Stocks is
                    // never null after this call and the fallback below finds an entry.
                    default:
                        SetValue(StocksProperty, new List<ExeStart.Stock>() { new ExeStart.Stock() }.AsEnumerable());
                        break;
                }

                // An existing selection is kept even if the new list lacks it. The new first entry
                // is non-null here, so the SelectedStock callback does nothing and
                // SelectedDesignation is not updated by this call.
                if (GetValue(SelectedStockProperty) == null)
                {
                    SetValue(SelectedStockProperty, ((IEnumerable<ExeStart.Stock>)GetValue(StocksProperty)).FirstOrDefault());
                }
            }
        }

        /// <summary>
        /// Pressing the Enter-Key moves to or opens the next control.
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Moves to or open the next control
            if (e.Key == Key.Return)
            {
                // The key runs in the tunneling preview phase, before the child combo box handles
                // Enter. Handled is not set, so the base handler and any later handlers still
                // receive the key.
                InputService.MoveFocusToNextControl();
            }

            base.OnPreviewKeyDown(e);
        }
    }
}
