/*
 * Builds a layout model of small hexagons from one double, the overall width.
 * DoubleToColorHexagonModelConverter computes a cell size as width / 13. It fills a HexagonTiling
 * with a six-point cell outline and a list of HexagonChild entries, each holding a margin that
 * places one cell and a brush taken in turn from ColorService's enumerator. Rows grow from 7 to 13
 * cells and shrink back to 7, and each row is shifted half a cell so that the cells interlock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using dnView.Extensions;
using dnView.Services;

namespace dnView.Converters
{
    public sealed class DoubleToColorHexagonModelConverter : ConverterMarkupExtension<DoubleToColorHexagonModelConverter>
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double hexagonCount = 0d;

            // Null and a double 0 give null. A value of any other type leaves the count at 0 and
            // reaches the ArgumentException below.
            if (value != null)
            {
                if (value is double)
                {
                    if ((double)value == 0)
                    {
                        return null;
                    }

                    hexagonCount = (double)value;
                }
            }
            else
            {
                return null;
            }

            if (hexagonCount != 0d)
            {
                // Example: a width of 130 gives a cell of 10 and a height of 100.
                double hexagonSquare = hexagonCount / 13;

                var iterationHexagonBrushes = ColorService.GetHexagonBrushesInCronicalOrder();

                // The outline spans one cell square. Its top and bottom points sit at the
                // horizontal centre, and its side points sit at 25% and 75% of its height.
                HexagonTiling hexagonModel = new HexagonTiling()
                {
                    HexagonWidth = hexagonCount,
                    HexagonHeight = hexagonSquare * 10,
                    ChildrenHexagonSquareWidth = hexagonSquare,
                    ChildrenHexagonPoints = new PointCollection()
                    {
                        new Point(hexagonSquare / 2,0),
                        new Point(0,(hexagonSquare/10)*2.5),
                        new Point(0,(hexagonSquare/10)*7.5),
                        new Point(hexagonSquare/2,hexagonSquare),
                        new Point(hexagonSquare,(hexagonSquare/10)*7.5),
                        new Point(hexagonSquare,(hexagonSquare/10)*2.5)
                    }
                };

                var isFirstCycleComplete = false;
                var numInhexagonRow = 7;

                // now calculate the position for the child list
                var yPos = (hexagonSquare * 3);
                var xPos = 0.0;
                // yPos feeds the left margin and xPos the top margin, while xStartDiff keeps the
                // left edge of the current row; with a cell of 10 the first row starts at 30.
                var xStartDiff = yPos;
                // The loop ends once numInhexagonRow drops from 7 to 6. By then it has laid rows
                // of 7 up to 13 cells and back down to 7, which is 13 rows and 127 cells in all.
                while (numInhexagonRow > 6)
                {
                    // The comparison ends a row once it has added numInhexagonRow cells of width
                    // hexagonSquare. Half a cell of slack absorbs rounding from repeated addition.
                    if (Math.Abs(yPos - xStartDiff) < Math.Abs(hexagonSquare * (numInhexagonRow - 0.5)))
                    {
                        // Each cell advances the brush enumerator once, so cells take brushes in
                        // its order.
                        iterationHexagonBrushes.MoveNext();

                        // add key to current row
                        hexagonModel.Hexagons.Add(new HexagonChild(new Thickness(yPos, xPos, 0, 0), iterationHexagonBrushes.Current));

                        // add xpos in order that next hexagon fits correctly
                        yPos += hexagonSquare;
                    }
                    else
                    {
                        // The flag is set while the 13-cell row is being closed, so the very next
                        // row already shifts right and the count starts to fall.
                        if (numInhexagonRow == 13)
                        {
                            isFirstCycleComplete = true;
                        }

                        // Rows are 0.75 of a cell apart, matching the outline's lower side points.
                        // With a cell of 10, the last row's top is at 90 and its bottom at 100,
                        // which is the height.
                        xPos += (hexagonSquare / 10 * 7.5);

                        // make up for correct offset differences
                        yPos = (isFirstCycleComplete) ? xStartDiff + (hexagonSquare / 2) : xStartDiff - (hexagonSquare / 2);
                        // While rows grow, each starts half a cell further left, and afterwards
                        // half a cell further right. With a cell of 10, the 13-cell row starts at
                        // 0 and ends at 130, which is the width.
                        xStartDiff = yPos;

                        // now subtract if first cycle is complete
                        numInhexagonRow = (!isFirstCycleComplete) ? numInhexagonRow + 1 : numInhexagonRow - 1;
                    }
                }

                return hexagonModel;
            }
            else
            {
                throw new ArgumentException("Double oder Style mit Double wird erwartet. ist: " + value.GetType().Name);
            }
        }
        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new ArgumentException("Nur für OneWay");
        }
    }

    public class HexagonTiling
    {
        private double _hexagonWidth;

        /// <summary>
        /// Setting the width also recomputes the height as width / 13 * 10, so a later explicit
        /// HexagonHeight assignment replaces it.
        /// </summary>
        public double HexagonWidth
        {
            get { return _hexagonWidth; }
            set
            {
                _hexagonWidth = value;
                HexagonHeight = (value / 13) * 10;
            }
        }
        public double HexagonHeight { get; set; }

        public double ChildrenHexagonSquareWidth { get; set; }

        public PointCollection ChildrenHexagonPoints { get; set; }

        public List<HexagonChild> Hexagons { get; set; } = new List<HexagonChild>();
    }
    /// <summary>
    /// One cell: its margin places it inside the tiling and FillColor paints it.
    /// </summary>
    public class HexagonChild
    {
        public Thickness Margin { get; set; }
        public Brush FillColor { get; set; }

        public HexagonChild (Thickness margin, Brush fillColor)
        {
            Margin = margin;
            FillColor = fillColor;
        }
    }
}
