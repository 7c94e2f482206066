/*
 * Internal contract returning a date and time from the given URIs, or null.
 */
using System;

namespace Intuit.Applications.ProSeries.Utils.InternetDateTime.Interfaces
{
   internal interface IInternetDateTime
   {
      DateTime? GetCurrentDateTime(params string[] uri);
   }
}
