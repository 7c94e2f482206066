/*
 * Receives telemetry as a scenario, a message identifier and string key-value pairs.
 */
using System.Collections.Generic;

namespace Intuit.Applications.ProSeries.Utils.UI.Interfaces
{
   public interface ITelemetrySink
   {
      void SendTelemetry(string scenario, string messageIdentifier, Dictionary<string, string> keysAndValue);
   }
}
