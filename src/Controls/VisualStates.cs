namespace Intuit.Applications.ProSeries.Utils.Controls
{
   /// <summary>
   ///   Constants that represent the various states used when defining Visual States for Controls.
   /// </summary>
   internal static class VisualStates
   {
      // BusyStatus Group States
      public const string GroupBusyStatus = "BusyStatusStates";
       
      // VisualStates for Busy state in BusyIndicator
      public const string StateBusy   = "Busy";
      /// <summary>
      /// State names must match the VisualState names declared in control templates, since
      /// VisualStateManager looks them up by string.
      /// </summary>
      public const string StateIdle   = "Idle";

      // Visibility Group States
      public const string GroupVisibility = "VisibilityStates";

      // VisualStates for controls that have visibility tied to ViewModel property
      public const string StateVisible = "Visible";
      /// <summary>
      /// Changing a value here without changing the XAML leaves GoToState finding no state.
      /// </summary>
      public const string StateHidden  = "Hidden";

   }
}
