/*
 * Two static lookup classes map language property names to string codes. CLanguageId returns
 * upper-case codes, while CLanguageIdTextProvider returns lower-case culture-style names, some
 * with a region. For example, EN gives "EN" in one class and "en-GB" in the other. The sets of
 * names differ: only CLanguageId has EN_US, and only CLanguageIdTextProvider has BG, HR and BE.
 */
namespace Ixdalin.HistoryViewer.Data
{
   /// <summary>
   /// Every value here equals its property name except EN_US.
   /// </summary>
   public static class CLanguageId
   {
      public static string EN
      {
         get
         {
            return "EN";
         }
      }
      public static string FR
      {
         get
         {
            return "FR";
         }
      }
      public static string ES
      {
         get
         {
            return "ES";
         }
      }
      public static string IT
      {
         get
         {
            return "IT";
         }
      }
      public static string RU
      {
         get
         {
            return "RU";
         }
      }
      public static string EL
      {
         get
         {
            return "EL";
         }
      }
      public static string PL
      {
         get
         {
            return "PL";
         }
      }
      public static string PT
      {
         get
         {
            return "PT";
         }
      }
      public static string NL
      {
         get
         {
            return "NL";
         }
      }
      public static string TR
      {
         get
         {
            return "TR";
         }
      }
      public static string CS
      {
         get
         {
            return "CS";
         }
      }
      public static string HU
      {
         get
         {
            return "HU";
         }
      }
      public static string DA
      {
         get
         {
            return "DA";
         }
      }
      public static string DE
      {
         get
         {
            return "DE";
         }
      }
      /// <summary>
      /// The value uses a hyphen, "EN-US", because the property name cannot; code comparing against
      /// these strings must use the hyphenated form.
      /// </summary>
      public static string EN_US
      {
         get
         {
            return "EN-US";
         }
      }
      public static string RO
      {
         get
         {
            return "RO";
         }
      }
   }
   /// <summary>
   /// Uses the same property names as CLanguageId for the shared languages, but its values follow
   /// culture-name style: a lower-case language, with an optional upper-case region after a hyphen.
   /// </summary>
   public static class CLanguageIdTextProvider
   {
      /// <summary>
      /// EN carries a region here ("en-GB"), unlike the bare "EN" in CLanguageId.
      /// </summary>
      public static string EN
      {
         get
         {
            return "en-GB";
         }
      }
      public static string FR
      {
         get
         {
            return "fr";
         }
      }
      public static string ES
      {
         get
         {
            return "es";
         }
      }
      public static string IT
      {
         get
         {
            return "it";
         }
      }
      public static string RU
      {
         get
         {
            return "ru";
         }
      }
      public static string EL
      {
         get
         {
            return "el";
         }
      }
      public static string PL
      {
         get
         {
            return "pl";
         }
      }
      public static string PT
      {
         get
         {
            return "pt";
         }
      }
      /// <summary>
      /// NL and DE also carry a region ("nl-NL", "de-DE").
      /// </summary>
      public static string NL
      {
         get
         {
            return "nl-NL";
         }
      }
      public static string TR
      {
         get
         {
            return "tr";
         }
      }
      public static string CS
      {
         get
         {
            return "cs";
         }
      }
      public static string HU
      {
         get
         {
            return "hu";
         }
      }
      public static string DA
      {
         get
         {
            return "da";
         }
      }
      public static string DE
      {
         get
         {
            return "de-DE";
         }
      }
      /// <summary>
      /// BG and HR exist only in this class, with no matching member in CLanguageId.
      /// </summary>
      public static string BG
      {
         get
         {
            return "bg";
         }
      }
      public static string HR
      {
         get
         {
            return "hr";
         }
      }
      /// <summary>
      /// BE returns "nl-BE", so its value does not start with its property name, and it shares the
      /// "nl" language part with NL.
      /// </summary>
      public static string BE
      {
         get
         {
            return "nl-BE";
         }
      }
      public static string RO
      {
         get
         {
            return "ro";
         }
      }
   }
}
