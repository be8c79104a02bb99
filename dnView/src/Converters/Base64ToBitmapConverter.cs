/*
 * Turns a Base64 string into a BitmapImage for image bindings. It returns null for blank input and
 * for any decoding or image error, so the target shows no image. Conversion back is not supported.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace dnView.Converters
{
  [ValueConversion(typeof(string), typeof(BitmapImage))]
  public class Base64ToBitmapConverter : IValueConverter
  {
    #region IValueConverter Members

    public object Convert(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      var vConvertString = pValue as string;

      if ( string.IsNullOrWhiteSpace(vConvertString) )
      {
        return null;
      }

      try
      {
        var vBitmapImage = new BitmapImage();
        var vBytes = System.Convert.FromBase64String(vConvertString);

        using var vMemoryStream = new MemoryStream(vBytes);
        vMemoryStream.Position = 0;
        vBitmapImage.BeginInit();
        vBitmapImage.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
        // OnLoad reads the whole stream during EndInit, so the using declaration can dispose the
        // MemoryStream when the method returns without losing the pixels.
        vBitmapImage.CacheOption = BitmapCacheOption.OnLoad;
        vBitmapImage.UriSource = null;
        vBitmapImage.StreamSource = vMemoryStream;
        vBitmapImage.EndInit();

        return vBitmapImage;
      }
      catch
      {
        return null;
      }
    }

    public object ConvertBack(object pValue, Type pTargetType, object pParameter, CultureInfo pCulture)
    {
      throw new NotSupportedException();
    }

    #endregion
  }
}
