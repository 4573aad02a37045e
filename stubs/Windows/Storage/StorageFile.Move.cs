// Stand-in for the Windows Runtime: Windows.Storage.StorageFile.MoveAsync and its NameCollisionOption, on the real
// file on disk. Not the phone's code.
using System.IO;
using Windows.Foundation;

namespace Windows.Storage
{
    public enum NameCollisionOption
    {
        GenerateUniqueName = 0,
        ReplaceExisting = 1,
        FailIfExists = 2
    }

    public sealed partial class StorageFile
    {
        /// <summary>
        /// Moves the file into the folder under the new name. (On the phone the StorageFile then stands for the
        /// moved file; here it keeps its old path.)
        /// </summary>
        public IAsyncAction MoveAsync(IStorageFolder destinationFolder, string desiredNewName, NameCollisionOption option)
        {
            return StorageAsync.Run(() =>
            {
                this.CheckExists();
                string target = System.IO.Path.Combine(destinationFolder.Path, desiredNewName);
                if (option == NameCollisionOption.GenerateUniqueName)
                {
                    string stem = System.IO.Path.GetFileNameWithoutExtension(desiredNewName);
                    string extension = System.IO.Path.GetExtension(desiredNewName);
                    for (int i = 2; File.Exists(target) || Directory.Exists(target); i++)
                    {
                        target = System.IO.Path.Combine(destinationFolder.Path, stem + " (" + i + ")" + extension);
                    }
                }
                else if (option == NameCollisionOption.FailIfExists && File.Exists(target))
                {
                    throw new IOException("Cannot create a file when that file already exists: " + target);
                }
                File.Move(this._path, target, option == NameCollisionOption.ReplaceExisting);
            });
        }
    }
}
