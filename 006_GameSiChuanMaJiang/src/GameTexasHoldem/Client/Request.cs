/*
 * Declares the client request messages, each as a nested IMessage class with a fixed numeric ID, a
 * name, and Pack and Unpack methods. Pack turns the public fields into a body byte array, writing
 * Int32 fields in declaration order, and messages with no fields return an empty array. Unpack
 * accepts an IPackage only when its MessageID equals the class's ID, then reads the body in the
 * same order, taking the WebSocket flag from the package's own Type. IsKnownMsg lets callers check
 * an incoming ID against the seven IDs declared here.
 */
using System;
using Mirage.Common;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;

namespace GameTexasHoldem.Client
{
    /// <summary>
    /// 请求消息
    /// </summary>
    public class Request
    {
        #region IsKnownMsg
        /// <summary>
        /// Returns true exactly for the seven MID constants of the nested message classes, and
        /// false for any other value, including 0; a new message class needs its MID added here or
        /// it reports as unknown.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
            switch (msg)
            {
                case 2599949645:
                    return true;
                case 1491692750:
                    return true;
                case 2752766836:
                    return true;
                case 2538442085:
                    return true;
                case 2325229380:
                    return true;
                case 3507182010:
                    return true;
                case 626654878:
                    return true;
                default:
                    break;
            }
            return false;
        } //IsKnownMsg
        #endregion

        #region MSG_AddChips

        /// <summary>
        /// 客户端向服务器发送请求，添加筹码（MSG_AddChips）。
        /// </summary>
        public class MSG_AddChips : IMessage
        {
            /// <summary>
            /// Wire ID that Unpack compares with pkg.MessageID; it must stay equal to the matching
            /// case in IsKnownMsg.
            /// </summary>
            public const uint MID = 2599949645;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                // string.Intern returns the pooled instance, so repeated calls hand back the same
                // string object.
                get { return string.Intern("MSG_AddChips"); }
            }
            
            /// <summary>
            /// Gives instance access to the static MsgName, so code holding only an IMessage can
            /// read the name.
            /// </summary>
            public string Name
            {
                get { return MsgName; }
            }
            
            /// <summary>
            /// 筹码数量
            /// </summary>
            public Int32 Chips;

            /// <summary>
            /// The body is a single Int32; the WebSocket flag comes from the pkgType argument here,
            /// but from pkg.Type in Unpack.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                Mirage.Common.Streams.InputStream _body = new Mirage.Common.Streams.InputStream();
                _body.WriteInt32((Int32)Chips, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                return _body.CloneBuffer();
            }

            /// <summary>
            /// Returns false and leaves Chips untouched for any other message ID. On a match it
            /// returns true even when the body is empty, and Chips then keeps the value it already
            /// held, so a reused instance is not reset.
            /// </summary>
            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    if (!stream.EOB)
                    {
                        Chips = (Int32)stream.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }
        } //MSG_AddChips

        #endregion MSG_AddChips
        
        #region MSG_Follow

        /// <summary>
        /// 客户端向服务器发送请求，号召跟牌（MSG_Follow）。
        /// </summary>
        public class MSG_Follow : IMessage
        {
            public const uint MID = 1491692750;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                get { return string.Intern("MSG_Follow"); }
            }
            
            public string Name
            {
                get { return MsgName; }
            }

            /// <summary>
            /// No fields, so the body is empty.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }

            /// <summary>
            /// Only checks the ID; any body bytes are ignored.
            /// </summary>
            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                return pkg.MessageID == ID;
            }
        } //MSG_Follow

        #endregion MSG_Follow
        
        #region MSG_ShowHand

        /// <summary>
        /// 客户端向服务器发送请求，亮牌 （MSG_ShowHand）。
        /// </summary>
        public class MSG_ShowHand : IMessage
        {
            public const uint MID = 2752766836;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                get { return string.Intern("MSG_ShowHand"); }
            }
            
            public string Name
            {
                get { return MsgName; }
            }

            /// <summary>
            /// As with MSG_Follow, the body is empty and Unpack only matches the ID.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }

            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                return pkg.MessageID == ID;
            }
        } //MSG_ShowHand

        #endregion MSG_ShowHand
        
        #region MSG_GiveUp

        /// <summary>
        /// 客户端向服务器发送请求，放弃（MSG_GiveUp）。
        /// </summary>
        public class MSG_GiveUp : IMessage
        {
            public const uint MID = 2538442085;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                get { return string.Intern("MSG_GiveUp"); }
            }
            
            public string Name
            {
                get { return MsgName; }
            }

            /// <summary>
            /// Empty body; the message carries nothing beyond its ID.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }

            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                return pkg.MessageID == ID;
            }
        } //MSG_GiveUp

        #endregion MSG_GiveUp
        
        #region MSG_SeeCards

        /// <summary>
        /// 客户端向服务器发送请求，看牌（MSG_SeeCards）。
        /// </summary>
        public class MSG_SeeCards : IMessage
        {
            public const uint MID = 2325229380;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                get { return string.Intern("MSG_SeeCards"); }
            }
            
            public string Name
            {
                get { return MsgName; }
            }

            /// <summary>
            /// Empty body; the message carries nothing beyond its ID.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }

            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                return pkg.MessageID == ID;
            }
        } //MSG_SeeCards

        #endregion MSG_SeeCards
        
        #region MSG_BringGold

        /// <summary>
        /// 客户端向服务器发送请求，带入金币（MSG_BringGold）。
        /// </summary>
        public class MSG_BringGold : IMessage
        {
            public const uint MID = 3507182010;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                get { return string.Intern("MSG_BringGold"); }
            }
            
            public string Name
            {
                get { return MsgName; }
            }
            
            /// <summary>
            /// Gold
            /// </summary>
            public Int32 Gold;

            /// <summary>
            /// Same body layout as MSG_AddChips: one Int32, here Gold.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                Mirage.Common.Streams.InputStream _body = new Mirage.Common.Streams.InputStream();
                _body.WriteInt32((Int32)Gold, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                return _body.CloneBuffer();
            }

            /// <summary>
            /// On a matching ID with an empty body, Gold keeps its previous value and the method
            /// still returns true.
            /// </summary>
            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    if (!stream.EOB)
                    {
                        Gold = (Int32)stream.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }
        } //MSG_BringGold

        #endregion MSG_BringGold
        
        #region MSG_SetLimits

        /// <summary>
        /// 客户端(owner)向服务器发送请求，设置限注（MSG_SetLimits）。
        /// </summary>
        public class MSG_SetLimits : IMessage
        {
            public const uint MID = 626654878;
            public uint ID
            {
                get { return MID; }
            }
            
            /// <summary>
            /// 消息名称
            /// </summary>
            public static string MsgName
            {
                get { return string.Intern("MSG_SetLimits"); }
            }
            
            public string Name
            {
                get { return MsgName; }
            }
            
            /// <summary>
            /// 最小限注
            /// </summary>
            public Int32 minLimit;
            /// <summary>
            /// 最大下注额
            /// </summary>
            public Int32 maxLimit;

            /// <summary>
            /// Writes minLimit before maxLimit; Unpack relies on this order, so swapping the writes
            /// would swap the values on the receiving side.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                Mirage.Common.Streams.InputStream _body = new Mirage.Common.Streams.InputStream();
                _body.WriteInt32((Int32)minLimit, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                _body.WriteInt32((Int32)maxLimit, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                return _body.CloneBuffer();
            }

            /// <summary>
            /// Each field read is guarded separately; for example, a body holding only one Int32
            /// sets minLimit and leaves maxLimit as it was.
            /// </summary>
            public bool Unpack(Mirage.Common.Packages.IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    if (!stream.EOB)
                    {
                        minLimit = (Int32)stream.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    }
                    if (!stream.EOB)
                    {
                        maxLimit = (Int32)stream.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }
        } //MSG_SetLimits

        #endregion MSG_SetLimits
    } //Request
}
