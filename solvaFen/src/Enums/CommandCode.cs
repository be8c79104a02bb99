namespace solvaFen.Enums
{
    /// <summary>
    /// Stellt alle möglichen auszuführenden Commandtypen zur Verfügung
    /// </summary>
    public enum CommandCode
    {
        /// <summary>
        /// NONE is first and so the default value.
        /// </summary>
        NONE, FORM, VFPFUNC, LINK, EXE, CALL, VFPS, CSHARP, CS,
        // The names dnView's callers write for these values; XML keeps the names above.
        [XmlIgnore] Unknown = NONE,
        [XmlIgnore] OpenSuform = FORM,
        [XmlIgnore] OpenLiform = VFPFUNC,
        [XmlIgnore] OpenLink = LINK,
        [XmlIgnore] Vfp = VFPS,
        [XmlIgnore] OpenView = CSHARP,
        [XmlIgnore] OpenWindow = CS,
    }
}
