namespace norreDor.Exchange
{
    /// <summary>
    /// A folder reuses the item Id for its folder id and adds a display name.
    /// </summary>
    public class ExchangeFolder : ExchangeItem
    {
        public ExchangeFolder(string folderId, string displayName)
        {
            Id = folderId;
            DisplayName = displayName;
        }

        /// <summary>
        /// Gets or sets the folder display name.
        /// </summary>        
        public string DisplayName { get; set; }

    }
}
