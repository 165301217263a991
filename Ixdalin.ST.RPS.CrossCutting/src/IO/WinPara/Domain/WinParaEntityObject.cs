/*
 * Represents a braced block of properties with a name, a value string and the properties in order;
 * indexing past the end returns null instead of throwing.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    using System.Collections.Generic;

    public class WinParaEntityObject : WinParaEntity
    {
        public WinParaEntityObject(string name, string value, IReadOnlyList<WinParaProperty> items)
        {
            this.Name = name;
            this.Items = items;
            // The grammar sets Value to the identifier for top-level blocks and to an empty string
            // for nested ones.
            this.Value = value;
        }

        public string Value { get; }

        public override WinParaEntity this[int index]
        {
            get
            {
                if (this.Items.Count <= index)
                {
                    return null;
                }

                return this.Items[index];
            }
        }
    }
}
