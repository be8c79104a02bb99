// Stand-in for the Exchange Web Services client: items and folders, read from the files of the stand-in's mailbox folders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Exchange.WebServices.Data
{
    public class Item
    {
        internal ExchangeService Service { get; set; }
        internal Dictionary<PropertyDefinition, object> Values { get; set; } = new Dictionary<PropertyDefinition, object>();
        private readonly HashSet<PropertyDefinition> loaded = new HashSet<PropertyDefinition>();

        public ItemId Id { get; internal set; }

        public MimeContent MimeContent => Get<MimeContent>(ItemSchema.MimeContent);

        public FolderId ParentFolderId => Get<FolderId>(ItemSchema.ParentFolderId);

        public static Item Bind(ExchangeService service, ItemId id, PropertySet propertySet)
        {
            return service.BindItem(id, propertySet);
        }

        /// <summary>Reads the item's file again and adds the given properties to the loaded ones.</summary>
        public void Load(PropertySet propertySet)
        {
            var fresh = Service.BindItem(Id, propertySet);
            Values = fresh.Values;
            MarkLoaded(propertySet);
        }

        internal void MarkLoaded(PropertySet propertySet)
        {
            foreach (var property in propertySet)
            {
                loaded.Add(property.Parent ?? property);
            }
        }

        internal bool HasValue(PropertyDefinition property)
        {
            if (!Values.TryGetValue(property, out var value) || value == null)
            {
                return false;
            }
            return !(value is IEnumerable collection && !(value is string) && !collection.GetEnumerator().MoveNext());
        }

        protected T Get<T>(PropertyDefinition property)
        {
            if (!loaded.Contains(property))
            {
                throw new ServiceObjectPropertyException($"You must load or assign this property before you can read its value: {property.Name}");
            }
            return Values.TryGetValue(property, out var value) && value != null ? (T)value : default(T);
        }
    }

    public class EmailMessage : Item
    {
        public EmailAddress From => Get<EmailAddress>(EmailMessageSchema.From);
        public EmailAddress Sender => Get<EmailAddress>(EmailMessageSchema.Sender);
        public EmailAddress ReceivedBy => Get<EmailAddress>(EmailMessageSchema.ReceivedBy);
        public EmailAddressCollection ToRecipients => Get<EmailAddressCollection>(EmailMessageSchema.ToRecipients) ?? new EmailAddressCollection();
    }

    public class Appointment : Item
    {
        public DateTime Start => Get<DateTime>(AppointmentSchema.Start);
        public DateTime End => Get<DateTime>(AppointmentSchema.End);
        public string Location => Get<string>(AppointmentSchema.Location);
        public EmailAddress Organizer => Get<EmailAddress>(AppointmentSchema.Organizer);
        public AttendeeCollection RequiredAttendees => Get<AttendeeCollection>(AppointmentSchema.RequiredAttendees) ?? new AttendeeCollection();
        public AttendeeCollection OptionalAttendees => Get<AttendeeCollection>(AppointmentSchema.OptionalAttendees) ?? new AttendeeCollection();
    }

    public class Contact : Item
    {
        public string DisplayName => Get<string>(ContactSchema.DisplayName);
        public string GivenName => Get<string>(ContactSchema.GivenName);
        public string Surname => Get<string>(ContactSchema.Surname);
        public string CompanyName => Get<string>(ContactSchema.CompanyName);
        public string Profession => Get<string>(ContactSchema.Profession);
        public KeyedEntries<EmailAddressKey, EmailAddress> EmailAddresses => Get<KeyedEntries<EmailAddressKey, EmailAddress>>(ContactSchema.EmailAddresses) ?? new KeyedEntries<EmailAddressKey, EmailAddress>();
        public KeyedEntries<PhoneNumberKey, string> PhoneNumbers => Get<KeyedEntries<PhoneNumberKey, string>>(ContactSchema.PhoneNumbers) ?? new KeyedEntries<PhoneNumberKey, string>();
        public KeyedEntries<ImAddressKey, string> ImAddresses => Get<KeyedEntries<ImAddressKey, string>>(ContactSchema.ImAddresses) ?? new KeyedEntries<ImAddressKey, string>();
        public KeyedEntries<PhysicalAddressKey, PhysicalAddressEntry> PhysicalAddresses => Get<KeyedEntries<PhysicalAddressKey, PhysicalAddressEntry>>(ContactSchema.PhysicalAddresses) ?? new KeyedEntries<PhysicalAddressKey, PhysicalAddressEntry>();
    }

    public class Task : Item
    {
        public string Owner => Get<string>(TaskSchema.Owner);
        public StringList Contacts => Get<StringList>(TaskSchema.Contacts);
        public DateTime? StartDate => Get<DateTime?>(TaskSchema.StartDate);
        public DateTime? AssignedTime => Get<DateTime?>(TaskSchema.AssignedTime);
        public DateTime? DueDate => Get<DateTime?>(TaskSchema.DueDate);
        public DateTime? CompleteDate => Get<DateTime?>(TaskSchema.CompleteDate);
        public int? ActualWork => Get<int?>(TaskSchema.ActualWork);
        public int? TotalWork => Get<int?>(TaskSchema.TotalWork);
        public bool IsComplete => Get<bool>(TaskSchema.IsComplete);
        public TaskStatus Status => Get<TaskStatus>(TaskSchema.Status);
        public string StatusDescription => Get<string>(TaskSchema.StatusDescription);
        public double PercentComplete => Get<double>(TaskSchema.PercentComplete);
    }

    public class Folder
    {
        internal Folder(FolderId id, string displayName)
        {
            Id = id;
            DisplayName = displayName;
        }

        public FolderId Id { get; }

        public string DisplayName { get; }
    }

    /// <summary>
    /// Content is an internal string here; the EWS client's MimeContent exposes the content as a
    /// public byte array together with a character set.
    /// </summary>
    public class MimeContent
    {
        internal MimeContent(string content)
        {
            Content = content;
        }

        internal string Content { get; }

        public override string ToString() => Content;
    }

    public class EmailAddress
    {
        public EmailAddress(string name, string address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; }

        public string Address { get; }

        public override string ToString() => string.IsNullOrEmpty(Name) ? Address : $"{Name} <{Address}>";
    }

    public class Attendee : EmailAddress
    {
        public Attendee(string name, string address) : base(name, address) { }
    }

    public class EmailAddressCollection : List<EmailAddress> { }

    public class AttendeeCollection : List<Attendee> { }

    public class StringList : List<string> { }

    public class PhysicalAddressEntry
    {
        /// <summary>
        /// The setters of an address entry are internal here, while in the EWS client they are
        /// public, so callers can't fill in an entry themselves.
        /// </summary>
        public string Street { get; internal set; }
        public string City { get; internal set; }
        public string State { get; internal set; }
        public string CountryOrRegion { get; internal set; }
        public string PostalCode { get; internal set; }
    }

    /// <summary>The keyed entries of a contact: its e-mail, phone, instant messaging and postal addresses.</summary>
    public class KeyedEntries<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
    {
        private readonly Dictionary<TKey, TValue> entries = new Dictionary<TKey, TValue>();

        /// <summary>
        /// Setting an entry is internal here, unlike the public setter of the EWS contact
        /// dictionaries. Getting a key that isn't there throws KeyNotFoundException, so check
        /// Contains first.
        /// </summary>
        public TValue this[TKey key]
        {
            get => entries[key];
            internal set => entries[key] = value;
        }

        public bool Contains(TKey key) => entries.ContainsKey(key);

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => entries.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
