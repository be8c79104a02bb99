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
        NONE, FORM, VFPFUNC, LINK, EXE, CALL, VFPS, CSHARP, CS
    }
}
