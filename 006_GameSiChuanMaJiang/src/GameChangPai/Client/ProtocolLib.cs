using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameChangPai.Client
{
    /// <summary>
    /// Packer definition for WinType.
    /// </summary>
    public sealed class WINTYPE_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, WinType v)
        {
            // The enum goes on the wire as one signed byte, so only values from -128 to 127
            // survive the round trip; larger values are truncated by the cast.
            InputStream ret = new InputStream();
            ret.WriteSByte((sbyte)v);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked value.</returns>
        public static WinType Unpack(PackageType pkgType, OutputStream stream)
        {
            // The byte is cast back to the enum with no range check, so an unknown value arrives
            // as an undefined WinType rather than an error.
            return (WinType)stream.ReadSByte();
        }
    }
    /// <summary>
    /// Packer definition for BuyBankType.
    /// </summary>
    public sealed class BUYBANKTYPE_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, BuyBankType v)
        {
            InputStream ret = new InputStream();
            ret.WriteSByte((sbyte)v);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked value.</returns>
        public static BuyBankType Unpack(PackageType pkgType, OutputStream stream)
        {
            return (BuyBankType)stream.ReadSByte();
        }
    }
    /// <summary>
    /// Packer definition for ChangPaiType.
    /// </summary>
    public sealed class CHANGPAITYPE_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, ChangPaiType v)
        {
            InputStream ret = new InputStream();
            ret.WriteSByte((sbyte)v);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked value.</returns>
        public static ChangPaiType Unpack(PackageType pkgType, OutputStream stream)
        {
            return (ChangPaiType)stream.ReadSByte();
        }
    }
    /// <summary>
    /// Type definition for GameOptions.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GameOptions
    {            
        [DataMember]
        public bool Tradition;
        [DataMember]
        public bool AddJoyCard;
        [DataMember]
        public bool DoubleGenCard;
        [DataMember]
        public bool DoubleClear;
        [DataMember]
        public bool DoubleSelf;
        /// <summary>
        /// Defaults to Undefined, which is kept when the stream ends before this field.
        /// </summary>
        [DataMember]
        public BuyBankType BuyBank = BuyBankType.Undefined;
    }

    /// <summary>
    /// Packer definition for GameOptions.
    /// </summary>
    public sealed class GAMEOPTIONS_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, GameOptions v)
        {
            // Five one-byte bools are followed by one byte for BuyBank, so a full GameOptions
            // takes six bytes.
            InputStream ret = new InputStream();
            ret.WriteBool(v.Tradition);
            ret.WriteBool(v.AddJoyCard);
            ret.WriteBool(v.DoubleGenCard);
            ret.WriteBool(v.DoubleClear);
            ret.WriteBool(v.DoubleSelf);
            // The enum is written inline as one signed byte, with no length prefix; Unpack reads
            // it back as a single byte.
            ret.WriteStream(BUYBANKTYPE_PACKER.Pack(pkgType, v.BuyBank), false, false);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static GameOptions Unpack(PackageType pkgType, OutputStream stream)
        {
            GameOptions v = new GameOptions();
			// A truncated stream leaves the later options at their defaults: false for the flags
			// and Undefined for BuyBank.
			if(!stream.EOB)
				v.Tradition = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.AddJoyCard = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.DoubleGenCard = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.DoubleClear = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.DoubleSelf = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.BuyBank = (BuyBankType)BUYBANKTYPE_PACKER.Unpack(pkgType, stream);
            return v;
        }
    }
    /// <summary>
    /// Type definition for PlayerResult.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlayerResult
    {            
        [DataMember]
        public int Chair;
        [DataMember]
        public bool Type;
        [DataMember]
        public int TotalFlowers;
        [DataMember]
        public int Score;
        [DataMember]
        public int ToalScore;
        [DataMember]
        public bool BuyBank;
        [DataMember]
        public bool IsMaster;
        [DataMember]
        public ChangPaiChoices choiceList = new ChangPaiChoices();
        [DataMember]
        public CPtileList tiles = new CPtileList();
        [DataMember]
        public PlayerWinTypes wintypes = new PlayerWinTypes();
    }

    /// <summary>
    /// Packer definition for PlayerResult.
    /// </summary>
    public sealed class PLAYERRESULT_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, PlayerResult v)
        {
            // Fields are written in declaration order with no names or tags; Unpack depends on
            // exactly this order. Int32 values are little-endian only for WebSocket, and bools and
            // nested lists follow with no extra framing.
            InputStream ret = new InputStream();
            ret.WriteInt32(v.Chair, (pkgType == PackageType.WebSocket));
            ret.WriteBool(v.Type);
            ret.WriteInt32(v.TotalFlowers, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.Score, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.ToalScore, (pkgType == PackageType.WebSocket));
            ret.WriteBool(v.BuyBank);
            ret.WriteBool(v.IsMaster);
            // Nested lists are written inline with no length prefix of their own, so they must be
            // read back in the same order: choices, then tiles, then win types.
            ret.WriteStream(CHANGPAICHOICES_PACKER.Pack(pkgType, v.choiceList), false, false);
            ret.WriteStream(CPTILELIST_PACKER.Pack(pkgType, v.tiles), false, false);
            ret.WriteStream(PLAYERWINTYPES_PACKER.Pack(pkgType, v.wintypes), false, false);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
        {
            PlayerResult v = new PlayerResult();
			// Every field is read only while data remains, so a shorter message from a peer that
			// writes fewer fields leaves the remaining fields at their defaults. Because of this,
			// new fields may only be added at the end, and the read order must match Pack exactly.
			if(!stream.EOB)
				v.Chair = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Type = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.TotalFlowers = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Score = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.ToalScore = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.BuyBank = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.IsMaster = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.choiceList = (ChangPaiChoices)CHANGPAICHOICES_PACKER.Unpack(pkgType, stream);
			if(!stream.EOB)
				v.tiles = (CPtileList)CPTILELIST_PACKER.Unpack(pkgType, stream);
			if(!stream.EOB)
				v.wintypes = (PlayerWinTypes)PLAYERWINTYPES_PACKER.Unpack(pkgType, stream);
            return v;
        }
    }
    /// <summary>
    /// Type definition for ChangPaiChoice.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChangPaiChoice
    {            
        [DataMember]
        public ChangPaiType Choice = ChangPaiType.Undefined;
        [DataMember]
        public int Index;
        [DataMember]
        public int Special;
        [DataMember]
        public int Tile1;
        [DataMember]
        public int Tile2;
        [DataMember]
        public int Tile3;
        [DataMember]
        public int Tile4;
    }

    /// <summary>
    /// Packer definition for ChangPaiChoice.
    /// </summary>
    public sealed class CHANGPAICHOICE_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, ChangPaiChoice v)
        {
            // The choice type is one byte, followed by six Int32 values. With WebSocket a full choice
            // takes 1 + 6 × 4 = 25 bytes before any length prefix added by the list packer.
            InputStream ret = new InputStream();
            ret.WriteStream(CHANGPAITYPE_PACKER.Pack(pkgType, v.Choice), false, false);
            ret.WriteInt32(v.Index, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.Special, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.Tile1, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.Tile2, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.Tile3, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.Tile4, (pkgType == PackageType.WebSocket));
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static ChangPaiChoice Unpack(PackageType pkgType, OutputStream stream)
        {
            ChangPaiChoice v = new ChangPaiChoice();
			if(!stream.EOB)
				v.Choice = (ChangPaiType)CHANGPAITYPE_PACKER.Unpack(pkgType, stream);
			if(!stream.EOB)
				v.Index = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Special = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Tile1 = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Tile2 = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Tile3 = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.Tile4 = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            return v;
        }
    }
    /// <summary>
    /// Type definition for ChairVisualTraits.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChairVisualTraits
    {            
        [DataMember]
        public int chair;
        [DataMember]
        public int tilesNum;
        [DataMember]
        public bool hasNewTile;
        [DataMember]
        public bool hasCall;
        [DataMember]
        public bool buyBank;
        [DataMember]
        public CPtileList discards = new CPtileList();
        [DataMember]
        public CPtileList tiles = new CPtileList();
        [DataMember]
        public int newTile;
        [DataMember]
        public ChangPaiChoices choiceList = new ChangPaiChoices();
        [DataMember]
        public CPtileList flowers = new CPtileList();
    }

    /// <summary>
    /// Packer definition for ChairVisualTraits.
    /// </summary>
    public sealed class CHAIRVISUALTRAITS_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
        {
            // The order mixes Int32, bool and nested lists; newTile sits between two lists, so
            // moving any field changes every offset after it.
            InputStream ret = new InputStream();
            ret.WriteInt32(v.chair, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.tilesNum, (pkgType == PackageType.WebSocket));
            ret.WriteBool(v.hasNewTile);
            ret.WriteBool(v.hasCall);
            ret.WriteBool(v.buyBank);
            ret.WriteStream(CPTILELIST_PACKER.Pack(pkgType, v.discards), false, false);
            ret.WriteStream(CPTILELIST_PACKER.Pack(pkgType, v.tiles), false, false);
            ret.WriteInt32(v.newTile, (pkgType == PackageType.WebSocket));
            ret.WriteStream(CHANGPAICHOICES_PACKER.Pack(pkgType, v.choiceList), false, false);
            ret.WriteStream(CPTILELIST_PACKER.Pack(pkgType, v.flowers), false, false);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
        {
            ChairVisualTraits v = new ChairVisualTraits();
			if(!stream.EOB)
				v.chair = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.tilesNum = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.hasNewTile = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.hasCall = (bool)stream.ReadBool();
			if(!stream.EOB)
				v.buyBank = (bool)stream.ReadBool();
			// Each nested list starts with its own count. A list that ends early leaves the
			// following lists at the empty instances made by the constructor.
			if(!stream.EOB)
				v.discards = (CPtileList)CPTILELIST_PACKER.Unpack(pkgType, stream);
			if(!stream.EOB)
				v.tiles = (CPtileList)CPTILELIST_PACKER.Unpack(pkgType, stream);
			if(!stream.EOB)
				v.newTile = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.choiceList = (ChangPaiChoices)CHANGPAICHOICES_PACKER.Unpack(pkgType, stream);
			if(!stream.EOB)
				v.flowers = (CPtileList)CPTILELIST_PACKER.Unpack(pkgType, stream);
            return v;
        }
    }
    /// <summary>
    /// Type definition for TableVisualTraits.
    /// </summary>
    [Serializable]
    [DataContract]
    public class TableVisualTraits
    {            
        [DataMember]
        public int masterChair;
        [DataMember]
        public int round;
        [DataMember]
        public int remain;
    }

    /// <summary>
    /// Packer definition for TableVisualTraits.
    /// </summary>
    public sealed class TABLEVISUALTRAITS_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
        {
            // Three Int32 values give a fixed 12-byte body.
            InputStream ret = new InputStream();
            ret.WriteInt32(v.masterChair, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.round, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.remain, (pkgType == PackageType.WebSocket));
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
        {
            TableVisualTraits v = new TableVisualTraits();
			if(!stream.EOB)
				v.masterChair = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.round = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.remain = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            return v;
        }
    }
    /// <summary>
    /// Type definition for CPtile.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CPtile
    {            
        [DataMember]
        public int tileid;
    }

    /// <summary>
    /// Packer definition for CPtile.
    /// </summary>
    public sealed class CPTILE_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, CPtile v)
        {
            // One Int32 gives a fixed 4-byte body. Inside a list under WebSocket, each tile therefore
            // takes 4 bytes of length prefix plus 4 bytes of body.
            InputStream ret = new InputStream();
            ret.WriteInt32(v.tileid, (pkgType == PackageType.WebSocket));
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static CPtile Unpack(PackageType pkgType, OutputStream stream)
        {
            CPtile v = new CPtile();
			if(!stream.EOB)
				v.tileid = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            return v;
        }
    }
    /// <summary>
    /// Type definition for PlayerInfo.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlayerInfo
    {            
        [DataMember]
        public int chair;
        [DataMember]
        public int tilesNum;
        [DataMember]
        public int fanNum;
        [DataMember]
        public bool hascall;
    }

    /// <summary>
    /// Packer definition for PlayerInfo.
    /// </summary>
    public sealed class PLAYERINFO_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, PlayerInfo v)
        {
            // Three Int32 values then one bool give 13 bytes.
            InputStream ret = new InputStream();
            ret.WriteInt32(v.chair, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.tilesNum, (pkgType == PackageType.WebSocket));
            ret.WriteInt32(v.fanNum, (pkgType == PackageType.WebSocket));
            ret.WriteBool(v.hascall);
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static PlayerInfo Unpack(PackageType pkgType, OutputStream stream)
        {
            PlayerInfo v = new PlayerInfo();
			if(!stream.EOB)
				v.chair = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.tilesNum = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.fanNum = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
			if(!stream.EOB)
				v.hascall = (bool)stream.ReadBool();
            return v;
        }
    }
    /// <summary>
    /// List definition for PlayerResults.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlayerResults : List<PlayerResult>
    {
        /// <summary>
        /// Constructor with default capacity.
        /// </summary>
        public PlayerResults() : base() { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="capacity">The initial capacity of the list.</param>
        public PlayerResults(int capacity) : base(capacity) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="collection">The collection to initial the list.</param>
        public PlayerResults(IEnumerable<PlayerResult> collection) : base(collection) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="count">The repeat count of the initVal.</param>
        /// <param name="initVal">The value to initial the list.</param>
        public PlayerResults(int count, PlayerResult initVal) : base(count)
        {
            // The same initVal reference is added count times, so for this reference type every
            // slot shares one object, and changing one entry changes them all.
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    /// <summary>
    /// Packer definition for PlayerResults.
    /// </summary>
    public sealed class PLAYERRESULTS_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, PlayerResults v)
        {
            InputStream ret = new InputStream();
            // A List count is never negative, so this check always passes and the count is always
            // written, even for an empty list.
            if (v.Count >= 0)
            {
                // The element count comes first. With WebSocket and three results, the stream starts
                // with the bytes 03 00 00 00, then each result follows with its own length prefix.
                ret.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
                foreach (PlayerResult vi in v)
                {
                    // The two flags ask WriteStream to prefix the element with its length for
                    // every format but Default, in little-endian order only for WebSocket. Unpack reads this
                    // prefix back, so the two must change together.
                    ret.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, vi), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
                }
            }
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static PlayerResults Unpack(PackageType pkgType, OutputStream stream)
        {
            // The count is read without an end-of-buffer check, unlike the fields of single
            // objects, so an empty stream here goes to ReadInt32 with no data.
            int vCount = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            PlayerResults ret = new PlayerResults();
            // The loop also stops at end of buffer, so a count larger than the remaining data
            // yields a shorter list rather than an error; a count of zero or less yields an empty
            // list.
            for (int i = 0; i < vCount && !stream.EOB; i++)
            {
                // Every format except Default writes each element with its own length prefix, read
                // here before the element, so a nested unpack cannot read past its element. Default
                // elements are read straight from the shared stream.
                if (pkgType != PackageType.Default)
                {
                    int itemCount = (int)stream.ReadInt32(pkgType == PackageType.WebSocket);
                    // ReadStream hands the element packer a bounded sub-stream of itemCount bytes,
                    // so fields the element packer does not know about are skipped rather than
                    // misread as the next element.
                    ret.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(itemCount)));
                }
                else
                {
                    ret.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// List definition for PlayerWinTypes.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlayerWinTypes : List<int>
    {
        /// <summary>
        /// Constructor with default capacity.
        /// </summary>
        public PlayerWinTypes() : base() { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="capacity">The initial capacity of the list.</param>
        public PlayerWinTypes(int capacity) : base(capacity) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="collection">The collection to initial the list.</param>
        public PlayerWinTypes(IEnumerable<int> collection) : base(collection) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="count">The repeat count of the initVal.</param>
        /// <param name="initVal">The value to initial the list.</param>
        public PlayerWinTypes(int count, int initVal) : base(count)
        {
            // The value is an int, so each slot gets its own copy.
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    /// <summary>
    /// Packer definition for PlayerWinTypes.
    /// </summary>
    public sealed class PLAYERWINTYPES_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, PlayerWinTypes v)
        {
            InputStream ret = new InputStream();
            if (v.Count >= 0)
            {
                // The ints are written directly after the count with no per-item prefix, so a list
                // of n values takes 4 + 4n bytes.
                ret.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
                foreach (int vi in v)
                {
                    ret.WriteInt32(vi, (pkgType == PackageType.WebSocket));
                }
            }
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static PlayerWinTypes Unpack(PackageType pkgType, OutputStream stream)
        {
            int vCount = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            PlayerWinTypes ret = new PlayerWinTypes();
            // Each value is read straight from the stream, because Pack wrote no per-item length.
            for (int i = 0; i < vCount && !stream.EOB; i++)
            {
                ret.Add(stream.ReadInt32((pkgType == PackageType.WebSocket)));
            }
            return ret;
        }
    }

    /// <summary>
    /// List definition for ChangPaiChoices.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChangPaiChoices : List<ChangPaiChoice>
    {
        /// <summary>
        /// Constructor with default capacity.
        /// </summary>
        public ChangPaiChoices() : base() { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="capacity">The initial capacity of the list.</param>
        public ChangPaiChoices(int capacity) : base(capacity) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="collection">The collection to initial the list.</param>
        public ChangPaiChoices(IEnumerable<ChangPaiChoice> collection) : base(collection) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="count">The repeat count of the initVal.</param>
        /// <param name="initVal">The value to initial the list.</param>
        public ChangPaiChoices(int count, ChangPaiChoice initVal) : base(count)
        {
            // Every slot holds the same ChangPaiChoice instance, not a copy.
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    /// <summary>
    /// Packer definition for ChangPaiChoices.
    /// </summary>
    public sealed class CHANGPAICHOICES_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, ChangPaiChoices v)
        {
            InputStream ret = new InputStream();
            if (v.Count >= 0)
            {
                ret.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
                foreach (ChangPaiChoice vi in v)
                {
                    ret.WriteStream(CHANGPAICHOICE_PACKER.Pack(pkgType, vi), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
                }
            }
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static ChangPaiChoices Unpack(PackageType pkgType, OutputStream stream)
        {
            int vCount = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            ChangPaiChoices ret = new ChangPaiChoices();
            for (int i = 0; i < vCount && !stream.EOB; i++)
            {
                if (pkgType != PackageType.Default)
                {
                    int itemCount = (int)stream.ReadInt32(pkgType == PackageType.WebSocket);
                    ret.Add(CHANGPAICHOICE_PACKER.Unpack(pkgType, stream.ReadStream(itemCount)));
                }
                else
                {
                    ret.Add(CHANGPAICHOICE_PACKER.Unpack(pkgType, stream));
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// List definition for ChairVisualTraitsList.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChairVisualTraitsList : List<ChairVisualTraits>
    {
        /// <summary>
        /// Constructor with default capacity.
        /// </summary>
        public ChairVisualTraitsList() : base() { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="capacity">The initial capacity of the list.</param>
        public ChairVisualTraitsList(int capacity) : base(capacity) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="collection">The collection to initial the list.</param>
        public ChairVisualTraitsList(IEnumerable<ChairVisualTraits> collection) : base(collection) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="count">The repeat count of the initVal.</param>
        /// <param name="initVal">The value to initial the list.</param>
        public ChairVisualTraitsList(int count, ChairVisualTraits initVal) : base(count)
        {
            // Every slot holds the same ChairVisualTraits instance, not a copy.
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    /// <summary>
    /// Packer definition for ChairVisualTraitsList.
    /// </summary>
    public sealed class CHAIRVISUALTRAITSLIST_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
        {
            InputStream ret = new InputStream();
            if (v.Count >= 0)
            {
                ret.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
                foreach (ChairVisualTraits vi in v)
                {
                    ret.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, vi), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
                }
            }
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
        {
            int vCount = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            ChairVisualTraitsList ret = new ChairVisualTraitsList();
            for (int i = 0; i < vCount && !stream.EOB; i++)
            {
                if (pkgType != PackageType.Default)
                {
                    int itemCount = (int)stream.ReadInt32(pkgType == PackageType.WebSocket);
                    ret.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream.ReadStream(itemCount)));
                }
                else
                {
                    ret.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// List definition for CPtileList.
    /// </summary>
    [Serializable]
    [DataContract]
    public class CPtileList : List<CPtile>
    {
        /// <summary>
        /// Constructor with default capacity.
        /// </summary>
        public CPtileList() : base() { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="capacity">The initial capacity of the list.</param>
        public CPtileList(int capacity) : base(capacity) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="collection">The collection to initial the list.</param>
        public CPtileList(IEnumerable<CPtile> collection) : base(collection) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="count">The repeat count of the initVal.</param>
        /// <param name="initVal">The value to initial the list.</param>
        public CPtileList(int count, CPtile initVal) : base(count)
        {
            // Every slot holds the same CPtile instance, not a copy.
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }

    /// <summary>
    /// Packer definition for CPtileList.
    /// </summary>
    public sealed class CPTILELIST_PACKER
    {
        /// <summary>
        /// Pack value to InputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="v">The value.</param>
        /// <returns>The packed InputStream.</returns>
        public static InputStream Pack(PackageType pkgType, CPtileList v)
        {
            InputStream ret = new InputStream();
            if (v.Count >= 0)
            {
                ret.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
                foreach (CPtile vi in v)
                {
                    ret.WriteStream(CPTILE_PACKER.Pack(pkgType, vi), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
                }
            }
            return ret;
        }

        /// <summary>
        /// Unpack value from OutputStream.
        /// </summary>
        /// <param name="pkgType">Package type(always WebSocket).</param>
        /// <param name="stream">The source stream.</param>
        /// <returns>The unpacked object.</returns>
        public static CPtileList Unpack(PackageType pkgType, OutputStream stream)
        {
            int vCount = (int)stream.ReadInt32((pkgType == PackageType.WebSocket));
            CPtileList ret = new CPtileList();
            for (int i = 0; i < vCount && !stream.EOB; i++)
            {
                if (pkgType != PackageType.Default)
                {
                    int itemCount = (int)stream.ReadInt32(pkgType == PackageType.WebSocket);
                    ret.Add(CPTILE_PACKER.Unpack(pkgType, stream.ReadStream(itemCount)));
                }
                else
                {
                    ret.Add(CPTILE_PACKER.Unpack(pkgType, stream));
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// List definition for PlayerInfoList.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PlayerInfoList : List<PlayerInfo>
    {
        /// <summary>
        /// Constructor with default capacity.
        /// </summary>
        public PlayerInfoList() : base() { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="capacity">The initial capacity of the list.</param>
        public PlayerInfoList(int capacity) : base(capacity) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="collection">The collection to initial the list.</param>
        public PlayerInfoList(IEnumerable<PlayerInfo> collection) : base(collection) { }

        /// <summary>
        /// Overriden constructor.
        /// </summary>
        /// <param name="count">The repeat count of the initVal.</param>
        /// <param name="initVal">The value to initial the list.</param>
        public PlayerInfoList(int count, PlayerInfo initVal) : base(count)
        {
            // Every slot holds the same PlayerInfo instance, not a copy.
            for (int i = 0; i < count; i++)
            {
                this.Add(initVal);
            }
        }
    }
}
