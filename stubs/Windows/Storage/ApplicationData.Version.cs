// Stand-in for the Windows Runtime: the app data version of Windows.Storage.ApplicationData (Version,
// SetVersionAsync with its request) and ClearAsync. The version is kept in a "Version" file under the
// app data root, beside the app's folders; 0 until SetVersionAsync has recorded one. ClearAsync empties the local,
// local cache and temporary folders. Not the phone's code.
using System.IO;
using Windows.Foundation;

namespace Windows.Storage
{
    public delegate void ApplicationDataSetVersionHandler(SetVersionRequest setVersionRequest);

    public sealed partial class ApplicationData
    {
        private static readonly string[] ClearedFolders = { "LocalFolder", "LocalCacheFolder", "TemporaryFolder" };

        /// <summary>The app data version last set by SetVersionAsync; 0 before that.</summary>
        public uint Version
        {
            get
            {
                string file = VersionFile;
                uint version;
                return File.Exists(file) && uint.TryParse(File.ReadAllText(file).Trim(), out version) ? version : 0;
            }
        }

        private static string VersionFile
        {
            get { return Path.Combine(RootPath, "Version"); }
        }

        /// <summary>Empties the local, local cache and temporary folders.</summary>
        public IAsyncAction ClearAsync()
        {
            return StorageAsync.Run(() =>
            {
                string root = RootPath;
                foreach (string name in ClearedFolders)
                {
                    var folder = new DirectoryInfo(Path.Combine(root, name));
                    if (!folder.Exists)
                    {
                        continue;
                    }
                    foreach (var file in folder.GetFiles())
                    {
                        file.Delete();
                    }
                    foreach (var sub in folder.GetDirectories())
                    {
                        sub.Delete(true);
                    }
                }
            });
        }

        /// <summary>
        /// Lets the handler migrate the data from the current version, then records the desired one.
        /// </summary>
        public IAsyncAction SetVersionAsync(uint desiredVersion, ApplicationDataSetVersionHandler handler)
        {
            return StorageAsync.Run(() =>
            {
                var request = new SetVersionRequest(this.Version, desiredVersion);
                if (handler != null)
                {
                    handler(request);
                }
                File.WriteAllText(VersionFile, desiredVersion.ToString());
            });
        }
    }

    public sealed class SetVersionRequest
    {
        internal SetVersionRequest(uint currentVersion, uint desiredVersion)
        {
            this.CurrentVersion = currentVersion;
            this.DesiredVersion = desiredVersion;
        }

        public uint CurrentVersion { get; private set; }

        public uint DesiredVersion { get; private set; }
    }
}
