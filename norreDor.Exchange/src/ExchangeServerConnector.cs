/*
 * Resolves the proxy's service endpoint by running autodiscovery for an email address. The
 * constructor does not reject a null proxy, so that fails only on Connect.
 */
namespace norreDor.Exchange
{
    /// <inheritdoc cref="IServerConnector"/>
    public class ExchangeServerConnector : IServerConnector
    {
        public ExchangeServerConnector(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            ExchangeServiceProxy = exchangeServiceProxy;
        }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        /// <inheritdoc/>
        public void Connect(string endpointEmailAddress)
        {
            ExchangeServiceProxy.AutodiscoverUrl(endpointEmailAddress);
        }
    }
}
