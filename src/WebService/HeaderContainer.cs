using System.Collections.Generic;

namespace Intuit.Applications.ProSeries.Utils.WebService
{
   /// <summary>
   /// Request headers, header name to value.
   /// </summary>
   public class HeaderContainer : Dictionary<string, string>
   {
   }
}
