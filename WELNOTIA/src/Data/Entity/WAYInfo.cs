/*
 * DataContract model for a server status reply; only members marked DataMember take part in
 * serialization, each under the lowercase wire name given in its Name. Values arrive as typed
 * fields: second counts as long, hours as int, flags as bool, so a reply whose value does not fit
 * the declared type fails to deserialize.
 */
namespace WELNOTIA.Data.Entity
{
    /// <summary>
    /// Property names differ from wire names, so renaming a property keeps the mapping while
    /// changing a Name breaks it; isHoliday in particular is bound to the daytype field. NightBegin
    /// and NightEnd are plain hours, such as 19 and 9, and nothing here checks or orders the window
    /// they span.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class WAYInfo
    {
        /// <summary>
        /// 满足请求时?
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "iscool")]
        public bool IsCool { get; set; }

        /// <summary>
        /// 区域编号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "areacode")]
        public string AreaCode { get; set; }

        /// <summary>
        /// 服务器时间(单位:秒)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "time")]
        public long Time { get; set; }
        
        /// <summary>
        /// 是否是工作日/工作时间
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "daytype")]
        public bool isHoliday { get; set; }
        
        /// <summary>
        /// 客户端区域时间(格式:19,即19点)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "nightbeg")]
        public int NightBegin { get; set; }

        /// <summary>
        /// 客户端区域时间(格式:09,即09点)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "nightend")]
        public int NightEnd { get; set; }

        /// <summary>
        /// 用户类型，可能与VIP相关
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "usertype")]
        public int UserType { get; set; }

        /// <summary>
        /// PPI(根据此标记确定广告系统调用(大写PPI))
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "ppi")]
        public string PPI { get; set; }

        /// <summary>
        /// 本地编码?(20370101,X86 3.2.1:30790347,)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "localcode")]
        public string LocalCode { get; set; }

        /// <summary>
        /// 本地时间计数(单位:秒)，2003-09-09起:1063116024
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Name = "dctime")]
        public long DeviceCreateTime { get; set; }
    }
}
