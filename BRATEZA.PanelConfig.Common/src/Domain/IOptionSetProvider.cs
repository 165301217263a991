using System;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// OptionSetProvider interface
    /// </summary>
    public interface IOptionSetProvider
    {
        /// <summary>
        /// Option Set
        /// </summary>
        IReadOnlyList<OptionSet> Items { get; }

        /// <summary>
        /// Carry <see cref="OptionSet"/> for the alias if exist. In case of absence, it will return ArgumentOutOfRangeException
        /// instance
        /// </summary>
        /// <param name="alias">alias of the <see cref="OptionSet"/></param>
        /// <returns><see cref="OptionSet"/> instance</returns>
        OptionSet this[string alias] { get; }
    }
}
