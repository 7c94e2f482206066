/*
 * Passes each logging call straight to a named log4net logger behind ILogWrapper. Where messages
 * go depends on how the caller configured log4net, such as BasicConfigurator or a MemoryAppender.
 */
using log4net;

namespace Intuit.Applications.ProSeries.Utils.Logging
{
   /// <summary>
   /// Forwards to the log4net logger of the given name. The caller configures log4net.
   /// </summary>
   public class LogWrapper : ILogWrapper
   {
      private readonly ILog _Logger;

      public LogWrapper(string name)
      {
         // log4net returns the same logger for the same name, so wrappers built with one name
         // share it.
         _Logger = LogManager.GetLogger(name);
      }

      public void Debug(object debug)
      {
         _Logger.Debug(debug);
      }

      public void Info(object infoMsg)
      {
         _Logger.Info(infoMsg);
      }

      public void Warn(object warningMsg)
      {
         _Logger.Warn(warningMsg);
      }

      public void Error(object error)
      {
         _Logger.Error(error);
      }

      public void Error(object errorMsg, System.Exception exception)
      {
         _Logger.Error(errorMsg, exception);
      }

      public void Fatal(object fatalMsg, System.Exception exception)
      {
         _Logger.Fatal(fatalMsg, exception);
      }

      /// <summary>
      /// Lets callers skip building costly debug messages when debug logging is off.
      /// </summary>
      public bool IsDebugEnable
      {
         get { return _Logger.IsDebugEnabled; }
      }
   }
}
