/*
 * Enumerates OpenID platforms; WeiXin at 0 is the only member besides Undefined.
 */
namespace GuestProtocol.Client
{
  public enum OpenIDPlatform
  {
    Undefined = -127,
    WeiXin = 0,
  }
}
