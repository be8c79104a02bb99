/*
 * Connects by asking the proxy to autodiscover the service endpoint for an email address; the
 * removers call it only when no URL is supplied.
 */
namespace zaldeTra.WebServices.Exchange
{
    public class ExchangeServerConnector : IServerConnector
    {
        public ExchangeServerConnector(ExchangeServiceProxyBase exchangeServiceProxy)
        {
            ExchangeServiceProxy = exchangeServiceProxy;
        }

        private ExchangeServiceProxyBase ExchangeServiceProxy { get; }

        public void Connect(string endpointEmailAddress)
        {
            ExchangeServiceProxy.AutodiscoverUrl(endpointEmailAddress);
        }
    }
}
