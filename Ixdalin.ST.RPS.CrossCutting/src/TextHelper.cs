/*
 * Two string helpers: one collapses each whitespace run to a single character, and the other
 * upper-cases the first character.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public static class TextHelper
  {
    public static string TrimExcessSpaces(string input)
    {
      if (string.IsNullOrEmpty(input))
      {
        return string.Empty;
      }

      int length = input.Length;
      int destIndex = length - 1;

      char[] dest = input.ToCharArray();
      bool lastCharWasWhitespace = false;

      // Scans backwards and compacts into the same array from its end; destIndex never drops below
      // srcIndex, so no unread character is overwritten. The rightmost character of each run is
      // kept: in "a \t b", b, then the last space, then a are written, giving "a b". Leading and
      // trailing runs shrink to one character but are not removed.
      for (int srcIndex = destIndex; srcIndex >= 0 && destIndex >= 0; srcIndex--)
      {
        if (char.IsWhiteSpace(dest[srcIndex]))
        {
          // Compress whitespace
          if (!lastCharWasWhitespace)
          {
            dest[destIndex--] = dest[srcIndex];
          }

          lastCharWasWhitespace = true;
          continue;
        }

        lastCharWasWhitespace = false;
        dest[destIndex--] = dest[srcIndex];
      }

      // The result is the right-aligned slice after the last written slot.
      return new string(dest, destIndex + 1, length - (destIndex + 1));
    }

    /// <summary>
    /// Turns first character in a string to upper case
    /// </summary>
    public static string UpperCaseFirstLetter(string text)
    {
      if (string.IsNullOrEmpty(text))
      {
        // Empty input throws ArgumentNullException as well. The upper-casing uses the current
        // culture.
        throw new ArgumentNullException(nameof(text), "String is empty");
      }

      char[] chars = text.ToCharArray();
      chars[0] = char.ToUpper(chars[0]);
      return new string(chars);
    }
  }
}
