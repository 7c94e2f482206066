namespace Intuit.Applications.ProSeries.Utils.Resources
{
   /// <summary>
   /// Links used by the New Features dialog.
   /// </summary>
   internal static class NewFeaturesResources
   {
      /// <summary>
      /// The IRS Security Summit page, whose trusted customer requirements the firm set-up is for.
      /// </summary>
      internal const string TrustedCustomerSetupFirmUrl = "https://www.irs.gov/newsroom/security-summit";
   }
}
