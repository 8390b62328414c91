/*
 * One string-to-string operation; SecureManager.CreateInstance returns the implementation.
 */
namespace JallaLio.Utils.Cryptor
{
    public interface ISecureCryptography
    {
        string Encrypt(string text);
    }
}
