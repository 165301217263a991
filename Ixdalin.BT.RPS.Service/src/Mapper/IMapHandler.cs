namespace Ixdalin.BT.RPS.Service.Mapper
{
    /// <summary>
    /// Maps one kind of source object to one kind of destination object; throws NotSupportedException for any other pair.
    /// </summary>
    public interface IMapHandler
    {
        TDestination Map<TSource, TDestination>(TSource data);
    }
}
