namespace pelveRel.DDFactory
{
    /// <summary>
    /// Contract for the global preset service's delete operation.
    /// </summary>
    public interface IDDVeGlobal
    {
        #region Methods

        /// <summary>
        /// Eintrag und Zeitstempel löschen in Mention
        /// </summary>
        DDretBool DeleteDSGVO();

        #endregion Methods
    }
}
