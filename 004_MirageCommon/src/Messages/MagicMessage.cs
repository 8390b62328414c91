/*
 * Handshake message with the reserved ID UInt32.MaxValue, whose body is just the MagicWord string.
 * Unpack accepts a package only when its ID matches and the string read back equals MagicWord.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace Mirage.Common.Messages
{
    public class MagicMessage : IMessage
    {
        // 前、后台通信协议版本固定魔字
        public static string MagicWord = "MagicMirage";
        
        public static uint MID { get { return UInt32.MaxValue; } }

        public uint ID
        {
            get { return MID; }
        }

        public string Name
        {
            get { return "MagicMessage"; }
        }

        public byte[] Pack(PackageType pkgType)
        {
            InputStream writeStream = new InputStream();
            // The package type is ignored, so the body is the same for every header format.
            writeStream.WriteString(MagicWord, false);
            return writeStream.CloneBuffer();
        }

        public bool Unpack(IPackage pkg)
        {
            if (pkg.MessageID == ID)
            {
                OutputStream readStream = new OutputStream(pkg.Body);
                // An empty body returns false instead of being read.
                if (!readStream.EOB)
                {
                    string magic = readStream.ReadString(false);
                    return magic == MagicWord;
                }
            }

            return false;
        }
    }
}
