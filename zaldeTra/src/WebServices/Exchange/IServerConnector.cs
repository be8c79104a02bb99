/*
 * Declares connecting to the server for a given endpoint email address.
 */
namespace zaldeTra.WebServices.Exchange
{
    public interface IServerConnector
    {
        void Connect(string endpointEmailAddress);
    }
}
