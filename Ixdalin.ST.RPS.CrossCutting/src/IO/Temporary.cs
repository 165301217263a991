using System;
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO
{
    /// <summary>
    /// Temporary files and folders that are removed again when disposed.
    /// </summary>
    public static class Temporary
    {
        /// <summary>
        /// Creates a new empty folder under the user's temporary folder.
        /// </summary>
        public static TemporaryFolder Folder()
        {
            return new TemporaryFolder(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))));
        }
    }

    /// <summary>
    /// A temporary folder; disposing it deletes the folder with everything in it.
    /// </summary>
    public sealed class TemporaryFolder : IDisposable
    {
        internal TemporaryFolder(DirectoryInfo folder)
        {
            Folder = folder;
        }

        public DirectoryInfo Folder { get; }

        public void Dispose()
        {
            Folder.Refresh();
            if (Folder.Exists)
            {
                Folder.Delete(true);
            }
        }
    }
}
