/*
 * Defines the client-side data records and list types exchanged with the server, each with a
 * static packer that turns a value into a byte stream and back. Pack writes fields in a fixed
 * order into a fresh InputStream, and Unpack reads them back in the same order from a shared
 * OutputStream, so changing the field order on one side alone breaks the other. Records nest by
 * having one packer call another: DealCardInfo calls the CardArray packer, which calls the
 * GameCard packer for each card. Each list packer writes an Int32 count and then the elements. For
 * any package type other than Default, each record element is written with a size before it so
 * Unpack can read it as its own sub-stream.
 */
using System;
using System.Collections.Generic;
using Mirage;

namespace GameTexasHoldem.Client
{
    #region DealCardInfo
    
    /// <summary>
    /// Record pairing a seat Int32 with a CardArray; seat starts at 0 and cards as an empty
    /// CardArray, and Unpack leaves these defaults for any field the stream runs out before.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class DealCardInfo
    {
        /// <summary>
        /// DataMember marks the fields for DataContract serialization, which is separate from the
        /// byte layout written by DEALCARDINFO_PACKER.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public Int32 seat = new Int32();
        [System.Runtime.Serialization.DataMember()]
        public CardArray cards = new CardArray();
    }

    /// <summary>
    /// DealCardInfo的序列化和反序列化类
    /// </summary>
    public sealed class DEALCARDINFO_PACKER
    {
        /// <summary>
        /// Writes seat, then the card array; the WebSocket flag given to WriteInt32 is derived from
        /// pkgType the same way in Unpack, so both sides read the value with the same setting.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.DealCardInfo v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            _stream.WriteInt32((Int32)v.seat, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            // The nested array stream is appended with no size in front, so its count and cards
            // follow seat directly in the buffer that Unpack reads in sequence.
            _stream.WriteStream(CARDARRAY_PACKER.Pack(pkgType, v.cards));
            return _stream;
        }
        
        /// <summary>
        /// Reads the fields in Pack's order from the caller's stream and advances it; each read is
        /// guarded by EOB, so a stream holding only seat 3 gives seat 3 and an empty cards list.
        /// </summary>
        public static GameTexasHoldem.Client.DealCardInfo Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            GameTexasHoldem.Client.DealCardInfo _ret = new GameTexasHoldem.Client.DealCardInfo();
            if(!stream.EOB)
            {
                _ret.seat = (Int32)stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            }
            if(!stream.EOB)
            {
                // Passes the same stream on, so the array packer reads its count and cards
                // starting where seat ended.
                _ret.cards = CARDARRAY_PACKER.Unpack(pkgType, stream);
            }
            return _ret;
        }
        
    } //DEALCARDINFO_PACKER

    #endregion DealCardInfo
    
    #region PatchInfo

    /// <summary>
    /// Record with two Int32 values, a card array, a CardType and a flag; cardType starts as
    /// CardType.Undefined and isWinner as false.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class PatchInfo
    {
        [System.Runtime.Serialization.DataMember()]
        public Int32 index = new Int32();
        [System.Runtime.Serialization.DataMember()]
        public Int32 Point = new Int32();
        [System.Runtime.Serialization.DataMember()]
        public CardArray MaxCardArray = new CardArray();
        [System.Runtime.Serialization.DataMember()]
        public CardType cardType = CardType.Undefined;
        [System.Runtime.Serialization.DataMember()]
        public Boolean isWinner = new Boolean();
    }

    /// <summary>
    /// PatchInfo的序列化和反序列化类
    /// </summary>
    public sealed class PATCHINFO_PACKER
    {
        /// <summary>
        /// The wire order is index, Point, MaxCardArray, cardType, isWinner. A field appended at
        /// the end reads as its default from a stream that ends before it, while a field inserted
        /// in the middle shifts every later read in Unpack.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PatchInfo v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            _stream.WriteInt32((Int32)v.index, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            _stream.WriteInt32((Int32)v.Point, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            _stream.WriteStream(CARDARRAY_PACKER.Pack(pkgType, v.MaxCardArray));
            // cardType is packed by CARDTYPE_PACKER and appended inline, like the card array
            // before it.
            _stream.WriteStream(CARDTYPE_PACKER.Pack(pkgType, v.cardType));
            // WriteBool takes no WebSocket flag, unlike the Int32 writes, and the matching
            // ReadBool in Unpack takes none either.
            _stream.WriteBool((Boolean)v.isWinner);
            return _stream;
        }
        
        /// <summary>
        /// Mirrors Pack field by field. Once EOB is reached, every later field keeps its
        /// initializer value, such as Undefined for cardType and false for isWinner.
        /// </summary>
        public static GameTexasHoldem.Client.PatchInfo Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            GameTexasHoldem.Client.PatchInfo _ret = new GameTexasHoldem.Client.PatchInfo();
            if(!stream.EOB)
            {
                _ret.index = (Int32)stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            }
            if(!stream.EOB)
            {
                _ret.Point = (Int32)stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            }
            if(!stream.EOB)
            {
                _ret.MaxCardArray = CARDARRAY_PACKER.Unpack(pkgType, stream);
            }
            if(!stream.EOB)
            {
                _ret.cardType = CARDTYPE_PACKER.Unpack(pkgType, stream);
            }
            if(!stream.EOB)
            {
                _ret.isWinner = (Boolean)stream.ReadBool();
            }
            return _ret;
        }
        
    } //PATCHINFO_PACKER

    #endregion PatchInfo
    
    #region CardArray

    /// <summary>
    /// List of GameCard with the four List-style constructors; CARDARRAY_PACKER packs it as a count
    /// followed by the elements.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class CardArray : List<GameTexasHoldem.Client.GameCard>
    {
        public CardArray() : base() { }
        public CardArray(int capacity) : base(capacity) { }
        public CardArray(IEnumerable<GameTexasHoldem.Client.GameCard> collection) : base(collection) { }
        /// <summary>
        /// Reserves capacity for count items, then adds initVal count times, so CardArray(3, c)
        /// holds c three times; a negative count makes the base List constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public CardArray(int count, GameTexasHoldem.Client.GameCard initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// CardArray的序列化和反序列化类
    /// </summary>
    public sealed class CARDARRAY_PACKER
    {
        /// <summary>
        /// Writes the Int32 count first, then each card; an empty list still writes count 0, so
        /// Unpack always finds a count to read.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.CardArray v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.GameCard _e in v)
                {
                    // The second argument is true for every package type except Default, and the
                    // third only for WebSocket; in the non-Default case each card goes out as a
                    // size followed by its bytes, which Unpack reads back as subStreamSize.
                    _stream.WriteStream(GAMECARD_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// Reads the count, then up to that many cards, stopping early if the stream ends; a count
        /// of 0 or below returns an empty list.
        /// </summary>
        public static GameTexasHoldem.Client.CardArray Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.CardArray _ret = new GameTexasHoldem.Client.CardArray();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    // Example: three cards in a WebSocket package arrive as count 3, then three pairs
                    // of size and card bytes.
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    // Each card is unpacked from its own sub-stream of subStreamSize bytes, so the
                    // card packer's reads stay within that card's bytes.
                    _ret.Add(GAMECARD_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    // Default packages carry no per-element size, so the card packer reads
                    // straight from the shared stream and must consume exactly one card's fields.
                    _ret.Add(GAMECARD_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //CARDARRAY_PACKER

    #endregion CardArray
    
    #region PlayerInfoArray

    /// <summary>
    /// Same list shape as CardArray, holding PlayerInfo records packed by PLAYERINFO_PACKER.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class PlayerInfoArray : List<GameTexasHoldem.Client.PlayerInfo>
    {
        public PlayerInfoArray() : base() { }
        public PlayerInfoArray(int capacity) : base(capacity) { }
        public PlayerInfoArray(IEnumerable<GameTexasHoldem.Client.PlayerInfo> collection) : base(collection) { }
        public PlayerInfoArray(int count, GameTexasHoldem.Client.PlayerInfo initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// PlayerInfoArray的序列化和反序列化类
    /// </summary>
    public sealed class PLAYERINFOARRAY_PACKER
    {
        /// <summary>
        /// Same layout as CARDARRAY_PACKER: the count, then each PlayerInfo, with a size before
        /// each one in non-Default packages.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PlayerInfoArray v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.PlayerInfo _e in v)
                {
                    _stream.WriteStream(PLAYERINFO_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// Reverses Pack; the loop stops at EOB, so a truncated stream returns only the players
        /// read so far.
        /// </summary>
        public static GameTexasHoldem.Client.PlayerInfoArray Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.PlayerInfoArray _ret = new GameTexasHoldem.Client.PlayerInfoArray();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    // This size is present only in non-Default packages and pairs with the
                    // size-prefixed WriteStream in Pack.
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    _ret.Add(PLAYERINFO_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    _ret.Add(PLAYERINFO_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //PLAYERINFOARRAY_PACKER

    #endregion PlayerInfoArray
    
    #region PlayerRoundAddList

    /// <summary>
    /// List of PlayerRoundAdd records, packed element by element with PLAYERROUNDADD_PACKER.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class PlayerRoundAddList : List<GameTexasHoldem.Client.PlayerRoundAdd>
    {
        public PlayerRoundAddList() : base() { }
        public PlayerRoundAddList(int capacity) : base(capacity) { }
        public PlayerRoundAddList(IEnumerable<GameTexasHoldem.Client.PlayerRoundAdd> collection) : base(collection) { }
        public PlayerRoundAddList(int count, GameTexasHoldem.Client.PlayerRoundAdd initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// PlayerRoundAddList的序列化和反序列化类
    /// </summary>
    public sealed class PLAYERROUNDADDLIST_PACKER
    {
        /// <summary>
        /// Writes the count, then the elements; for an empty list only the count 0 is written.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PlayerRoundAddList v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.PlayerRoundAdd _e in v)
                {
                    _stream.WriteStream(PLAYERROUNDADD_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// The loop ends at count or at EOB, whichever comes first; for example, count 5 with the
        /// stream ending right after the second element yields two elements.
        /// </summary>
        public static GameTexasHoldem.Client.PlayerRoundAddList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.PlayerRoundAddList _ret = new GameTexasHoldem.Client.PlayerRoundAddList();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    _ret.Add(PLAYERROUNDADD_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    _ret.Add(PLAYERROUNDADD_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //PLAYERROUNDADDLIST_PACKER

    #endregion PlayerRoundAddList
    
    #region PlayerSidePotInfoList

    /// <summary>
    /// List of PlayerSidePotInfo entries; NewSidePotInfo holds one of these as its patchList.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class PlayerSidePotInfoList : List<GameTexasHoldem.Client.PlayerSidePotInfo>
    {
        public PlayerSidePotInfoList() : base() { }
        public PlayerSidePotInfoList(int capacity) : base(capacity) { }
        public PlayerSidePotInfoList(IEnumerable<GameTexasHoldem.Client.PlayerSidePotInfo> collection) : base(collection) { }
        public PlayerSidePotInfoList(int count, GameTexasHoldem.Client.PlayerSidePotInfo initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// PlayerSidePotInfoList的序列化和反序列化类
    /// </summary>
    public sealed class PLAYERSIDEPOTINFOLIST_PACKER
    {
        /// <summary>
        /// Elements come from PLAYERSIDEPOTINFO_PACKER, which writes two Int32 values for each
        /// entry.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PlayerSidePotInfoList v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.PlayerSidePotInfo _e in v)
                {
                    _stream.WriteStream(PLAYERSIDEPOTINFO_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// For Default packages each entry is read directly from the shared stream, with two Int32
        /// reads per entry.
        /// </summary>
        public static GameTexasHoldem.Client.PlayerSidePotInfoList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.PlayerSidePotInfoList _ret = new GameTexasHoldem.Client.PlayerSidePotInfoList();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    _ret.Add(PLAYERSIDEPOTINFO_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    _ret.Add(PLAYERSIDEPOTINFO_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //PLAYERSIDEPOTINFOLIST_PACKER

    #endregion PlayerSidePotInfoList
    
    #region NewSidePotInfoList

    /// <summary>
    /// List of NewSidePotInfo, each of which holds its own PlayerSidePotInfoList, so the packed
    /// form nests count-prefixed lists two levels deep.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class NewSidePotInfoList : List<GameTexasHoldem.Client.NewSidePotInfo>
    {
        public NewSidePotInfoList() : base() { }
        public NewSidePotInfoList(int capacity) : base(capacity) { }
        public NewSidePotInfoList(IEnumerable<GameTexasHoldem.Client.NewSidePotInfo> collection) : base(collection) { }
        public NewSidePotInfoList(int count, GameTexasHoldem.Client.NewSidePotInfo initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// NewSidePotInfoList的序列化和反序列化类
    /// </summary>
    public sealed class NEWSIDEPOTINFOLIST_PACKER
    {
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.NewSidePotInfoList v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.NewSidePotInfo _e in v)
                {
                    _stream.WriteStream(NEWSIDEPOTINFO_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// In non-Default packages each pot's inner patchList is read from that pot's sub-stream,
        /// so its count and entries stay within the pot's bytes.
        /// </summary>
        public static GameTexasHoldem.Client.NewSidePotInfoList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.NewSidePotInfoList _ret = new GameTexasHoldem.Client.NewSidePotInfoList();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    _ret.Add(NEWSIDEPOTINFO_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    _ret.Add(NEWSIDEPOTINFO_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //NEWSIDEPOTINFOLIST_PACKER

    #endregion NewSidePotInfoList
    
    #region DealCardInfoList

    /// <summary>
    /// List of DealCardInfo records.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class DealCardInfoList : List<GameTexasHoldem.Client.DealCardInfo>
    {
        public DealCardInfoList() : base() { }
        public DealCardInfoList(int capacity) : base(capacity) { }
        public DealCardInfoList(IEnumerable<GameTexasHoldem.Client.DealCardInfo> collection) : base(collection) { }
        /// <summary>
        /// DealCardInfo is a class, so every slot filled here refers to the same initVal object,
        /// and a change made through one index shows at all of them.
        /// </summary>
        public DealCardInfoList(int count, GameTexasHoldem.Client.DealCardInfo initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// DealCardInfoList的序列化和反序列化类
    /// </summary>
    public sealed class DEALCARDINFOLIST_PACKER
    {
        /// <summary>
        /// Each DealCardInfo nests a CardArray, so in non-Default packages a size-prefixed record
        /// contains seat, then the card count, then the size-prefixed cards.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.DealCardInfoList v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.DealCardInfo _e in v)
                {
                    _stream.WriteStream(DEALCARDINFO_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        public static GameTexasHoldem.Client.DealCardInfoList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.DealCardInfoList _ret = new GameTexasHoldem.Client.DealCardInfoList();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    _ret.Add(DEALCARDINFO_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    _ret.Add(DEALCARDINFO_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //DEALCARDINFOLIST_PACKER

    #endregion DealCardInfoList
    
    #region PatchList

    /// <summary>
    /// List of PatchInfo records.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class PatchList : List<GameTexasHoldem.Client.PatchInfo>
    {
        public PatchList() : base() { }
        public PatchList(int capacity) : base(capacity) { }
        public PatchList(IEnumerable<GameTexasHoldem.Client.PatchInfo> collection) : base(collection) { }
        /// <summary>
        /// PatchInfo is a class, so the count entries added here are all the same initVal object.
        /// </summary>
        public PatchList(int count, GameTexasHoldem.Client.PatchInfo initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// PatchList的序列化和反序列化类
    /// </summary>
    public sealed class PATCHLIST_PACKER
    {
        /// <summary>
        /// Writes the count, then each PatchInfo through PATCHINFO_PACKER, with a size before each
        /// one except in Default packages.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PatchList v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(GameTexasHoldem.Client.PatchInfo _e in v)
                {
                    _stream.WriteStream(PATCHINFO_PACKER.Pack(pkgType, _e), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// A count of 0 or below returns an empty PatchList without reading any elements.
        /// </summary>
        public static GameTexasHoldem.Client.PatchList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.PatchList _ret = new GameTexasHoldem.Client.PatchList();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                if(pkgType != Mirage.Common.Packages.PackageType.Default)
                {
                    int subStreamSize = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                    _ret.Add(PATCHINFO_PACKER.Unpack(pkgType, stream.ReadStream(subStreamSize)));
                }
                else
                {
                    _ret.Add(PATCHINFO_PACKER.Unpack(pkgType, stream));
                }
            }
            return _ret;
        }
        
    } //PATCHLIST_PACKER

    #endregion PatchList
    
    #region PlayerIndexList

    /// <summary>
    /// List of plain Int32 values.
    /// </summary>
    [Serializable()]
    [System.Runtime.Serialization.DataContract()]
    public class PlayerIndexList : List<Int32>
    {
        public PlayerIndexList() : base() { }
        public PlayerIndexList(int capacity) : base(capacity) { }
        public PlayerIndexList(IEnumerable<Int32> collection) : base(collection) { }
        public PlayerIndexList(int count, Int32 initVal) : base(count)
        {
            for (int i = 0; i < count; i++)
            {
                Add(initVal);
            }
        }
    }

    /// <summary>
    /// PlayerIndexList的序列化和反序列化类
    /// </summary>
    public sealed class PLAYERINDEXLIST_PACKER
    {
        /// <summary>
        /// Unlike the record lists, elements are written with WriteInt32 directly and carry no
        /// per-element size in any package type, so the layout is the count followed by that many
        /// Int32 values.
        /// </summary>
        public static Mirage.Common.Streams.InputStream Pack(Mirage.Common.Packages.PackageType pkgType, GameTexasHoldem.Client.PlayerIndexList v)
        {
            Mirage.Common.Streams.InputStream _stream = new Mirage.Common.Streams.InputStream();
            if(v.Count >= 0)
            {
                _stream.WriteInt32((Int32)v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                foreach(Int32 _e in v)
                {
                    _stream.WriteInt32((Int32)_e, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                }
            }
            return _stream;
        }
        
        /// <summary>
        /// Reads the count, then one Int32 per element until count or EOB; for example, count 2
        /// followed by 4 and 7 gives [4, 7].
        /// </summary>
        public static GameTexasHoldem.Client.PlayerIndexList Unpack(Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream)
        {
            Int32 count = stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket);
            GameTexasHoldem.Client.PlayerIndexList _ret = new GameTexasHoldem.Client.PlayerIndexList();
            for(int i = 0; i < count && !stream.EOB; i++)
            {
                _ret.Add(stream.ReadInt32(pkgType == Mirage.Common.Packages.PackageType.WebSocket));
            }
            return _ret;
        }
        
    } //PLAYERINDEXLIST_PACKER

    #endregion PlayerIndexList
}
