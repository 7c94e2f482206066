namespace Intuit.Applications.ProSeries.Utils.UI
{
   /// <summary>
   /// This enum defines the button types available.
   /// </summary>
   public enum ButtonType
   {
      /// <summary>
      /// Primary and secondary buttons are styled differently.
      /// </summary>
      ePrimary,
      eSecondary,
   }
}
