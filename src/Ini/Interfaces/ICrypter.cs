/*
 * Internal pair of string transforms that encrypt and decrypt INI values.
 */
using Intuit.Applications.ProSeries.Utils.Ini;

namespace Intuit.Applications.ProSeries.Utils.Ini.Interfaces
{
   internal interface ICrypter
   {
      string DecryptValue(string strToDecrypt);
      string EncryptValue(string strToEncrypt);
   }
}
