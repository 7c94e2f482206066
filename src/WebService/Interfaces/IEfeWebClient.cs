using Intuit.Applications.ProSeries.Utils.WebService.Enums;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Intuit.Applications.ProSeries.Utils.WebService.Interfaces
{
    public interface IEfeWebClient
    {
        /// <summary>
        /// Posts the body to the given EFE URL and returns the response as a string.
        /// </summary>
        string PostData(string efeUrl, string body);

        /// <summary>
        /// Method to return the encrypted IP Address generated using the AuthKey Generation web API
        /// </summary>
        /// <param name="taxGuid">TaxYear GUID</param>
        /// <param name="ten99Indicator">1099 indicator value</param>
        /// <param name="openType">OpenValue</param>
        /// <returns>Encrypted IP address</returns>
        string GetEncryptedIPAddress(string taxGuid, string ten99Indicator, ReturnOpenType openType);

      /// <summary>
      /// Method to return the timeout value specified in web config for
      /// authkeyGeneration service
      /// </summary>
      /// <returns>An integer of the timeout value in milliseconds</returns>

      int GetAuthKeyGenTimeOut();
    }
}
