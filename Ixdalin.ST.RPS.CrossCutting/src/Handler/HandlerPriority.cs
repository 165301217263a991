/*
 * Handler base whose Priority defaults to zero; higher values run earlier.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Handler
{
    public abstract class HandlerPriority<T> : Handler<T>, IHandlerPriority<T> where T : class
    {
        public virtual int Priority => default;
    }
}
