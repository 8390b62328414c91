/*
 * Converts an AntiCheatCode to and from a single signed byte on the wire. Pack returns the write
 * buffer holding that byte and Unpack reads one byte back; both ignore the package type argument,
 * so every package type uses the same form.
 */
#pragma warning disable 0618, 0108, 0162, 0168
using System.Net.Sockets;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Client.Net.Connections;

using AntiCheatCode = AntiCheatProtocol.Client.AntiCheatCode;

namespace AntiCheatProtocol.Client
{
    public sealed class ANTICHEATCODE_PACKER
    {
        #region Packer

        public static InputStream Pack(PackageType pkgType, AntiCheatCode v)
        {
            InputStream os = new InputStream();
            os.WriteSByte((sbyte)v);
            return os;
        }
        public static AntiCheatCode Unpack(PackageType pkgType, OutputStream stream)
        {
                return (AntiCheatCode)stream.ReadSByte();
            }

        #endregion
    }
}
