namespace pelveRel
{
    /// <summary>
    /// Values are implicit from 0 in declaration order, so inserting a member renumbers the ones
    /// after it.
    /// </summary>
    public enum XmlArea
    {
        /// <summary>
        /// ganzes Element
        /// </summary>
        Element,
        /// <summary>
        /// Wert in beliebigen Element (Text node)
        /// </summary>
        ElementValue,
        /// <summary>
        /// Element Attribut
        /// </summary>
        AttributeValue,
        /// <summary>
        /// Name in StartTag
        /// </summary>
        StartTagName,
        /// <summary>
        /// Prolog (besteht aus XMLDeclaration und Dokumenttype
        /// </summary>
        Prolog,
        /// <summary>
        /// Root - Element
        /// </summary>
        Root,
        // The name dnView's callers write for the whole element.
        B = Element,
    }
}
