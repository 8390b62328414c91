/*
 * Callers get only the ISecureCryptography interface: CreateInstance returns a new private
 * Md5Cryptography each time, and its Encrypt hashes rather than encrypts, so equal texts give
 * equal results and no method turns them back.
 */
using System.Security.Cryptography;
using System.Text;

namespace JallaLio.Utils.Cryptor
{
    public static class SecureManager
    {
        // The MD5 digest of the UTF-8 text, as 32 lowercase hex digits.
        public static ISecureCryptography CreateInstance()
        {
            return new Md5Cryptography();
        }

        private sealed class Md5Cryptography : ISecureCryptography
        {
            public string Encrypt(string text)
            {
                byte[] digest = MD5.HashData(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder(digest.Length * 2);
                foreach (byte b in digest)
                {
                    // x2 pads to two digits, so 0x0A becomes 0a.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
