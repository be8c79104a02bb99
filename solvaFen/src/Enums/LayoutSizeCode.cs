namespace solvaFen.Enums
{
    public enum LayoutSizeCode
    {
        /// <summary>
        /// Normal comes first and is the zero value; Extension falls back to it for unknown codes.
        /// </summary>
        Normal, Small, Large,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Size08 = Small, [XmlIgnore] HalfHorizontal = Small
    }
}
