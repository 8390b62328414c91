/*
 * Shares one instance from SecureManager for all calls; EncryptClip returns 23 characters of its
 * output starting at index 3.
 */
using JallaLio.Utils.Cryptor;

namespace JallaLio.Client.Util
{
    public static class Md5Cryptor
    {
        static ISecureCryptography md5_cryptor = SecureManager.CreateInstance();

        public static string EncryptClip(string pwd)
        {
            return md5_cryptor.Encrypt(pwd).Substring(3, 23);
        }

        public static string EncryptString(string str)
        {
            return md5_cryptor.Encrypt(str);
        }
    }
}
