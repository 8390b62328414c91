/*
 * Encodes and decodes the game's option, per-player result and per-chair and table view records,
 * and defines three client request messages. Each *_PACKER pairs a static Pack, which writes
 * fields in declaration order into an InputStream, with an Unpack that reads them back from an
 * OutputStream in the same order. Nested records and lists are written by calling other packers
 * and embedding their streams. The PackageType passed in selects compact integers for WebSocket
 * and per-item size prefixes for every format except Default, so both ends must use the same type.
 * Every Unpack checks EOB before each field, so a shorter body leaves the remaining fields at
 * their defaults.
 */
using System;
using System.Collections.Generic;
using MaJiangTypes;
using Mirage.Common.Base;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using System.Runtime.Serialization;
using MaJiangTypes.Common;
using PokerTypes;

namespace GameNanTongCallMaJiang.Client
{
	/// <summary>
	/// Writes a WinType as a single signed byte, so the enum's values must lie in -128..127; in the
	/// default unchecked context the cast keeps only the low byte of anything larger, and Unpack
	/// would return a different value.
	/// </summary>
	public sealed class WINTYPE_PACKER
	{
		public WINTYPE_PACKER(){}
		public static InputStream Pack(PackageType pkgType, WinType v)
		{
			InputStream output = new InputStream();
			output.WriteSByte((sbyte)v);
			return output;
		}
		public static WinType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (WinType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Same single signed byte encoding as WINTYPE_PACKER, applied to CaiJinType; the same
	/// -128..127 range applies.
	/// </summary>
	public sealed class CAIJINTYPE_PACKER
	{
		public CAIJINTYPE_PACKER(){}
		public static InputStream Pack(PackageType pkgType, CaiJinType v)
		{
			InputStream output = new InputStream();
			output.WriteSByte((sbyte)v);
			return output;
		}
		public static CaiJinType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (CaiJinType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// GAMEOPTIONS_PACKER writes and reads these fields in exactly this declaration order, so
	/// reordering or inserting a field means changing both its Pack and its Unpack.
	/// </summary>
	[Serializable]
	[DataContract( Name="GameOptions")]
	public class GameOptions
	{
		[DataMember]
		public int BaseFlowerCount;
		[DataMember]
		public int CaiJinCount;
		[DataMember]
		public int MaxWinFlowerCount;
		[DataMember]
		public bool UpdateFlowerFirst;
		[DataMember]
		public bool CanHuangFan;
		[DataMember]
		public bool DiceHuangFan;
		[DataMember]
		public bool WinLimit;
		[DataMember]
		public bool HasFly;
		[DataMember]
		public bool CanotEat;
	}

	public sealed class GAMEOPTIONS_PACKER
	{
		public GAMEOPTIONS_PACKER(){}
		public static InputStream Pack(PackageType pkgType, GameOptions v)
		{
			InputStream output = new InputStream();
			// The bool argument selects the compact integer encoding only for WebSocket packets;
			// Unpack must pass the same flag or the integers are misread.
			output.WriteInt32( v.BaseFlowerCount, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.CaiJinCount, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.MaxWinFlowerCount, pkgType == PackageType.WebSocket);
			// Bools are written without the WebSocket flag, so their encoding does not depend on
			// the package type.
			output.WriteBool( v.UpdateFlowerFirst);
			output.WriteBool( v.CanHuangFan);
			output.WriteBool( v.DiceHuangFan);
			output.WriteBool( v.WinLimit);
			output.WriteBool( v.HasFly);
			output.WriteBool( v.CanotEat);
			return output;
		}
		/// <summary>
		/// Every read is guarded by EOB, so a body holding only the three integers still decodes
		/// and leaves all six flags false.
		/// </summary>
		public static GameOptions Unpack(PackageType pkgType, OutputStream stream)
		{
			GameOptions v = new GameOptions();
			if(!stream.EOB)
			{
				v.BaseFlowerCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.CaiJinCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.MaxWinFlowerCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.UpdateFlowerFirst = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.CanHuangFan = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.DiceHuangFan = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.WinLimit = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.HasFly = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.CanotEat = stream.ReadBool();
			}
			return v;
		}
	}

	/// <summary>
	/// Type starts as WinType.Undefined, which is the value Unpack leaves in place when the stream
	/// ends before that field; the other members default to 0 or false.
	/// </summary>
	[Serializable]
	[DataContract( Name="PlayerResult")]
	public class PlayerResult
	{
		[DataMember]
		public int Chair;
		[DataMember]
		public WinType Type = WinType.Undefined;
		[DataMember]
		public int Times;
		[DataMember]
		public bool NoFrozenSuit;
		[DataMember]
		public int Flower;
		[DataMember]
		public bool WindTriplet;
		[DataMember]
		public bool LightQuadruplet;
		[DataMember]
		public bool DarkQuadruplet;
		[DataMember]
		public bool Quadwin;
		[DataMember]
		public int TotalFlowers;
		[DataMember]
		public int Score;
		[DataMember]
		public bool BigCrane;
		[DataMember]
		public bool Raid;
		[DataMember]
		public bool Fig;
		[DataMember]
		public int CaiJinScore;
	}

	public sealed class PLAYERRESULT_PACKER
	{
		public PLAYERRESULT_PACKER(){}
		public static InputStream Pack(PackageType pkgType, PlayerResult v)
		{
			InputStream output = new InputStream();
			output.WriteInt32( v.Chair, pkgType == PackageType.WebSocket);
			// The WinType byte is embedded with no size prefix (false), so Unpack reads it
			// straight from the shared stream through WINTYPE_PACKER.Unpack.
			output.WriteStream( WINTYPE_PACKER.Pack( pkgType, v.Type), false);
			output.WriteInt32( v.Times, pkgType == PackageType.WebSocket);
			output.WriteBool( v.NoFrozenSuit);
			output.WriteInt32( v.Flower, pkgType == PackageType.WebSocket);
			output.WriteBool( v.WindTriplet);
			output.WriteBool( v.LightQuadruplet);
			output.WriteBool( v.DarkQuadruplet);
			output.WriteBool( v.Quadwin);
			output.WriteInt32( v.TotalFlowers, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.Score, pkgType == PackageType.WebSocket);
			output.WriteBool( v.BigCrane);
			output.WriteBool( v.Raid);
			output.WriteBool( v.Fig);
			output.WriteInt32( v.CaiJinScore, pkgType == PackageType.WebSocket);
			return output;
		}
		/// <summary>
		/// Reads the fields in the order Pack wrote them; a stream that ends after Chair, for
		/// example, yields a result with Type Undefined and every other field 0 or false.
		/// </summary>
		public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
		{
			PlayerResult v = new PlayerResult();
			if(!stream.EOB)
			{
				v.Chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.Type = WINTYPE_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.Times = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.NoFrozenSuit = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.Flower = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.WindTriplet = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.LightQuadruplet = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.DarkQuadruplet = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.Quadwin = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.TotalFlowers = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.BigCrane = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.Raid = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.Fig = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.CaiJinScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			return v;
		}
	}
	/// <summary>
	/// Every list member starts as an empty list, so a record whose stream ends before a list field
	/// still holds non-null lists after Unpack.
	/// </summary>
	[Serializable]
	[DataContract( Name="ChairVisualTraits")]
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
		public TileList discards = new TileList();
		[DataMember]
		public TileList bannedTiles = new TileList();
		[DataMember]
		public FrozenChoiceList frozenSuits = new FrozenChoiceList();
		[DataMember]
		public TileList tiles = new TileList();
		[DataMember]
		public int newTile;
		[DataMember]
		public FrozenChoiceList choiceList = new FrozenChoiceList();
		[DataMember]
		public int listenDiscardTile;
		[DataMember]
		public TileList flowers = new TileList();
		[DataMember]
		public int caijin;
	}

	public sealed class CHAIRVISUALTRAITS_PACKER
	{
		public CHAIRVISUALTRAITS_PACKER(){}
		public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
		{
			InputStream output = new InputStream();
			output.WriteInt32( v.chair, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.tilesNum, pkgType == PackageType.WebSocket);
			output.WriteBool( v.hasNewTile);
			output.WriteBool( v.hasCall);
			// Nested lists are appended with no outer size prefix (false), so Unpack must decode
			// them inline in this same order; moving one list shifts every field after it.
			output.WriteStream( TILELIST_PACKER.Pack( pkgType, v.discards), false);
			output.WriteStream( TILELIST_PACKER.Pack( pkgType, v.bannedTiles), false);
			output.WriteStream( FROZENCHOICELIST_PACKER.Pack( pkgType, v.frozenSuits), false);
			output.WriteStream( TILELIST_PACKER.Pack( pkgType, v.tiles), false);
			output.WriteInt32( v.newTile, pkgType == PackageType.WebSocket);
			output.WriteStream( FROZENCHOICELIST_PACKER.Pack( pkgType, v.choiceList), false);
			output.WriteInt32( v.listenDiscardTile, pkgType == PackageType.WebSocket);
			output.WriteStream( TILELIST_PACKER.Pack( pkgType, v.flowers), false);
			output.WriteInt32( v.caijin, pkgType == PackageType.WebSocket);
			return output;
		}
		/// <summary>
		/// Mirrors Pack field for field, alternating plain integers and bools with nested
		/// TILELIST_PACKER and FROZENCHOICELIST_PACKER calls that read from the same stream.
		/// </summary>
		public static ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
		{
			ChairVisualTraits v = new ChairVisualTraits();
			if(!stream.EOB)
			{
				v.chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.tilesNum = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.hasNewTile = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.hasCall = stream.ReadBool();
			}
			if(!stream.EOB)
			{
				v.discards = TILELIST_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.bannedTiles = TILELIST_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.frozenSuits = FROZENCHOICELIST_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.tiles = TILELIST_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.newTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.choiceList = FROZENCHOICELIST_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.listenDiscardTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.flowers = TILELIST_PACKER.Unpack( pkgType, stream);
			}
			if(!stream.EOB)
			{
				v.caijin = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			return v;
		}
	}
	/// <summary>
	/// chairs starts empty, so it stays non-null when the stream ends before the chair list.
	/// </summary>
	[Serializable]
	[DataContract( Name="TableVisualTraits")]
	public class TableVisualTraits
	{
		[DataMember]
		public int dice1;
		[DataMember]
		public int dice2;
		[DataMember]
		public int masterChair;
		[DataMember]
		public int round;
		[DataMember]
		public int tileStart;
		[DataMember]
		public int tileEnd;
		[DataMember]
		public ChairVisualTraitsList chairs = new ChairVisualTraitsList();
	}

	public sealed class TABLEVISUALTRAITS_PACKER
	{
		public TABLEVISUALTRAITS_PACKER(){}
		public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
		{
			InputStream output = new InputStream();
			output.WriteInt32( v.dice1, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.dice2, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.masterChair, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.round, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.tileStart, pkgType == PackageType.WebSocket);
			output.WriteInt32( v.tileEnd, pkgType == PackageType.WebSocket);
			// The chair list goes last, as a count followed by each chair's record; each record
			// carries its own size prefix unless the format is Default.
			output.WriteStream( CHAIRVISUALTRAITSLIST_PACKER.Pack( pkgType, v.chairs), false);
			return output;
		}
		public static TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
		{
			TableVisualTraits v = new TableVisualTraits();
			if(!stream.EOB)
			{
				v.dice1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.dice2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.masterChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.round = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.tileStart = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.tileEnd = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB)
			{
				v.chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack( pkgType, stream);
			}
			return v;
		}
	}
	/// <summary>
	/// A List of PlayerResult that PLAYERRESULTS_PACKER writes as a count followed by the items.
	/// </summary>
	[Serializable]
	[DataContract( Name="PlayerResults")]
	public class PlayerResults : System.Collections.Generic.List<PlayerResult>
	{
		public PlayerResults()
		{}
		public PlayerResults(int capacity):base(capacity)
		{}
		public PlayerResults(IEnumerable<PlayerResult> collection):base(collection)
		{}
		/// <summary>
		/// Adds the same initVal reference count times, so every entry is one shared PlayerResult
		/// object and a change through one index shows at all of them. A negative count makes
		/// base(count) throw.
		/// </summary>
		public PlayerResults(int count, PlayerResult initVal): base(count)
		{
			for(int i = 0; i < count; ++i)
			{
				Add(initVal);
			}
		}
	}

	public sealed class PLAYERRESULTS_PACKER
	{
		public PLAYERRESULTS_PACKER(){}
		/// <summary>
		/// For two results in WebSocket format the output is a compact count of 2, then for each
		/// item a compact size followed by that item's bytes; in Default format the items follow
		/// the count with no sizes.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, PlayerResults v)
		{
			InputStream output = new InputStream();
			if(v.Count >= 0)
			{
				output.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				foreach(PlayerResult item in v)
				{
					// The second argument asks for a size prefix on every format except Default,
					// matching the size read in Unpack; the third makes that prefix compact in
					// WebSocket packets.
					output.WriteStream( PLAYERRESULT_PACKER.Pack( pkgType, item), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return output;
		}
		public static PlayerResults Unpack(PackageType pkgType, OutputStream stream)
		{
			// The loop stops at count items or at the end of the stream, whichever comes first, so
			// a body cut short mid-list returns fewer items than the count says.
			int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
			PlayerResults collection = new PlayerResults();
			for(int i = 0; i < count && !stream.EOB; ++i)
			{
				if(pkgType != PackageType.Default)
				{
					// The size prefix lets ReadStream carve out just this item's bytes, so the
					// item's own EOB checks stop at the item's boundary instead of running into
					// the next item.
					int size = stream.ReadInt32(pkgType == PackageType.WebSocket);
					collection.Add( PLAYERRESULT_PACKER.Unpack( pkgType, stream.ReadStream( size)));
				}
				else
				{
					// Default packets carry no size, so the item is decoded directly from the
					// shared stream and its EOB checks see everything that remains.
					collection.Add( PLAYERRESULT_PACKER.Unpack( pkgType, stream));
				}
			}
			return collection;
		}
	}
	/// <summary>
	/// A List of ChairVisualTraits that CHAIRVISUALTRAITSLIST_PACKER writes as a count followed by
	/// the items.
	/// </summary>
	[Serializable]
	[DataContract( Name="ChairVisualTraitsList")]
	public class ChairVisualTraitsList : System.Collections.Generic.List<ChairVisualTraits>
	{
		public ChairVisualTraitsList()
		{}
		public ChairVisualTraitsList(int capacity):base(capacity)
		{}
		public ChairVisualTraitsList(IEnumerable<ChairVisualTraits> collection):base(collection)
		{}
		/// <summary>
		/// As in PlayerResults, every entry refers to the one initVal object.
		/// </summary>
		public ChairVisualTraitsList(int count, ChairVisualTraits initVal): base(count)
		{
			for(int i = 0; i < count; ++i)
			{
				Add(initVal);
			}
		}
	}

	public sealed class CHAIRVISUALTRAITSLIST_PACKER
	{
		public CHAIRVISUALTRAITSLIST_PACKER(){}
		public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
		{
			InputStream output = new InputStream();
			if(v.Count >= 0)
			{
				output.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				foreach(ChairVisualTraits item in v)
				{
					// Same framing as PLAYERRESULTS_PACKER: a size prefix on every format except
					// Default, compact on WebSocket.
					output.WriteStream( CHAIRVISUALTRAITS_PACKER.Pack( pkgType, item), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return output;
		}
		public static ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
		{
			// Same layout as PLAYERRESULTS_PACKER: an item count, then per item a size prefix
			// unless Default. A missing count is not guarded, and a short stream ends the list
			// early.
			int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
			ChairVisualTraitsList collection = new ChairVisualTraitsList();
			for(int i = 0; i < count && !stream.EOB; ++i)
			{
				if(pkgType != PackageType.Default)
				{
					int size = stream.ReadInt32(pkgType == PackageType.WebSocket);
					collection.Add( CHAIRVISUALTRAITS_PACKER.Unpack( pkgType, stream.ReadStream( size)));
				}
				else
				{
					collection.Add( CHAIRVISUALTRAITS_PACKER.Unpack( pkgType, stream));
				}
			}
			return collection;
		}
	}
	/// <summary>
	/// Groups the client request messages; each one carries a fixed MID and packs its body to a
	/// byte array.
	/// </summary>
	public class Request
	{
		/// <summary>
		/// Recognizes only the three MIDs declared below; any other ID returns false.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch(msg)
			{
				case MSG_DiscardTile.MID:
				case MSG_MakeFrozenSuit.MID:
				case MSG_ListenTile.MID:
				return true;
			}
			return false;
		}
		/// <summary>
		/// Body layout: tileID as an Int32 (compact on WebSocket), then the timeout and call bools.
		/// </summary>
		public class MSG_DiscardTile : IMessage
		{
			public const uint MID = 2217149739;
			public uint ID{get{return MID;}}
			public static string MsgName{get{return "MSG_DiscardTile";}}
			public string Name{get{return MsgName;}}
			public int tileID;
			public bool timeout;
			public bool call;
			public Byte[] Pack(PackageType pkgType)
			{
				InputStream SerializeTemp1 = new InputStream();
	  			SerializeTemp1.WriteInt32(tileID, pkgType == PackageType.WebSocket);
				SerializeTemp1.WriteBool(timeout);
				SerializeTemp1.WriteBool(call);
				return SerializeTemp1.CloneBuffer();
			}
			/// <summary>
			/// The integer encoding is chosen from pkg.Type rather than a parameter, so the body
			/// must have been packed with the PackageType the package reports. A matching ID
			/// returns true even for an empty body, and fields missing from the body keep whatever
			/// values this instance already held.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					OutputStream SerializeTemp2 = new OutputStream( pkg.Body);
			  		if(!SerializeTemp2.EOB)
					{
						tileID = SerializeTemp2.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if(!SerializeTemp2.EOB)
					{
						timeout = SerializeTemp2.ReadBool();
					}
					if(!SerializeTemp2.EOB)
					{
						call = SerializeTemp2.ReadBool();
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Body is a single Int32 choice, compact on WebSocket.
		/// </summary>
		public class MSG_MakeFrozenSuit : IMessage
		{
			public const uint MID = 60223997;
			public uint ID{get{return MID;}}
			public static string MsgName{get{return "MSG_MakeFrozenSuit";}}
			public string Name{get{return MsgName;}}
			public int choice;
			public Byte[] Pack(PackageType pkgType)
			{
				InputStream SerializeTemp3 = new InputStream();
	  			SerializeTemp3.WriteInt32(choice, pkgType == PackageType.WebSocket);
				return SerializeTemp3.CloneBuffer();
			}
			/// <summary>
			/// Returns true on a matching ID; if the body is empty, choice keeps its previous
			/// value.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if(pkg.MessageID == ID)
				{
					OutputStream SerializeTemp4 = new OutputStream( pkg.Body);
			  		if(!SerializeTemp4.EOB)
					{
						choice = SerializeTemp4.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries no payload: Pack returns an empty array, and Unpack only compares the message
		/// ID.
		/// </summary>
		public class MSG_ListenTile : IMessage
		{
			public const uint MID = 3241319922;
			public uint ID{get{return MID;}}
			public static string MsgName{get{return "MSG_ListenTile";}}
			public string Name{get{return MsgName;}}
			public Byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}
		}
	}
}
