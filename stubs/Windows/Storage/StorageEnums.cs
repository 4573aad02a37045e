// Stand-in for the Windows Runtime: Windows.Storage's CreationCollisionOption and StorageDeleteOption
// enums, with the phone's values. Not the phone's code.
namespace Windows.Storage
{
    public enum CreationCollisionOption
    {
        GenerateUniqueName = 0,
        ReplaceExisting = 1,
        FailIfExists = 2,
        OpenIfExists = 3
    }

    public enum StorageDeleteOption
    {
        Default = 0,
        PermanentDelete = 1
    }
}
