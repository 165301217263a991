/*
 * Holds a named, ordered list of entities from a parenthesised array, and its indexer returns null
 * past the end.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    using System.Collections.Generic;

    public class WinParaArrayObject : WinParaEntity
    {
        public WinParaArrayObject(string name, IReadOnlyList<WinParaEntity> items)
        {
            this.Name = name;
            this.Items = items;
        }

        public override WinParaEntity this[int index]
        {
            get
            {
                // Only the upper bound is checked: an index equal to or above Count gives null,
                // while a negative index goes on to Items.
                if (this.Items.Count <= index)
                {
                    return null;
                }

                return this.Items[index];
            }
        }
    }
}
