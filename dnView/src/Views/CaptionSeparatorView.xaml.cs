namespace dnView.Views
{
    /// <summary>
    /// Interaktionslogik für CaptionSeparatorView.xaml
    /// </summary>
    public partial class CaptionSeparatorView : BaseCaptionControlView
    {
        /// <summary>
        /// Shows a single TextBlock named DescriptionTextBlock inside the caption control frame.
        /// </summary>
        public CaptionSeparatorView()
        {
            InitializeComponent();
        }
    }
}
