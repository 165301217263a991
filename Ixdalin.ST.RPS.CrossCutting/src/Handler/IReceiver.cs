/*
 * A single-method request handler that is contravariant in T, so a receiver of a base type also
 * accepts derived requests.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Handler
{
    public interface IReceiver<in T> where T : class
    {
        void Handle(T request);
    }
}
