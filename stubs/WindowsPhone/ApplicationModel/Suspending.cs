// Stand-in for the Windows Runtime: the arguments of the suspend notice the phone gives the app
// (Windows.ApplicationModel). The stand-in host does not suspend the app, so the notice is never given. Not the
// phone's code.
namespace Windows.ApplicationModel
{
    public sealed class SuspendingEventArgs
    {
    }
}
