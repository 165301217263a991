namespace Ixdalin.BT.RPS.Service.Export
{
    /// <summary>
    /// Writes data to a file in the format its name asks for.
    /// </summary>
    public interface IExport
    {
        void Export<T>(string fileName, T data) where T : Domain.IRecordable;
    }
}
