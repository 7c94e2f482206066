// System
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Intuit.Applications.ProSeries.Utils.WebService.Interfaces
{
   /// <summary>
   /// Makes GET and POST calls to a URI with headers, POST adding a string body, and both return a
   /// WebResult.
   /// </summary>
   public interface IJSONWebClient
   {
      WebResult Get(Uri url, HeaderContainer headers);
      WebResult Post(Uri url, HeaderContainer headers, string body);
   }
}
