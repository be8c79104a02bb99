/*
 * Plain holder for a postal address and its address type; values are stored without any
 * validation.
 */
namespace norreDor.Exchange
{
    public class ExchangePhysicalAddress
    {
        public ExchangePhysicalAddress()
        {
        }

        public ExchangePhysicalAddressType AddressType { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string CountryOrRegion { get; set; }

        public string PostalCode { get; set; }

    }
}
