/*
 * Only getters are declared, so through this interface a package's bytes and length are read-only.
 */
namespace Mirage.Common.Base
{
    // <summary>
    // 网络包接口：包体、包头加包体的数据及总长度
    // </summary>
    public interface IBasePackage
    {
        byte[] Body { get; }

        byte[] Envelope { get; }

        int Length { get; }
    }
}
