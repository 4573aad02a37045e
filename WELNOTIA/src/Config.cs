/*
 * Holds the key set, IV, hash salt and device ID passed to the constructor; each is set once there
 * and read-only from outside afterwards.
 */
namespace WELNOTIA
{
    public class Config
    {
        public byte[][] KeySet { get; private set; }

        public byte[] IV { get; private set; }

        public string HashSalt { get; private set; }

        public string DeviceID { get; private set; }

        public Config(byte[][] keySet, byte[] iv, string hashSalt, string deviceID)
        {
            this.KeySet = keySet;
            this.IV = iv;
            this.HashSalt = hashSalt;
            this.DeviceID = deviceID;
        }
    }
}
