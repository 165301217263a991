/*
 * Supplies fixed XML names for history data as internal string properties, so they are visible
 * only inside this assembly. Each getter returns a literal equal to its own property name, keeping
 * the exact casing. The one exception is ISO_String, which returns "ISO-String" because a C#
 * identifier cannot hold a hyphen.
 */
using System;
using System.IO.Ports;

namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// XML names compare case-sensitively, so mixed casing such as "History" next to "language" must
   /// be kept exactly as written.
   /// </summary>
   internal static class XmlTags
   {
      internal static string History
      {
         get {
	         return "History";
         }
      }
      internal static string language
      {
         get {
	         return "language";
         }
      }
      internal static string codePage
      {
         get {
	         return "codePage";
         }
      }
      /// <summary>
      /// numberOfEntries and entryNumber are different names; swapping them would break matching
      /// silently rather than at compile time, since both are plain strings.
      /// </summary>
      internal static string numberOfEntries 
      {
         get {
	         return "numberOfEntries";
         }
      }
      internal static string EventData
      {
         get {
	         return "EventData";
         }
      }
      internal static string AdminData
      {
         get {
	         return "AdminData";
         }
      }
      internal static string ReportAdminData
      {
         get {
	         return "ReportAdminData";
         }
      }
      internal static string entryNumber 
      {
         get {
	         return "entryNumber";
         }
      }
      internal static string time 
      {
         get {
	         return "time";
         }
      }
      internal static string adminType
      {
         get {
	         return "adminType";
         }
      }
      /// <summary>
      /// LogicalAddress and PhysicalAddress start with a capital letter, while their component
      /// names, such as panelID or moduleNumber, start lower case.
      /// </summary>
      internal static string LogicalAddress
      {
         get {
	         return "LogicalAddress";
         }
      }
      internal static string panelID 
      {
         get {
	         return "panelID";
         }
      }
      internal static string netID 
      {
         get {
	         return "netID";
         }
      }
      internal static string siType 
      {
         get {
	         return "siType";
         }
      }
      internal static string siNumber 
      {
         get {
	         return "siNumber";
         }
      }
      internal static string siSubNumber
      {
         get {
	         return "siSubNumber";
         }
      }

      internal static string PhysicalAddress 
      {
         get {
	         return "PhysicalAddress";
         }
      }
      internal static string moduleNumber 
      {
         get {
	         return "moduleNumber";
         }
      }
      internal static string loopNumber 
      {
         get {
	         return "loopNumber";
         }
      }
      internal static string deviceNumber 
      {
         get {
	         return "deviceNumber";
         }
      }
      internal static string portNumber 
      {
         get {
	         return "portNumber";
         }
      }
      /// <summary>
      /// This is the only getter whose result differs from nameof(ISO_String), so code building
      /// names with nameof would not match here.
      /// </summary>
      internal static string ISO_String 
      {
         get {
	         return "ISO-String";
         }
      }
      internal static string text 
      {
         get {
	         return "text";
         }
      }

      internal static string eventType 
      {
         get {
	         return "eventType";
         }
      }
      internal static string reportAction
      {
         get {
	         return "reportAction";
         }
      }
      internal static string adminAction
      {
         get {
	         return "adminAction";
         }
      }
      internal static string additionalInfo 
      {
         get {
	         return "additionalInfo";
         }
      }
      /// <summary>
      /// operatorID ends in upper-case "ID", as do panelID and netID, whereas entryNumber and the
      /// address parts spell out "Number".
      /// </summary>
      internal static string operatorID 
      {
         get {
	         return "operatorID";
         }
      }
   }
}
