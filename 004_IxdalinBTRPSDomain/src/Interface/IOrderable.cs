namespace Ixdalin.BT.RPS.Domain.Interface
{
    /// <summary>
    /// An item taken in ascending <see cref="Order"/>.
    /// </summary>
    public interface IOrderable
    {
        int Order { get; }
    }
}
