using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using dnView.Views;
using dnView.Views.UserControls;
using solvaFen.Enums;
using solvaFen.Models;

namespace dnView.Factories
{
    /// <summary>
    /// Creates the views of a form's detail controls: the captioned input views for a column of
    /// the form's row, and the buttons, links, panels and placeholders of the layout. The caller
    /// binds the value and places the view in the grid.
    /// </summary>
    internal static class ControlFactory
    {
        internal static CaptionTextBoxView CreateTextBox(DataColumn column, ControlTypeCode controlType, bool isEnabled) =>
            new CaptionTextBoxView { Caption = column.Caption, DataType = column.DataType, ControlType = controlType, IsEnabled = isEnabled };

        internal static CaptionTextBoxAelView CreateAelTextBox(DataColumn column, bool isEnabled) =>
            new CaptionTextBoxAelView { Caption = column.Caption, DataType = column.DataType, ControlType = ControlTypeCode.Ael, IsEnabled = isEnabled };

        internal static CaptionCheckBoxView CreateCheckBox(DataColumn column, bool isEnabled) =>
            new CaptionCheckBoxView { Caption = column.Caption, ControlType = ControlTypeCode.CheckBox, IsEnabled = isEnabled };

        internal static CaptionComboBoxView CreateComboBox(DataColumn column, bool isEnabled) =>
            new CaptionComboBoxView { Caption = column.Caption, ControlType = ControlTypeCode.ComboBox, IsEnabled = isEnabled };

        internal static StockCaptionComboBoxView CreateStockComboBox(DataColumn column, StockControlModel stockControlModel) =>
            new StockCaptionComboBoxView { Caption = column.Caption, ControlType = ControlTypeCode.Stock, IsEnabled = !stockControlModel.IsDisabled };

        /// <summary>
        /// A panel that lays its child controls out side by side.
        /// </summary>
        internal static HorizontalWrapPanel CreatePanel(ControlModel controlModel) =>
            new HorizontalWrapPanel { ControlType = ControlTypeCode.Panel, IsDisabled = controlModel.IsDisabled };

        /// <summary>
        /// A button that runs the form's ButtonCommand with the model's command parameter.
        /// </summary>
        internal static Views.UserControls.Button CreateButton(ControlModel controlModel)
        {
            var button = new Views.UserControls.Button
            {
                ButtonContent = controlModel.Caption,
                CommandParameter = controlModel.CommandParameter,
                ControlType = ControlTypeCode.Button,
                HasTabStop = true,
                IsDisabled = controlModel.IsDisabled
            };
            button.SetBinding(BaseControl.CommandProperty, new Binding(nameof(ViewModels.BaseViewModel.ButtonCommand)));
            return button;
        }

        /// <summary>
        /// A link that runs the form's LinkCommand with the model's command parameter.
        /// </summary>
        internal static Link CreateLink(ControlModel controlModel)
        {
            var link = new Link
            {
                Text = controlModel.Caption,
                CommandParameter = controlModel.CommandParameter,
                ControlType = ControlTypeCode.Link,
                IsDisabled = controlModel.IsDisabled
            };
            link.SetBinding(BaseControl.CommandProperty, new Binding(nameof(ViewModels.BaseViewModel.LinkCommand)));
            return link;
        }

        internal static Placeholder CreatePlaceholder() => new Placeholder();

        /// <summary>
        /// A placeholder in the free grid cell at that position (X is the column, Y the row).
        /// </summary>
        internal static Placeholder CreatePlaceholder(System.Drawing.Point gridPosition)
        {
            var placeholder = new Placeholder();
            Grid.SetColumn(placeholder, gridPosition.X);
            Grid.SetRow(placeholder, gridPosition.Y);
            return placeholder;
        }

        /// <summary>
        /// The picture of an image file, read at once, so the file is not held open.
        /// </summary>
        internal static Image CreateImageFromFilePath(string path)
        {
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.UriSource = new Uri(path, UriKind.Absolute);
            bitmap.EndInit();
            return new Image { Source = bitmap, Stretch = System.Windows.Media.Stretch.Uniform };
        }
    }
}
