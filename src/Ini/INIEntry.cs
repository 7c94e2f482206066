namespace Intuit.Applications.ProSeries.Utils.Ini
{
   /// <summary>
   /// One INI setting: the section and key that name it, its value, and the file that holds it.
   /// </summary>
   public class INIEntry
   {
      public string Section { get; set; }
      public string Key { get; set; }
      public string Value { get; set; }
      public string FilePath { get; set; }
   }
}
