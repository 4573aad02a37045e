// Stand-in for the Windows Runtime: network information. The machine's network is taken as the phone's Internet
// connection; NetworkInformation.IsOffline (no profile) and IsCellular (a WWAN profile) let the host or a test
// change it, raising NetworkStatusChanged. Not the phone's code.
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

        public bool IsWlanConnectionProfile
        {
            get { return !this.IsWwanConnectionProfile; }
        }
    }

    public static class NetworkInformation
    {
        private static bool _isOffline;
        private static bool _isCellular;

        public static event NetworkStatusChangedEventHandler NetworkStatusChanged;

        /// <summary>Stand-in hook: with no connection GetInternetConnectionProfile returns null.</summary>
        public static bool IsOffline
        {
            get { return _isOffline; }
            set
            {
                if (_isOffline == value)
                    return;
                _isOffline = value;
                OnNetworkStatusChanged();
            }
        }

        /// <summary>Stand-in hook: the connection is a mobile (WWAN) one.</summary>
        public static bool IsCellular
        {
            get { return _isCellular; }
            set
            {
                if (_isCellular == value)
                    return;
                _isCellular = value;
                OnNetworkStatusChanged();
            }
        }

        public static ConnectionProfile GetInternetConnectionProfile()
        {
            return _isOffline ? null : new ConnectionProfile(_isCellular);
        }

        private static void OnNetworkStatusChanged()
        {
            var handler = NetworkStatusChanged;
            if (handler != null)
                handler(null);
        }
    }
}
