namespace solvaFen.Enums
{
    /// <summary>
    /// Gibt den Typ der Cardvorlage an
    /// </summary>
    public enum CardContentTypeCode
    {
        /// <summary>
        /// Zero means no card content.
        /// </summary>
        None = 0,
        Caption = 1,
        Subtitle = 2,
        Description = 3,
        Description2 = 4,
        Image = 5,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] DictCard_Titel = Caption,
        [XmlIgnore] DictCard_Subtitle = Subtitle,
        [XmlIgnore] DictCard_Description = Description,
        [XmlIgnore] DictCard_Description2 = Description2,
        [XmlIgnore] DictCard_Image = Image,
        [XmlIgnore] Title = Caption,
        [XmlIgnore] ContentTitle = Subtitle,
        [XmlIgnore] ContentSubtitle = Description,
        [XmlIgnore] ContentLink = Description2,
        [XmlIgnore] ContentImage = Image,
        [XmlIgnore] Text = Description,
    }
}
