// Stand-in for the Windows Runtime: Windows.Storage.StorageFile, a real file on disk. A sequential
// read stream cannot seek, as on the phone; a transacted write works on a copy of the file that
// CommitAsync moves into place. Not the phone's code.
using System.IO;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public sealed partial class StorageFile : IStorageFile
    {
        private readonly string _path;

        internal StorageFile(string path)
        {
            this._path = path;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(this._path); }
        }

        public string Path
        {
            get { return this._path; }
        }

        public IAsyncOperation<IInputStream> OpenSequentialReadAsync()
        {
            return StorageAsync.Run<IInputStream>(() => new FileInputStream(this.OpenRead()));
        }

        public IAsyncOperation<StorageStreamTransaction> OpenTransactedWriteAsync()
        {
            return StorageAsync.Run(() =>
            {
                this.CheckExists();
                return new StorageStreamTransaction(this._path);
            });
        }

        public IAsyncAction DeleteAsync(StorageDeleteOption option)
        {
            return StorageAsync.Run(() =>
            {
                this.CheckExists();
                File.Delete(this._path);
            });
        }

        internal FileStream OpenRead()
        {
            this.CheckExists();
            return new FileStream(this._path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete);
        }

        private void CheckExists()
        {
            if (!File.Exists(this._path))
            {
                throw new FileNotFoundException("The file does not exist.", this._path);
            }
        }
    }
}
