/*
 * Shared constants: an epoch date, operator ID strings and a date-time format pattern.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Ixdalin.HistoryViewer.Data;

namespace Ixdalin.HistoryViewer.Data
{
   public sealed class Constants
	{
      public Constants()
		{
		}
      /// <summary>
      /// Returns midnight 1970-01-01 with an unspecified DateTimeKind, as a new value on each get.
      /// </summary>
      public static DateTime BaseDateTime
      {
         get {
            return new DateTime(1970, 01, 01, 00, 00, 00, 000);
         }
      }

      public static string OperatorID1 = "10001";
      public static string OperatorID2 = "10002";
      public static string OperatorID3 = "10004";
      public static string OperatorID4 = "10000";
      public static string OperatorID5 = "10006";

      /// <summary>
      /// Built once at type initialization from the culture of the thread that first touches
      /// Constants; later culture changes do not update it.
      /// </summary>
      public static string BaseTimeFormat = System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern;
   }
}
