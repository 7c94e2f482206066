// Stand-in for the outside self-help browser host: the callback through which the host reports telemetry.
using System.Collections.Generic;

namespace Intuit.PTG.SelfHelpHost.Interfaces
{
   /// <summary>
   /// Implemented by the program that starts the host, so the host can send telemetry through it.
   /// </summary>
   public interface IClientUtil
   {
      void SendTelemetry(string scenario, string messageIdentifier, Dictionary<string, string> keysAndValue);
   }
}
