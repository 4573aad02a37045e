// Stand-in for the Windows Runtime: Windows.Storage's IStorageItem, IStorageFile and IStorageFolder,
// with only the members the project calls. Not the phone's code.
namespace Windows.Storage
{
    public interface IStorageItem
    {
        string Path { get; }
    }

    public interface IStorageFile : IStorageItem
    {
    }

    public interface IStorageFolder : IStorageItem
    {
    }
}
