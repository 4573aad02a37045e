// Stand-in for the Windows Runtime: Windows.Storage.StorageFolder, a real folder on disk.
// CreateFileAsync follows the phone's CreationCollisionOption rules. Not the phone's code.
using System;
using System.IO;
using Windows.Foundation;

namespace Windows.Storage
{
    public sealed partial class StorageFolder : IStorageFolder
    {
        /// <summary>
        /// Files are created at once on the caller's thread and handed back in an operation that
        /// has already finished, where the Windows Runtime creates them in the background. Each new
        /// file is opened only to create it and then closed at once. Errors, including a name that
        /// CheckName rejects, surface when the operation is awaited.
        /// </summary>
        private readonly string _path;

        internal StorageFolder(string path)
        {
            this._path = path;
        }

        public string Path
        {
            get { return this._path; }
        }

        public IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options)
        {
            return StorageAsync.Run(() => this.CreateFile(desiredName, options));
        }

        private StorageFile CreateFile(string desiredName, CreationCollisionOption options)
        {
            CheckName(desiredName);
            if (!Directory.Exists(this._path))
            {
                throw new DirectoryNotFoundException("The folder does not exist: " + this._path);
            }
            string path = System.IO.Path.Combine(this._path, desiredName);
            if (Directory.Exists(path))
            {
                throw new IOException("A folder with this name already exists: " + path);
            }
            bool exists = File.Exists(path);
            switch (options)
            {
                case CreationCollisionOption.OpenIfExists:
                    if (!exists)
                    {
                        using (new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                        {
                        }
                    }
                    break;
                case CreationCollisionOption.ReplaceExisting:
                    using (new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                    {
                    }
                    break;
                case CreationCollisionOption.FailIfExists:
                    if (exists)
                    {
                        throw new IOException("Cannot create a file when that file already exists: " + path);
                    }
                    using (new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                    {
                    }
                    break;
                case CreationCollisionOption.GenerateUniqueName:
                    // As on the phone: "name.ext", then "name (2).ext", "name (3).ext", ...
                    string stem = System.IO.Path.GetFileNameWithoutExtension(desiredName);
                    string extension = System.IO.Path.GetExtension(desiredName);
                    for (int i = 2; File.Exists(path) || Directory.Exists(path); i++)
                    {
                        path = System.IO.Path.Combine(this._path, stem + " (" + i + ")" + extension);
                    }
                    using (new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
                    {
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException("options");
            }
            return new StorageFile(path);
        }

        private static void CheckName(string name)
        {
            if (string.IsNullOrWhiteSpace(name) || name == "." || name == ".." || name.IndexOfAny(InvalidNameChars) >= 0)
            {
                throw new ArgumentException("The file name is not valid: " + name, "desiredName");
            }
            foreach (char c in name)
            {
                if (c < ' ')
                {
                    throw new ArgumentException("The file name is not valid: " + name, "desiredName");
                }
            }
        }

        private static readonly char[] InvalidNameChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
    }
}
