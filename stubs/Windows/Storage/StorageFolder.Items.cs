// Stand-in for the Windows Runtime: the folder listing and subfolder members of Windows.Storage.StorageFolder
// (GetFolderAsync, CreateFolderAsync, GetItemsAsync, GetFilesAsync), on the real folder on disk. Items are listed
// by name, subfolders first. Not the phone's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Windows.Foundation;

namespace Windows.Storage
{
    public sealed partial class StorageFolder
    {
        /// <summary>
        /// Subfolder lookups, folder creation and listings run at once on the caller's thread and
        /// come back as operations that have already finished, where the Windows Runtime does this
        /// work in the background. Any failure surfaces only when the operation is awaited.
        /// </summary>
        public IAsyncOperation<StorageFolder> GetFolderAsync(string name)
        {
            return StorageAsync.Run(() =>
            {
                string path = System.IO.Path.Combine(this._path, name);
                if (!Directory.Exists(path))
                {
                    throw new FileNotFoundException("The folder does not exist: " + path, path);
                }
                return new StorageFolder(path);
            });
        }

        public IAsyncOperation<StorageFolder> CreateFolderAsync(string desiredName, CreationCollisionOption options)
        {
            return StorageAsync.Run(() =>
            {
                string path = System.IO.Path.Combine(this._path, desiredName);
                if (File.Exists(path))
                {
                    throw new IOException("A file with this name already exists: " + path);
                }
                switch (options)
                {
                    case CreationCollisionOption.FailIfExists:
                        if (Directory.Exists(path))
                        {
                            throw new IOException("Cannot create a folder when that folder already exists: " + path);
                        }
                        break;
                    case CreationCollisionOption.ReplaceExisting:
                        // The old folder goes with everything in it.
                        if (Directory.Exists(path))
                        {
                            Directory.Delete(path, true);
                        }
                        break;
                    case CreationCollisionOption.GenerateUniqueName:
                        for (int i = 2; Directory.Exists(path) || File.Exists(path); i++)
                        {
                            path = System.IO.Path.Combine(this._path, desiredName + " (" + i + ")");
                        }
                        break;
                }
                Directory.CreateDirectory(path);
                return new StorageFolder(path);
            });
        }

        /// <summary>The folder's subfolders, then its files, each by name, from startIndex on.</summary>
        public IAsyncOperation<IReadOnlyList<IStorageItem>> GetItemsAsync(uint startIndex, uint maxItemsToRetrieve)
        {
            return StorageAsync.Run<IReadOnlyList<IStorageItem>>(() =>
            {
                var items = Directory.GetDirectories(this._path).OrderBy(p => p, StringComparer.Ordinal).Select(p => (IStorageItem)new StorageFolder(p))
                    .Concat(Directory.GetFiles(this._path).OrderBy(p => p, StringComparer.Ordinal).Select(p => (IStorageItem)new StorageFile(p)));
                return items.Skip((int)Math.Min(startIndex, int.MaxValue)).Take((int)Math.Min(maxItemsToRetrieve, int.MaxValue)).ToList();
            });
        }

        public IAsyncOperation<IReadOnlyList<StorageFile>> GetFilesAsync()
        {
            return StorageAsync.Run<IReadOnlyList<StorageFile>>(() =>
                Directory.GetFiles(this._path).OrderBy(p => p, StringComparer.Ordinal).Select(p => new StorageFile(p)).ToList());
        }
    }
}
