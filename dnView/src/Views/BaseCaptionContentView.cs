/*
 * Defines bindable layout properties for views that have a caption and a content area: caption
 * title height, control and menu margins, a style for the left navigation border, and an alignment
 * code. Derived views such as list views inherit these properties so their templates can bind to
 * them.
 */
using System.Windows;
using solvaFen.Enums;

namespace dnView.Views {
    public class BaseCaptionContentView : BaseCaptionView {

        /// <summary>
        /// The default must be the double 48.0. An int literal would make Register throw, because a
        /// default value has to match the registered property type.
        /// </summary>
        public static readonly DependencyProperty CaptionTitleHeightProperty = DependencyProperty.Register("CaptionTitleHeight", typeof(double), typeof(BaseCaptionContentView), new PropertyMetadata(48.0));
        /// <summary>
        /// With no metadata, an unset Thickness reads as zero on all four sides.
        /// </summary>
        public static readonly DependencyProperty ControlMarginProperty = DependencyProperty.Register("ControlMargin", typeof(Thickness), typeof(BaseCaptionContentView));
        public static readonly DependencyProperty LeftNavigationBorderStyleProperty = DependencyProperty.Register("LeftNavigationBorderStyle", typeof(Style), typeof(BaseCaptionContentView));
        /// <summary>
        /// An unset Alignment reads as the AlignmentCode value that equals zero.
        /// </summary>
        public static readonly DependencyProperty AlignmentProperty = DependencyProperty.Register("Alignment", typeof(AlignmentCode), typeof(BaseCaptionContentView));
        public static DependencyProperty MenuContentMarginProperty = DependencyProperty.Register("MenuContentMargin", typeof(Thickness), typeof(BaseCaptionContentView));

        public double CaptionTitleHeight { get { return (double)GetValue(CaptionTitleHeightProperty); } set { SetValue(CaptionTitleHeightProperty, value); } }
        public Thickness ControlMargin { get { return (Thickness)GetValue(ControlMarginProperty); } set { SetValue(ControlMarginProperty, value); } }
        /// <summary>
        /// Returns null while no style is set, and the "as" cast also yields null if a non-Style
        /// value is somehow stored.
        /// </summary>
        public Style LeftNavigationBorderStyle { get { return GetValue(LeftNavigationBorderStyleProperty) as Style; } set { SetValue(LeftNavigationBorderStyleProperty, value); } }
        public AlignmentCode Alignment { get { return (AlignmentCode)GetValue(AlignmentProperty); } set { SetValue(AlignmentProperty, value); } }
        public Thickness MenuContentMargin { get { return (Thickness)GetValue(MenuContentMarginProperty); } set { SetValue(MenuContentMarginProperty, value); } }
    }
}
