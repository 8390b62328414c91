/*
 * Defines the data records a card-game client exchanges: per-player status, tribute hand-overs and
 * per-player results, plus a list type for each. Each record has a static packer class that writes
 * its fields to a Mirage stream in a fixed order and reads them back in that same order, so the
 * field order is the wire format. Nested card lists go through CARDIDLIST_PACKER, and each
 * sequence packer calls its element packer once per item. Request nests four client messages, and
 * IsKnownMsg recognizes their IDs. Every Unpack reads a field only while the stream has data left,
 * so short input leaves the remaining fields at their current values.
 */
#pragma warning disable 1591

namespace GameGuanDan.Client {
    using System;
    
    
    /// <summary>
    /// 牌局中的每个玩家的状态
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class PlayerStatus {
        
        /// <summary>
        /// 手牌
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PokerTypes.Common.CardIdList handCardIDs = new PokerTypes.Common.CardIdList();
        
        /// <summary>
        /// 玩家出的名次
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int finishIndex;
        
        /// <summary>
        /// 上一次出的牌
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PokerTypes.Common.CardIdList lastHandOutCardIDs = new PokerTypes.Common.CardIdList();
        
        /// <summary>
        /// 是否/不出
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isPass;
    }
    
    /// <summary>
    /// Converts a PlayerStatus to and from a stream. The order is hand cards, finishIndex, last
    /// played cards, then isPass, and Pack and Unpack must list the fields in the same order.
    /// </summary>
    public sealed class PLAYERSTATUS_PACKER {
        
        /// <summary>
        /// Returns the stream itself rather than a byte array, so a sequence packer can embed it
        /// with WriteStream.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, PlayerStatus v) {
            Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
            // The card list is embedded with both WriteStream flags false. That matches Unpack,
            // which reads the list straight from the shared stream without reading a length first.
            stream_.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, v.handCardIDs), false, false);
            // The flag passed to each Int32 write and read is true only for WebSocket. Both sides
            // must compute it from the same pkgType, or the integer will be encoded and decoded
            // differently.
            stream_.WriteInt32(v.finishIndex, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            stream_.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, v.lastHandOutCardIDs), false, false);
            // The bool goes last. Any field added after it must also be read after isPass in
            // Unpack.
            stream_.WriteBool(v.isPass);
            return stream_;
        }
        
        /// <summary>
        /// Starts from a new PlayerStatus whose lists are already empty, so any field the stream
        /// cannot supply keeps its initializer value.
        /// </summary>
        public static PlayerStatus Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream) {
            PlayerStatus v = new PlayerStatus();
            // Each read is skipped once the stream is at its end. If a body holds only the hand
            // cards, the result has finishIndex 0, an empty lastHandOutCardIDs and isPass false,
            // with no error raised.
            if ((stream.EOB == false)) {
                v.handCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkgType, stream);
            }
            if ((stream.EOB == false)) {
                v.finishIndex = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            if ((stream.EOB == false)) {
                v.lastHandOutCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkgType, stream);
            }
            if ((stream.EOB == false)) {
                v.isPass = stream.ReadBool();
            }
            return v;
        }
    }
    
    /// <summary>
    /// 进贡上供信息
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class JinTuiGongInfo {
        
        /// <summary>
        /// 进贡的起始位置
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int fromSeat;
        
        /// <summary>
        /// 进贡的上供位置
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int toSeat;
        
        /// <summary>
        /// 进贡的卡牌
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte cardID;
        
        /// <summary>
        /// 是否进贡
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isJinGong;
    }
    
    /// <summary>
    /// Converts a tribute record to and from a stream. The order is fromSeat and toSeat as Int32,
    /// then cardID as a single byte, then isJinGong as a bool.
    /// </summary>
    public sealed class JINTUIGONGINFO_PACKER {
        
        /// <summary>
        /// Both seat integers use the WebSocket-dependent Int32 encoding, so the reader must be
        /// given the same pkgType.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, JinTuiGongInfo v) {
            Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
            stream_.WriteInt32(v.fromSeat, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            stream_.WriteInt32(v.toSeat, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            // cardID is written as one raw byte with no package-type flag, so its encoding does
            // not vary between transports.
            stream_.WriteByte(v.cardID);
            stream_.WriteBool(v.isJinGong);
            return stream_;
        }
        
        /// <summary>
        /// Reads fields in the order Pack wrote them, stopping at the end of the stream. A
        /// truncated record keeps 0 seats, card 0 and false for whatever is missing.
        /// </summary>
        public static JinTuiGongInfo Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream) {
            JinTuiGongInfo v = new JinTuiGongInfo();
            if ((stream.EOB == false)) {
                v.fromSeat = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            if ((stream.EOB == false)) {
                v.toSeat = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            if ((stream.EOB == false)) {
                v.cardID = stream.ReadByte();
            }
            if ((stream.EOB == false)) {
                v.isJinGong = stream.ReadBool();
            }
            return v;
        }
    }
    
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class PlayerResult {
        
        /// <summary>
        /// 座位号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Seat;
        
        /// <summary>
        /// 积分
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Score;
        
        /// <summary>
        /// 起始抓牌
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PokerTypes.Common.CardIdList DealedCards = new PokerTypes.Common.CardIdList();
        
        /// <summary>
        /// 剩余的牌
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PokerTypes.Common.CardIdList RemainedCards = new PokerTypes.Common.CardIdList();
        
        /// <summary>
        /// 本局的出牌名次
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int finishIndex;
    }
    
    /// <summary>
    /// Converts a PlayerResult to and from a stream. The order is Seat, Score, dealt cards,
    /// remaining cards, then finishIndex.
    /// </summary>
    public sealed class PLAYERRESULT_PACKER {
        
        /// <summary>
        /// Two Int32 fields come before the two card lists, and finishIndex comes after them, so
        /// Unpack must reach finishIndex only after reading both lists in full.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, PlayerResult v) {
            Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
            stream_.WriteInt32(v.Seat, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            stream_.WriteInt32(v.Score, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            // Both card lists are embedded without a length in front. Each list's Unpack therefore
            // has to consume exactly its own bytes, or finishIndex will be read from the wrong
            // place.
            stream_.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, v.DealedCards), false, false);
            stream_.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, v.RemainedCards), false, false);
            stream_.WriteInt32(v.finishIndex, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            return stream_;
        }
        
        /// <summary>
        /// Each guarded read leaves its default when the stream is exhausted. For example, a stream
        /// holding only Seat and Score returns empty card lists and finishIndex 0.
        /// </summary>
        public static PlayerResult Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream) {
            PlayerResult v = new PlayerResult();
            if ((stream.EOB == false)) {
                v.Seat = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            if ((stream.EOB == false)) {
                v.Score = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            if ((stream.EOB == false)) {
                v.DealedCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkgType, stream);
            }
            if ((stream.EOB == false)) {
                v.RemainedCards = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkgType, stream);
            }
            if ((stream.EOB == false)) {
                v.finishIndex = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            return v;
        }
    }
    
    /// <summary>
    /// 玩家状态列表
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class PlayerStatusSequence : System.Collections.Generic.List<PlayerStatus> {
        
        /// <summary>
        /// The first three constructors forward to List&lt;PlayerStatus&gt; and add no behavior of
        /// their own.
        /// </summary>
        public PlayerStatusSequence() : 
                base() {
        }
        
        public PlayerStatusSequence(int capacity) : 
                base(capacity) {
        }
        
        public PlayerStatusSequence(System.Collections.Generic.IEnumerable<PlayerStatus> collection) : 
                base(collection) {
        }
        
        /// <summary>
        /// Adds the same initVal reference count times, so every slot points to one shared
        /// PlayerStatus object and changing one entry changes them all. A null initVal fills the
        /// list with nulls.
        /// </summary>
        public PlayerStatusSequence(int count, PlayerStatus initVal) : 
                base(count) {
            for (int index = 0; (index < count); index = (index + 1)) {
                this.Add(initVal);
            }
        }
    }
    
    /// <summary>
    /// Writes a PlayerStatus list as an Int32 element count followed by each element packed through
    /// PLAYERSTATUS_PACKER.
    /// </summary>
    public sealed class PLAYERSTATUSSEQUENCE_PACKER {
        
        /// <summary>
        /// The count is written even when the list is empty. An empty list therefore packs to just
        /// a count of 0, and Unpack then returns an empty sequence.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, PlayerStatusSequence v) {
            Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
            if ((v.Count >= 0)) {
                stream_.WriteInt32(v.Count, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                foreach (PlayerStatus item in v) {
                    // Whether a length goes in front of each element follows pkgType != Default,
                    // and this has to match the length read in Unpack. A mismatch would misalign
                    // every element after the first.
                    stream_.WriteStream(PLAYERSTATUS_PACKER.Pack(pkgType, item), (pkgType != Mirage.Common.Packages.PackageType.Default), (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                }
            }
            return stream_;
        }
        
        public static PlayerStatusSequence Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream) {
            // Reads the count first, using the same WebSocket-dependent encoding that Pack used.
            int Count_ = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            PlayerStatusSequence v = new PlayerStatusSequence();
            // The loop stops at the declared count or at the end of the stream, whichever comes
            // first. A truncated stream yields fewer elements instead of an error, and a count of
            // 0 or less yields an empty list.
            for (int index = 0; ((index < Count_) && (stream.EOB == false)); index = (index + 1)) {
                // The framing depends on the package type. For every type except Default, each
                // element goes after its own Int32 byte length, and the element is unpacked from a
                // sub-stream of exactly that length. With Default, the elements run back to back
                // in the shared stream, so each element's Unpack has to consume exactly what its
                // Pack wrote.
                if ((pkgType != Mirage.Common.Packages.PackageType.Default)) {
                    // This length is the size of the next element's bytes. Reading the element
                    // through a sub-stream of exactly that size keeps the outer stream aligned for
                    // the next element, even if the element's Unpack stops early.
                    int netStreamLength = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                    v.Add(PLAYERSTATUS_PACKER.Unpack(pkgType, stream.ReadStream(netStreamLength)));
                }
                else {
                    // With Default framing, the element is read directly from the shared stream,
                    // so the next element starts wherever this one's reads finished.
                    v.Add(PLAYERSTATUS_PACKER.Unpack(pkgType, stream));
                }
            }
            return v;
        }
    }
    
    /// <summary>
    /// 进贡上供信息列表
    /// </summary>
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class JinTuiGongInfoSequence : System.Collections.Generic.List<JinTuiGongInfo> {
        
        public JinTuiGongInfoSequence() : 
                base() {
        }
        
        public JinTuiGongInfoSequence(int capacity) : 
                base(capacity) {
        }
        
        public JinTuiGongInfoSequence(System.Collections.Generic.IEnumerable<JinTuiGongInfo> collection) : 
                base(collection) {
        }
        
        /// <summary>
        /// Like the other fill constructors, this stores one shared JinTuiGongInfo reference in
        /// every one of the count slots.
        /// </summary>
        public JinTuiGongInfoSequence(int count, JinTuiGongInfo initVal) : 
                base(count) {
            for (int index = 0; (index < count); index = (index + 1)) {
                this.Add(initVal);
            }
        }
    }
    
    /// <summary>
    /// Writes a tribute list as an Int32 count followed by each record, using the same framing
    /// rules as the other sequence packers.
    /// </summary>
    public sealed class JINTUIGONGINFOSEQUENCE_PACKER {
        
        /// <summary>
        /// Each element is framed with a length in front for every package type except Default,
        /// which the matching Unpack relies on.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, JinTuiGongInfoSequence v) {
            Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
            if ((v.Count >= 0)) {
                stream_.WriteInt32(v.Count, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                foreach (JinTuiGongInfo item in v) {
                    stream_.WriteStream(JINTUIGONGINFO_PACKER.Pack(pkgType, item), (pkgType != Mirage.Common.Packages.PackageType.Default), (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                }
            }
            return stream_;
        }
        
        /// <summary>
        /// Sequences of tribute records are framed the same way as the player status list. The
        /// count comes first, then each element, with a length prefix unless the type is Default.
        /// </summary>
        public static JinTuiGongInfoSequence Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream) {
            int Count_ = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            JinTuiGongInfoSequence v = new JinTuiGongInfoSequence();
            // Stops after Count_ elements or at the end of the stream, so a short stream returns
            // only the records that were present.
            for (int index = 0; ((index < Count_) && (stream.EOB == false)); index = (index + 1)) {
                if ((pkgType != Mirage.Common.Packages.PackageType.Default)) {
                    int netStreamLength = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                    // Takes a sub-stream of the length just read, so a record's bytes cannot be
                    // read into the next record.
                    v.Add(JINTUIGONGINFO_PACKER.Unpack(pkgType, stream.ReadStream(netStreamLength)));
                }
                else {
                    v.Add(JINTUIGONGINFO_PACKER.Unpack(pkgType, stream));
                }
            }
            return v;
        }
    }
    
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class ResultList : System.Collections.Generic.List<PlayerResult> {
        
        public ResultList() : 
                base() {
        }
        
        public ResultList(int capacity) : 
                base(capacity) {
        }
        
        public ResultList(System.Collections.Generic.IEnumerable<PlayerResult> collection) : 
                base(collection) {
        }
        
        /// <summary>
        /// Fills count slots with the same PlayerResult reference.
        /// </summary>
        public ResultList(int count, PlayerResult initVal) : 
                base(count) {
            for (int index = 0; (index < count); index = (index + 1)) {
                this.Add(initVal);
            }
        }
    }
    
    /// <summary>
    /// Writes a result list as an Int32 count and then each PlayerResult, framed per element by
    /// package type.
    /// </summary>
    public sealed class RESULTLIST_PACKER {
        
        /// <summary>
        /// For any type except Default, each element's packed bytes go after a length. Because a
        /// PlayerResult contains unprefixed card lists, that outer length is what keeps elements
        /// apart.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, ResultList v) {
            Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
            if ((v.Count >= 0)) {
                stream_.WriteInt32(v.Count, (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                foreach (PlayerResult item in v) {
                    stream_.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, item), (pkgType != Mirage.Common.Packages.PackageType.Default), (pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                }
            }
            return stream_;
        }
        
        /// <summary>
        /// Reads a count and then up to that many PlayerResult records, reading a length before
        /// each one unless the type is Default.
        /// </summary>
        public static ResultList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream) {
            int Count_ = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            ResultList v = new ResultList();
            // Ends early at the end of the stream. For example, a count of 4 with data for only 2
            // results returns a list of 2.
            for (int index = 0; ((index < Count_) && (stream.EOB == false)); index = (index + 1)) {
                if ((pkgType != Mirage.Common.Packages.PackageType.Default)) {
                    int netStreamLength = stream.ReadInt32((pkgType == Mirage.Common.Packages.PackageType.WebSocket));
                    v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(netStreamLength)));
                }
                else {
                    v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
                }
            }
            return v;
        }
    }

    public partial class Request
    {
        /// <summary>
        /// check whether a known command
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static System.Boolean IsKnownMsg(uint msg)
        {
            // Matches msg against the MID constants of the four nested request messages.
            switch(msg)
            {
                case MSG_HandOut.MID:
                    return true;
                case MSG_Pass.MID:
                    return true;
                case MSG_JinGong.MID:
                    return true;
                case MSG_TuiGong.MID:
                    return true;
            }
            // Any other ID, including 0, is reported as unknown.
            return false;;
        }
    }
    
    public partial class Request {
        
        /// <summary>
        /// 客户端有牌送出
        /// </summary>
        public partial class MSG_HandOut : Mirage.Common.Interfaces.IMessage {
            
            /// <summary>
            /// Fixed message ID. Unpack compares the incoming package's MessageID with it, and
            /// IsKnownMsg lists it.
            /// </summary>
            public const System.UInt32 MID = 2541612607;
            
            public System.UInt32 ID {
                get {
                    return MID;
                }
            }
            
            /// <summary>
            /// string.Intern returns the pooled instance, so every call yields the same string
            /// reference.
            /// </summary>
            public static string MsgName {
                get {
                    return string.Intern("MSG_HandOut");
                }
            }
            
            public string Name {
                get {
                    return MsgName;
                }
            }
            
            /// <summary>
            /// 本局的牌
            /// </summary>
            public PokerTypes.Common.CardIdList handOutCardIDs = new PokerTypes.Common.CardIdList();
            
            /// <summary>
            /// 是否超时
            /// </summary>
            public System.Boolean timeOut;
            
            /// <summary>
            /// The body is the hand-out card list followed by the timeOut flag. The card list is
            /// written without a length, and the result is taken from the stream with CloneBuffer.
            /// </summary>
            public System.Byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
                Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
                stream_.WriteStream(PokerTypes.Common.CARDIDLIST_PACKER.Pack(pkgType, this.handOutCardIDs), false, false);
                stream_.WriteBool(this.timeOut);
                return stream_.CloneBuffer();
            }
            
            /// <summary>
            /// Fills this instance from a package only when the package carries this message's ID,
            /// and returns false otherwise.
            /// </summary>
            public System.Boolean Unpack(Mirage.Common.Packages.IPackage pkg) {
                // On an ID mismatch nothing is read and the fields are left unchanged.
                if ((pkg.MessageID == this.ID)) {
                    Mirage.Common.Streams.OutputStream stream_ = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    // Uses pkg.Type rather than a caller-supplied type, so the card list is
                    // decoded with the same package type the package carries.
                    if ((stream_.EOB == false)) {
                        this.handOutCardIDs = PokerTypes.Common.CARDIDLIST_PACKER.Unpack(pkg.Type, stream_);
                    }
                    if ((stream_.EOB == false)) {
                        this.timeOut = stream_.ReadBool();
                    }
                    // Returns true once the ID matches, even if the body ran out early. Fields
                    // that were not read keep the values this instance already held.
                    return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// 客户端不出
        /// </summary>
        public partial class MSG_Pass : Mirage.Common.Interfaces.IMessage {
            
            /// <summary>
            /// ID constant that Unpack checks and IsKnownMsg lists for this message.
            /// </summary>
            public const System.UInt32 MID = 3244639487;
            
            public System.UInt32 ID {
                get {
                    return MID;
                }
            }
            
            public static string MsgName {
                get {
                    return string.Intern("MSG_Pass");
                }
            }
            
            public string Name {
                get {
                    return MsgName;
                }
            }
            
            /// <summary>
            /// 是否超时
            /// </summary>
            public System.Boolean timeOut;
            
            /// <summary>
            /// pkgType is not used: the body is a single bool, written the same way for every
            /// package type.
            /// </summary>
            public System.Byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
                Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
                stream_.WriteBool(this.timeOut);
                return stream_.CloneBuffer();
            }
            
            /// <summary>
            /// Reads timeOut only when the package ID matches and the body is not empty. Otherwise
            /// timeOut keeps its previous value.
            /// </summary>
            public System.Boolean Unpack(Mirage.Common.Packages.IPackage pkg) {
                if ((pkg.MessageID == this.ID)) {
                    Mirage.Common.Streams.OutputStream stream_ = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    if ((stream_.EOB == false)) {
                        this.timeOut = stream_.ReadBool();
                    }
                    // A matching ID with an empty body still counts as a successful unpack.
                    return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// 客户端进贡
        /// </summary>
        public partial class MSG_JinGong : Mirage.Common.Interfaces.IMessage {
            
            /// <summary>
            /// ID constant this message compares against incoming packages in Unpack.
            /// </summary>
            public const System.UInt32 MID = 1274261775;
            
            public System.UInt32 ID {
                get {
                    return MID;
                }
            }
            
            public static string MsgName {
                get {
                    return string.Intern("MSG_JinGong");
                }
            }
            
            public string Name {
                get {
                    return MsgName;
                }
            }
            
            /// <summary>
            /// 用户上交的牌
            /// </summary>
            public System.Byte cardID;
            
            /// <summary>
            /// The body is exactly one raw byte, the card ID, with no package-type-dependent
            /// encoding.
            /// </summary>
            public System.Byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
                Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
                stream_.WriteByte(this.cardID);
                return stream_.CloneBuffer();
            }
            
            /// <summary>
            /// Copies the single card byte when the ID matches. An empty body leaves cardID as it
            /// was but still returns true.
            /// </summary>
            public System.Boolean Unpack(Mirage.Common.Packages.IPackage pkg) {
                if ((pkg.MessageID == this.ID)) {
                    Mirage.Common.Streams.OutputStream stream_ = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    if ((stream_.EOB == false)) {
                        this.cardID = stream_.ReadByte();
                    }
                    return true;
                }
                return false;
            }
        }
        
        /// <summary>
        /// 客户端回贡
        /// </summary>
        public partial class MSG_TuiGong : Mirage.Common.Interfaces.IMessage {
            
            /// <summary>
            /// ID constant for this message, checked in Unpack and listed in IsKnownMsg.
            /// </summary>
            public const System.UInt32 MID = 3123071084;
            
            public System.UInt32 ID {
                get {
                    return MID;
                }
            }
            
            public static string MsgName {
                get {
                    return string.Intern("MSG_TuiGong");
                }
            }
            
            public string Name {
                get {
                    return MsgName;
                }
            }
            
            /// <summary>
            /// 用户回贡的牌
            /// </summary>
            public System.Byte cardID;
            
            /// <summary>
            /// Same one-byte body layout as MSG_JinGong, so only the message ID tells the two apart
            /// on the wire.
            /// </summary>
            public System.Byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
                Mirage.Common.Streams.InputStream stream_ = new Mirage.Common.Streams.InputStream();
                stream_.WriteByte(this.cardID);
                return stream_.CloneBuffer();
            }
            
            /// <summary>
            /// Returns false without reading when the package belongs to another message, so a
            /// caller can offer one package to several message types in turn.
            /// </summary>
            public System.Boolean Unpack(Mirage.Common.Packages.IPackage pkg) {
                if ((pkg.MessageID == this.ID)) {
                    Mirage.Common.Streams.OutputStream stream_ = new Mirage.Common.Streams.OutputStream(pkg.Body);
                    if ((stream_.EOB == false)) {
                        this.cardID = stream_.ReadByte();
                    }
                    return true;
                }
                return false;
            }
        }
    }
}
#pragma warning restore 1591
