namespace Mirage.Client.Net.Connections
{
    // <summary>
    // 调用者的网络连接，由调用者实现并经 DispatchPackage 交给消息处理者
    // </summary>
    public interface IConnection
    {
    }
}
