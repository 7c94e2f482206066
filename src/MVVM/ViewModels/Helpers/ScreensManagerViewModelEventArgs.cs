using System;

namespace Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Helpers
{
   /// <summary>
   /// Event args of a screens manager's request to close.
   /// </summary>
   public class ScreensManagerViewModelEventArgs : EventArgs
   {
   }
}
