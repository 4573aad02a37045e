// Stand-in for the Windows Runtime: network information. The machine's network is taken as the phone's Internet
// connection, a non-mobile one that does not change, so NetworkStatusChanged is never raised. Not the phone's code.
namespace Windows.Networking.Connectivity
{
    public delegate void NetworkStatusChangedEventHandler(object sender);

    public sealed class ConnectionProfile
    {
        internal ConnectionProfile(bool isWwan)
        {
            this.IsWwanConnectionProfile = isWwan;
        }

        public bool IsWwanConnectionProfile { get; private set; }
    }

    public static class NetworkInformation
    {
        public static event NetworkStatusChangedEventHandler NetworkStatusChanged;

        public static ConnectionProfile GetInternetConnectionProfile()
        {
            return new ConnectionProfile(false);
        }
    }
}
