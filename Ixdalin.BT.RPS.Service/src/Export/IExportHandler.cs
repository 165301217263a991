/*
 * Export calls ExportData only after CanHandle accepted the file name.
 */
namespace Ixdalin.BT.RPS.Service.Export
{
    public interface IExportHandler
    {
        bool CanHandle(string filename);

        void ExportData<T>(T exportDataObject, ExportConfig config) where T : Domain.IRecordable;
    }
}
