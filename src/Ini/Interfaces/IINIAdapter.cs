/*
 * Read-only view of installation settings: INI file paths, product flavor, the tax year in short
 * and long forms, folder locations, database type and data migration state. Every member is a
 * getter, so only implementations decide where the values come from.
 */
namespace Intuit.Applications.ProSeries.Utils.Ini.Interfaces
{
   public interface IINIAdapter
   {
      string CYProPrdListINI { get; }
      string CurrentYearINI { get; }
      INI.ProSeriesFlavor Flavor { get; }
      string EngineFolder { get; }
      string TaxYearShort { get; }
      string TaxYearLong { get; }
      string DataFolder { get; }
      DatabaseType DatabaseType { get; }
      DataMigrated DataMigrated { get; }
      string HomeBaseFolder { get; }
      string ConversionDirectory { get; }
      string CommonFilesFolder { get; }
      string FormPathFolder { get; }
      string EFileIniPath { get; }
      string BankProductIniPath { get; } 
      string OlacIniPath { get; }

   }
}
