/*
 * Supplies the safety systems overview readme, either as a Stream or, asynchronously, as a
 * temporary file returned as a FileStream.
 */
using System.IO;
using System.Threading.Tasks;
using Ixdalin.BT.RPS.Domain;

namespace Ixdalin.BT.RPS.Service.SafetySystemsOverview
{
    public interface ISafetySystemsOverviewInfoProvider
    {
        Stream GetReadmeContent();

        Task<FileStream> CreateTemporaryReadmeFile();
    }
}
