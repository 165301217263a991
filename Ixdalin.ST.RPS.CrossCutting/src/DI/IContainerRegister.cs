/*
 * Lets a module register services on an IContainer, then act after building.
 */
namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    public interface IContainerRegister
    {
        void RegisterServices(IContainer container);

        void AfterBuild(IContainer container);
    }
}
