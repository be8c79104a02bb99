/*
 * Defines a caption-bearing user control whose text, styles, visibility, description, click action
 * and model are all dependency properties, so XAML can bind and style them. Two of them,
 * ControlModel and CaptionStyleCode, share one change callback. Whenever either gets a non-null
 * value, that callback hands the whole view to BindingService to set up two-way bindings from its
 * control model.
 */
using dnView.Services;
using solvaFen.Enums;
using solvaFen.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views
{
    public class BaseCaptionView : UserControl
    {
        /// <summary>
        /// Like the other string and Style properties here, it is registered without metadata, so
        /// it starts null. The getter's as cast yields null for anything that isn't the declared
        /// type.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(string), typeof(BaseCaptionView));
        public string Caption
        {
            get => GetValue(CaptionProperty) as string;
            set => SetValue(CaptionProperty, value);
        }

        public static readonly DependencyProperty CaptionStyleProperty =
            DependencyProperty.Register(nameof(CaptionStyle), typeof(Style), typeof(BaseCaptionView));
        public Style CaptionStyle
        {
            get => GetValue(CaptionStyleProperty) as System.Windows.Style;
            set => SetValue(CaptionStyleProperty, value);
        }

        public static readonly DependencyProperty AdditionalCaptionProperty =
            DependencyProperty.Register(nameof(AdditionalCaption), typeof(string), typeof(BaseCaptionView));
        public string AdditionalCaption
        {
            get => GetValue(AdditionalCaptionProperty) as string;
            set => SetValue(AdditionalCaptionProperty, value);
        }

        /// <summary>
        /// Defaults to true, so a caption shows unless turned off. The non-null default also keeps
        /// the getter's unboxing cast from failing on an unset value.
        /// </summary>
        public static readonly DependencyProperty IsCaptionVisibleProperty
            = DependencyProperty.Register(nameof(IsCaptionVisible), typeof(bool), typeof(BaseCaptionView)
                , new PropertyMetadata(true));
        public bool IsCaptionVisible
        {
            get => (bool)GetValue(IsCaptionVisibleProperty);
            set => SetValue(IsCaptionVisibleProperty, value);
        }

        public static readonly DependencyProperty CaptionTextBlockStyleProperty =
            DependencyProperty.Register(nameof(CaptionTextBlockStyle), typeof(Style), typeof(BaseCaptionView));
        public Style CaptionTextBlockStyle
        {
            get => GetValue(CaptionTextBlockStyleProperty) as System.Windows.Style;
            set => SetValue(CaptionTextBlockStyleProperty, value);
        }       
        
        public static readonly DependencyProperty DescriptionProperty
            = DependencyProperty.Register(nameof(Description), typeof(string), typeof(BaseCaptionView));
        public string Description
        {
            get => GetValue(DescriptionProperty) as string;
            set => SetValue(DescriptionProperty, value);
        }

        public static readonly DependencyProperty DescriptionStyleProperty =
            DependencyProperty.Register(nameof(DescriptionStyle), typeof(Style), typeof(BaseCaptionView));
        public Style DescriptionStyle
        {
            get => GetValue(DescriptionStyleProperty) as System.Windows.Style;
            set => SetValue(DescriptionStyleProperty, value);
        }

        /// <summary>
        /// Holds an Action delegate as a plain value; nothing in this class invokes it.
        /// </summary>
        public static readonly DependencyProperty CaptionClickActionProperty =
            DependencyProperty.Register(nameof(CaptionClickAction), typeof(Action), typeof(BaseCaptionView));
        public Action CaptionClickAction
        {
            get => GetValue(CaptionClickActionProperty) as Action;
            set => SetValue(CaptionClickActionProperty, value);
        }

        public static readonly DependencyProperty ControlModelProperty =
            DependencyProperty.Register(nameof(ControlModel), typeof(ControlModel), typeof(BaseCaptionView)
                , new PropertyMetadata(null, ControlModelPropertyChanged));
        public ControlModel ControlModel
        {
            get => (ControlModel)GetValue(ControlModelProperty);
            set => SetValue(ControlModelProperty, value);
        }

        /// <summary>
        /// Shares ControlModelPropertyChanged with ControlModel, so giving the view a style code
        /// also calls the binding setup, even while ControlModel itself is still null.
        /// </summary>
        public static readonly DependencyProperty CaptionStyleCodeProperty =
            DependencyProperty.Register(nameof(CaptionStyleCode), typeof(ContentStyleCode?), typeof(BaseCaptionView)
                , new PropertyMetadata(null, ControlModelPropertyChanged));
        public ContentStyleCode? CaptionStyleCode
        {
            get => (ContentStyleCode?)GetValue(CaptionStyleCodeProperty);
            set => SetValue(CaptionStyleCodeProperty, value);
        }

        /// <summary>
        /// Runs for both ControlModel and CaptionStyleCode. It ignores which one changed and passes
        /// the view itself, not the new value. Clearing either property to null calls nothing.
        /// </summary>
        private static void ControlModelPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                BindingService.SetTwoWayBindingsFromControlModel(d);
            }
        }
    }
}
