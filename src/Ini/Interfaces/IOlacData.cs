/*
 * Read-only customer account data: a customer number, two ZIP codes and a realm ID.
 */
namespace Intuit.Applications.ProSeries.Utils.Ini.Interfaces
{
   public interface IOlacData
   {
      string CustomerNumber { get; }
      string PrimaryFirmZipCode{ get; }
      string BillingZipCode{ get; }
      string RealmId{ get; }
    }
} // namespace
