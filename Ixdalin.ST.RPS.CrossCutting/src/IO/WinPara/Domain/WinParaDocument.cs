/*
 * Holds the top-level blocks that the grammar's Document parser reads from a WinPara source.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    using System.Collections.Generic;

    public class WinParaDocument
    {
        public WinParaDocument(IEnumerable<WinParaEntity> items)
        {
            this.Items = items;
        }

        public IEnumerable<WinParaEntity> Items { get; }
    }
}
