using System;

namespace Intuit.Applications.ProSeries.Utils.Masking
{
   /// <summary>
   /// Enum with different sub types of a Mask field. Feel Free to expand it.
   /// </summary>
   public enum FieldSubType
   {
      eDefault,

      /// <summary>
      /// Each field group has its own Default member, and the rest give the separator and digit
      /// order to show.
      /// </summary>
      eDateDefault,
      eDateMMDDYY,
      eDateMMDDYYHyphens,
      eDateMMDDYYSlashes,
      eDateMMDDYYYY,
      eDateMMDDYYYYHyphens,
      eDateMMDDYYYYSlashes,
      eDateDDMMYY,
      eDateDDMMYYHyphens,
      eDateDDMMYYSlashes,
      /// <summary>
      /// Dots appear only in the day-first date formats.
      /// </summary>
      eDateDDMMYYDots,
      eDateDDMMYYYYDots,

      eSSNDefault,
      eSSNHyphens,
      eSSNSlashes,

      eEINDefault,
      eEINHyphens,
      eEINSlashes
   };
}
