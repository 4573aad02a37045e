// Stand-in for the Windows Runtime: Windows.Web's error status, the namespace the VIP page imports. Not the
// phone's code.
namespace Windows.Web
{
    public enum WebErrorStatus
    {
        Unknown = 0
    }
}
