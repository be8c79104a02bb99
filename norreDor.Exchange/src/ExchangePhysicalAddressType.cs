namespace norreDor.Exchange
{
    /// <summary>
    /// Describes the address type of a physical address.
    /// </summary>
    public enum ExchangePhysicalAddressType
    {
        /// <summary>
        /// Values are fixed explicitly; other code may depend on these numbers.
        /// </summary>
        Business = 0,
        Home = 1,
        Other = 2,
    }
}
