/*
 * Pairs a property name with the entity that was parsed as its value.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    public class WinParaProperty : Literal<WinParaEntity>
    {
        public WinParaProperty(string name, WinParaEntity value)
            : base(value)
        {
            this.Name = name;
        }

        /// <summary>
        /// Ignores the requested name and always returns the wrapped value.
        /// </summary>
        public override WinParaEntity this[string name]
        {
            get
            {
                return this.Value;
            }
        }
    }
}
