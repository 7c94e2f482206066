/*
 * Internal contract whose one method returns a device identifier as a string.
 */
namespace Intuit.Applications.ProSeries.Utils.DeviceID.Interfaces
{
   interface IDeviceID
   {
      string GetDeviceID();
   }
}
