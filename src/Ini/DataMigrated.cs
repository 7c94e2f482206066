namespace Intuit.Applications.ProSeries.Utils.Ini
{
   /// <summary>
   /// Whether the data has been migrated.
   /// </summary>
   public enum DataMigrated
   {
      eNotMigrated,
      eMigrated
   }
}
