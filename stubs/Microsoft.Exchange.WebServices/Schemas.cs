// Stand-in for the Exchange Web Services client: the property definitions the callers load and filter on, and the property sets that name them.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Exchange.WebServices.Data
{
    public class PropertyDefinition
    {
        internal PropertyDefinition(string name, PropertyDefinition parent = null)
        {
            Name = name;
            Parent = parent;
        }

        public string Name { get; }

        /// <summary>The dictionary property that an indexed property such as EmailAddress1 is one entry of.</summary>
        internal PropertyDefinition Parent { get; }

        public override string ToString() => Name;
    }

    public static class ItemSchema
    {
        public static readonly PropertyDefinition Id = new PropertyDefinition("Id");
        public static readonly PropertyDefinition MimeContent = new PropertyDefinition("MimeContent");
        public static readonly PropertyDefinition ParentFolderId = new PropertyDefinition("ParentFolderId");
    }

    public static class FolderSchema
    {
        public static readonly PropertyDefinition DisplayName = new PropertyDefinition("DisplayName");
    }

    public static class EmailMessageSchema
    {
        public static readonly PropertyDefinition From = new PropertyDefinition("From");
        public static readonly PropertyDefinition Sender = new PropertyDefinition("Sender");
        public static readonly PropertyDefinition ReceivedBy = new PropertyDefinition("ReceivedBy");
        public static readonly PropertyDefinition ToRecipients = new PropertyDefinition("ToRecipients");
    }

    public static class AppointmentSchema
    {
        public static readonly PropertyDefinition Start = new PropertyDefinition("Start");
        public static readonly PropertyDefinition End = new PropertyDefinition("End");
        public static readonly PropertyDefinition When = new PropertyDefinition("When");
        public static readonly PropertyDefinition Location = new PropertyDefinition("Location");
        public static readonly PropertyDefinition Organizer = new PropertyDefinition("Organizer");
        public static readonly PropertyDefinition RequiredAttendees = new PropertyDefinition("RequiredAttendees");
        public static readonly PropertyDefinition OptionalAttendees = new PropertyDefinition("OptionalAttendees");
    }

    public static class ContactSchema
    {
        public static readonly PropertyDefinition DisplayName = new PropertyDefinition("DisplayName");
        public static readonly PropertyDefinition GivenName = new PropertyDefinition("GivenName");
        public static readonly PropertyDefinition Surname = new PropertyDefinition("Surname");
        public static readonly PropertyDefinition CompanyName = new PropertyDefinition("CompanyName");
        public static readonly PropertyDefinition Profession = new PropertyDefinition("Profession");
        public static readonly PropertyDefinition EmailAddresses = new PropertyDefinition("EmailAddresses");
        public static readonly PropertyDefinition EmailAddress1 = new PropertyDefinition("EmailAddress1", EmailAddresses);
        public static readonly PropertyDefinition EmailAddress2 = new PropertyDefinition("EmailAddress2", EmailAddresses);
        public static readonly PropertyDefinition EmailAddress3 = new PropertyDefinition("EmailAddress3", EmailAddresses);
        public static readonly PropertyDefinition PhoneNumbers = new PropertyDefinition("PhoneNumbers");
        public static readonly PropertyDefinition BusinessPhone = new PropertyDefinition("BusinessPhone", PhoneNumbers);
        public static readonly PropertyDefinition HomePhone = new PropertyDefinition("HomePhone", PhoneNumbers);
        public static readonly PropertyDefinition MobilePhone = new PropertyDefinition("MobilePhone", PhoneNumbers);
        public static readonly PropertyDefinition PhysicalAddresses = new PropertyDefinition("PhysicalAddresses");
        public static readonly PropertyDefinition HomeAddressStreet = new PropertyDefinition("HomeAddressStreet", PhysicalAddresses);
        public static readonly PropertyDefinition HomeAddressCity = new PropertyDefinition("HomeAddressCity", PhysicalAddresses);
        public static readonly PropertyDefinition HomeAddressState = new PropertyDefinition("HomeAddressState", PhysicalAddresses);
        public static readonly PropertyDefinition HomeAddressPostalCode = new PropertyDefinition("HomeAddressPostalCode", PhysicalAddresses);
        public static readonly PropertyDefinition HomeAddressCountryOrRegion = new PropertyDefinition("HomeAddressCountryOrRegion", PhysicalAddresses);
        public static readonly PropertyDefinition ImAddresses = new PropertyDefinition("ImAddresses");
        public static readonly PropertyDefinition ImAddress1 = new PropertyDefinition("ImAddress1", ImAddresses);
        public static readonly PropertyDefinition ImAddress2 = new PropertyDefinition("ImAddress2", ImAddresses);
        public static readonly PropertyDefinition ImAddress3 = new PropertyDefinition("ImAddress3", ImAddresses);
    }

    public static class TaskSchema
    {
        public static readonly PropertyDefinition Owner = new PropertyDefinition("Owner");
        public static readonly PropertyDefinition Contacts = new PropertyDefinition("Contacts");
        public static readonly PropertyDefinition StartDate = new PropertyDefinition("StartDate");
        public static readonly PropertyDefinition AssignedTime = new PropertyDefinition("AssignedTime");
        public static readonly PropertyDefinition DueDate = new PropertyDefinition("DueDate");
        public static readonly PropertyDefinition CompleteDate = new PropertyDefinition("CompleteDate");
        public static readonly PropertyDefinition ActualWork = new PropertyDefinition("ActualWork");
        public static readonly PropertyDefinition TotalWork = new PropertyDefinition("TotalWork");
        public static readonly PropertyDefinition IsComplete = new PropertyDefinition("IsComplete");
        public static readonly PropertyDefinition Status = new PropertyDefinition("Status");
        public static readonly PropertyDefinition StatusDescription = new PropertyDefinition("StatusDescription");
        public static readonly PropertyDefinition PercentComplete = new PropertyDefinition("PercentComplete");
    }

    /// <summary>
    /// The properties a search or bind loads into the items it gives back. The id is always loaded;
    /// reading any other property that the set doesn't name throws, as it does against a server.
    /// </summary>
    public class PropertySet : IEnumerable<PropertyDefinition>
    {
        private readonly List<PropertyDefinition> properties = new List<PropertyDefinition>();

        public PropertySet() { }

        /// <summary>
        /// The base property set is ignored: a set built from FirstClassProperties starts empty
        /// here, whereas in the EWS client it loads all first-class properties.
        /// </summary>
        public PropertySet(BasePropertySet basePropertySet) { }

        /// <summary>
        /// Each read builds a new, writable set; the EWS client's IdOnly is a shared read-only set
        /// that throws on Add.
        /// </summary>
        public static PropertySet IdOnly => new PropertySet(BasePropertySet.IdOnly);

        public void Add(PropertyDefinition property) => properties.Add(property);

        public IEnumerator<PropertyDefinition> GetEnumerator() => properties.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
