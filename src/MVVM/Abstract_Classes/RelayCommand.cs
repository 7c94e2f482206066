using System;
using System.Windows.Input;

namespace Intuit.Applications.ProSeries.Utils.MVVM.Abstract_Classes
{
   /// <summary>
   /// A command that runs the action it was given; it can always execute.
   /// </summary>
   public class RelayCommand : ICommand
   {
      private readonly Action<object> _Execute;

      public RelayCommand(Action<object> execute)
      {
         _Execute = execute;
      }

      public event EventHandler CanExecuteChanged
      {
         add { CommandManager.RequerySuggested += value; }
         remove { CommandManager.RequerySuggested -= value; }
      }

      public bool CanExecute(object parameter)
      {
         return true;
      }

      public void Execute(object parameter)
      {
         _Execute(parameter);
      }
   }
}
