/*
 * Opens a color picker for a caption text box, seeded from the box's RGB text when that text isn't
 * blank. On confirmation it writes the chosen color back as an RGB string, converted through an
 * integer, and refocuses the box.
 */
using System;
using System.Windows.Media;

using dnView.Services;
using dnView.Views;

using solvaFen.Models;

namespace dnView.Actions
{
  internal sealed class ColorPickerClickAction : DialogButtonClickAction
  {
    protected override void Invoke(object parameter)
    {
      if (Parent is CaptionTextBoxView parent)
      {
        var model = new ColorPickerModel();
        if (!string.IsNullOrWhiteSpace(parent.Text))
        {
          model.Brush = ColorService.ConvertRgbStringToBrush(parent.Text);
        }

        // A cancelled dialog leaves the text and focus untouched.
        if (DialogService.ShowColorPicker(parent, model))
        {
          parent.Text = ColorService.ConvertIntToRGBString(Convert.ToString(ColorService.ConvertColorToInt(model.RgbColor)));
          InputService.SetFocus(parent.TextBox);
        }
      }
    }
  }
}
