/*
 * Immutable name/value pair whose text form is "Name=Value". Its hash code is taken from that
 * text, so pairs with equal text hash alike.
 */
namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    public class NamedParameter
    {
        public readonly string Name;
        public readonly object Value;

        public NamedParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            return $"{Name}={Value}";
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }
}
