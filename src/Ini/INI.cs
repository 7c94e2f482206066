namespace Intuit.Applications.ProSeries.Utils.Ini
{
   /// <summary>
   /// Holds the enums that describe the INI configuration.
   /// </summary>
   public static class INI
   {
      /// <summary>
      /// The product flavor the INI files are configured for.
      /// </summary>
      public enum ProSeriesFlavor
      {
         eProfessional,
         eBasic
      }
   }
}
