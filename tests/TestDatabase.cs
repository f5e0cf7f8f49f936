using System;
using System.IO;

namespace EIOBoardPunch.Tests
{
    /// <summary>
    /// A copy of the shipped EBPunch database in a temp folder, made the |DataDirectory| of the
    /// local database connections for a test.
    /// </summary>
    sealed class TestDatabase : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ebpunch-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The database as it ships, before any start has upgraded or written it.
        /// </summary>
        public static readonly string Shipped = Path.GetFullPath(Path.Combine(StandInProcess.TestsFolder, "..", "..", "DAEBPunch", "EBPunch.db"));

        public TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            File.Copy(Shipped, Path.Combine(Folder, "EBPunch.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
