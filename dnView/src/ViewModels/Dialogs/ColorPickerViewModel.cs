/*
 * Backs a modal colour-picker dialog whose result is handed back through the ColorPicker model.
 * Init configures the window, loads the brush list from ColorService, creates the commands and,
 * when a starting brush is passed, shows it and looks up its standard-list index. Brush clicks go
 * through UpdateColorPatterns, which fills the channel values and preview and copies brush, hex
 * string and Color into ColorPicker. Slider commands go through UpdateMainColorPattern, which
 * combines one changed channel with the current ColorPicker.RgbColor. The _isColorSelected flag
 * decides whether colours are copied into the model and whether returning marks ColorIsSelected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using dnView.Services;
using dnView.Views.Dialogs;
using solvaFen;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.ViewModels.Dialogs
{
    public sealed class ColorPickerViewModel : BaseViewModel
    {
        #region Constant Declaration
        /// <summary>
        /// Ein Name hilft bei der Identifizierung
        /// im Schema [Function].[ColorPickerViewModel].
        /// Wird ein anderes DataTemplate ausgewählt,
        /// so muss dieser Name in den XAML-Dateien geändert werden.
        /// </summary>
        public const string Name = "ColorPicker";
        #endregion Constant Declaration

        #region Propertys

        public DelegateCommand ClickCommand_ReturnColorOnDoubleClick { get; set; }
        public DelegateCommand ClickCommand_ReturnColor { get; set; }
        public DelegateCommand ClickCommand_GetHexagonSelectedColor { get; set; }
        public DelegateCommand ClickCommand_GetSelectedBrushItem { get; set; }
        public DelegateCommand ClickCommand_GetValueAlpha { get; set; }
        public DelegateCommand ClickCommand_GetValueRed { get; set; }
        public DelegateCommand ClickCommand_GetValueGreen { get; set; }
        public DelegateCommand ClickCommand_GetValueBlue { get; set; }
        public override void Init(object parameter = null)
        {
            Window.Title = "Farbauswahl";
            Window.IsResizable = false;
            Window.IsHeaderVisible = false;
            Window.IsFooterVisible = false;
            Window.IsStatusBarVisible = false;
            Window.IsRightContentVisible = false;
            Window.ViewType = ViewTypeCode.Dialog;
            Window.IsModeIconVisible = false;
            IsDialog = true;

            ContentView = new ColorPickerDialog();

            BrushList = ColorService.BrushList;
            
            ClickCommand_ReturnColor = new DelegateCommand(ClickCommand_ReturnColor_execute);
            ClickCommand_ReturnColorOnDoubleClick = new DelegateCommand(ClickCommand_ReturnColorOnDoubleClick_execute);
            ClickCommand_GetHexagonSelectedColor = new DelegateCommand(ClickCommand_GetHexagonSelectedColor_execute);
            ClickCommand_GetSelectedBrushItem = new DelegateCommand(ClickCommand_GetSelectedBrushItem_execute);
            ClickCommand_GetValueRed = new DelegateCommand(ClickCommand_GetValueRed_execute);
            ClickCommand_GetValueGreen = new DelegateCommand(ClickCommand_GetValueGreen_execute);
            ClickCommand_GetValueBlue = new DelegateCommand(ClickCommand_GetValueBlue_execute);
            
            // Index stays -1 when Init gets no parameter; otherwise the ColorService lookup
            // replaces it.
            Index = -1;
            if (parameter != null)
            {
                // UpdateColorPatterns sets _isColorSelected, so a passed starting colour already
                // counts as selected and the return command will mark ColorIsSelected without a
                // further click.
                UpdateColorPatterns(parameter);
                Index = ColorService.GetStandardBrushListIndexIfNameExist(parameter as SolidColorBrush);
            }
        }

        public IEnumerable<Brush> BrushList { get; set; }
        public Brush MainColorPattern
        {
            get => _mainColorPattern;
            set
            {
                _mainColorPattern = value;
                OnPropertyChanged("MainColorPattern");
            }
        }
        /// <summary>
        /// The channel values are written only by UpdateColorPatterns; slider commands receive
        /// their value as parameter and don't write back here.
        /// </summary>
        public double Red_ByteValue
        {
            get => _redByteColor;
            set
            {
                _redByteColor = value;
                OnPropertyChanged("Red_ByteValue");
            }
        }
        public double Green_ByteValue
        {
            get => _greenByteColor;
            set
            {
                _greenByteColor = value;
                OnPropertyChanged("Green_ByteValue");
            }
        }
        public double Blue_ByteValue
        {
            get => _blueByteColor;
            set
            {
                _blueByteColor = value;
                OnPropertyChanged("Blue_ByteValue");
            }
        }
        public int Index
        {
            get => _index;
            set
            {
                _index = value;
                OnPropertyChanged("Index");
            }
        }

        /// <summary>
        /// Das <see cref="ColorPickerModel"/>-Objekt, über das mit dem aufrufenden ViewModel interagiert wird.
        /// </summary>
        public ColorPickerModel ColorPicker
        {
            get;
            set;
        } = new ColorPickerModel();

        #endregion Propertys

        /// <summary>
        /// Copies nothing while _isColorSelected is false; otherwise ColorService converts the
        /// brush and Brush, HexaColor and RgbColor are all replaced together.
        /// </summary>
        private void GiveColorItemsToColorPickerModel(Brush brush)
        {
            if (_isColorSelected)
            {
                ColorService.ConvertBrushToHexadecimalAndRgbColor(brush, out string hexColor, out Color rgbColor);

                ColorPicker.Brush = brush;
                ColorPicker.HexaColor = hexColor;
                ColorPicker.RgbColor = rgbColor;
            }
        }

        /// <summary>
        /// 256 lies outside the byte range and acts as "keep this channel": e.g. red 200 with a
        /// current RgbColor of (10, 20, 30) gives (200, 20, 30). Convert.ToByte rounds, so 127.6
        /// becomes 128, and it throws OverflowException above 255. Alpha is always 255, so a
        /// translucent starting colour turns opaque after any slider change.
        /// </summary>
        private void UpdateMainColorPattern(double red = 256d, double green = 256d, double blue = 256d)
        {
            Color mainColorValue = new Color()
            {
                A = 255,
                R = red == 256d ? ColorPicker.RgbColor.R : Convert.ToByte(red),
                G = green == 256d ? ColorPicker.RgbColor.G : Convert.ToByte(green),
                B = blue == 256d ? ColorPicker.RgbColor.B : Convert.ToByte(blue)
            };

            // RgbColor, Brush and HexaColor in ColorPicker are all taken from the new colour.
            ColorPicker.RgbColor = mainColorValue;
            // Setting the flag before GiveColorItemsToColorPickerModel makes a slider change reach
            // Brush and HexaColor even when nothing was selected before.
            _isColorSelected = true;
            MainColorPattern = new SolidColorBrush(ColorPicker.RgbColor);
            GiveColorItemsToColorPickerModel(MainColorPattern);
        }

        private void UpdateColorPatterns(object parameter)
        {
            // Null returns before the flag is set, so the model and the preview keep their state.
            if (parameter == null) return;
            _isColorSelected = true;

            Brush brush = parameter as Brush;

            ColorService.ConvertBrushToHexadecimalAndRgbColor(brush, out _, out Color colorInforamtion);

            Red_ByteValue = colorInforamtion.R;
            Green_ByteValue = colorInforamtion.G;
            Blue_ByteValue = colorInforamtion.B;

            MainColorPattern = brush;

            GiveColorItemsToColorPickerModel(brush);
        }

        /// <summary>
        /// Unlike a list-item click, a hexagon click also moves Index to the clicked brush's
        /// standard-list position.
        /// </summary>
        private void ClickCommand_GetHexagonSelectedColor_execute(object parameter)
        {
            UpdateColorPatterns(parameter);
            SolidColorBrush brush = parameter as SolidColorBrush;
            Index = ColorService.GetStandardBrushListIndexIfNameExist(brush);
        }

        public void ClickCommand_GetSelectedBrushItem_execute(object parameter) => UpdateColorPatterns(parameter);

        /// <summary>
        /// The window closes either way; without a prior selection ColorIsSelected keeps its
        /// previous value.
        /// </summary>
        private void ClickCommand_ReturnColor_execute(object parameter)
        {
            if (_isColorSelected)
                ColorPicker.ColorIsSelected = true;
            Window.CanClose = true;
        }

        /// <summary>
        /// ColorIsSelected is set whether or not GiveColorItemsToColorPickerModel copied the brush,
        /// which depends on an earlier selection having set the flag.
        /// </summary>
        private void ClickCommand_ReturnColorOnDoubleClick_execute(object parameter)
        {
            GiveColorItemsToColorPickerModel(parameter as Brush);
            ColorPicker.ColorIsSelected = true;
            Window.CanClose = true;
        }

        /// <summary>
        /// The parameter must be a boxed double, or the cast throws InvalidCastException. Green and
        /// blue use named arguments so the other channels keep the 256 default.
        /// </summary>
        private void ClickCommand_GetValueRed_execute(object parameter) => UpdateMainColorPattern((double)parameter);
        private void ClickCommand_GetValueGreen_execute(object parameter) => UpdateMainColorPattern(green: (double)parameter);
        private void ClickCommand_GetValueBlue_execute(object parameter) => UpdateMainColorPattern(blue: (double)parameter);

        #region Private Members
        /// <summary>
        /// Stays false until a colour comes from the Init parameter, a brush click or a slider.
        /// </summary>
        private bool _isColorSelected = false;
        private Brush _mainColorPattern;
        private double _redByteColor, _blueByteColor, _greenByteColor;
        private int _index;
        #endregion
    }
}
