// Stand-in for the Windows Runtime: Windows.Storage.Streams' IInputStream, IOutputStream and
// IRandomAccessStream, with the file-backed streams that StorageFile hands out. Reading and writing
// go through the System.IO bridge (AsStreamForRead / AsStreamForWrite). Not the phone's code.
using System;
using System.IO;

namespace Windows.Storage.Streams
{
    public interface IInputStream : IDisposable
    {
    }

    public interface IOutputStream : IDisposable
    {
    }

    public interface IRandomAccessStream : IInputStream, IOutputStream, IDisposable
    {
    }

    /// <summary>
    /// A stream over an open file. Inner is what the System.IO bridge reads and writes.
    /// </summary>
    internal abstract class FileBackedStream : IDisposable
    {
        protected FileBackedStream(Stream inner)
        {
            this.Inner = inner;
        }

        internal Stream Inner { get; private set; }

        internal bool IsClosed { get; private set; }

        public void Dispose()
        {
            if (!this.IsClosed)
            {
                this.IsClosed = true;
                this.Inner.Dispose();
            }
        }
    }

    /// <summary>
    /// A sequential read stream: the bridge gives a stream that cannot seek.
    /// </summary>
    internal sealed class FileInputStream : FileBackedStream, IInputStream
    {
        internal FileInputStream(Stream inner)
            : base(inner)
        {
        }
    }

    /// <summary>
    /// A random access stream: the bridge gives a stream that reads, writes and seeks.
    /// </summary>
    internal sealed class FileRandomAccessStream : FileBackedStream, IRandomAccessStream
    {
        internal FileRandomAccessStream(Stream inner)
            : base(inner)
        {
        }
    }
}
