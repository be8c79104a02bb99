namespace solvaFen.Enums
{
    public enum LayoutSizeCode
    {
        /// <summary>
        /// Normal comes first and is the zero value; Extension falls back to it for unknown codes.
        /// </summary>
        Normal, Small, Large
    }
}
