/*
 * Writes or reads INI strings by file path, section and key; reads also take a default and a
 * maximum length.
 */
namespace Intuit.Applications.ProSeries.Utils.Ini.Interfaces
{
   public interface IWinINI
   {
      void WriteString(string section, string key, string value, string filepath);
      string GetString(string section, string key, string defaultVal, int maxLength, string filepath);
   }
}
