// Stand-in for System.Runtime.WindowsRuntime: the System.IO bridge from Windows.Storage streams to
// .NET streams (AsStreamForRead, AsStreamForWrite, OpenStreamForReadAsync). As on the phone, a
// sequential input stream gives a .NET stream that cannot seek (Length and Position throw
// NotSupportedException); a random access stream gives one that reads, writes and seeks.
// Disposing the .NET stream disposes the Windows stream under it. Not the phone's code.
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.Streams;

namespace System.IO
{
    public static class WindowsRuntimeStreamExtensions
    {
        public static Stream AsStreamForRead(this IInputStream windowsRuntimeStream)
        {
            return Adapt(windowsRuntimeStream);
        }

        public static Stream AsStreamForWrite(this IOutputStream windowsRuntimeStream)
        {
            return Adapt(windowsRuntimeStream);
        }

        private static Stream Adapt(object windowsRuntimeStream)
        {
            if (windowsRuntimeStream == null)
            {
                throw new ArgumentNullException("windowsRuntimeStream");
            }
            var backed = windowsRuntimeStream as FileBackedStream;
            if (backed == null)
            {
                throw new NotSupportedException("This stand-in adapts only the streams that Windows.Storage hands out.");
            }
            if (backed.IsClosed)
            {
                throw new ObjectDisposedException("windowsRuntimeStream");
            }
            return new WindowsRuntimeStreamAdapter(backed,
                windowsRuntimeStream is IInputStream,
                windowsRuntimeStream is IOutputStream,
                windowsRuntimeStream is IRandomAccessStream);
        }
    }

    public static class WindowsRuntimeStorageExtensions
    {
        /// <summary>
        /// Opens the file's path directly and synchronously and returns a task that has already
        /// finished, where the platform opens the file through the Windows Runtime in the
        /// background. A missing file comes back as a faulted task rather than an immediate throw.
        /// </summary>
        public static Task<Stream> OpenStreamForReadAsync(this IStorageFile windowsRuntimeFile)
        {
            if (windowsRuntimeFile == null)
            {
                throw new ArgumentNullException("windowsRuntimeFile");
            }
            try
            {
                // A plain read-only file stream: it seeks, as the phone's random access read does.
                Stream stream = new FileStream(windowsRuntimeFile.Path, FileMode.Open, FileAccess.Read,
                    FileShare.ReadWrite | FileShare.Delete);
                return Task.FromResult(stream);
            }
            catch (Exception ex)
            {
                return Task.FromException<Stream>(ex);
            }
        }
    }

    /// <summary>
    /// The .NET view of a Windows stream, offering only what that stream can do.
    /// </summary>
    internal sealed class WindowsRuntimeStreamAdapter : Stream
    {
        private readonly FileBackedStream _source;
        private readonly bool _canRead;
        private readonly bool _canWrite;
        private readonly bool _canSeek;
        private bool _disposed;

        internal WindowsRuntimeStreamAdapter(FileBackedStream source, bool canRead, bool canWrite, bool canSeek)
        {
            this._source = source;
            this._canRead = canRead && source.Inner.CanRead;
            this._canWrite = canWrite && source.Inner.CanWrite;
            this._canSeek = canSeek && source.Inner.CanSeek;
        }

        public override bool CanRead
        {
            get { return !this._disposed && this._canRead; }
        }

        public override bool CanWrite
        {
            get { return !this._disposed && this._canWrite; }
        }

        public override bool CanSeek
        {
            get { return !this._disposed && this._canSeek; }
        }

        public override long Length
        {
            get
            {
                this.CheckSeek();
                return this._source.Inner.Length;
            }
        }

        public override long Position
        {
            get
            {
                this.CheckSeek();
                return this._source.Inner.Position;
            }
            set
            {
                this.CheckSeek();
                this._source.Inner.Position = value;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            this.CheckRead();
            return this._source.Inner.Read(buffer, offset, count);
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            this.CheckWrite();
            this._source.Inner.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            this.CheckOpen();
            if (this._canWrite)
            {
                this._source.Inner.Flush();
            }
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            this.CheckSeek();
            return this._source.Inner.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            this.CheckSeek();
            this.CheckWrite();
            this._source.Inner.SetLength(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !this._disposed)
            {
                this._disposed = true;
                this._source.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CheckOpen()
        {
            if (this._disposed || this._source.IsClosed)
            {
                throw new ObjectDisposedException("Stream");
            }
        }

        private void CheckRead()
        {
            this.CheckOpen();
            if (!this._canRead)
            {
                throw new NotSupportedException("The stream does not support reading.");
            }
        }

        private void CheckWrite()
        {
            this.CheckOpen();
            if (!this._canWrite)
            {
                throw new NotSupportedException("The stream does not support writing.");
            }
        }

        private void CheckSeek()
        {
            this.CheckOpen();
            if (!this._canSeek)
            {
                throw new NotSupportedException("The stream does not support seeking.");
            }
        }
    }
}
