/*
 * Returns an IPv4 address and a default gateway address, both as strings.
 */
namespace Intuit.Applications.ProSeries.Utils.InternetConnectivity.Interfaces
{
   public interface IIPAddressFactory
   {
      string GetIPv4Address();
      string GetDefaultGatewayAddress();
    }
}
