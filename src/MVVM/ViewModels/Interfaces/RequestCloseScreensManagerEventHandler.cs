/*
 * Handler signature for the screens manager close-request event, passing the sender and
 * ScreensManagerViewModelEventArgs.
 */
namespace Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Interfaces
{
   // Application
   using Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Helpers;

   public delegate void RequestCloseScreensManagerEventHandler(object sender, ScreensManagerViewModelEventArgs e);
}
