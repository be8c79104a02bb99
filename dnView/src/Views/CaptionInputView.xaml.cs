/*
 * Code-behind for a caption input view; its constructor only builds the XAML-defined component
 * tree.
 */
namespace dnView.Views
{
    /// <summary>
    /// Interaktionslogik für CaptionInputView.xaml
    /// </summary>
    public partial class CaptionInputView : BaseCaptionContentView
    {
        public CaptionInputView()
        {
            InitializeComponent();
        }
    }
}
