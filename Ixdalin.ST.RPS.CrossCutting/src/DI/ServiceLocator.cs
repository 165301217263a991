/*
 * Static shortcut that resolves a service of type T from the shared Container.Instance.
 */
namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    public static class ServiceLocator
    {
        public static T GetService<T>() where T : class => Container.Instance.Resolve<T>();
    }
}
