/*
 * Notes the file's length when it is built, and Written later returns only what was appended after
 * that point. A file missing at construction is read from its start.
 */
using System.IO;

namespace Devices.Tests
{
    /// <summary>What a stand-in wrote to its journal after a given point.</summary>
    internal class Journal
    {
        private readonly string path;
        private readonly long start;

        public Journal(string path)
        {
            this.path = path;
            start = File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        public string Written()
        {
            // ReadWrite sharing lets the file be opened while its writer still holds it open.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                stream.Seek(start, SeekOrigin.Begin);
                return reader.ReadToEnd();
            }
        }
    }
}
