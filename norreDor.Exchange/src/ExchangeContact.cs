using System.Collections.Generic;

namespace norreDor.Exchange
{
    /// <summary>
    /// Abstracts exchange contact items.
    /// </summary>
    public class ExchangeContact : ExchangeItem
    {
        /// <summary>
        /// Display name.
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Surname or family name.
        /// </summary>
        public string Surname { get; set; }
        /// <summary>
        /// Forename or given name.
        /// </summary>
        public string GivenName { get; set; }
        /// <summary>
        /// Collection of email addresses.
        /// </summary>
        public IEnumerable<string> EmailAddresses { get; set; }
        /// <summary>
        /// Company name where the person is employed.
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Profession of the person.
        /// </summary>
        public string Profession { get; set; }
        /// <summary>
        /// Collection of phone numbers.
        /// </summary>
        public IEnumerable<string> PhoneNumbers { get; set; }
        /// <summary>
        /// Collection of physical addresses.
        /// </summary>
        public IEnumerable<ExchangePhysicalAddress> PhysicalAddresses { get; set; }
        /// <summary>
        /// Collection of instant messaging addresses.
        /// </summary>
        public IEnumerable<string> InstantMessagingAddresses { get; set; }
    }
}
