using System.Windows.Controls;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for Placeholder.xaml
    /// </summary>
    public partial class Placeholder : UserControl
    {
        /// <summary>
        /// An empty grid that fills a slot with no content or behavior.
        /// </summary>
        public Placeholder()
        {
            InitializeComponent();
        }
    }
}
