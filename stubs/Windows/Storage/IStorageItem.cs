// Stand-in for the Windows Runtime: Windows.Storage's IStorageItem, IStorageFile and IStorageFolder,
// with only the members the project calls. Not the phone's code.
using Windows.Foundation;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public interface IStorageItem
    {
        string Name { get; }
        string Path { get; }
        IAsyncAction DeleteAsync(StorageDeleteOption option);
    }

    public interface IStorageFile : IStorageItem
    {
        IAsyncOperation<IInputStream> OpenSequentialReadAsync();
        IAsyncOperation<StorageStreamTransaction> OpenTransactedWriteAsync();
    }

    public interface IStorageFolder : IStorageItem
    {
        IAsyncOperation<StorageFile> CreateFileAsync(string desiredName, CreationCollisionOption options);
    }
}
