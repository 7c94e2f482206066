using System.Net;

namespace Intuit.Applications.ProSeries.Utils.WebService
{
   /// <summary>
   /// The status code and body of a web service response.
   /// </summary>
   public class WebResult
   {
      public HttpStatusCode StatusCode { get; set; }
      public string Body { get; set; }
   }
}
