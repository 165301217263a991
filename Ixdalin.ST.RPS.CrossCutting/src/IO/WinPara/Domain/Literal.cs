/*
 * Wraps one fixed value as a WinPara entity and prints it through the value's own ToString.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain
{
    using System;

    public abstract class Literal<TValue> : WinParaEntity
    {
        protected Literal(TValue value)
        {
            this.Value = value;
        }

        public TValue Value { get; }

        /// <summary>
        /// Converts Value with Convert.ChangeType; any exception is swallowed, so a failed
        /// conversion returns default(T) instead of throwing.
        /// </summary>
        public override T GetValue<T>()
        {
            try
            {
                return (T)Convert.ChangeType(this.Value, typeof(T));
            }
            catch
            {
            }

            return default(T);
        }

        public override string ToString()
        {
            return this.Value.ToString();
        }
    }
}
