// Stand-in for the Exchange Web Services client: reads one item file of a stand-in mailbox.
// .eml is a mail (MIME), .ics an appointment (iCalendar VEVENT), .vcf a contact (vCard), .txt a task ("Name: value" lines).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using MimeKit;

namespace Microsoft.Exchange.WebServices.Data
{
    internal static class ItemFileReader
    {
        public static Item Read(string file)
        {
            Item item;
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".eml":
                    item = ReadEmail(file);
                    break;
                case ".ics":
                    item = ReadAppointment(file);
                    break;
                case ".vcf":
                    item = ReadContact(file);
                    break;
                case ".txt":
                    item = ReadTask(file);
                    break;
                default:
                    // Any extension other than the four above gives null rather than an item.
                    return null;
            }
            // Mime content holds the file's whole text.
            item.Values[ItemSchema.MimeContent] = new MimeContent(File.ReadAllText(file));
            return item;
        }

        private static EmailMessage ReadEmail(string file)
        {
            var message = MimeMessage.Load(file);
            var email = new EmailMessage();
            email.Values[EmailMessageSchema.From] = ToEmailAddress(message.From.Mailboxes.FirstOrDefault());
            email.Values[EmailMessageSchema.Sender] = ToEmailAddress(message.Sender);
            var deliveredTo = message.Headers["Delivered-To"];
            email.Values[EmailMessageSchema.ReceivedBy] = deliveredTo == null ? null : ToEmailAddress(MailboxAddress.Parse(deliveredTo));
            var recipients = new EmailAddressCollection();
            recipients.AddRange(message.To.Mailboxes.Select(ToEmailAddress));
            email.Values[EmailMessageSchema.ToRecipients] = recipients;
            return email;
        }

        private static EmailAddress ToEmailAddress(MailboxAddress mailbox)
        {
            return mailbox == null ? null : new EmailAddress(mailbox.Name, mailbox.Address);
        }

        private static Appointment ReadAppointment(string file)
        {
            var appointment = new Appointment();
            var required = new AttendeeCollection();
            var optional = new AttendeeCollection();
            foreach (var line in ContentLines(file))
            {
                switch (line.Name)
                {
                    case "ORGANIZER":
                        appointment.Values[AppointmentSchema.Organizer] = new EmailAddress(line.Parameter("CN"), MailtoAddress(line.Value));
                        break;
                    case "ATTENDEE":
                        var attendee = new Attendee(line.Parameter("CN"), MailtoAddress(line.Value));
                        (line.Parameter("ROLE") == "OPT-PARTICIPANT" ? optional : required).Add(attendee);
                        break;
                    case "DTSTART":
                        appointment.Values[AppointmentSchema.Start] = ParseDate(line.Value);
                        break;
                    case "DTEND":
                        appointment.Values[AppointmentSchema.End] = ParseDate(line.Value);
                        break;
                    case "LOCATION":
                        appointment.Values[AppointmentSchema.Location] = line.Value;
                        break;
                }
            }
            appointment.Values[AppointmentSchema.RequiredAttendees] = required;
            appointment.Values[AppointmentSchema.OptionalAttendees] = optional;
            return appointment;
        }

        private static Contact ReadContact(string file)
        {
            var contact = new Contact();
            var emailAddresses = new KeyedEntries<EmailAddressKey, EmailAddress>();
            var phoneNumbers = new KeyedEntries<PhoneNumberKey, string>();
            var imAddresses = new KeyedEntries<ImAddressKey, string>();
            var physicalAddresses = new KeyedEntries<PhysicalAddressKey, PhysicalAddressEntry>();
            var emailCount = 0;
            var imCount = 0;
            foreach (var line in ContentLines(file))
            {
                var type = (line.Parameter("TYPE") ?? string.Empty).ToLowerInvariant();
                switch (line.Name)
                {
                    case "FN":
                        contact.Values[ContactSchema.DisplayName] = line.Value;
                        break;
                    case "N":
                        var names = line.Value.Split(';');
                        contact.Values[ContactSchema.Surname] = names[0];
                        contact.Values[ContactSchema.GivenName] = names.Length > 1 ? names[1] : null;
                        break;
                    case "ORG":
                        contact.Values[ContactSchema.CompanyName] = line.Value;
                        break;
                    case "ROLE":
                        contact.Values[ContactSchema.Profession] = line.Value;
                        break;
                    case "EMAIL" when emailCount < 3:
                        emailAddresses[(EmailAddressKey)emailCount++] = new EmailAddress(null, line.Value);
                        break;
                    case "IMPP" when imCount < 3:
                        imAddresses[(ImAddressKey)imCount++] = line.Value;
                        break;
                    case "TEL":
                        // TYPE is matched by substring, so TYPE=HOME,VOICE becomes "home,voice"
                        // and goes to HomePhone; "cell" wins over "home", and no TYPE gives
                        // BusinessPhone. A later TEL of the same kind overwrites the earlier one.
                        phoneNumbers[type.Contains("cell") ? PhoneNumberKey.MobilePhone : type.Contains("home") ? PhoneNumberKey.HomePhone : PhoneNumberKey.BusinessPhone] = line.Value;
                        break;
                    case "ADR":
                        // Padding with seven empty strings lets a short ADR still index up to
                        // parts[6]: ";;Main St;Town" gives Street "Main St", City "Town" and empty
                        // State, PostalCode and CountryOrRegion.
                        var parts = line.Value.Split(';').Concat(Enumerable.Repeat(string.Empty, 7)).ToArray();
                        physicalAddresses[type.Contains("home") ? PhysicalAddressKey.Home : type.Contains("work") ? PhysicalAddressKey.Business : PhysicalAddressKey.Other] =
                            new PhysicalAddressEntry { Street = parts[2], City = parts[3], State = parts[4], PostalCode = parts[5], CountryOrRegion = parts[6] };
                        break;
                }
            }
            contact.Values[ContactSchema.EmailAddresses] = emailAddresses;
            contact.Values[ContactSchema.PhoneNumbers] = phoneNumbers;
            contact.Values[ContactSchema.ImAddresses] = imAddresses;
            contact.Values[ContactSchema.PhysicalAddresses] = physicalAddresses;
            return contact;
        }

        private static Task ReadTask(string file)
        {
            var task = new Task();
            foreach (var line in File.ReadAllLines(file))
            {
                // Only the first colon splits name from value, so a time value such as "10:30"
                // stays whole after it; lines without a colon are skipped.
                var colon = line.IndexOf(':');
                if (colon < 0)
                {
                    continue;
                }
                var name = line.Substring(0, colon).Trim();
                var value = line.Substring(colon + 1).Trim();
                switch (name)
                {
                    case "Owner":
                        task.Values[TaskSchema.Owner] = value;
                        break;
                    case "Contacts":
                        var contacts = new StringList();
                        contacts.AddRange(value.Split(';').Select(contact => contact.Trim()).Where(contact => contact.Length > 0));
                        task.Values[TaskSchema.Contacts] = contacts;
                        break;
                    case "StartDate":
                        task.Values[TaskSchema.StartDate] = (DateTime?)ParseDate(value);
                        break;
                    case "AssignedTime":
                        task.Values[TaskSchema.AssignedTime] = (DateTime?)ParseDate(value);
                        break;
                    case "DueDate":
                        task.Values[TaskSchema.DueDate] = (DateTime?)ParseDate(value);
                        break;
                    case "CompleteDate":
                        task.Values[TaskSchema.CompleteDate] = (DateTime?)ParseDate(value);
                        break;
                    case "ActualWork":
                        task.Values[TaskSchema.ActualWork] = (int?)int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "TotalWork":
                        task.Values[TaskSchema.TotalWork] = (int?)int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "IsComplete":
                        task.Values[TaskSchema.IsComplete] = bool.Parse(value);
                        break;
                    case "Status":
                        task.Values[TaskSchema.Status] = (TaskStatus)Enum.Parse(typeof(TaskStatus), value);
                        break;
                    case "StatusDescription":
                        task.Values[TaskSchema.StatusDescription] = value;
                        break;
                    case "PercentComplete":
                        task.Values[TaskSchema.PercentComplete] = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                }
            }
            return task;
        }

        private static DateTime ParseDate(string value)
        {
            var formats = new[] { "yyyyMMdd'T'HHmmss'Z'", "yyyyMMdd'T'HHmmss", "yyyyMMdd", "yyyy-MM-dd'T'HH:mm:ss", "yyyy-MM-dd" };
            // A value ending in Z is read as UTC and comes back with Kind Utc; every other format
            // gives Kind Unspecified.
            var styles = value.EndsWith("Z") ? DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal : DateTimeStyles.None;
            return DateTime.ParseExact(value, formats, CultureInfo.InvariantCulture, styles);
        }

        private static string MailtoAddress(string value)
        {
            return value.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase) ? value.Substring("mailto:".Length) : value;
        }

        /// <summary>The unfolded content lines of a vCard or iCalendar file: NAME;PARAM=VALUE:value.</summary>
        private static IEnumerable<ContentLine> ContentLines(string file)
        {
            var unfolded = new List<string>();
            foreach (var line in File.ReadAllLines(file))
            {
                // A line starting with a space or tab is appended, minus that first character, to
                // the line before it; before any line is kept it is added as a line of its own,
                // and empty lines are dropped.
                if ((line.StartsWith(" ") || line.StartsWith("\t")) && unfolded.Count > 0)
                {
                    unfolded[unfolded.Count - 1] += line.Substring(1);
                }
                else if (line.Length > 0)
                {
                    unfolded.Add(line);
                }
            }
            // Lines without a colon are dropped, and the ContentLine objects are built only as the
            // caller enumerates them.
            return unfolded.Where(line => line.Contains(':')).Select(line => new ContentLine(line));
        }

        private class ContentLine
        {
            private readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            public ContentLine(string line)
            {
                var colon = line.IndexOf(':');
                var head = line.Substring(0, colon).Split(';');
                Name = head[0].ToUpperInvariant();
                // Only the first colon splits head from value, so a value such as mailto:… keeps
                // its own colons.
                Value = line.Substring(colon + 1);
                foreach (var parameter in head.Skip(1))
                {
                    var equals = parameter.IndexOf('=');
                    if (equals > 0)
                    {
                        parameters[parameter.Substring(0, equals)] = parameter.Substring(equals + 1).Trim('"');
                    }
                }
            }

            public string Name { get; }

            public string Value { get; }

            public string Parameter(string name) => parameters.TryGetValue(name, out var value) ? value : null;
        }
    }
}
