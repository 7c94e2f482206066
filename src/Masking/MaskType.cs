using System;

namespace Intuit.Applications.ProSeries.Utils.Masking
{
   /// <summary>
   /// Enum with different types of Mask field. Feel Free to expand it.
   /// </summary>
   public enum MaskType
   {
       /// <summary>
       /// eMaskAll hides the whole value; the other members name the kind of field being masked.
       /// </summary>
       eMaskAll,
       eEFIN,
       eSSN,
       eEIN,
       eBankAcc,
       ePIN,
       ePTIN,
       eDriversLicense,
       eDateOfBirth,
       eStateID
   };
}
