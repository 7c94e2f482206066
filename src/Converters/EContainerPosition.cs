/*
 * Enumerates three positions: first, middle and last, with eFirst as the zero default.
 */
using System.Windows;

namespace Intuit.Applications.ProSeries.Utils.Converters
{
   public enum EContainerPosition
   {
      eFirst ,
      eMiddle,
      eLast,
   } ;
}
