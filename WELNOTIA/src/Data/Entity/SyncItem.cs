/*
 * Holds one entry of a synced favourites or history list, with every property marked as a data
 * member so a data-contract serializer writes and reads it.
 */
namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// 同步列表项
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SyncItem
    {
        /// <summary>
        /// Account rejects 0 here and keeps one offline entry per ChannelID.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int ChannelID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public int VideoID { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Title { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public string Subtitle { get; set; }
        /// <summary>
        /// Milliseconds since the Unix epoch; lists are sorted newest first by it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public long ModifyTime { get; set; }
        /// <summary>
        /// Whole seconds: Account truncates the TimeSpan, so 95.8 s becomes 95.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Position { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public int Duration { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute]
        public int VideoType { get; set; }
    }
}
