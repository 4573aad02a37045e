using System.Threading.Tasks;
using WELNOTIA.Data.Entity;

namespace WELNOTIA.Data.Storage
{
    /// <summary>
    /// 本地存储: the account, search records, offline sync queues and the CMS caches.
    /// </summary>
    public interface IStorageProvider
    {
        Task SaveAccount(AccountData data);
        Task<AccountData> GetAccount();
        Task DeleteAccount();
        Task SaveSearchRecord(string[] data);
        Task<string[]> GetSearchRecord();
        Task DeleteSearchRecord();
        /// <summary>
        /// Sync items are read and written per SyncType, and each type's items are saved as a whole
        /// array; there is no single-item call.
        /// </summary>
        Task<WELNOTIA.Data.Entity.SyncItem[]> GetSyncItem(SyncType type);
        Task SaveSyncItem(WELNOTIA.Data.Entity.SyncItem[] data, SyncType type);
        Task SaveCategory(CMSCategory[] data);
        Task<CMSCategory[]> GetCategory();
        Task SaveRecommend(string location, CMSRecommendGroup[] data);
        Task<CMSRecommendGroup[]> GetRecommend(string location);
        Task SaveVIPTV(VIPTVData data);
        Task<VIPTVData> GetVIPTV();
    }
}
