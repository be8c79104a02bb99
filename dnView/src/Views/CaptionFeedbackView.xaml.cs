/*
 * Code-behind for a caption content view; its constructor only builds the XAML-defined component
 * tree.
 */
namespace dnView.Views
{
    /// <summary>
    /// Interaktionslogik für CaptionFeedbackView.xaml
    /// </summary>
    public partial class CaptionFeedbackView : BaseCaptionContentView
    {
        public CaptionFeedbackView()
        {
            InitializeComponent();
        }
    }
}
