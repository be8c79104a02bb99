namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for HorizontalWrapPanel.xaml
    /// </summary>
    public partial class HorizontalWrapPanel : BaseControl
    {
        /// <summary>
        /// Lays out its items through the named horizontal WrapPanel in XAML.
        /// </summary>
        public HorizontalWrapPanel()
        {
            InitializeComponent();
        }
    }
}
