namespace Ixdalin.BT.RPS.Service.Mapper
{
    /// <summary>
    /// Maps a source object to a destination object through the registered map handlers.
    /// </summary>
    public interface IMapper
    {
        TDestination Map<TSource, TDestination>(TSource data);
    }
}
