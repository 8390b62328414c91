using Mirage.Common.Packages;

namespace Mirage.Common.Interfaces
{
    /// <summary>
    /// Pack produces only the body. Package adds the header around it.
    /// </summary>
    public interface IMessage
    {
        // <summary>
        // 和游戏端约定的协议号
        // </summary>
        uint ID { get; }

        // <summary>
        // 协议的名称，用于输出日志。因此不要写太长。
        // 习惯上，把类名消息后缀去掉
        // </summary>
        string Name { get; }

        // <summary>
        // 序列化结构
        // </summary>
        byte[] Pack(PackageType pkgType);

        // <summary>
        // 反序列化
        // </summary>
        bool Unpack(IPackage pkg);
    }
}
