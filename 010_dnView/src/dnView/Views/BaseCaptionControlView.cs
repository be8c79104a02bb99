using System.Windows;

namespace dnView.Views
{
    public class BaseCaptionControlView : BaseCaptionView
    {
    }
}
