namespace garraTro.Enums
{
    /// <summary>
    /// Each value is the character code of the stored tag letter, so casting that char gives the
    /// member; other characters cast without error to unnamed values.
    /// </summary>
    public enum HelpDeskTimeTerminationTag
    {
        /// ASCII-Code: X
        Abborted = 88,

        /// ASCII-Code: D
        Deleted = 68,

        /// ASCII-Code: A
        AutomaticallySaved = 65,

        /// ASCII-Code: S
        Saved = 83,

        /// ASCII-Code: I
        Initialized = 73
    }
}
