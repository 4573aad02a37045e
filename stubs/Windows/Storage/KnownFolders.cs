// Stand-in for the Windows Runtime: Windows.Storage.KnownFolders, with the Videos library only. It is the real
// folder named by the WP_VIDEOS environment variable, else "VideosLibrary" under the app data root (outside the
// folders ApplicationData.ClearAsync empties), created when it is first asked for. Not the phone's code.
using System;
using System.IO;

namespace Windows.Storage
{
    public static class KnownFolders
    {
        public static StorageFolder VideosLibrary
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("WP_VIDEOS");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(ApplicationData.RootPath, "VideosLibrary");
                }
                path = Path.GetFullPath(path);
                Directory.CreateDirectory(path);
                return new StorageFolder(path);
            }
        }
    }
}
