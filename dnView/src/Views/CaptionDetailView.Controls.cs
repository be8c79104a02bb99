/*
 * Backs a detail form whose dependency properties hold a data row, the field controls, layout and
 * scroll settings, and an error list. Assigning Controls hooks a one-shot Loaded handler on the
 * last control. That handler asks ControlService for its new controls, and if one is out of view
 * it shows NewBtnDisplayer and watches ScrollViewer until that control becomes visible. Clicking
 * the button scrolls to and focuses the control instead. Assigning ErrorList marks controls by
 * column, and turning IsReadOnly off trims trailing whitespace from text boxes. Dragging a file
 * with an accepted image extension over the view adds an adorner built from that image until the
 * drag leaves or drops.
 */
using dnView.Adorners;
using dnView.Controls;
using dnView.Factories;
using dnView.Services;
using solvaFen.Extensions;
using solvaFen.Models;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using View = dnView.Services.ControlService;
using Image = zaldeTra.Image;
using System;

namespace dnView.Views
{
    public partial class CaptionDetailView : BaseCaptionContentView
    {
        /// <summary>
        /// The last control from View.GetAllNewControls that was not visible when the control list
        /// finished loading. It is set only in LastControlInSourceList_Loaded and read by the
        /// scroll handler and the button click. Nothing here resets it to null.
        /// </summary>
        private BaseCaptionControlView _hiddenNewControl;

        public CaptionDetailView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caches the adorner layer for the drag handlers. Until this runs, _adornerLayer is null
        /// and their null-conditional Add, Remove and Update calls do nothing, so no drag preview
        /// appears.
        /// </summary>
        private void CaptionDetailView_Loaded(object sender, RoutedEventArgs routedEventArgs)
        {
            _adornerLayer = AdornerLayer.GetAdornerLayer(this);
        }

        public DataRow Row
        {
            get => GetValue(RowProperty) as DataRow;
            set => SetValue(RowProperty, value);
        }

        public static readonly DependencyProperty RowProperty =
            DependencyProperty.Register(nameof(Row), typeof(DataRow), typeof(CaptionDetailView));

        public IEnumerable<Control> Controls
        {
            get => GetValue(ControlsProperty) as IEnumerable<Control>;
            set => SetValue(ControlsProperty, value);
        }

        public static readonly DependencyProperty ControlsProperty =
            DependencyProperty.Register(nameof(Controls), typeof(IEnumerable<Control>), typeof(CaptionDetailView), new PropertyMetadata(ControlsProperty_Changed));

        public int ControlColumns
        {
            get => (int)GetValue(ControlColumnsProperty);
            set => SetValue(ControlColumnsProperty, value);
        }

        public static readonly DependencyProperty ControlColumnsProperty =
            DependencyProperty.Register(nameof(ControlColumns), typeof(int), typeof(CaptionDetailView));

        public int ControlRows
        {
            get => (int)GetValue(ControlRowsProperty);
            set => SetValue(ControlRowsProperty, value);
        }

        public static readonly DependencyProperty ControlRowsProperty =
            DependencyProperty.Register(nameof(ControlRows), typeof(int), typeof(CaptionDetailView));

        public bool ShowGridLines
        {
            get => (bool)GetValue(ShowGridLinesProperty);
            set => SetValue(ShowGridLinesProperty, value);
        }

        public static readonly DependencyProperty ShowGridLinesProperty =
            DependencyProperty.Register(nameof(ShowGridLines), typeof(bool), typeof(CaptionDetailView));

        public Style NewButtonStyle
        {
            get => (Style)GetValue(NewButtonStyleProperty);
            set => SetValue(NewButtonStyleProperty, value);
        }

        public static readonly DependencyProperty NewButtonStyleProperty =
            DependencyProperty.Register(nameof(NewButtonStyle), typeof(Style), typeof(CaptionDetailView));

        public Thickness VerticalScrollBarIsVisibleMargin
        {
            get => (Thickness)GetValue(VerticalScrollBarIsVisibleMarginProperty);
            set => SetValue(VerticalScrollBarIsVisibleMarginProperty, value);
        }

        public static readonly DependencyProperty VerticalScrollBarIsVisibleMarginProperty =
            DependencyProperty.Register(nameof(VerticalScrollBarIsVisibleMargin), typeof(Thickness), typeof(CaptionDetailView));

        public bool IsVerticalScrollBarEnabled
        {
            get => (bool)GetValue(IsVerticalScrollBarEnabledProperty);
            set => SetValue(IsVerticalScrollBarEnabledProperty, value);
        }

        /// <summary>
        /// Defaults to true. Setting it false forces VerticalScrollBarVisibility to Disabled
        /// through the callback below.
        /// </summary>
        public static readonly DependencyProperty IsVerticalScrollBarEnabledProperty =
            DependencyProperty.Register(nameof(IsVerticalScrollBarEnabled), typeof(bool), typeof(CaptionDetailView),
            new PropertyMetadata(true, IsVerticalScrollBarEnabledProperty_Changed));

        public ScrollBarVisibility HorizontalScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(HorizontalScrollBarVisibilityProperty);
            set => SetValue(HorizontalScrollBarVisibilityProperty, value);
        }

        /// <summary>
        /// Defaults to Disabled, so the content gets no horizontal scrolling unless a caller sets
        /// this.
        /// </summary>
        public static readonly DependencyProperty HorizontalScrollBarVisibilityProperty =
            DependencyProperty.Register(nameof(HorizontalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(CaptionDetailView),
            new PropertyMetadata(ScrollBarVisibility.Disabled));

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get => (ScrollBarVisibility)GetValue(VerticalScrollBarVisibilityProperty);
            set => SetValue(VerticalScrollBarVisibilityProperty, value);
        }

        /// <summary>
        /// Defaults to Hidden, so the content can scroll vertically without a visible bar.
        /// </summary>
        public static readonly DependencyProperty VerticalScrollBarVisibilityProperty =
            DependencyProperty.Register(nameof(VerticalScrollBarVisibility), typeof(ScrollBarVisibility), typeof(CaptionDetailView),
            new PropertyMetadata(ScrollBarVisibility.Hidden));

        /// <summary>
        /// Reacts only to false. Setting the flag back to true leaves VerticalScrollBarVisibility
        /// at Disabled until it is assigned again.
        /// </summary>
        private static void IsVerticalScrollBarEnabledProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool isEnabled && !isEnabled)
            {
                d.SetValue(VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Disabled);
            }
        }

        /// <summary>
        /// Hooks only the last control of the new list, so the hidden-control check runs once that
        /// control has loaded. A null value, a value that is not an IEnumerable&lt;Control&gt;, or
        /// an empty list hooks nothing.
        /// </summary>
        private static void ControlsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IEnumerable<Control> list = null;

            if (e.NewValue != null && (list = e.NewValue as IEnumerable<Control>) != null && list.Any())
            {
                var lastControl = list.Last();
                lastControl.Loaded += LastControlInSourceList_Loaded;
            }
        }

        public IList<ErrorModel> ErrorList
        {
            get => GetValue(ErrorListProperty) as IList<ErrorModel>;
            set => SetValue(ErrorListProperty, value);
        }

        public static readonly DependencyProperty ErrorListProperty =
            DependencyProperty.Register(nameof(ErrorList), typeof(IList<ErrorModel>), typeof(CaptionDetailView),
            new PropertyMetadata(ErrorListProperty_Changed));

        /// <summary>
        /// Rebuilds error state from scratch. Every control with an Id is cleared, then marked by
        /// matching ColumnName to the control's Id (its column, set by the converter), and the
        /// first marked control in Controls order takes focus. Only a List&lt;ErrorModel&gt; is read, so any other value, null
        /// included, leaves every control cleared. Controls without an Id never show an error. The
        /// callback runs only when a different list instance is assigned, so editing the current
        /// list in place shows nothing. Before Controls is set there is nothing to mark.
        /// </summary>
        private static void ErrorListProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is CaptionDetailView captionDetailView && captionDetailView.Controls != null)
            {
                bool focused = false;

                var controlViews = captionDetailView.Controls.OfType<BaseCaptionControlView>().Where(c => !string.IsNullOrWhiteSpace(c.Id));

                foreach (var controlView in controlViews)
                {
                    controlView.HasError = false;
                    controlView.ErrorMessage = string.Empty;

                    // Only the first ErrorModel for a column is used. If two entries share a
                    // ColumnName, the later message is never shown.
                    var error = (e.NewValue as List<ErrorModel>)?.FirstOrDefault(x => x.ColumnName == controlView.Id);

                    if (error != null)
                    {
                        controlView.HasError = true;
                        controlView.ErrorMessage = error.ErrorMessage;

                        if (!focused)
                        {
                            controlView.Focus();
                            focused = true;
                        }
                    }
                }
            }
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(CaptionDetailView),
            new PropertyMetadata(IsReadOnlyProperty_Changed));

        /// <summary>
        /// Acts only when IsReadOnly becomes false and Controls is an IList&lt;Control&gt;. A plain
        /// IEnumerable is skipped.
        /// </summary>
        private static void IsReadOnlyProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            IList<Control> controls;

            if (e.NewValue is bool isReadOnly && !isReadOnly && ((d as CaptionDetailView)?.GetValue(ControlsProperty) as IList<Control>) != null &&
                (controls = ((d as CaptionDetailView)?.GetValue(ControlsProperty) as IList<Control>))!= null)
            {
                // A text ending in a space loses all trailing whitespace. For example, "abc \t "
                // becomes "abc".
                foreach (var control in controls.OfType<CaptionTextBoxView>().Where(c => c.Text?.EndsWith(" ") == true))
                {
                    control.Text = control.Text.TrimEnd();
                }
            }
        }

        /// <summary>
        /// Detaches itself first, so it runs once per hooked control. The owning view is found by
        /// walking up from the control.
        /// </summary>
        private static void LastControlInSourceList_Loaded(object sender, RoutedEventArgs e)
        {
            var control = (Control)sender;
            control.Loaded -= LastControlInSourceList_Loaded;

            var captionDetailView = View.FindParent<CaptionDetailView>(control);

            var midNewControls = View.GetAllNewControls(captionDetailView.Controls);

            if (midNewControls.Any())
            {
                // Picks the last control that is not visible. For example, if three new controls
                // exist and only the first is on screen, the third is chosen. If all are visible,
                // the button is left unchanged.
                var hiddenNewControl = midNewControls.LastOrDefault(x => !WindowService.IsControlVisibleToUser(x));

                if (hiddenNewControl != null)
                {
                    captionDetailView.NewBtnDisplayer.Visibility = Visibility.Visible;
                    captionDetailView._hiddenNewControl = hiddenNewControl;
                    // The watch ends in ScrollViewer_ScrollChanged once the chosen control scrolls
                    // into view, or when the button is clicked.
                    captionDetailView.ScrollViewer.ScrollChanged += ScrollViewer_ScrollChanged;
                }
            }
        }

        /// <summary>
        /// The sender is the ScrollViewer, so the view is found by walking up from it. The button
        /// collapses and the handler detaches only once _hiddenNewControl is visible.
        /// </summary>
        private static void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var captionDetailView = View.FindParent<CaptionDetailView>(sender as DependencyObject);

            if (WindowService.IsControlVisibleToUser(captionDetailView._hiddenNewControl))
            {
                captionDetailView.NewBtnDisplayer.Visibility = Visibility.Collapsed;
                captionDetailView.ScrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;
            }
        }

        private void NewCtrlButton_Click(object sender, RoutedEventArgs e)
        {
            // Detaches the scroll watch first, because the click scrolls to the control itself.
            // The button is collapsed whether or not a control was stored.
            ScrollViewer.ScrollChanged -= ScrollViewer_ScrollChanged;

            if (_hiddenNewControl != null)
            {
                _hiddenNewControl.BringIntoView();
                _hiddenNewControl.Focus();

                if (_hiddenNewControl is CaptionTextBoxView txtboxView)
                {
                    // Moves keyboard focus into the inner TextBox through a Dispatcher.BeginInvoke
                    // call, so it runs after this click handler has returned rather than inside
                    // it.
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        FocusManager.SetFocusedElement(txtboxView, txtboxView.TextBox);
                        Keyboard.Focus(txtboxView.TextBox);
                    }));
                }
            }

            NewBtnDisplayer.Visibility = Visibility.Collapsed;
        }

        #region Image Drop functions
        private AdornerLayer _adornerLayer;
        /// <summary>
        /// The preview adorner for the file being dragged. It stays null when the dragged file's
        /// extension is not accepted.
        /// </summary>
        private DrawUIElementAtMousePositionAdorner _drawUIElementAtMousePositionAdorner = null;
        /// <summary>
        /// The path of the last dragged file with an accepted extension. Dragging the same path
        /// again reuses the existing adorner instead of building a new one.
        /// </summary>
        private string lastImagePath = null;

        /// <summary>
        /// Reads the first path of a FileDrop payload. A new accepted path replaces the adorner,
        /// and a rejected one clears it. Whatever adorner remains is then added to the layer on
        /// each enter.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);

            var imagePath = (e.Data.GetData(DataFormats.FileDrop) as string[])?.FirstOrDefault();

            if (!string.IsNullOrWhiteSpace(imagePath) && imagePath != lastImagePath)
            {
                if (Image.IsValidExtension(Path.GetExtension(imagePath)))
                {
                    lastImagePath = imagePath;
                    TryToRemoveAdorner();
                    _drawUIElementAtMousePositionAdorner = new DrawUIElementAtMousePositionAdorner(this, ControlFactory.CreateImageFromFilePath(imagePath));
                }
                else
                {
                    lastImagePath = null;
                    _drawUIElementAtMousePositionAdorner = null;
                }
            }

            if (_drawUIElementAtMousePositionAdorner != null)
                _adornerLayer?.Add(_drawUIElementAtMousePositionAdorner);
        }

        /// <summary>
        /// Removes the adorner from the layer but keeps the reference, so re-entering with the same
        /// file adds the same adorner back.
        /// </summary>
        private void TryToRemoveAdorner()
        {
            if (_drawUIElementAtMousePositionAdorner != null)
                _adornerLayer?.Remove(_drawUIElementAtMousePositionAdorner);
        }

        protected override void OnDragLeave(DragEventArgs e)
        {
            base.OnDragLeave(e);
            TryToRemoveAdorner();
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            // Asks the layer to update its adorners on every drag-over while the pointer moves.
            _adornerLayer?.Update();
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            TryToRemoveAdorner();
        }
        #endregion
    }
}
