/*
 * Carries a contact's names, email addresses, company, profession, phone numbers, postal addresses
 * and instant messaging addresses, alongside the item data shared through ExchangeItem.
 */
using System.Collections.Generic;

namespace zaldeTra.WebServices.Exchange
{
  public class ExchangeContact : ExchangeItem
  {
    public string DisplayName { get; set; }
    public string Surname { get; set; }
    public string GivenName { get; set; }
    public IEnumerable<string> EmailAddresses { get; set; }
    public string CompanyName { get; set; }
    public string Profession { get; set; }
    public IEnumerable<string> PhoneNumbers { get; set; }
    public IEnumerable<ExchangePhysicalAddress> PhysicalAddresses { get; set; }
    public IEnumerable<string> InstantMessagingAddresses { get; set; }
  }
}
