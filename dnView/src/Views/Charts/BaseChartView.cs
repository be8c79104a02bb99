/*
 * Chart base class that adds one bindable date format string on top of the caption-and-content
 * view it extends.
 */
using dnView.Controls;
using System.Windows;
using System.Windows.Controls;

namespace dnView.Views.Charts
{
    /// <summary>
    /// Base class for all charting controlls.
    /// </summary>
    public class BaseChartView : BaseCaptionContentView
    {
        #region Dependency Properties

        /// <summary>
        /// The default is read from the current culture once, when this field is initialised, so a
        /// later change of culture does not alter it.
        /// </summary>
        public static readonly DependencyProperty DateStringFormatProperty =
            DependencyProperty.Register("DateStringFormat"
            , typeof(string), typeof(BaseChartView)
            , new UIPropertyMetadata(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));

        #endregion Dependency Properties

        #region Property Bindings

        /// <summary>
        /// WPF bindings write through the dependency property system directly, so logic added to
        /// this wrapper would be skipped for bound values.
        /// </summary>
        public string DateStringFormat
        {
            get { return (string)GetValue(DateStringFormatProperty); }
            set { SetValue(DateStringFormatProperty, value); }
        }

        #endregion Property Bindings

        #region Constructors

        /// <summary>
        /// Creates a new Basechart class.
        /// </summary>
        public BaseChartView()
        {

        }

        #endregion Constructors
    }
}
