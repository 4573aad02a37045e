// Stand-in for the Windows Runtime: the parts of Windows.Storage that only the app's backup page uses (the app
// data version and ClearAsync, folder listing and creation, moving a file, the Videos library). Real folders and
// files on disk, beside the Windows stand-in's own Windows.Storage: the Videos library is the folder named by
// WP_VIDEOS, else "VideosLibrary" under the app data root (outside the folders ClearAsync empties); the app data
// version is kept in a "Version" file under that root. Not the phone's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Windows.Foundation;
using IOFile = System.IO.File;
using IOPath = System.IO.Path;

namespace Windows.Storage
{
    public enum NameCollisionOption
    {
        GenerateUniqueName = 0,
        ReplaceExisting = 1,
        FailIfExists = 2
    }

    public delegate void ApplicationDataSetVersionHandler(SetVersionRequest setVersionRequest);

    public sealed class SetVersionDeferral
    {
        private readonly SetVersionRequest _request;

        internal SetVersionDeferral(SetVersionRequest request)
        {
            this._request = request;
        }

        public void Complete()
        {
            this._request.CompleteOne();
        }
    }

    public sealed class SetVersionRequest
    {
        private int _pending;
        private readonly TaskCompletionSource<bool> _done = new TaskCompletionSource<bool>();

        internal SetVersionRequest(uint currentVersion, uint desiredVersion)
        {
            this.CurrentVersion = currentVersion;
            this.DesiredVersion = desiredVersion;
        }

        public uint CurrentVersion { get; private set; }

        public uint DesiredVersion { get; private set; }

        public SetVersionDeferral GetDeferral()
        {
            Interlocked.Increment(ref this._pending);
            return new SetVersionDeferral(this);
        }

        internal Task Completion
        {
            get
            {
                if (Volatile.Read(ref this._pending) == 0)
                    this._done.TrySetResult(true);
                return this._done.Task;
            }
        }

        internal void CompleteOne()
        {
            if (Interlocked.Decrement(ref this._pending) == 0)
                this._done.TrySetResult(true);
        }
    }

    public static class KnownFolders
    {
        public static StorageFolder VideosLibrary
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("WP_VIDEOS");
                if (string.IsNullOrEmpty(path))
                    path = IOPath.Combine(StorageExtras.AppDataRoot, "VideosLibrary");
                Directory.CreateDirectory(path);
                return StorageExtras.Folder(IOPath.GetFullPath(path));
            }
        }
    }

    public static class StorageExtras
    {
        private static readonly string[] AppDataFolders = { "LocalFolder", "LocalCacheFolder", "TemporaryFolder" };

        /// <summary>The folder that holds the app's data folders (the parent of LocalFolder).</summary>
        internal static string AppDataRoot
        {
            get { return Directory.GetParent(ApplicationData.Current.LocalFolder.Path).FullName; }
        }

        private static string VersionFile
        {
            get { return IOPath.Combine(AppDataRoot, "Version"); }
        }

        extension(ApplicationData data)
        {
            /// <summary>The app data version last set by SetVersionAsync; 0 before that.</summary>
            public uint Version
            {
                get
                {
                    var file = VersionFile;
                    uint version;
                    return IOFile.Exists(file) && uint.TryParse(IOFile.ReadAllText(file).Trim(), out version) ? version : 0;
                }
            }

            /// <summary>Empties the local, local cache and temporary folders.</summary>
            public IAsyncAction ClearAsync()
            {
                return Run(() =>
                {
                    var root = AppDataRoot;
                    foreach (var name in AppDataFolders)
                    {
                        var folder = new DirectoryInfo(IOPath.Combine(root, name));
                        if (!folder.Exists)
                            continue;
                        foreach (var file in folder.GetFiles())
                            file.Delete();
                        foreach (var sub in folder.GetDirectories())
                            sub.Delete(true);
                    }
                    return true;
                }).AsAsyncAction();
            }

            /// <summary>
            /// Lets the handler migrate the data from the current version, then records the desired one once every
            /// deferral the handler took has completed.
            /// </summary>
            public IAsyncAction SetVersionAsync(uint desiredVersion, ApplicationDataSetVersionHandler handler)
            {
                return SetVersion(data, desiredVersion, handler).AsAsyncAction();
            }
        }

        public static IAsyncOperation<StorageFolder> GetFolderAsync(this StorageFolder folder, string name)
        {
            return Run(() =>
            {
                var path = IOPath.Combine(folder.Path, name);
                if (!Directory.Exists(path))
                    throw new FileNotFoundException("The folder does not exist: " + path, path);
                return Folder(path);
            }).AsAsyncOperation();
        }

        public static IAsyncOperation<StorageFolder> CreateFolderAsync(this StorageFolder folder, string desiredName, CreationCollisionOption options)
        {
            return Run(() =>
            {
                var path = IOPath.Combine(folder.Path, desiredName);
                if (File.Exists(path))
                    throw new IOException("A file with this name already exists: " + path);
                switch (options)
                {
                    case CreationCollisionOption.FailIfExists:
                        if (Directory.Exists(path))
                            throw new IOException("Cannot create a folder when that folder already exists: " + path);
                        break;
                    case CreationCollisionOption.ReplaceExisting:
                        // The old folder goes with everything in it.
                        if (Directory.Exists(path))
                            Directory.Delete(path, true);
                        break;
                    case CreationCollisionOption.GenerateUniqueName:
                        for (int i = 2; Directory.Exists(path) || File.Exists(path); i++)
                            path = IOPath.Combine(folder.Path, desiredName + " (" + i + ")");
                        break;
                }
                Directory.CreateDirectory(path);
                return Folder(path);
            }).AsAsyncOperation();
        }

        /// <summary>The folder's subfolders, then its files, each by name, from startIndex on.</summary>
        public static IAsyncOperation<IReadOnlyList<IStorageItem>> GetItemsAsync(this StorageFolder folder, uint startIndex, uint maxItemsToRetrieve)
        {
            return Run<IReadOnlyList<IStorageItem>>(() =>
            {
                var items = Directory.GetDirectories(folder.Path).OrderBy(p => p, StringComparer.Ordinal).Select(p => (IStorageItem)Folder(p))
                    .Concat(Directory.GetFiles(folder.Path).OrderBy(p => p, StringComparer.Ordinal).Select(p => (IStorageItem)MakeFile(p)));
                return items.Skip((int)startIndex).Take((int)Math.Min(maxItemsToRetrieve, int.MaxValue)).ToList();
            }).AsAsyncOperation();
        }

        public static IAsyncOperation<IReadOnlyList<StorageFile>> GetFilesAsync(this StorageFolder folder)
        {
            return Run<IReadOnlyList<StorageFile>>(() =>
                Directory.GetFiles(folder.Path).OrderBy(p => p, StringComparer.Ordinal).Select(MakeFile).ToList()).AsAsyncOperation();
        }

        /// <summary>
        /// Moves the file into the folder under the new name. (On the phone the StorageFile then stands for the
        /// moved file; here it keeps its old path.)
        /// </summary>
        public static IAsyncAction MoveAsync(this StorageFile file, IStorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
        {
            return Run(() =>
            {
                if (!IOFile.Exists(file.Path))
                    throw new FileNotFoundException("The file does not exist: " + file.Path, file.Path);
                var target = IOPath.Combine(destinationFolder.Path, desiredNewName);
                if (option == NameCollisionOption.GenerateUniqueName)
                {
                    var stem = IOPath.GetFileNameWithoutExtension(desiredNewName);
                    var extension = IOPath.GetExtension(desiredNewName);
                    for (int i = 2; IOFile.Exists(target) || Directory.Exists(target); i++)
                        target = IOPath.Combine(destinationFolder.Path, stem + " (" + i + ")" + extension);
                }
                else if (option == NameCollisionOption.FailIfExists && IOFile.Exists(target))
                {
                    throw new IOException("Cannot create a file when that file already exists: " + target);
                }
                IOFile.Move(file.Path, target, option == NameCollisionOption.ReplaceExisting);
                return true;
            }).AsAsyncAction();
        }

        private static async Task SetVersion(ApplicationData data, uint desiredVersion, ApplicationDataSetVersionHandler handler)
        {
            var request = new SetVersionRequest(data.Version, desiredVersion);
            if (handler != null)
                handler(request);
            await request.Completion;
            IOFile.WriteAllText(VersionFile, desiredVersion.ToString());
        }

        private static Task<T> Run<T>(Func<T> work)
        {
            try
            {
                return Task.FromResult(work());
            }
            catch (Exception ex)
            {
                return Task.FromException<T>(ex);
            }
        }

        // StorageFolder and StorageFile have no public constructor; the Windows stand-in makes them from a path.
        internal static StorageFolder Folder(string path)
        {
            return (StorageFolder)Make(typeof(StorageFolder), path);
        }

        private static StorageFile MakeFile(string path)
        {
            return (StorageFile)Make(typeof(StorageFile), path);
        }

        private static object Make(Type type, string path)
        {
            var constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new[] { typeof(string) }, null);
            return constructor.Invoke(new object[] { path });
        }
    }
}
