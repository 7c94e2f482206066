/*
 * Contract for a view model that holds an ordered, index-addressable list of screen view models
 * and tracks one current screen. Screens are added singly or in bulk, inserted at an index,
 * removed by reference or index, or cleared. Navigation goes to the next or previous screen, or
 * directly by index or reference, and each call returns a bool. RequestClose pairs with the
 * RequestCloseScreensManager event.
 */
using System.Collections.Generic;
// Application
using Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Helpers;

namespace Intuit.Applications.ProSeries.Utils.MVVM.ViewModels.Interfaces
{
   public interface IScreensManagerViewModel
   {
      int  ScreenCount       { get; }
      int  CurrentScreenIndex{ get; }

      bool IsOnLastScreen    { get; }
      bool IsOnFirstScreen   { get; }

      IScreenViewModel CurrentScreen { get; }

      void AddScreen( IScreenViewModel screen );
      void AddScreens( IEnumerable< IScreenViewModel > screenList );
      void InsertScreen( int index, IScreenViewModel screen );
      void RemoveScreen( IScreenViewModel screen );
      void RemoveScreen( int screenIndex );
      void Clear();
      IScreenViewModel GetScreen( int screenIndex );
      int GetScreenIndex( IScreenViewModel screen );

      bool GoToNextScreen();
      bool GoToPreviousScreen();
      bool GoToScreen( int screenIndex    );
      bool GoToScreen( IScreenViewModel screen );

      void RequestClose ();
      event RequestCloseScreensManagerEventHandler RequestCloseScreensManager;
   }
}
