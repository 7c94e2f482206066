/*
 * Handler signature for IScreenViewModel's close-request event, passing only the sender.
 */
namespace Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Interfaces
{
   public delegate void RequestCloseScreenViewModelEventHandler(object sender);

} // namespace
