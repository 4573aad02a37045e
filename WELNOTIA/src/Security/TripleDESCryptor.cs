using System.Security.Cryptography;

namespace WELNOTIA.Security
{
    /// <summary>
    /// 3DES (CBC, PKCS7) with one key of the key set; KeyIndex tells the server which key was used.
    /// </summary>
    public class TripleDESCryptor
    {
        private byte[] _key;
        private byte[] _iv;

        public int KeyIndex { get; private set; }

        public TripleDESCryptor(byte[] key, byte[] iv, int keyIndex)
        {
            this._key = key;
            this._iv = iv;
            this.KeyIndex = keyIndex;
        }

        public byte[] Encryption(byte[] data)
        {
            using (TripleDES des = this.Create())
                return des.EncryptCbc(data, this._iv);
        }

        public byte[] Decryption(byte[] data)
        {
            using (TripleDES des = this.Create())
                return des.DecryptCbc(data, this._iv);
        }

        private TripleDES Create()
        {
            TripleDES des = TripleDES.Create();
            des.Key = this._key;
            return des;
        }
    }
}
