namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    /// <summary>
    /// Marks a class that the container can hand out through a factory (RegisterFactoryFor), so
    /// callers create a fresh instance each time they need one.
    /// </summary>
    public interface IBootable
    {
    }
}
