/*
 * Code-behind for a caption content view that exposes one font size setting for its assembly
 * information text.
 */
namespace dnView.Views
{
    using System.Windows;

    /// <summary>
    /// Interaktionslogik für CaptionInfoView.xaml
    /// </summary>
    public partial class CaptionInfoView : BaseCaptionContentView
    {
        #region Dependencyproperties

        /// <summary>
        /// Defaults to 10.0 through its metadata, so the getter's cast to double never meets null
        /// even when nothing was ever set.
        /// </summary>
        public static readonly DependencyProperty AssemblyInfoFontSizeProperty =
            DependencyProperty.Register("AssemblyInfoFontSize",
                                        typeof(double),
                                        typeof(CaptionInfoView),
                                        new PropertyMetadata(10.0));

        #endregion Dependencyproperties

        public double AssemblyInfoFontSize
        {
            get { return (double)GetValue(AssemblyInfoFontSizeProperty); }
            set { SetValue(AssemblyInfoFontSizeProperty, value); }
        }

        public CaptionInfoView()
        {
            InitializeComponent();
        }
    }
}
