namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// 同步列表项
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class SyncItem
    {
        /// <summary>
        /// No DataMember attributes are present, so with DataContract these properties are not
        /// serialized.
        /// </summary>
        public int ChannelID { get; set; }
        public int VideoID { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public long ModifyTime { get; set; }
        public int Position { get; set; }
        public int Duration { get; set; }
        public int VideoType { get; set; }
    }
}
