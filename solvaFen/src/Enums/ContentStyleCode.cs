/*
 * Flag values for styling content. The base members are powers of two, so one piece of content can
 * carry several styles at once. The many further members reuse those same values as alternative
 * names.
 */
namespace solvaFen.Enums
{
    /// <summary>
    /// Definiert ein Stylenamen der an den Content vergeben wird
    /// </summary>
    [System.Flags]
    public enum ContentStyleCode
    {
        /// <summary>
        /// Bold 1 up to NoContent 256 each hold one bit, so styles combine by OR and are tested by
        /// AND: Bold | Error is 129, and 129 &amp; Error gives 128.
        /// </summary>
        Bold = 1,
        Italic = 2,
        Eyecatcher = 4,
        Summation = 8,
        Total = 16,
        Observation = 32,
        Availability = 64,
        Error = 128,
        NoContent = 256,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] NotOK = Error,
        /// <summary>
        /// An alias adds no bit. TextSecondary and Italic are both 2, so no flag test or switch can
        /// tell them apart, and C# rejects two case labels with equal values.
        /// </summary>
        [XmlIgnore] TextSecondary = Italic,
        [XmlIgnore] CellUntouchable = Total,
        [XmlIgnore] CellOpenLook = Summation,
        /// <summary>
        /// Normal is 0, the value with no bit set, so HasFlag(Normal) is true for every value. The
        /// next three members continue the bit series at 512, 1024 and 2048, and none of them is
        /// marked XmlIgnore.
        /// </summary>
        Normal = 0, IsHyperlink = 512, ForegroundBlue = 1024, Strikethrough = 2048,
        [XmlIgnore] Background1 = Eyecatcher, [XmlIgnore] Background2 = Eyecatcher,
        [XmlIgnore] StatusNormal = Normal, [XmlIgnore] SmallNormal = Normal,
        [XmlIgnore] ColumnBold = Bold, [XmlIgnore] BoldTextBlock = Bold, [XmlIgnore] FontBold = Bold, [XmlIgnore] ContentFontBold = Bold,
        [XmlIgnore] Sum = Summation, [XmlIgnore] Group = Total,
        [XmlIgnore] Highlight = Eyecatcher, [XmlIgnore] HighLight = Eyecatcher, [XmlIgnore] Highlighted = Eyecatcher, [XmlIgnore] TableElementHighLightBrush = Eyecatcher,
        [XmlIgnore] ForeColor = Eyecatcher, [XmlIgnore] BackgroundAccent = Eyecatcher, [XmlIgnore] IsSelectedRow = Eyecatcher, [XmlIgnore] IsProMangagedFolder = Eyecatcher, [XmlIgnore] RowFormatting = Eyecatcher,
        [XmlIgnore] ForegroundRed = Error, [XmlIgnore] ContentColorRed = Error, [XmlIgnore] NotInScaleRedForeground = Error,
        [XmlIgnore] Warning = Observation, [XmlIgnore] ForegroundLightCoral = Observation,
        [XmlIgnore] Green = Availability, [XmlIgnore] ConditionGreenForeground = Availability,
        [XmlIgnore] Greyed = NoContent, [XmlIgnore] SmallFontGreyed = NoContent, [XmlIgnore] NoElemSel = NoContent,
        [XmlIgnore] SmallFontBlue = ForegroundBlue, [XmlIgnore] Info2 = ForegroundBlue, [XmlIgnore] ForegroundDarkViolet = ForegroundBlue,
        /// <summary>
        /// Aliases may name other aliases: RowBackBlue resolves through Background1 to Eyecatcher,
        /// value 4.
        /// </summary>
        [XmlIgnore] RowBackBlue = Background1, [XmlIgnore] Background1Light = Background1, [XmlIgnore] Variant1 = Background1, [XmlIgnore] Background2Light = Background2,
        [XmlIgnore] ListFirst = Bold, [XmlIgnore] BaseStyleListViewHeader = Bold, [XmlIgnore] ListSecond = Italic, [XmlIgnore] GroupRow = Summation,
        [XmlIgnore] Special = Eyecatcher, [XmlIgnore] NewRow = Eyecatcher, [XmlIgnore] Background = Eyecatcher, [XmlIgnore] InfoLabelBlue = ForegroundBlue,
        [XmlIgnore] FontGelb = Observation, [XmlIgnore] BorderedOrangePale = Observation, [XmlIgnore] FontGruen = Availability, [XmlIgnore] BorderedGreen = Availability, [XmlIgnore] AlertRed = Error,
    }
}
