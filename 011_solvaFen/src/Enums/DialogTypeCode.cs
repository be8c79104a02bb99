namespace solvaFen.Enums
{
    /// <summary>
    /// Definiert welche Art der Dialog hat
    /// </summary>
    public enum DialogTypeCode
    {
        /// <summary>
        /// Info is 0 and so the default dialog type.
        /// </summary>
        Info = 0,
        Question = 1,
        Alert = 2,
        Error = 3,
        LimitQuestion = 4,
    }
}
