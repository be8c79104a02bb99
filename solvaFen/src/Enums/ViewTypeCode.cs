namespace solvaFen.Enums
{
    /// <summary>
    /// The ViewType of the TabItem
    /// </summary>
    public enum ViewTypeCode
    {
        /// <summary>
        /// Table is zero and the default view type.
        /// </summary>
        Table,
        Cards,
        Tree,
        Content,
        // The names dnView's callers write for these values; XML keeps the names above.
        Analytics,
        Dialog,
        Form,
        PopupView,
        PresetJson,
        Rechteck,
        Settings,
        [XmlIgnore] View = Table,
        [XmlIgnore] Default = Table,
        [XmlIgnore] SearchTable = Table,
        [XmlIgnore] Free = Content, [XmlIgnore] Freeform = Content, [XmlIgnore] freeform = Content, [XmlIgnore] DetailFreeForm = Content, [XmlIgnore] BeekePosteilView = Content, [XmlIgnore] Multiple = Content,
        [XmlIgnore] Edit = Form, [XmlIgnore] EditView = Form, [XmlIgnore] ActiveSingleEntry = Form, [XmlIgnore] Confirm = Dialog, [XmlIgnore] TileView = Cards,
    }
}
