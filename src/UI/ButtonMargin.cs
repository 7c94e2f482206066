namespace Intuit.Applications.ProSeries.Utils.UI
{
   /// <summary>
   /// This enum defines the button margins position available.
   /// </summary>
   public enum ButtonMargin
   {
      /// <summary>
      /// Where margins are applied to a button.
      /// </summary>
      eCenter,
      eLeft,
      eRight,
      eBoth
   }
}
