using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// Data that can be exported or imported as a whole: it checks itself and hands out the
    /// elements it is made of, each checked on its own.
    /// </summary>
    public interface IRecordable
    {
        IEnumerable<IRecordable> Elements { get; }

        void Validate();
    }
}
