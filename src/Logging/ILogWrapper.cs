/*
 * Logging facade with five levels taking object messages, exception overloads for error and fatal,
 * and a flag that reports whether debug output is enabled.
 */
namespace Intuit.Applications.ProSeries.Utils.Logging
{
    public interface ILogWrapper
   {
      void Debug(object debug);
      void Info( object infoMsg );
      void Warn( object warningMsg );
      void Error( object error );
      void Error( object errorMsg, System.Exception exception );
      void Fatal( object fatalMsg, System.Exception exception );
      bool IsDebugEnable { get;}
   }
}
