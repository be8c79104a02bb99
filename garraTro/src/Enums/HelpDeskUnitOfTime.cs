namespace garraTro.Enums
{
    /// <summary>
    /// Values are character codes, so a stored letter casts straight to the unit; a blank (32)
    /// means NotDefined.
    /// </summary>
    public enum HelpDeskUnitOfTime
    {
        /// ASCII-Code: D
        Days = 68,

        /// ASCII-Code: H
        Hours = 72,

        /// ASCII-Code: M
        Minutes = 77,

        /// ASCII-Code: space
        NotDefined = 32
    }
}
