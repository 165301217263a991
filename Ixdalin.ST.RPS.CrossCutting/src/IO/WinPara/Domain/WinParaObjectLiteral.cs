/*
 * Literal with an untyped value; the grammar stores raw line text here.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    public class WinParaObjectLiteral : Literal<object>
    {
        public WinParaObjectLiteral(object value)
            : base(value)
        {
        }
    }
}
