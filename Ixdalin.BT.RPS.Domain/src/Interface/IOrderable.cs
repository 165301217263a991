namespace Ixdalin.BT.RPS.Domain.Interface
{
    /// <summary>
    /// An item taken in order of its priority.
    /// </summary>
    public interface IOrderable
    {
        int GetPriority();
    }

    /// <summary>
    /// The priorities an item takes before, among or after the others.
    /// </summary>
    public enum Order
    {
        First = int.MinValue,
        Normal = 0,
        Last = int.MaxValue
    }
}
