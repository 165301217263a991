/*
 * UTF-8 encoding whose WebName is upper case, "UTF-8" instead of "utf-8".
 */
using System.Text;

namespace Ixdalin.ST.RPS.CrossCutting.Text
{
  public class UpperCaseUTF8Encoding : UTF8Encoding
  {
    public override string WebName => base.WebName.ToUpperInvariant();
  }
}
