namespace Intuit.Applications.ProSeries.Utils.Ini
{
   /// <summary>
   /// Which database backend is configured.
   /// </summary>
   public enum DatabaseType
   {
      eLocal,
      eServer
   }
}
