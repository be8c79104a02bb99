namespace dnView.Behaviors
{
  using System;
  using System.IO;
  using System.Threading.Tasks;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;
  using System.Windows.Media.Imaging;
  using Microsoft.Xaml.Behaviors;

  /// <summary>
  /// Helper class for show the MouseEnter event of the image.
  /// </summary>
  public class ImageMouseEnterBehavior : Behavior<Image>
  {
    protected override void OnAttached()
    {
      base.OnAttached();
      this.AssociatedObject.MouseEnter += new MouseEventHandler(this.AssociatedObject_MouseEnter);
    }

    protected override void OnDetaching()
    {
      base.OnDetaching();
      this.AssociatedObject.MouseEnter -= new MouseEventHandler(this.AssociatedObject_MouseEnter);
    }

    private void AssociatedObject_MouseEnter(object sender, MouseEventArgs e)
    {
      if (this.AssociatedObject.Source is BitmapImage source)
      {
        // Blocks the UI thread on the task's result until the image information has been built.
        string toolTipString = this.GetToolTipStringAsync(source)?.Result;
        // A null or empty string leaves any existing tool tip unchanged.
        if (toolTipString?.Length > 0)
        {
          this.AssociatedObject.ToolTip = toolTipString;
        }
      }
    }

    /// <summary>
    /// Extracts the image type, image dimensions and bit depth as a string out of <see cref="BitmapImage"/> container <paramref name="bitmapImage"/>.
    /// </summary>
    /// <param name="bitmapImage">The image container <see cref="BitmapImage"/> object from which to extract the information.</param>
    /// <returns>The string representation of the image container info.</returns>
    private async Task<string> GetToolTipStringAsync(BitmapImage bitmapImage)
    {
      string toolTip = string.Empty;

      try
      {
        // The using block disposes the image's source stream, so the bytes can be read only on the
        // first hover.
        using (MemoryStream memoryStream = (MemoryStream)bitmapImage.StreamSource)
        {
          // The image type is taken from the raw bytes of the stream.
          string imageType = zaldeTra.Image.GetImageTypeFromBytes(memoryStream.ToArray());
          if (imageType.Length > 0)
          {
            toolTip = "Bildtyp: " + imageType;
          }

          await memoryStream.FlushAsync();
        }
      }
      catch
      {
      }

      // Example: a 640 by 480 image gives "Abmessungen: 640 x 480".
      string dimensions = string.Format("Abmessungen: {0} x {1}", bitmapImage.PixelWidth, bitmapImage.PixelHeight);
      if (toolTip.Length == 0)
      {
        toolTip = dimensions;
      }
      else
      {
        toolTip = toolTip + Environment.NewLine + dimensions;
      }

      _ = bitmapImage.Format;

      // The bit depth line is always appended, after the type and dimensions.
      toolTip = toolTip + Environment.NewLine + string.Format("Bittiefe: {0}", bitmapImage.Format.BitsPerPixel);

      return toolTip;
    }
  }
}
