/*
 * Shows an image in a caption control whose Source can be set directly or fed from Path. A change
 * to Path copies the new string into Source, unless the view is read-only or the value is the
 * literal "#TMP#". Path and Source are separate properties, so reading Path never reflects a value
 * that was set on Source directly.
 */
namespace dnView.Views
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaktionslogik für CaptionImageView.xaml
    /// </summary>
    public partial class CaptionImageView : BaseCaptionControlView
    {
        #region Dependencyproperties

        /// <summary>
        /// Registered without metadata, so it defaults to null and has no change callback; it
        /// accepts any object, such as a path string copied over from Path.
        /// </summary>
        public static readonly DependencyProperty SourceProperty =
            DependencyProperty.Register("Source",
                                        typeof(object),
                                        typeof(CaptionImageView));

        public static readonly DependencyProperty PathProperty =
            DependencyProperty.Register("Path",
                                        typeof(string),
                                        typeof(CaptionImageView),
                                        new FrameworkPropertyMetadata(null, PathProperty_Changed));

        #endregion Dependencyproperties

        public object Source
        {
            get { return GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// Path is copied into Source only for a non-null string while IsReadOnly is false; a null
        /// Path leaves Source unchanged. SetCurrentValue keeps any binding on Source in place
        /// instead of replacing it with a local value.
        /// </summary>
        private static void PathProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!((CaptionImageView)d).IsReadOnly && e.NewValue is string path && path != "#TMP#")
            {
                ((CaptionImageView)d).SetCurrentValue(CaptionImageView.SourceProperty, path);
            }
        }

        public string Path
        {
            get { return GetValue(PathProperty) as string; }
            set { SetValue(PathProperty, value); }
        }

        public CaptionImageView()
        {
            InitializeComponent();
        }
    }
}
