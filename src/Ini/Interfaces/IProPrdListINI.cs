namespace Intuit.Applications.ProSeries.Utils.Ini.Interfaces
{
   /// <summary>
   /// Interface for the ProPrdListINI class
   /// </summary>
   public interface IProPrdListINI
   {
      /// <summary>
      /// method to determine whether a feature is enabled in ProPrd.ini file
      /// </summary>
      /// <param name="eFeature"> Feature in question</param>
      /// <returns> true if feature is enabled, else false</returns>
      bool IsFeatureEnabled(Enums.ProPrdListFeatures eFeature);
   }
}
