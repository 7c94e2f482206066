/*
 * Reads and writes one INI value described by an INIEntry.
 */
namespace Intuit.Applications.ProSeries.Utils.Ini.Interfaces
{
   public interface IINIAccess
   {
      void WriteValue(INIEntry entry);
      string ReadValue(INIEntry entry);
   }
} // namespace
