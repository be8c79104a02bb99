namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt an ob die Elemente eines Controlgroups vertikal oder horizontal angeordnet werden.
    /// </summary>
    public enum AlignmentCode
    {
        /// <summary>
        /// Vertical is 0 and so the default.
        /// </summary>
        Vertical = 0,
        Horizontal = 1,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Left = Horizontal,
        [XmlIgnore] Top = Vertical,
        [XmlIgnore] Leftside = Horizontal,
        [XmlIgnore] Center = Vertical,
        [XmlIgnore] Middle = Vertical,
        [XmlIgnore] Grid1fr = Vertical,
        [XmlIgnore] Bottom = Vertical, [XmlIgnore] VerticalTop = Vertical,
        [XmlIgnore] Right = Horizontal, [XmlIgnore] fRight = Horizontal, [XmlIgnore] leftup = Horizontal,
    }
}
