/*
 * Keeps a ProgressModel and a text brush as dependency properties for a progress display; apart
 * from loading its markup, the code-behind does nothing with them.
 */
using solvaFen.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace dnView.Views.UserControls
{
    /// <summary>
    /// Interaction logic for ProgressBar.xaml
    /// </summary>
    public partial class ProgressBar : UserControl
    {
        public ProgressModel Progress
        {
            get => GetValue(ProgressProperty) as ProgressModel;
            set => SetValue(ProgressProperty, value);
        }
        /// <summary>
        /// No default brush is registered, so TextBrush reads as null until it is set.
        /// </summary>
        public Brush TextBrush
        {
            get => GetValue(TextBrushProperty) as Brush;
            set => SetValue(TextBrushProperty, value);
        }

        public ProgressBar()
        {
            InitializeComponent();
        }

        #region Dependency Properties
        /// <summary>
        /// typeof(ProgressBar) names this class rather than System.Windows.Controls.ProgressBar,
        /// because a type in the enclosing namespace takes precedence over one imported by a using
        /// directive.
        /// </summary>
        public static readonly DependencyProperty ProgressProperty =
             DependencyProperty.Register("Progress", typeof(ProgressModel), typeof(ProgressBar));
        public static readonly DependencyProperty TextBrushProperty =
             DependencyProperty.Register("TextBrush", typeof(Brush), typeof(ProgressBar));
        #endregion
    }
}
