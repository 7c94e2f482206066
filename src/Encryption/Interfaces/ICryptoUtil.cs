using System.IO;
using System.Security.Cryptography;

namespace Intuit.Applications.ProSeries.Utils.Encryption.Interfaces
{
   public interface ICryptoUtil
   {
      // Methods to generate a random key based on given password and salt
      byte[] GenKey (string password, string salt);
      /// <summary>
      /// Same key as GenKey, but as Base64 text so it can be stored or passed as a string.
      /// </summary>
      string GenBase64Key(string password, string salt);

      // Methods to support crypto with binary streams 
      void encrypt (Stream inStream, Stream outStream, string password, string salt);

      // Methods to support crypto with text, where in and out would be UTF8 encoded text
      string encrypt (string textToEncrypt, string password, string salt);

      // Methods to support crypto with human readable files
      void encryptFile(string inFilename, string outFilename, string password, string salt);
      /// <summary>
      /// Retries the write up to retryCount times with retrySleepSeconds between tries, and reports
      /// success as a bool.
      /// </summary>
      bool WriteEncryptedTextToFile(string filename, string textToEncrypt, string password, string salt,
                                    uint retryCount, uint retrySleepSeconds);

      // Methods to support decrypt with binary streams 
      void decrypt(Stream inStream, Stream outStream, string password, string salt);

      // Methods to support decrypt with text, where in and out would be UTF8 encoded text
      string decrypt(string textToDecrypt, string password, string salt);

      // Methods to support crypto with human readable files
      void decryptFile(string inFilename, string outFilename, string password, string salt);
      /// <summary>
      /// Retries the read like WriteEncryptedTextToFile; the same password and salt used to write
      /// are needed to read the text back.
      /// </summary>
      string ReadDecryptedTextFromFile(string filename, string password, string salt, 
                                       uint retryCount, uint retrySleepSeconds);
      /// <summary>
      /// Takes an explicit key and IV instead of a password and salt, so it reads files not
      /// produced by the password-based methods.
      /// </summary>
      string DecryptFile(string fileName, string key, string iv);
   }
} //namespace
