/*
 * Literal holding text, such as the joined contents of quoted strings.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    public class WinParaStringLiteral : Literal<string>
    {
        public WinParaStringLiteral(string value)
            : base(value)
        {
        }
    }
}
