/*
 * Stores app data as XML files in the app's local storage. The account, search records and
 * favorite or recent sync items go in the local cache folder, while categories, per-location
 * recommend groups and VIP TV data go in the temporary folder. Every save replaces its file,
 * serializes through a transacted stream and commits it. Every read opens the file, creating it if
 * needed, and returns null when it is empty; otherwise it deserializes the file. When
 * deserialization fails, the reader rereads the raw bytes and throws UnHandleDataException
 * carrying them together with the original error. Each save and read pair must agree on file name
 * and serialized type, which they share through the constants and the typeof arguments.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using System.Runtime.Serialization.Json;
using System.IO;
using WELNOTIA.Data;
using WELNOTIA.Data.Entity;

namespace WELNOTIA.Device.WINRT
{
    using SyncItem = WELNOTIA.Data.Entity.SyncItem;
    public class StorageProvider : WELNOTIA.Data.Storage.IStorageProvider
    {
        /// <summary>
        /// File names for each kind of data; the save, read and, where present, delete methods of
        /// one kind use the same constant so they reach the same file.
        /// </summary>
        const string ACCOUNT_FILENAME = @"Account.data";
        const string SEARCHRECORD_FILENAME = @"SearchRecord.data";
        /// <summary>
        /// Favorites and recent items share one serialized type and are told apart only by which of
        /// these two files GetSyncItem and SaveSyncItem pick.
        /// </summary>
        const string FAVORITE_FILENAME = @"favorite.data";
        const string RECENT_FILENAME = @"recent.data";
        const string CATEGORY_FILENAME = @"categories.data";		
		const string VIP_FILENAME = @"viptv.data";
		
		public async Task SaveAccount(AccountData data)
        {

            // ReplaceExisting starts from a fresh file, so a save never merges with what was
            // stored before.
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(ACCOUNT_FILENAME, CreationCollisionOption.ReplaceExisting);
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    // Truncating the stream ensures no bytes of earlier content can trail after
                    // the new XML.
                    stream.SetLength(0);
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AccountData));
                    dataSerializer.Serialize(stream, data);
                    // Commit runs only after Serialize returns; if serialization throws, the
                    // finally disposes the transaction without it ever being committed.
                    await transaction.CommitAsync();
                }
            }
            finally
            {
                transaction.Dispose();
            }
            return;
        }
        public async Task<AccountData> GetAccount()
        {
            // OpenIfExists creates an empty file when none exists, which the length check below
            // turns into a null result instead of an error.
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(ACCOUNT_FILENAME, CreationCollisionOption.OpenIfExists);
            // The account is read through a transacted stream; this method only reads from it and
            // never commits it.
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    // A zero length means nothing was saved or the file was just created above, so
                    // callers get null and must handle that case.
                    if (stream.Length == 0)
                    {
                        return null;
                    }

                    try
                    {
                        var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(AccountData));
                        return dataSerializer.Deserialize(stream) as AccountData;
                    }
                    catch(Exception ex)
                    {
                        // On a parse failure the whole file is reread from the start into a buffer
                        // sized to the stream length, so the exception can carry the raw bytes to
                        // whoever handles it.
                        byte[] buffer = new byte[stream.Length];
                        // Errors while rereading are swallowed, and a single Read may fill less
                        // than the buffer, so the bytes can be partly or wholly zero; the parse
                        // error is still what gets thrown.
                        try
                        {
                            stream.Position = 0;
                            stream.Read(buffer, 0, buffer.Length);
                        }
                        catch
                        {
                        }
                        // The original exception is kept as the inner exception and its message is
                        // reused.
                        throw new UnHandleDataException(ex.Message,ex, buffer);
                    }
                    finally
                    {
                        transaction.Stream.Dispose();
                    }
                }
            }
            finally
            {
                transaction.Dispose();
            }
        }

        public async Task DeleteAccount()
        {
            // Opening with OpenIfExists before deleting means a missing file is created and then
            // removed, so deleting an account that was never saved does not fail for lack of a
            // file.
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(ACCOUNT_FILENAME, CreationCollisionOption.OpenIfExists);
            // PermanentDelete removes the file outright rather than moving it to the recycle bin.
            await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
        }

        public async Task SaveSearchRecord(string[] data)
        {
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(SEARCHRECORD_FILENAME, CreationCollisionOption.ReplaceExisting);
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    stream.SetLength(0);
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(String[]));
                    dataSerializer.Serialize(stream, data);
                    await transaction.CommitAsync();
                }
            }
            finally
            {
                transaction.Dispose();
            }
        }
        public async Task<string[]> GetSearchRecord()
        {
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(SEARCHRECORD_FILENAME, CreationCollisionOption.OpenIfExists);
            // Unlike the account, search records are read through a plain read stream, and the
            // finally below disposes it on every path, including the early null return.
            var stream = await file.OpenStreamForReadAsync();
             
                try
                {
                    if (stream.Length == 0)
                    {
                        return null;
                    }
                    try
                    {
                        var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(String[]));
                        return dataSerializer.Deserialize(stream) as String[];
                    }
                    catch(Exception ex)
                    {
                        // Same recovery as in GetAccount: the raw bytes travel inside the thrown
                        // exception.
                        byte[] buffer = new byte[stream.Length];
                        try
                        {
                            stream.Position = 0;
                            stream.Read(buffer, 0, buffer.Length);
                        }
                        catch
                        {
                        }
                        throw new UnHandleDataException(ex.Message,ex, buffer);
                    }
                }
                finally
                {
                    stream.Dispose();
                }
            
        }
        public async Task DeleteSearchRecord()
        {
            // As in DeleteAccount, opening first lets a delete succeed even when no search record
            // was ever saved.
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(SEARCHRECORD_FILENAME, CreationCollisionOption.OpenIfExists);
            await file.DeleteAsync(StorageDeleteOption.PermanentDelete);
        }

        public async Task<SyncItem[]> GetSyncItem(SyncType type)
        {
            string filename = null;
            // Any SyncType other than Favorite maps to the recent file, not only a recent type;
            // for example, a further enum member would read and write recent.data.
            if (type == SyncType.Favorite)
                filename = FAVORITE_FILENAME;
            else
                filename = RECENT_FILENAME;
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(filename, CreationCollisionOption.OpenIfExists);
            var inputStream = await file.OpenSequentialReadAsync();
            try
            {
                using (var source = inputStream.AsStreamForRead())
                using (var stream = new MemoryStream())
                {
                    // The sequential stream cannot seek, so the file is copied into memory first.
                    await source.CopyToAsync(stream);
                    // Rewinding after the copy is required; without it the serializer would start
                    // at the end of the data and fail, even though the length check still passes.
                    stream.Position = 0;
                    if (stream.Length == 0)
                    {
                        return null;
                    }
                    try
                    {
                        var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(SyncItem[]));
                        return dataSerializer.Deserialize(stream) as SyncItem[];
                    }
                    catch(Exception ex)
                    {
                        byte[] buffer = new byte[stream.Length];
                        try
                        {
                            stream.Position = 0;
                            stream.Read(buffer, 0, buffer.Length);
                        }
                        catch
                        {
                        }
                        throw new UnHandleDataException(ex.Message,ex, buffer);
                    }
                }
            }
            finally
            {
                // Only the WinRT input stream is disposed here; the wrapped stream and the memory
                // stream are closed by the using blocks.
                inputStream.Dispose();
            }
        }

        public async Task SaveSyncItem(SyncItem[] data, SyncType type)
        {
            string filename = null;
            // This uses the same mapping as GetSyncItem, so a type saved here is read back from
            // the same file.
            if (type == SyncType.Favorite)
                filename = FAVORITE_FILENAME;
            else
                filename = RECENT_FILENAME;
            
            var file = await ApplicationData.Current.LocalCacheFolder.CreateFileAsync(filename, CreationCollisionOption.ReplaceExisting);
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    stream.SetLength(0);
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(SyncItem[]));
                    dataSerializer.Serialize(stream, data);
                    await transaction.CommitAsync();
                }
            }
            finally
            {
                transaction.Dispose();
            }
        }

        public async Task SaveCategory(CMSCategory[] data)
        {
            // Categories, unlike the account and sync files, live in the temporary folder, which
            // the system may clear, so GetCategory can return null even after a save.
            var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(CATEGORY_FILENAME, CreationCollisionOption.ReplaceExisting);
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    stream.SetLength(0);
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CMSCategory[]));
                    dataSerializer.Serialize(stream, data);
                    await transaction.CommitAsync();
                }
            }
            finally
            {
                transaction.Dispose();
            }
        }
        public async Task<CMSCategory[]> GetCategory()
        {
            var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(CATEGORY_FILENAME, CreationCollisionOption.OpenIfExists);
            var stream = await file.OpenStreamForReadAsync();
            try
            {
                // As with the other readers, an empty or just-created file yields null rather than
                // an exception.
                if (stream.Length == 0)
                {
                    return null;
                }
                try
                {
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CMSCategory[]));
                    return dataSerializer.Deserialize(stream) as CMSCategory[];
                }
                catch (Exception ex)
                {
                    byte[] buffer = new byte[stream.Length];
                    try
                    {
                        stream.Position = 0;
                        stream.Read(buffer, 0, buffer.Length);
                    }
                    catch
                    {
                    }
                    throw new UnHandleDataException(ex.Message, ex, buffer);
                }
            }
            finally
            {
                stream.Dispose();
            }
        }

        public async Task SaveRecommend(string location, CMSRecommendGroup[] data)
        {
            // The file name is the MD5 of the location's UTF-8 bytes, so it is the same in every run.
            // GetRecommend must build the name the same way, or it will not find what was saved
            // here.
            var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(Security.Hash.MD5.GetHashString(System.Text.Encoding.UTF8.GetBytes(location)) + ".data", CreationCollisionOption.ReplaceExisting);
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    stream.SetLength(0);
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CMSRecommendGroup[]));
                    dataSerializer.Serialize(stream, data);
                    await transaction.CommitAsync();
                }
            }
            finally
            {
                transaction.Dispose();
            }
        }
        public async Task<CMSRecommendGroup[]> GetRecommend(string location)
        {
            // A location that was never saved hashes to a name with no file, so a new empty file
            // is created and null is returned; a null location throws in GetBytes before any file
            // is touched.
            var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(Security.Hash.MD5.GetHashString(System.Text.Encoding.UTF8.GetBytes(location))+".data", CreationCollisionOption.OpenIfExists);
            var stream = await file.OpenStreamForReadAsync();
            try
            {
                if (stream.Length == 0)
                {
                    return null;
                }

                try
                {
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(CMSRecommendGroup[]));
                    return dataSerializer.Deserialize(stream) as CMSRecommendGroup[];
                }
                catch (Exception ex)
                {
                    // The raw bytes are reread into the exception, as in the other readers.
                    byte[] buffer = new byte[stream.Length];
                    try
                    {
                        stream.Position = 0;
                        stream.Read(buffer, 0, buffer.Length);
                    }
                    catch
                    {
                    }
                    throw new UnHandleDataException(ex.Message, ex, buffer);
                }
            }
            finally
            {
                stream.Dispose();
            }
        }

		public async Task SaveVIPTV(VIPTVData data)
        {

            // VIP TV data also goes to the temporary folder, so it may be missing on a later read
            // and come back as null.
            var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(VIP_FILENAME, CreationCollisionOption.ReplaceExisting);
            var transaction = await file.OpenTransactedWriteAsync();
            try
            {
                using (var stream = transaction.Stream.AsStreamForWrite())
                {
                    stream.SetLength(0);
                    
                    var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(VIPTVData));
                    dataSerializer.Serialize(stream, data);
                    await transaction.CommitAsync();
                }
            }
            finally
            {
                transaction.Dispose();
            }
            return;
        }
        public async Task<VIPTVData> GetVIPTV()
        {
            var file = await ApplicationData.Current.TemporaryFolder.CreateFileAsync(VIP_FILENAME, CreationCollisionOption.OpenIfExists);
            var stream = await file.OpenStreamForReadAsync();
                try
                {
                    // An empty file yields null, so callers must treat null as no saved VIP TV
                    // data.
                    if (stream.Length == 0)
                    {
                        return null;
                    }

                    try
                    {
                        var dataSerializer = new System.Xml.Serialization.XmlSerializer(typeof(VIPTVData));
                        return dataSerializer.Deserialize(stream) as VIPTVData;
                }
                catch (Exception ex)
                {
                    byte[] buffer = new byte[stream.Length];
                    try
                    {
                        stream.Position = 0;
                        stream.Read(buffer, 0, buffer.Length);
                    }
                    catch
                    {
                    }
                    // The thrown exception holds the raw file bytes, which may be incomplete if
                    // rereading failed.
                    throw new UnHandleDataException(ex.Message, ex, buffer);
                }
            }
            finally
            {
                stream.Dispose();
            }
        }
    }
}
