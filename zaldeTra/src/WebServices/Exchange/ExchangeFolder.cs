/*
 * Folder record storing its id in the inherited Id, alongside its display name.
 */
namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeFolder : ExchangeItem
    {
        public ExchangeFolder(string folderId, string displayName)
        {
            Id = folderId;
            DisplayName = displayName;
        }

        public string DisplayName { get; set; }
    }
}
