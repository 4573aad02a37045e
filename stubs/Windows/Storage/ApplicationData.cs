// Stand-in for the Windows Runtime: Windows.Storage.ApplicationData. The app's folders are real
// folders on disk under one root: the WP_APPDATA environment variable if it is set, otherwise
// "AppData" beside the running program. Each folder (LocalFolder, LocalCacheFolder,
// TemporaryFolder) is a subfolder of that root, created when it is first asked for. The root is
// read on every access, so a run or a test can point it elsewhere. Not the phone's code.
using System;
using System.IO;

namespace Windows.Storage
{
    public sealed partial class ApplicationData
    {
        private static readonly ApplicationData _current = new ApplicationData();

        private ApplicationData()
        {
        }

        public static ApplicationData Current
        {
            get { return _current; }
        }

        public StorageFolder LocalFolder
        {
            get { return GetFolder("LocalFolder"); }
        }

        public StorageFolder LocalCacheFolder
        {
            get { return GetFolder("LocalCacheFolder"); }
        }

        public StorageFolder TemporaryFolder
        {
            get { return GetFolder("TemporaryFolder"); }
        }

        internal static string RootPath
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("WP_APPDATA");
                if (string.IsNullOrEmpty(root))
                {
                    root = Path.Combine(AppContext.BaseDirectory, "AppData");
                }
                return Path.GetFullPath(root);
            }
        }

        private static StorageFolder GetFolder(string name)
        {
            string path = Path.Combine(RootPath, name);
            Directory.CreateDirectory(path);
            return new StorageFolder(path);
        }
    }
}
