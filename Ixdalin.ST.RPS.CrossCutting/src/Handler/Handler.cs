/*
 * Base link of a handler chain whose default Handle passes the request to Next.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Handler
{
    public abstract class Handler<T> : IHandler<T> where T : class
    {
        public IHandler<T> Next;

        public virtual void Handle(T request)
        {
            Next?.Handle(request);
        }

        public IHandler<T> SetNext(IHandler<T> next)
        {
            // Returns the appended handler, not this, so links can be added in sequence.
            return this.Next = next;
        }
    }
}
