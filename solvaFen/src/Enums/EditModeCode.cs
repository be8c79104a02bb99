namespace solvaFen.Enums
{
    /// <summary>
    /// The mode a master-data form is opened in, as the first argument of its form command
    /// (the forms' mode numbering: 0 searches, with the record given after it).
    /// </summary>
    public enum EditModeCode
    {
        Search = 0,
    }
}
