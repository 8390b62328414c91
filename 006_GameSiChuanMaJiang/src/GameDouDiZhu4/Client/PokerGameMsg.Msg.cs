/*
 * Defines the messages the client receives as nested classes of Response; all but one turn a
 * package body into typed public fields and back. For each message, the static Call builds a fresh
 * instance and runs Unpack; only when Unpack returns true does it pass the instance to the
 * matching Invoke overload of IHandler or IHandler<TState>. Pack and Unpack walk the fields in one
 * fixed order, and integer and string encoding switches on whether the package type is WebSocket.
 * Card lists, card groups, game results and statuses are delegated to shared packer objects.
 * Unpack skips every remaining field once the stream reports its end, so those fields keep their
 * initial values.
 */
using System;

using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Client.Net.Connections;

namespace GameDouDiZhu4.Client
{
    public partial class Response
    {
        #region Enum values

        #endregion
	
        #region Auto generated Messages
        public partial class MSG_OnGreeting : IMessage
        {
            #region Constant Class Fields
            /// <summary>
            /// Wire identifier for this message. The dispatch switches hard-code the same number,
            /// so changing it here alone would make dispatch select this class while Unpack rejects
            /// the package.
            /// </summary>
            public const uint MID = 3034338650;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            /// <summary>
            /// string.Intern returns the pooled instance for this literal, so every call yields the
            /// same reference, and names can be compared by reference as well as by value.
            /// </summary>
            public static string MsgName { get { return string.Intern("MSG_OnGreeting"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            /// <summary>
            /// Builds a new message for each package, so no field values carry over between
            /// packages. If Unpack returns false, the handler is never called and the package is
            /// dropped without notice. Overload resolution on the static type MSG_OnGreeting picks
            /// the handler's matching Invoke at compile time.
            /// </summary>
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnGreeting msg = new MSG_OnGreeting();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            /// <summary>
            /// Unpacks exactly like Call, but hands the caller's state to the handler's
            /// three-argument Invoke.
            /// </summary>
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnGreeting msg = new MSG_OnGreeting();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            /// <summary>
            /// Writes the fields in exactly the order Unpack reads them: four bools, then three
            /// Int32 values. Reordering, adding or removing a write here without the same change in
            /// Unpack, and on the sending side, shifts every later field.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                // Integer encoding depends on the package type: every WriteInt32 gets true for
                // WebSocket packages and false otherwise, while bool writes take no flag. Unpack
                // derives the same flag from pkg.Type, so writer and reader must agree on the
                // package type.
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                stm.WriteBool(this.hasBarren);
                stm.WriteBool(this.disableFirstTriple);
                stm.WriteBool(this.disableBarren);
                stm.WriteBool(this.disableMarkJoker);
                stm.WriteInt32(this.firstTripleRate, isTextType);
                stm.WriteInt32(this.barrenRate, isTextType);
                stm.WriteInt32(this.showCardRate, isTextType);

                return stm.CloneBuffer();
            }
            /// <summary>
            /// Fills this instance from the package body and returns true. If the package carries
            /// another message's ID, it returns false without reading anything.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                // Checked before any read, so a package for another message is rejected with this
                // instance unchanged. Dispatch already guarantees a match, but direct callers of
                // Unpack may pass any package.
                if (pkg.MessageID == this.ID)
                {
                    // The cast requires the package object to implement IBasePackage; any other
                    // IPackage throws InvalidCastException here instead of returning false.
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // Each read is guarded by EOB, so a body that ends early is still accepted.
                    // For example, a body holding only the four bools leaves firstTripleRate,
                    // barrenRate and showCardRate at 0 on a fresh instance, and Unpack still
                    // returns true.
                    if (!stm.EOB)
                        this.hasBarren = stm.ReadBool();
                    if (!stm.EOB)
                        this.disableFirstTriple = stm.ReadBool();
                    if (!stm.EOB)
                        this.disableBarren = stm.ReadBool();
                    if (!stm.EOB)
                        this.disableMarkJoker = stm.ReadBool();
                    if (!stm.EOB)
                        this.firstTripleRate = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.barrenRate = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.showCardRate = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    // Success only signals that the ID matched; it says nothing about how many
                    // fields were present in the body.
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            /// <summary>
            /// Public payload fields read directly by handlers. Their declaration order plays no
            /// part on the wire; only the order of writes in Pack and reads in Unpack does.
            /// </summary>
            public bool hasBarren;
            public bool disableFirstTriple;
            public bool disableBarren;
            public bool disableMarkJoker;
            public int firstTripleRate;
            public int barrenRate;
            public int showCardRate;
#endregion
        }
        public partial class MSG_OnDealCard : IMessage
        {
            #region Constant Class Fields
            /// <summary>
            /// Must equal the case value used for this class in every dispatch switch.
            /// </summary>
            public const uint MID = 305810905;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnDealCard"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnDealCard msg = new MSG_OnDealCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnDealCard msg = new MSG_OnDealCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // The card list is packed by the shared CARDIDLIST_PACKER into its own stream and
                // appended with both flags false. The reader lets the packer read straight from
                // the same stream and reads no length first, so the list's encoding alone marks
                // where seatID starts.
                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.cardIDs), false, false);
                // seatID follows the card list, so its offset depends on how many cards the list
                // holds.
                stm.WriteInt32(this.seatID, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // The packer consumes the list from the shared stream and must leave the
                    // stream positioned at seatID. Its result replaces the list created by the
                    // field initializer.
                    if (!stm.EOB)
                        this.cardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
                    // If the body ends right after the card list, seatID stays 0.
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            /// <summary>
            /// Starts as an empty list, so handlers get a list object rather than null when the
            /// body is empty.
            /// </summary>
            public PokerTypes.Common.CardIdList cardIDs = new PokerTypes.Common.CardIdList();
            public int seatID;
#endregion
        }
        public partial class MSG_OnDealCardBanned : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2307110468;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnDealCardBanned"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnDealCardBanned msg = new MSG_OnDealCardBanned();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnDealCardBanned msg = new MSG_OnDealCardBanned();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Sends a count instead of card IDs: cardCount, then seatID, both as Int32 with
                // the WebSocket-dependent flag.
                stm.WriteInt32(this.cardCount, isTextType);
                stm.WriteInt32(this.seatID, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // Reads are positional, so a body holding one integer fills cardCount and
                    // leaves seatID at 0.
                    if (!stm.EOB)
                        this.cardCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int cardCount;
            public int seatID;
#endregion
        }
        public partial class MSG_OnSetMarkCard : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 959622701;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnSetMarkCard"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnSetMarkCard msg = new MSG_OnSetMarkCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnSetMarkCard msg = new MSG_OnSetMarkCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // markCardID is written as a single raw byte with no encoding flag, while
                // markCardOwner follows the Int32 rule for WebSocket packages.
                stm.WriteByte(this.markCardID);
                stm.WriteInt32(this.markCardOwner, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // ReadByte mirrors WriteByte; reading this field with any other width would
                    // shift markCardOwner and every later read.
                    if (!stm.EOB)
                        this.markCardID = stm.ReadByte();
                    if (!stm.EOB)
                        this.markCardOwner = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            /// <summary>
            /// Byte-sized, so the value carried here ranges from 0 to 255.
            /// </summary>
            public byte markCardID;
            public int markCardOwner;
#endregion
        }
        public partial class MSG_OnStartCallMultiple : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 4125798412;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnStartCallMultiple"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnStartCallMultiple msg = new MSG_OnStartCallMultiple();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnStartCallMultiple msg = new MSG_OnStartCallMultiple();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // The whole body is this one Int32.
                stm.WriteInt32(this.seatID, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // An empty body is still accepted and leaves seatID at 0, which a handler
                    // cannot tell apart from a real seat 0.
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int seatID;
#endregion
        }
        public partial class MSG_OnCallMultipleTurn : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 3906274620;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnCallMultipleTurn"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnCallMultipleTurn msg = new MSG_OnCallMultipleTurn();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnCallMultipleTurn msg = new MSG_OnCallMultipleTurn();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Order on the wire is timeCount, seatID, then the disabled flag. The bool comes
                // last and takes no encoding flag.
                stm.WriteInt32(this.timeCount, isTextType);
                stm.WriteInt32(this.seatID, isTextType);
                stm.WriteBool(this.disabled);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    // disabled stays false when the body ends after the two integers.
                    if (!stm.EOB)
                        this.disabled = stm.ReadBool();
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int timeCount;
            public int seatID;
            public bool disabled;
#endregion
        }
        public partial class MSG_OnMultipleCalled : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 1461447032;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnMultipleCalled"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnMultipleCalled msg = new MSG_OnMultipleCalled();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnMultipleCalled msg = new MSG_OnMultipleCalled();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Writes multipleVal, callCount and seat as three Int32 values. This class names
                // its seat field seat rather than seatID, so handler code shared across messages
                // cannot rely on one field name.
                stm.WriteInt32(this.multipleVal, isTextType);
                stm.WriteInt32(this.callCount, isTextType);
                stm.WriteInt32(this.seat, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // A body with only two integers fills multipleVal and callCount and leaves
                    // seat at 0.
                    if (!stm.EOB)
                        this.multipleVal = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.callCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.seat = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int multipleVal;
            public int callCount;
            public int seat;
#endregion
        }
        public partial class MSG_OnUpdateGameRate : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 1458765042;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnUpdateGameRate"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnUpdateGameRate msg = new MSG_OnUpdateGameRate();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnUpdateGameRate msg = new MSG_OnUpdateGameRate();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // gameRate is the only field, encoded like every other Int32 in this file
                // according to the WebSocket flag.
                stm.WriteInt32(this.gameRate, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.gameRate = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int gameRate;
#endregion
        }
        public partial class MSG_ConfirmLandholder : IMessage
        {
            #region Constant Class Fields
            /// <summary>
            /// This class name has no On prefix, and the dispatch switches and IHandler overloads
            /// refer to it by this exact name.
            /// </summary>
            public const uint MID = 1691755088;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ConfirmLandholder"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_ConfirmLandholder msg = new MSG_ConfirmLandholder();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_ConfirmLandholder msg = new MSG_ConfirmLandholder();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Two Int32 values (seat, multipleVal) are followed by two bools (hasFirstTriple,
                // hasMarkJoker); the bools take no encoding flag.
                stm.WriteInt32(this.seat, isTextType);
                stm.WriteInt32(this.multipleVal, isTextType);
                stm.WriteBool(this.hasFirstTriple);
                stm.WriteBool(this.hasMarkJoker);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.seat = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.multipleVal = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    // If the body is cut after the two integers, both flags read as false on a
                    // fresh instance.
                    if (!stm.EOB)
                        this.hasFirstTriple = stm.ReadBool();
                    if (!stm.EOB)
                        this.hasMarkJoker = stm.ReadBool();
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int seat;
            public int multipleVal;
            public bool hasFirstTriple;
            public bool hasMarkJoker;
#endregion
        }
        public partial class MSG_OnShowBaseCard : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 506627184;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnShowBaseCard"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnShowBaseCard msg = new MSG_OnShowBaseCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnShowBaseCard msg = new MSG_OnShowBaseCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            /// <summary>
            /// Nothing is written as a bare integer, so no WebSocket flag is computed here. The
            /// package type is still handed to the packer, which applies its own encoding.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stm = new InputStream();

                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.cardIDs), false, false);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // The packer reads from the shared stream, and nothing is read after the list,
                    // so any extra bytes in the body are ignored.
                    if (!stm.EOB)
                        this.cardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public PokerTypes.Common.CardIdList cardIDs = new PokerTypes.Common.CardIdList();
#endregion
        }
        public partial class MSG_OnDealBaseCard : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2042530519;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnDealBaseCard"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnDealBaseCard msg = new MSG_OnDealBaseCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnDealBaseCard msg = new MSG_OnDealBaseCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            /// <summary>
            /// Same body layout as MSG_OnShowBaseCard, one card list through CARDIDLIST_PACKER;
            /// only the MID tells the two apart.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stm = new InputStream();

                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.cardIDs), false, false);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.cardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public PokerTypes.Common.CardIdList cardIDs = new PokerTypes.Common.CardIdList();
#endregion
        }
        public partial class MSG_OnDealBaseCardBanned : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 3456493138;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnDealBaseCardBanned"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnDealBaseCardBanned msg = new MSG_OnDealBaseCardBanned();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnDealBaseCardBanned msg = new MSG_OnDealBaseCardBanned();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Carries only cardCount, whereas MSG_OnDealCardBanned also sends a seatID.
                stm.WriteInt32(this.cardCount, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.cardCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int cardCount;
#endregion
        }
        public partial class MSG_OnCanReport : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 4230352952;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnCanReport"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnCanReport msg = new MSG_OnCanReport();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnCanReport msg = new MSG_OnCanReport();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // The body is a single Int32 timeCount. MSG_OnQueryContinueGame,
                // MSG_OnQueryShowCard and MSG_OnDisplayGameResult use the same layout, so only the
                // MID separates these four messages.
                stm.WriteInt32(this.timeCount, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // An empty body leaves timeCount at 0.
                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int timeCount;
#endregion
        }
        public partial class MSG_OnLandholderReport : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2157609502;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnLandholderReport"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnLandholderReport msg = new MSG_OnLandholderReport();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnLandholderReport msg = new MSG_OnLandholderReport();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stm = new InputStream();

                // Uses CARDIDGROUP_PACKER instead of the list packer. The group is appended inline
                // with no length prefix, in the same way as the card lists.
                stm.WriteStream(PokerTypes.Common.CARDIDGROUP_PACKER.Pack(pkgType, this.reportCards), false, false);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // The group packer reads from the shared stream; its result replaces the
                    // initializer's empty group.
                    if (!stm.EOB)
                        this.reportCards = PokerTypes.Common.CARDIDGROUP_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            /// <summary>
            /// A CardIdGroup rather than a CardIdList, so handlers must work with the group type.
            /// </summary>
            public PokerTypes.Common.CardIdGroup reportCards = new PokerTypes.Common.CardIdGroup();
#endregion
        }
        public partial class MSG_OnQueryContinueGame : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 651937511;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnQueryContinueGame"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnQueryContinueGame msg = new MSG_OnQueryContinueGame();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnQueryContinueGame msg = new MSG_OnQueryContinueGame();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                stm.WriteInt32(this.timeCount, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int timeCount;
#endregion
        }
        public partial class MSG_OnQueryShowCard : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 1597094285;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnQueryShowCard"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnQueryShowCard msg = new MSG_OnQueryShowCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnQueryShowCard msg = new MSG_OnQueryShowCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                stm.WriteInt32(this.timeCount, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int timeCount;
#endregion
        }
        public partial class MSG_OnGameStart : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 583048135;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnGameStart"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnGameStart msg = new MSG_OnGameStart();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnGameStart msg = new MSG_OnGameStart();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // The bool canShowCard comes before timeCount on the wire, and Unpack reads them
                // in that order; swapping the two writes would misread both fields.
                stm.WriteBool(this.canShowCard);
                stm.WriteInt32(this.timeCount, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.canShowCard = stm.ReadBool();
                    // If the body holds only the flag, timeCount stays 0.
                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public bool canShowCard;
            public int timeCount;
#endregion
        }
        public partial class MSG_OnLandholderShowCard : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2632909455;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnLandholderShowCard"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnLandholderShowCard msg = new MSG_OnLandholderShowCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnLandholderShowCard msg = new MSG_OnLandholderShowCard();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stm = new InputStream();

                // landholderCardIDs is sent as one inline card list through CARDIDLIST_PACKER.
                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.landholderCardIDs), false, false);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.landholderCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            /// <summary>
            /// Starts empty, so an empty body yields an empty list rather than null.
            /// </summary>
            public PokerTypes.Common.CardIdList landholderCardIDs = new PokerTypes.Common.CardIdList();
#endregion
        }
        public partial class MSG_OnStartGamePlay : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2537721342;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnStartGamePlay"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnStartGamePlay msg = new MSG_OnStartGamePlay();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnStartGamePlay msg = new MSG_OnStartGamePlay();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                // No payload, so the body is an empty array.
                return new byte[0];
            }
            public bool Unpack(IPackage pkg)
            {
                // With no fields to read, success depends only on the ID. The body is never
                // touched, so unlike the other classes no IBasePackage cast is needed here.
                return pkg.MessageID == this.ID;
            }
            #endregion

            #region Class Members
#endregion
        }
        public partial class MSG_OnPlayerTurn : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2001011433;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnPlayerTurn"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnPlayerTurn msg = new MSG_OnPlayerTurn();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnPlayerTurn msg = new MSG_OnPlayerTurn();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Layout is bool, Int32, Int32, bool: isRoundStart, seatID, timeCount,
                // canHandoutBomb.
                stm.WriteBool(this.isRoundStart);
                stm.WriteInt32(this.seatID, isTextType);
                stm.WriteInt32(this.timeCount, isTextType);
                stm.WriteBool(this.canHandoutBomb);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.isRoundStart = stm.ReadBool();
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    // canHandoutBomb is read last, so a body that stops before it still unpacks,
                    // with the flag false.
                    if (!stm.EOB)
                        this.canHandoutBomb = stm.ReadBool();
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public bool isRoundStart;
            public int seatID;
            public int timeCount;
            public bool canHandoutBomb;
#endregion
        }
        public partial class MSG_OnPlayerHandOut : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 3783277420;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnPlayerHandOut"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnPlayerHandOut msg = new MSG_OnPlayerHandOut();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnPlayerHandOut msg = new MSG_OnPlayerHandOut();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Two card lists are written back to back with no length prefixes. The reader
                // therefore relies on CARDIDLIST_PACKER to consume exactly the first list before
                // the second begins; two bools and the seat follow.
                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.handOutCardIDs), false, false);
                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.remainedCardIDs), false, false);
                stm.WriteBool(this.isReportCards);
                stm.WriteBool(this.isBomb);
                stm.WriteInt32(this.seatID, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // If the body ends after the first list, remainedCardIDs keeps the empty list
                    // from its initializer and both flags stay false.
                    if (!stm.EOB)
                        this.handOutCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
                    if (!stm.EOB)
                        this.remainedCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
                    // isReportCards and isBomb are raw bools, read after both lists and before
                    // seatID.
                    if (!stm.EOB)
                        this.isReportCards = stm.ReadBool();
                    if (!stm.EOB)
                        this.isBomb = stm.ReadBool();
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public PokerTypes.Common.CardIdList handOutCardIDs = new PokerTypes.Common.CardIdList();
            public PokerTypes.Common.CardIdList remainedCardIDs = new PokerTypes.Common.CardIdList();
            public bool isReportCards;
            public bool isBomb;
            public int seatID;
#endregion
        }
        public partial class MSG_OnPlayerHandOutBanned : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 1885029018;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnPlayerHandOutBanned"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnPlayerHandOutBanned msg = new MSG_OnPlayerHandOutBanned();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnPlayerHandOutBanned msg = new MSG_OnPlayerHandOutBanned();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Same shape as MSG_OnPlayerHandOut, except the second list is replaced by an
                // Int32 remainedCardCount, so only the number of remaining cards is carried.
                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.handOutCardIDs), false, false);
                stm.WriteInt32(this.remainedCardCount, isTextType);
                stm.WriteBool(this.isReportCards);
                stm.WriteBool(this.isBomb);
                stm.WriteInt32(this.seatID, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.handOutCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
                    // remainedCardCount is read as a plain Int32 with the WebSocket flag, not
                    // through the packer.
                    if (!stm.EOB)
                        this.remainedCardCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                    if (!stm.EOB)
                        this.isReportCards = stm.ReadBool();
                    if (!stm.EOB)
                        this.isBomb = stm.ReadBool();
                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public PokerTypes.Common.CardIdList handOutCardIDs = new PokerTypes.Common.CardIdList();
            public int remainedCardCount;
            public bool isReportCards;
            public bool isBomb;
            public int seatID;
#endregion
        }
        public partial class MSG_OnPlayerPass : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2568340362;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnPlayerPass"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnPlayerPass msg = new MSG_OnPlayerPass();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnPlayerPass msg = new MSG_OnPlayerPass();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Only the seat is sent.
                stm.WriteInt32(this.seatID, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.seatID = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int seatID;
#endregion
        }
        public partial class MSG_OnGameOver : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 2965436329;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnGameOver"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnGameOver msg = new MSG_OnGameOver();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnGameOver msg = new MSG_OnGameOver();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // The GameResult is written through GAMERESULT_PACKER. The second WriteStream flag
                // is set for every package type except Default, and the WebSocket flag is passed
                // third. Unpack matches this by reading an Int32 length first for every
                // non-Default package.
                stm.WriteStream(GAMERESULT_PACKER.Pack(pkgType, this.gameResult), !(pkgType == PackageType.Default), isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // The else below belongs to the inner if, so both branches sit under the EOB
                    // check. An empty body leaves gameResult as the initializer's new GameResult.
                    // For Default packages, the packer reads straight from the shared stream with
                    // no length, as with the card lists.
                    if (!stm.EOB)
                        if(pkg.Type != PackageType.Default)
                        {
                            // For example, a non-Default package whose result part has length 40
                            // starts with the Int32 40. The packer then receives
                            // stm.ReadStream(40) rather than the whole remaining body.
                            int __len = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                            this.gameResult = GAMERESULT_PACKER.Unpack(pkg.Type, stm.ReadStream((int)__len));
                        }
                        else this.gameResult = GAMERESULT_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            /// <summary>
            /// Initialised so handlers get a GameResult object even when the body is empty.
            /// </summary>
            public GameResult gameResult = new GameResult();
#endregion
        }
        public partial class MSG_OnDisplayGameResult : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 3330325045;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnDisplayGameResult"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnDisplayGameResult msg = new MSG_OnDisplayGameResult();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnDisplayGameResult msg = new MSG_OnDisplayGameResult();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                stm.WriteInt32(this.timeCount, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.timeCount = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public int timeCount;
#endregion
        }
        public partial class MSG_OnGameStatus : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 62526832;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnGameStatus"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnGameStatus msg = new MSG_OnGameStatus();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnGameStatus msg = new MSG_OnGameStatus();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // Uses both framing styles: gameStatus is length-prefixed for non-Default
                // packages, like gameResult, while playerStatuses follows inline with no prefix.
                stm.WriteStream(GAMESTATUS_PACKER.Pack(pkgType, this.gameStatus), !(pkgType == PackageType.Default), isTextType);
                stm.WriteStream(PLAYERSTATUSSEQUENCE_PACKER.Pack(pkgType, this.playerStatuses), false, false);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // As in MSG_OnGameOver, the else binds to the inner if, and the EOB check
                    // guards both branches.
                    if (!stm.EOB)
                        if(pkg.Type != PackageType.Default)
                        {
                            int __len = stm.ReadInt32(pkg.Type == PackageType.WebSocket);
                            this.gameStatus = GAMESTATUS_PACKER.Unpack(pkg.Type, stm.ReadStream((int)__len));
                        }
                        else this.gameStatus = GAMESTATUS_PACKER.Unpack(pkg.Type, stm);
                    // This read relies on the gameStatus step leaving the stream positioned right
                    // after the status part. If the body ends after gameStatus, the initializer's
                    // empty sequence remains.
                    if (!stm.EOB)
                        this.playerStatuses = PLAYERSTATUSSEQUENCE_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public GameStatus gameStatus = new GameStatus();
            /// <summary>
            /// Both fields start as new objects, so handlers never see null for either.
            /// </summary>
            public PlayerStatusSequence playerStatuses = new PlayerStatusSequence();
#endregion
        }
        public partial class MSG_OnUseCardCounterResult : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 3600458617;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnUseCardCounterResult"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnUseCardCounterResult msg = new MSG_OnUseCardCounterResult();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnUseCardCounterResult msg = new MSG_OnUseCardCounterResult();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                bool isTextType = (pkgType == PackageType.WebSocket);
                InputStream stm = new InputStream();

                // The bool result comes first and the error text second.
                stm.WriteBool(this.useCardCounterResult);
                // errmsg is the only string in these messages; like the integers, it takes the
                // WebSocket flag.
                stm.WriteString(this.errmsg, isTextType);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    if (!stm.EOB)
                        this.useCardCounterResult = stm.ReadBool();
                    // If the body ends after the bool, errmsg keeps its initial empty value.
                    if (!stm.EOB)
                        this.errmsg = stm.ReadString(pkg.Type == PackageType.WebSocket);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public bool useCardCounterResult;
            /// <summary>
            /// Initialised to string.Empty, so the field is non-null when the body ends before the
            /// string.
            /// </summary>
            public string errmsg = string.Empty;
#endregion
        }
        public partial class MSG_OnUpdateRemainCardCount : IMessage
        {
            #region Constant Class Fields
            public const uint MID = 3824340750;
            #endregion

            #region Interface Properties
            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_OnUpdateRemainCardCount"); } }
            public string Name { get { return MsgName; } }
            #endregion

            #region Class Static Methods
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                Response.MSG_OnUpdateRemainCardCount msg = new MSG_OnUpdateRemainCardCount();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                Response.MSG_OnUpdateRemainCardCount msg = new MSG_OnUpdateRemainCardCount();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }
            #endregion
  
            #region Interface Methods
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stm = new InputStream();

                // The field remainCardCount is a CardIdList and goes through CARDIDLIST_PACKER
                // with the same inline layout as the other card lists.
                stm.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.remainCardCount), false, false);

                return stm.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                bool rslt = false;

                if (pkg.MessageID == this.ID)
                {
                    OutputStream stm = new OutputStream(((IBasePackage)pkg).Body);

                    // An empty body keeps the empty list from the initializer.
                    if (!stm.EOB)
                        this.remainCardCount = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stm);
   
                    rslt = true;
                }
                return rslt;
            }
            #endregion

            #region Class Members
            public PokerTypes.Common.CardIdList remainCardCount = new PokerTypes.Common.CardIdList();
#endregion
        }
        #endregion

        #region Interfaces
        /// <summary>
        /// Receiver for unpacked messages, with one Invoke overload per message class: 28 in all,
        /// matching the dispatch cases. Each Call selects an overload by the message's static type,
        /// so an implementer must provide every overload, even for messages it ignores. Adding a
        /// message class means adding an overload here and in IHandler&lt;TState&gt;.
        /// </summary>
        public interface IHandler
        {
            void Invoke(IConnection conn, Response.MSG_OnGreeting msg);
            void Invoke(IConnection conn, Response.MSG_OnDealCard msg);
            void Invoke(IConnection conn, Response.MSG_OnDealCardBanned msg);
            void Invoke(IConnection conn, Response.MSG_OnSetMarkCard msg);
            void Invoke(IConnection conn, Response.MSG_OnStartCallMultiple msg);
            void Invoke(IConnection conn, Response.MSG_OnCallMultipleTurn msg);
            void Invoke(IConnection conn, Response.MSG_OnMultipleCalled msg);
            void Invoke(IConnection conn, Response.MSG_OnUpdateGameRate msg);
            void Invoke(IConnection conn, Response.MSG_ConfirmLandholder msg);
            void Invoke(IConnection conn, Response.MSG_OnShowBaseCard msg);
            void Invoke(IConnection conn, Response.MSG_OnDealBaseCard msg);
            void Invoke(IConnection conn, Response.MSG_OnDealBaseCardBanned msg);
            void Invoke(IConnection conn, Response.MSG_OnCanReport msg);
            void Invoke(IConnection conn, Response.MSG_OnLandholderReport msg);
            void Invoke(IConnection conn, Response.MSG_OnQueryContinueGame msg);
            void Invoke(IConnection conn, Response.MSG_OnQueryShowCard msg);
            void Invoke(IConnection conn, Response.MSG_OnGameStart msg);
            void Invoke(IConnection conn, Response.MSG_OnLandholderShowCard msg);
            void Invoke(IConnection conn, Response.MSG_OnStartGamePlay msg);
            void Invoke(IConnection conn, Response.MSG_OnPlayerTurn msg);
            void Invoke(IConnection conn, Response.MSG_OnPlayerHandOut msg);
            void Invoke(IConnection conn, Response.MSG_OnPlayerHandOutBanned msg);
            void Invoke(IConnection conn, Response.MSG_OnPlayerPass msg);
            void Invoke(IConnection conn, Response.MSG_OnGameOver msg);
            void Invoke(IConnection conn, Response.MSG_OnDisplayGameResult msg);
            void Invoke(IConnection conn, Response.MSG_OnGameStatus msg);
            void Invoke(IConnection conn, Response.MSG_OnUseCardCounterResult msg);
            void Invoke(IConnection conn, Response.MSG_OnUpdateRemainCardCount msg);
        }
        /// <summary>
        /// Same overloads with an extra state argument, used by the generic DispatchPackage and
        /// Call&lt;TState&gt;. TState is fixed per handler type, so one implementation handles one
        /// kind of state.
        /// </summary>
        public interface IHandler<TState>
        {
            void Invoke(IConnection conn, Response.MSG_OnGreeting msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnDealCard msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnDealCardBanned msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnSetMarkCard msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnStartCallMultiple msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnCallMultipleTurn msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnMultipleCalled msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnUpdateGameRate msg, TState state);
            void Invoke(IConnection conn, Response.MSG_ConfirmLandholder msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnShowBaseCard msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnDealBaseCard msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnDealBaseCardBanned msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnCanReport msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnLandholderReport msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnQueryContinueGame msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnQueryShowCard msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnGameStart msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnLandholderShowCard msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnStartGamePlay msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnPlayerTurn msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnPlayerHandOut msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnPlayerHandOutBanned msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnPlayerPass msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnGameOver msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnDisplayGameResult msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnGameStatus msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnUseCardCounterResult msg, TState state);
            void Invoke(IConnection conn, Response.MSG_OnUpdateRemainCardCount msg, TState state);
        }
        #endregion
    }
}
