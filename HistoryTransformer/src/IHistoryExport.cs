/*
 * Contract each exporter implements: Export writes the whole decoded tree, Name labels the
 * exporter in failure messages, and TotalNumber reports how many entries were counted.
 */
using Alrovik.BinaryCoder;


namespace HistoryTransformer
{
    internal interface IHistoryExport
    {
        bool Export(IDataContainer dataContainer);

        string Name
        {
            get;
        }
        uint TotalNumber
        {
            get;
        }
    }
}
