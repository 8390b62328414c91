namespace Mirage.Common.Packages
{
    // <summary>
    // 包类型。PacketHeader 把 Default 之后、Unknown 之前的类型写成 [长度, 0xFF, 类型] 的格式，
    // Unknown 必须排在最后。
    // </summary>
    public enum PackageType
    {
        Default,
        Simple,
        WebSocket,
        Unknown
    }
}
