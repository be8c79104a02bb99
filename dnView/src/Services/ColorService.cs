using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace dnView.Services
{
    /// <summary>
    /// Colours as the host program stores them: one integer, red + green * 256 + blue * 65536,
    /// shown as the text "red,green,blue"; and the brushes the colour picker offers.
    /// </summary>
    internal static class ColorService
    {
        /// <summary>
        /// The named standard brushes of WPF, in alphabetical order of their names.
        /// </summary>
        internal static IEnumerable<Brush> BrushList { get; } = typeof(Brushes).GetProperties()
            .OrderBy(p => p.Name)
            .Select(p => (Brush)p.GetValue(null))
            .ToList();

        internal static Color ConvertIntToColor(object value)
        {
            int color = Convert.ToInt32(value);
            return Color.FromRgb((byte)(color & 0xFF), (byte)((color >> 8) & 0xFF), (byte)((color >> 16) & 0xFF));
        }

        internal static int ConvertColorToInt(Color color) => color.R + color.G * 256 + color.B * 65536;

        /// <summary>
        /// "255,128,0" for the integer 33023; the integer comes as text.
        /// </summary>
        internal static string ConvertIntToRGBString(string value)
        {
            Color color = ConvertIntToColor(int.Parse(value));
            return $"{color.R},{color.G},{color.B}";
        }

        /// <summary>
        /// The integer of a colour text "red,green,blue"; a part that is missing counts as 0.
        /// </summary>
        internal static int ConvertRGBToInt(string rgb)
        {
            byte[] parts = rgb.Split(',').Select(p => byte.Parse(p.Trim())).ToArray();
            return ConvertColorToInt(Color.FromRgb(parts.ElementAtOrDefault(0), parts.ElementAtOrDefault(1), parts.ElementAtOrDefault(2)));
        }

        internal static SolidColorBrush ConvertRgbStringToBrush(string rgb) =>
            string.IsNullOrWhiteSpace(rgb) ? new SolidColorBrush() : new SolidColorBrush(ConvertIntToColor(ConvertRGBToInt(rgb)));

        /// <summary>
        /// The brush's colour as "#RRGGBB" and as a Color; a brush that is not a solid colour gives
        /// black.
        /// </summary>
        internal static void ConvertBrushToHexadecimalAndRgbColor(Brush brush, out string hexColor, out Color rgbColor)
        {
            rgbColor = (brush as SolidColorBrush)?.Color ?? Colors.Black;
            hexColor = $"#{rgbColor.R:X2}{rgbColor.G:X2}{rgbColor.B:X2}";
        }

        /// <summary>
        /// The place of the brush's colour in BrushList; -1 when no standard brush has it.
        /// </summary>
        internal static int GetStandardBrushListIndexIfNameExist(SolidColorBrush brush)
        {
            if (brush == null)
            {
                return -1;
            }

            List<Brush> brushes = BrushList.ToList();
            return brushes.FindIndex(b => b is SolidColorBrush solid && solid.Color == brush.Color);
        }

        /// <summary>
        /// The 127 colours of the hexagon picker, one after the other as its cells are laid out row
        /// by row: the hue goes round the colour wheel and every row is a step lighter or darker.
        /// </summary>
        internal static IEnumerator<Brush> GetHexagonBrushesInCronicalOrder()
        {
            const int count = 127;
            for (int i = 0; i < count; i++)
            {
                double hue = i * 360.0 / count;
                double lightness = 0.25 + 0.5 * (i % 13) / 12.0;
                yield return new SolidColorBrush(FromHsl(hue, 0.8, lightness));
            }
        }

        private static Color FromHsl(double hue, double saturation, double lightness)
        {
            double chroma = (1 - Math.Abs(2 * lightness - 1)) * saturation;
            double x = chroma * (1 - Math.Abs(hue / 60 % 2 - 1));
            double m = lightness - chroma / 2;
            (double r, double g, double b) = hue switch
            {
                < 60 => (chroma, x, 0d),
                < 120 => (x, chroma, 0d),
                < 180 => (0d, chroma, x),
                < 240 => (0d, x, chroma),
                < 300 => (x, 0d, chroma),
                _ => (chroma, 0d, x)
            };
            return Color.FromRgb((byte)Math.Round((r + m) * 255), (byte)Math.Round((g + m) * 255), (byte)Math.Round((b + m) * 255));
        }
    }
}
