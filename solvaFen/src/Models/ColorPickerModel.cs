/*
 * Holds a picked color as a brush, a hex string and an RGB value, plus a selection flag and
 * grid-positioned polygons with fill brushes.
 */
namespace solvaFen.Models;
public class ColorPickerModel
{
    public Brush Brush { get; set; }
    public string HexaColor { get; set; }
    public Color RgbColor { get; set; }
    public bool ColorIsSelected { get; set; }
    public ColorPolygonModel[] ColorPolygons {get; } = [];
}
public class ColorPolygonModel
{
    public int Row { get; set; }
    public int Column { get; set; }
    public Brush FillBrush { get; set; }
}
