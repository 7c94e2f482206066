namespace Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Interfaces
{
   public interface IScreenViewModel
   {
      // receiving event to close the screen
      void RequestClose();
      /// <summary>
      /// Raised so the owning screens manager can remove or close this screen.
      /// </summary>
      event RequestCloseScreenViewModelEventHandler RequestCloseScreenViewModel;

      //Boolean property to determine whether this is the current screen
      bool IsCurrentScreen {get; set;}

      //Boolean property determining whether to show the confirmation dialog
      //before closing the window
      bool ShowConfirmationWhenClosing { get; set; }
   }
}
