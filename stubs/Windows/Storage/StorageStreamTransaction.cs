// Stand-in for the Windows Runtime: Windows.Storage.StorageStreamTransaction. Stream starts as a
// copy of the file's current content (in a hidden file beside it); CommitAsync moves that copy over
// the file, so a transaction disposed without a commit leaves the file as it was. Not the phone's
// code.
using System;
using System.IO;
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public sealed class StorageStreamTransaction : IDisposable
    {
        private readonly string _target;
        private readonly string _temp;
        private readonly FileRandomAccessStream _stream;
        private bool _committed;
        private bool _disposed;

        internal StorageStreamTransaction(string target)
        {
            this._target = target;
            this._temp = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(target),
                ".~" + System.IO.Path.GetFileName(target) + "." + Guid.NewGuid().ToString("N") + ".tmp");
            File.Copy(target, this._temp);
            this._stream = new FileRandomAccessStream(
                new FileStream(this._temp, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete));
        }

        public IRandomAccessStream Stream
        {
            get { return this._stream; }
        }

        public IAsyncAction CommitAsync()
        {
            return StorageAsync.Run(() =>
            {
                if (this._disposed)
                {
                    throw new ObjectDisposedException("StorageStreamTransaction");
                }
                if (!this._stream.IsClosed)
                {
                    ((FileStream)this._stream.Inner).Flush(true);
                }
                File.Move(this._temp, this._target, true);
                this._committed = true;
            });
        }

        public void Dispose()
        {
            if (this._disposed)
            {
                return;
            }
            this._disposed = true;
            this._stream.Dispose();
            if (!this._committed)
            {
                try
                {
                    File.Delete(this._temp);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
