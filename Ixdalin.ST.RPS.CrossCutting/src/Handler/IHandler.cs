/*
 * Chain-of-responsibility handlers: SetNext links a successor and returns a handler, and one
 * variant adds an integer priority.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Handler
{
    public interface IHandlerPriority<T> : IHandler<T> where T : class
    {
        int Priority { get; }
    }

    public interface IHandler<T> where T : class
    {
        void Handle(T request);

        IHandler<T> SetNext(IHandler<T> next);
    }
}
