namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A node of a parsed WinPara file: a block, an array, a property or a literal value.
    /// </summary>
    public abstract class WinParaEntity
    {
        public string Name { get; protected set; }

        /// <summary>
        /// The child entries of a block or array; null for properties and literals.
        /// </summary>
        public IReadOnlyList<WinParaEntity> Items { get; protected set; }

        public virtual WinParaEntity this[int index] => null;

        /// <summary>
        /// The first child entry with the given name, or null.
        /// </summary>
        public virtual WinParaEntity this[string name] => Items?.FirstOrDefault(item => item.Name == name);

        public virtual T GetValue<T>() => default(T);
    }
}
