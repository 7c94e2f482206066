namespace Intuit.Applications.ProSeries.Utils.Serializers
{
   internal interface ISerializer
   {
      /// <summary>
      /// Serializes the specified serializable object.
      /// </summary>
      void Serialize<T>(T serializableObject, string filePath);

      /// <summary>
      /// Deserializes the specified file path.
      /// </summary>
      T DeSerialize<T>(string filePath);
   }
}
