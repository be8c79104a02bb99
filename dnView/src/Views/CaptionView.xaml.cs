/*
 * A caption with an optional mandatory mark, a new-marker flag and a clickable icon; its selection
 * state is read from the inner CaptionTextBox. After initialisation, ShowNewBox follows, one way,
 * the IsNewControl flag of an enclosing BaseCaptionControlView, so the parent drives it and local
 * sets can be replaced by the binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using dnView.Services;

namespace dnView.Views
{
    public partial class CaptionView : BaseCaptionView
    {
        public static readonly DependencyProperty WithMandatoryCharProperty = DependencyProperty.Register(nameof(WithMandatoryChar), typeof(bool), typeof(CaptionView));
        /// <summary>
        /// MandatoryChar defaults to "*". WithMandatoryChar has no metadata and so defaults to
        /// false.
        /// </summary>
        public static readonly DependencyProperty MandatoryCharProperty = DependencyProperty.Register(nameof(MandatoryChar), typeof(string), typeof(CaptionView), new PropertyMetadata("*"));
        public static readonly DependencyProperty NewContentStyleProperty = DependencyProperty.Register(nameof(NewContentStyle), typeof(Style), typeof(CaptionView));
        public static readonly DependencyProperty ShowNewBoxProperty = DependencyProperty.Register(nameof(ShowNewBox), typeof(bool), typeof(CaptionView));

        public bool WithMandatoryChar
        {
            get { return (bool)GetValue(WithMandatoryCharProperty); }
            set { SetValue(WithMandatoryCharProperty, value); }
        }

        public string MandatoryChar
        {
            get { return GetValue(MandatoryCharProperty) as string; }
            set { SetValue(MandatoryCharProperty, value); }
        }

        public Style NewContentStyle
        {
            get { return (Style)GetValue(NewContentStyleProperty); }
            set { SetValue(NewContentStyleProperty, value); }
        }

        public bool ShowNewBox
        {
            get { return (bool)GetValue(ShowNewBoxProperty); }
            set { SetValue(ShowNewBoxProperty, value); }
        }

        public bool IsSelectionActive
        {
            get { return CaptionTextBox.IsSelectionActive; }
        }

        public bool IsSelected
        {
            // True when the inner box has any text selected, whatever the focus.
            get { return CaptionTextBox.SelectedText.Length > 0; }
        }

        private void MentionIconButton_Click(object sender, RoutedEventArgs e)
        {
            // Runs the CaptionClickAction only when it holds an Action; a null or other value
            // makes the click do nothing.
            if (GetValue(CaptionClickActionProperty) is Action action)
                action();
        }

        public CaptionView()
        {
            InitializeComponent();
        }

        public override void EndInit()
        {
            base.EndInit();

            // Without such an ancestor no binding is made, and ShowNewBox keeps its default of
            // false.
            var parent = ControlService.FindParent<BaseCaptionControlView>(this);
            if (parent != null)
                SetBinding(ShowNewBoxProperty, new Binding("IsNewControl")
                {
                    Source = parent,
                    Mode = BindingMode.OneWay
                });
        }
    }
}
