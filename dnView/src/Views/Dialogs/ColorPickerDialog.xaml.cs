/*
 * Hosts a color picker, exposing its ColorPickerModel and the style for the color polygons as
 * bindable properties.
 */
using System.Windows;
using System.Windows.Controls;
using pelveRel;
using solvaFen.Models;

namespace dnView.Views.Dialogs
{
    public partial class ColorPickerDialog : UserControl
    {
        #region Public Properties and Methods

        /// <summary>
        /// The default ColorPickerModel is created once at registration and is shared by every
        /// dialog that does not set ColorPicker.
        /// </summary>
        public static readonly DependencyProperty ColorPickerProberty =
            DependencyProperty.Register("ColorPicker", typeof(ColorPickerModel), typeof(ColorPickerDialog), new PropertyMetadata(new ColorPickerModel()));

        public ColorPickerModel ColorPicker
        {
            get => GetValue(ColorPickerProberty) as ColorPickerModel;
            set => SetValue(ColorPickerProberty, value);
        }


        /// <summary>
        /// No default, so it stays null until a style is bound.
        /// </summary>
        public static readonly DependencyProperty ColorPolygonStyleProperty =
            DependencyProperty.Register("ColorPolygonStyle", typeof(Style), typeof(ColorPickerDialog));

        public Style ColorPolygonStyle
        {
            get => GetValue(ColorPolygonStyleProperty) as Style;
            set => SetValue(ColorPolygonStyleProperty, value);
        }

        #endregion

        public ColorPickerDialog()
        {
            InitializeComponent();
        }
    }
}
