/*
 * Extends IBasePackage with a uint message ID and a PackageType, both read-only.
 */
using Mirage.Common.Base;

namespace Mirage.Common.Packages
{
    // <summary>
    // 带协议号的网络包
    // </summary>
    public interface IPackage : IBasePackage
    {
        uint MessageID { get; }

        PackageType Type { get; }
    }
}
