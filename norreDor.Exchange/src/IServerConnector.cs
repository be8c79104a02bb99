/*
 * Contract for connecting to a server for one endpoint email address.
 */
namespace norreDor.Exchange
{
	public interface IServerConnector
	{
		void Connect(string endpointEmailAddress);
	}
}
