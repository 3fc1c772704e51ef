/*
 * Caches images in memory, keyed by file path without regard to case, behind a lock, so each file
 * is read from disk once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace DorneRo.Repository
{
    public static class ImageCache
    {
        private static readonly Dictionary<string, Image> _cache = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);
        private static readonly object _lock = new object();

        public static Image Get(string path)
        {
            lock (_lock)
            {
                if (_cache.ContainsKey(path)) 
                    return _cache[path];

                // A missing file returns null and is not cached, so a later call checks the disk
                // again.
                if (!File.Exists(path)) 
                    return null;

                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    // Image.FromStream needs its stream to stay open for the image's lifetime. A
                    // memory copy lets the file close while the image stays usable, and the cached
                    // image is shared by every caller.
                    var ms = new MemoryStream();
                    fs.CopyTo(ms);
                    ms.Position = 0;
                    var img = Image.FromStream(ms);
                    _cache[path] = img;
                    return img;
                }
            }
        }
    }
}
