/*
 * Postal address record: an address type plus street, city, state, country or region and postal
 * code as strings.
 */
namespace zaldeTra.WebServices.Exchange
{
    public class ExchangePhysicalAddress
	{
		public ExchangePhysicalAddressType AddressType { get; set; }

		public string Street { get; set; }

		public string City { get; set; }

		public string State { get; set; }

		public string CountryOrRegion { get; set; }

		public string PostalCode { get; set; }
	}
}
