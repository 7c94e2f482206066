using System;
namespace Intuit.Applications.ProSeries.Utils.Ini.Enums
{
   // Enum used to map a flag value in the ProPrd.INI to a given feature
   // See Nexus Tech Spec item 464

   /// <summary>
   /// enumerated type that represents a Feature in ProPrd.INI file
   /// </summary>
   public enum ProPrdListFeatures : ushort
   {
      /// <summary>
      /// The numeric value is the flag position in ProPrd.INI, so it must not be renumbered.
      /// </summary>
      eTelemetry = 68
   }
}
