// Stand-in for the Exchange Web Services client: item, folder and user ids. An id is the item's or folder's path below the stand-in's directory.
namespace Microsoft.Exchange.WebServices.Data
{
    public abstract class ServiceId
    {
        protected ServiceId(string uniqueId)
        {
            UniqueId = uniqueId;
        }

        public string UniqueId { get; }

        public override string ToString() => UniqueId;
    }

    public class ItemId : ServiceId
    {
        public ItemId(string uniqueId) : base(uniqueId) { }
    }

    public class FolderId : ServiceId
    {
        public FolderId(string uniqueId) : base(uniqueId) { }

        public FolderId(WellKnownFolderName folderName) : base(null)
        {
            FolderName = folderName;
        }

        public FolderId(WellKnownFolderName folderName, string mailbox) : this(folderName)
        {
            Mailbox = new Mailbox(mailbox);
        }

        public WellKnownFolderName? FolderName { get; }

        public Mailbox Mailbox { get; }

        /// <summary>
        /// Only a string converts implicitly to a FolderId here; the EWS client also converts a
        /// WellKnownFolderName, so code that passes a folder name where a FolderId is expected
        /// compiles there but not against this stub.
        /// </summary>
        public static implicit operator FolderId(string uniqueId) => new FolderId(uniqueId);
    }

    public class Mailbox
    {
        public Mailbox(string address)
        {
            Address = address;
        }

        public string Address { get; }

        public override string ToString() => Address;
    }

    public class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType idType, string id)
        {
            IdType = idType;
            Id = id;
        }

        public ConnectingIdType IdType { get; }

        public string Id { get; }
    }
}
