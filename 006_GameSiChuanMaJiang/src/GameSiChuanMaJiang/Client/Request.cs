/*
 * Groups the client request messages of the game: discarding a tile, a frozen-suit choice, a set
 * of tiles to change, and a chosen tile type. Each message implements IMessage with a fixed
 * numeric ID and an interned name. Pack writes the public fields in declaration order, and Unpack
 * first checks that the package carries this message's ID, then reads the fields in that same
 * order. Before each field it checks EOB, so a short body leaves the remaining fields at their
 * current values. IsKnownMsg repeats the four IDs so incoming IDs can be checked without building
 * a message.
 */
using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameSiChuanMaJiang.Client
{
    public class Request
    {
        // 打掉指定的牌
        public class MSG_DiscardTile : IMessage
        {
            /// <summary>
            /// 要打的牌的ID
            /// </summary>
            public int tileID;

            /// <summary>
            /// 是否因为超时打得牌
            /// </summary>
            public bool timeout;
            #region IMessage 成员
            /// <summary>
            /// Unpack compares this constant with pkg.MessageID, and IsKnownMsg must list the same
            /// value.
            /// </summary>
            public const UInt32 MID = 106799845;
            public UInt32 ID { get { return MID; } }
            /// <summary>
            /// string.Intern returns the pooled instance, so every call hands back the same string
            /// reference.
            /// </summary>
            public static string MsgName { get { return /*_文字常量池优化_*/string.Intern("MSG_DiscardTile"); } }
            public string Name { get { return MsgName; } }
            /// <summary>
            /// Writes tileID and then timeout, and Unpack reads them back in that order; swapping
            /// the two writes would make older readers misread the body.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream oInStream = new InputStream();

                oInStream.WriteInt32(tileID, pkgType == PackageType.WebSocket);
                oInStream.WriteBool(timeout);

                return oInStream.CloneBuffer();
            }

            /// <summary>
            /// On a mismatched ID it returns false and leaves both fields untouched. A body that
            /// ends after tileID sets tileID and keeps timeout at whatever value it had before.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream oOutStream = new OutputStream(pkg.Body);

                    if (!oOutStream.EOB)
                    {
                        tileID = oOutStream.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!oOutStream.EOB)
                    {
                        timeout = oOutStream.ReadBool();
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion
        }

        public class MSG_MakeFrozenSuit : IMessage
        {
            public int choice;
            #region IMessage 成员
            public const UInt32 MID = 55918517;
            public UInt32 ID { get { return MID; } }
            public static string MsgName { get { return /*_文字常量池优化_*/string.Intern("MSG_MakeFrozenSuit"); } }
            public string Name { get { return MsgName; } }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream oInStream = new InputStream();

                oInStream.WriteInt32(choice, pkgType == PackageType.WebSocket);

                return oInStream.CloneBuffer();
            }

            /// <summary>
            /// Like the other messages, it returns true even for an empty body, in which case
            /// choice keeps its current value.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream oOutStream = new OutputStream(pkg.Body);

                    if (!oOutStream.EOB)
                    {
                        choice = oOutStream.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion
        }

        public class MSG_ChangeTiles : IMessage
        {
            /// <summary>
            /// Starts as an empty list, so Pack can run before any tiles are assigned.
            /// </summary>
            public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
            #region IMessage 成员
            public const UInt32 MID = 606728302;
            public UInt32 ID { get { return MID; } }
            public static string MsgName { get { return /*_文字常量池优化_*/string.Intern("MSG_ChangeTiles"); } }
            public string Name { get { return MsgName; } }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream oInStream = new InputStream();

                // Both flags are false, so the list bytes go out with no length prefix ahead of
                // them. Unpack therefore passes the whole message stream to TILELIST_PACKER.Unpack
                // rather than a sliced part.
                oInStream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, tiles), false, false);

                return oInStream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream oOutStream = new OutputStream(pkg.Body);

                    if (!oOutStream.EOB)
                    {
                        // If the body is empty, tiles keeps its existing list instead of being
                        // replaced.
                        tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, oOutStream);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion
        }

        // 决定要换的牌类型
        public class MSG_DecideType : IMessage
        {
            // 牌类型
            public int tileType;
            #region IMessage 成员
            public const UInt32 MID = 2062414328;
            public UInt32 ID { get { return MID; } }
            public static string MsgName { get { return /*_文字常量池优化_*/string.Intern("MSG_DecideType"); } }
            public string Name { get { return MsgName; } }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream oInStream = new InputStream();

                oInStream.WriteInt32(tileType, pkgType == PackageType.WebSocket);

                return oInStream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream oOutStream = new OutputStream(pkg.Body);

                    if (!oOutStream.EOB)
                    {
                        tileType = oOutStream.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns true only for the four MID values declared above. A new request message needs
        /// its ID added here as well, or it will be reported as unknown.
        /// </summary>
        public static bool IsKnownMsg(UInt32 msg)
        {
	        switch(msg)
	        {
		        case 106799845:	//Request+MSG_DiscardTile
		        case 55918517:	//Request+MSG_MakeFrozenSuit
		        case 606728302:	//Request+MSG_ChangeTiles
		        case 2062414328:	//Request+MSG_DecideType
		        return true;
		        default:
		        return false;
	        }
	    }
    }
}
