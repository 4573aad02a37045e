namespace WELNOTIA.Device.WINRT
{
    /// <summary>
    /// 平台: Windows8 uses the win8/wpd names; anything else is the phone (iphone/wp8/wph).
    /// </summary>
    public enum Platform
    {
        Windows8,
        WindowsPhone
    }

    /// <summary>
    /// 第三方登录
    /// </summary>
    public enum ThirdPartyType
    {
        Alipay,
        QQ,
        Renren,
        Sina
    }
}
