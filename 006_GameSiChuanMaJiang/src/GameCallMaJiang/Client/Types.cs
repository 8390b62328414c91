/*
 * Defines the client's game data records and the packers that write them to and read them from
 * Mirage streams, plus two request messages. Each *_PACKER Pack writes fields into a fresh
 * InputStream in a fixed order. Its Unpack reads them back from an OutputStream in that same
 * order, so the two must always change together. Nested records and enums are written inline
 * through WriteStream with no size prefix. List packers write a count and, for non-Default package
 * types, a size before each element. The message classes use the same primitives but return a byte
 * array for the package body and decode from an IPackage.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameCallMaJiang.Client {
#region Enumeration Definitions
#pragma warning disable 0219, 1591

/// <summary>
/// Encodes the enum as one signed byte, so every FlowerMode value must lie in -128..127; a value of
/// 200 would be cast to -56 on the wire and read back as -56.
/// </summary>
public sealed class FLOWERMODE_PACKER
{
	public static InputStream Pack(PackageType pkgType, FlowerMode v)
	{
		InputStream __strm = new InputStream();
		__strm.WriteSByte((sbyte) v);
		return __strm;
	}

	/// <summary>
	/// There is no range check: whatever byte is read is cast straight to FlowerMode, including
	/// values with no named member.
	/// </summary>
	public static FlowerMode Unpack(PackageType pkgType, OutputStream stream)
	{
		return (FlowerMode)stream.ReadSByte();
	}
}

/// <summary>
/// Uses the same one-signed-byte encoding as FLOWERMODE_PACKER; because it is written inline inside
/// PlayerResult, its width is part of that record's layout.
/// </summary>
public sealed class WINTYPE_PACKER
{
	public static InputStream Pack(PackageType pkgType, WinType v)
	{
		InputStream __strm = new InputStream();
		__strm.WriteSByte((sbyte) v);
		return __strm;
	}

	public static WinType Unpack(PackageType pkgType, OutputStream stream)
	{
		return (WinType)stream.ReadSByte();
	}
}

#pragma warning restore 0219, 1591
#endregion // Enumeration Definitions
#region Type Definitions
#pragma warning disable 0219, 1591

/// <summary>
/// Field initializers matter for decoding: any field the stream ends before keeps its default, so
/// FlowerCountMode stays Undefined, ints stay 0 and bools stay false.
/// </summary>
[System.Serializable, DataContract]
public class GameOptions
{
	[DataMember] public FlowerMode FlowerCountMode = FlowerMode.Undefined;
	[DataMember] public int BaseFlowerCount;
	[DataMember] public int MaxWinFlowerCount;
	[DataMember] public bool CanHuangFan;
	[DataMember] public bool DiceHuangFan;

	[DataMember] public bool HasFly;
	[DataMember] public bool CanotEat;
}

public sealed class GAMEOPTIONS_PACKER
{
	public static InputStream Pack(PackageType pkgType, GameOptions v)
	{
		InputStream __strm = new InputStream();
		// The flag passed to WriteInt32 must match the one given to ReadInt32 on the other side.
		// Every int in this file passes pkgType == WebSocket for that reason.
		__strm.WriteInt32(v.BaseFlowerCount, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.MaxWinFlowerCount, pkgType == PackageType.WebSocket);
		__strm.WriteBool(v.CanHuangFan);
		__strm.WriteBool(v.DiceHuangFan);
		// FlowerCountMode goes fifth on the wire even though it is declared first in GameOptions;
		// wire order follows this method, not the class layout.
		__strm.WriteStream(FLOWERMODE_PACKER.Pack(pkgType, v.FlowerCountMode), false, false);
		__strm.WriteBool(v.HasFly);
		__strm.WriteBool(v.CanotEat);
		return __strm;
	}

	public static GameCallMaJiang.Client.GameOptions Unpack(PackageType pkgType, OutputStream stream)
	{
		GameCallMaJiang.Client.GameOptions v = new GameCallMaJiang.Client.GameOptions();
		// Each read is guarded by EOB, so a body that ends early still decodes and the rest keep
		// their defaults. For example, a body holding only the two ints leaves CanHuangFan false
		// and FlowerCountMode Undefined.
		if (!stream.EOB) v.BaseFlowerCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.MaxWinFlowerCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.CanHuangFan = stream.ReadBool();
		if (!stream.EOB) v.DiceHuangFan = stream.ReadBool();
		// Reads one signed byte straight from this shared stream, matching the unprefixed
		// WriteStream(..., false, false) call in Pack.
		if (!stream.EOB) v.FlowerCountMode = FLOWERMODE_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.HasFly = stream.ReadBool();
		if (!stream.EOB) v.CanotEat = stream.ReadBool();
		return v;
	}
}

[System.Serializable, DataContract]
public class RoundStartInfo
{
	[DataMember] public int Dice1;
	[DataMember] public int Dice2;
	[DataMember] public int MasterChair;
	/// <summary>
	/// Initialized so that a decoded RoundStartInfo holds an empty list rather than null when the
	/// stream ends before the tiles.
	/// </summary>
	[DataMember] public MaJiangTypes.Common.TileList TableTiles = new MaJiangTypes.Common.TileList();
	[DataMember] public int FirstTile;
	[DataMember] public int LastTile;
}

public sealed class ROUNDSTARTINFO_PACKER
{
	public static InputStream Pack(PackageType pkgType, RoundStartInfo v)
	{
		InputStream __strm = new InputStream();
		__strm.WriteInt32(v.Dice1, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.Dice2, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.MasterChair, pkgType == PackageType.WebSocket);
		// The tile list is written inline with no size prefix, so TILELIST_PACKER.Unpack must
		// consume exactly what its Pack wrote, or FirstTile and LastTile would be read from the
		// wrong offset.
		__strm.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.TableTiles), false, false);
		__strm.WriteInt32(v.FirstTile, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.LastTile, pkgType == PackageType.WebSocket);
		return __strm;
	}

	public static GameCallMaJiang.Client.RoundStartInfo Unpack(PackageType pkgType, OutputStream stream)
	{
		GameCallMaJiang.Client.RoundStartInfo v = new GameCallMaJiang.Client.RoundStartInfo();
		if (!stream.EOB) v.Dice1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Dice2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.MasterChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.TableTiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.FirstTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.LastTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
		return v;
	}
}

[System.Serializable, DataContract]
public class PlayerResult
{
	[DataMember] public int Chair;
	/// <summary>
	/// Undefined is what a decoded result keeps if the stream ends right after Chair.
	/// </summary>
	[DataMember] public WinType Type = WinType.Undefined;
	[DataMember] public int Times;
	[DataMember] public bool NoFrozenSuit;
	[DataMember] public int Flower;
	[DataMember] public bool WindTriplet;
	[DataMember] public bool LightQuadruplet;
	[DataMember] public bool DarkQuadruplet;
	[DataMember] public bool Quadwin;
	[DataMember] public int TotalFlowers;
	[DataMember] public int Score;
	[DataMember] public bool BigCrane;
	[DataMember] public bool Raid;
	[DataMember] public bool Fig;
}

public sealed class PLAYERRESULT_PACKER
{
	/// <summary>
	/// The layout is Chair, the one-byte Type, then ints and bools interleaved as written below.
	/// Unpack mirrors it field for field, so inserting a field anywhere but the end shifts every
	/// later read on the receiving side.
	/// </summary>
	public static InputStream Pack(PackageType pkgType, PlayerResult v)
	{
		InputStream __strm = new InputStream();
		__strm.WriteInt32(v.Chair, pkgType == PackageType.WebSocket);
		__strm.WriteStream(WINTYPE_PACKER.Pack(pkgType, v.Type), false, false);
		__strm.WriteInt32(v.Times, pkgType == PackageType.WebSocket);
		__strm.WriteBool(v.NoFrozenSuit);
		__strm.WriteInt32(v.Flower, pkgType == PackageType.WebSocket);
		__strm.WriteBool(v.WindTriplet);
		__strm.WriteBool(v.LightQuadruplet);
		__strm.WriteBool(v.DarkQuadruplet);
		__strm.WriteBool(v.Quadwin);
		__strm.WriteInt32(v.TotalFlowers, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.Score, pkgType == PackageType.WebSocket);
		__strm.WriteBool(v.BigCrane);
		__strm.WriteBool(v.Raid);
		__strm.WriteBool(v.Fig);
		return __strm;
	}

	public static GameCallMaJiang.Client.PlayerResult Unpack(PackageType pkgType, OutputStream stream)
	{
		GameCallMaJiang.Client.PlayerResult v = new GameCallMaJiang.Client.PlayerResult();
		if (!stream.EOB) v.Chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Type = WINTYPE_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.Times = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.NoFrozenSuit = stream.ReadBool();
		if (!stream.EOB) v.Flower = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.WindTriplet = stream.ReadBool();
		if (!stream.EOB) v.LightQuadruplet = stream.ReadBool();
		if (!stream.EOB) v.DarkQuadruplet = stream.ReadBool();
		if (!stream.EOB) v.Quadwin = stream.ReadBool();
		if (!stream.EOB) v.TotalFlowers = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.BigCrane = stream.ReadBool();
		if (!stream.EOB) v.Raid = stream.ReadBool();
		if (!stream.EOB) v.Fig = stream.ReadBool();
		return v;
	}
}

[System.Serializable, DataContract]
public class ChairVisualTraits
{
	[DataMember] public int chair;
	[DataMember] public int tilesNum;
	[DataMember] public int flowersNum;
	[DataMember] public bool hasNewTile;
	[DataMember] public bool hasCall;
	/// <summary>
	/// The three tile lists and two choice lists are created up front, so a chair decoded from a
	/// short stream has empty collections instead of null.
	/// </summary>
	[DataMember] public MaJiangTypes.Common.TileList discards = new MaJiangTypes.Common.TileList();
	[DataMember] public MaJiangTypes.Common.FrozenChoiceList frozenSuits = new MaJiangTypes.Common.FrozenChoiceList();
	[DataMember] public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
	[DataMember] public int newTile;
	[DataMember] public MaJiangTypes.Common.FrozenChoiceList choiceList = new MaJiangTypes.Common.FrozenChoiceList();
	[DataMember] public int listenDiscardTile;
}

public sealed class CHAIRVISUALTRAITS_PACKER
{
	public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
	{
		InputStream __strm = new InputStream();
		__strm.WriteInt32(v.chair, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.tilesNum, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.flowersNum, pkgType == PackageType.WebSocket);
		__strm.WriteBool(v.hasNewTile);
		__strm.WriteBool(v.hasCall);
		// Five nested collections sit between scalar fields with no prefixes. Each nested Unpack
		// has to stop exactly at its own end for newTile and listenDiscardTile to line up.
		__strm.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.discards), false, false);
		__strm.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, v.frozenSuits), false, false);
		__strm.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, v.tiles), false, false);
		__strm.WriteInt32(v.newTile, pkgType == PackageType.WebSocket);
		__strm.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, v.choiceList), false, false);
		__strm.WriteInt32(v.listenDiscardTile, pkgType == PackageType.WebSocket);
		return __strm;
	}

	public static GameCallMaJiang.Client.ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
	{
		GameCallMaJiang.Client.ChairVisualTraits v = new GameCallMaJiang.Client.ChairVisualTraits();
		// When this record is read by CHAIRVISUALTRAITSLIST_PACKER with a non-Default type, the
		// stream passed in is bounded to the record's recorded size. EOB then marks the end of
		// this chair rather than the end of the whole table.
		if (!stream.EOB) v.chair = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.tilesNum = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.flowersNum = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.hasNewTile = stream.ReadBool();
		if (!stream.EOB) v.hasCall = stream.ReadBool();
		if (!stream.EOB) v.discards = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.frozenSuits = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.newTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.choiceList = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.listenDiscardTile = stream.ReadInt32(pkgType == PackageType.WebSocket);
		return v;
	}
}

[System.Serializable, DataContract]
public class TableVisualTraits
{
	[DataMember] public int dice1;
	[DataMember] public int dice2;
	[DataMember] public int masterChair;
	[DataMember] public int round;
	[DataMember] public int tileStart;
	[DataMember] public int tileEnd;
	/// <summary>
	/// Chairs are nested through CHAIRVISUALTRAITSLIST_PACKER, which writes a size before each
	/// chair for non-Default package types.
	/// </summary>
	[DataMember] public GameCallMaJiang.Client.ChairVisualTraitsList chairs = new GameCallMaJiang.Client.ChairVisualTraitsList();
}

public sealed class TABLEVISUALTRAITS_PACKER
{
	public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
	{
		InputStream __strm = new InputStream();
		__strm.WriteInt32(v.dice1, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.dice2, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.masterChair, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.round, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.tileStart, pkgType == PackageType.WebSocket);
		__strm.WriteInt32(v.tileEnd, pkgType == PackageType.WebSocket);
		__strm.WriteStream(CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType, v.chairs), false, false);
		return __strm;
	}

	public static GameCallMaJiang.Client.TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
	{
		GameCallMaJiang.Client.TableVisualTraits v = new GameCallMaJiang.Client.TableVisualTraits();
		if (!stream.EOB) v.dice1 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.dice2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.masterChair = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.round = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.tileStart = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.tileEnd = stream.ReadInt32(pkgType == PackageType.WebSocket);
		// The chair list comes last, so a stream that ends after tileEnd leaves chairs as the
		// empty list from the initializer.
		if (!stream.EOB) v.chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkgType, stream);
		return v;
	}
}

[System.Serializable, DataContract]
public class PlayerResults
        : List<GameCallMaJiang.Client.PlayerResult>
{
	public PlayerResults() { }
	public PlayerResults(int capacity) : base(capacity) { }
	public PlayerResults(IEnumerable<GameCallMaJiang.Client.PlayerResult> collection) : base(collection) { }
	/// <summary>
	/// Adds the same initVal reference count times. Since PlayerResult is a class, every slot
	/// points at one object, and changing one entry changes them all.
	/// </summary>
	public PlayerResults(int count, GameCallMaJiang.Client.PlayerResult initVal) : base(count) { for (int i = 0; i < count; i++) Add(initVal); }
}

public sealed class PLAYERRESULTS_PACKER
{
	public static InputStream Pack(PackageType pkgType, PlayerResults v)
	{
		InputStream __strm = new InputStream();
		if (v.Count >= 0)
		{
			// The count goes first, using the same WebSocket flag that Unpack uses to read it
			// back.
			__strm.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			// For non-Default package types, WriteStream is asked to put each element's size ahead
			// of it, which Unpack reads back as __strmsz. For Default, elements are simply
			// concatenated and can only be read back in sequence.
			foreach (GameCallMaJiang.Client.PlayerResult val in v)
				__strm.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, val), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
		}
		return __strm;
	}

	public static GameCallMaJiang.Client.PlayerResults Unpack(PackageType pkgType, OutputStream stream)
	{
		// Unlike the record fields, the count is read without an EOB guard. A count of zero or
		// below leaves the loop unrun and returns an empty list.
		int __cnt = stream.ReadInt32(pkgType == PackageType.WebSocket);
		GameCallMaJiang.Client.PlayerResults v = new GameCallMaJiang.Client.PlayerResults();
		// For non-Default types, each element is decoded from a sub-stream cut to its recorded
		// size, so the element's own EOB checks stop at that boundary. With a count of 2, the loop
		// reads size, element, size, element.
		for (int __i = 0; __i < __cnt; __i++)
		if (pkgType != PackageType.Default) { int __strmsz = stream.ReadInt32(pkgType == PackageType.WebSocket); v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(__strmsz))); } else
			v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
		return v;
	}
}

[System.Serializable, DataContract]
public class ChairVisualTraitsList
        : List<GameCallMaJiang.Client.ChairVisualTraits>
{
	public ChairVisualTraitsList() { }
	public ChairVisualTraitsList(int capacity) : base(capacity) { }
	public ChairVisualTraitsList(IEnumerable<GameCallMaJiang.Client.ChairVisualTraits> collection) : base(collection) { }
	/// <summary>
	/// As with PlayerResults, every slot filled here holds the same initVal reference.
	/// </summary>
	public ChairVisualTraitsList(int count, GameCallMaJiang.Client.ChairVisualTraits initVal) : base(count) { for (int i = 0; i < count; i++) Add(initVal); }
}

public sealed class CHAIRVISUALTRAITSLIST_PACKER
{
	public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
	{
		InputStream __strm = new InputStream();
		if (v.Count >= 0)
		{
			__strm.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			foreach (GameCallMaJiang.Client.ChairVisualTraits val in v)
				__strm.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, val), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
		}
		return __strm;
	}

	public static GameCallMaJiang.Client.ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
	{
		// Uses the same count-then-elements scheme as PLAYERRESULTS_PACKER, including the
		// per-element size for non-Default types; TableVisualTraits depends on it for its chairs.
		int __cnt = stream.ReadInt32(pkgType == PackageType.WebSocket);
		GameCallMaJiang.Client.ChairVisualTraitsList v = new GameCallMaJiang.Client.ChairVisualTraitsList();
		for (int __i = 0; __i < __cnt; __i++)
		if (pkgType != PackageType.Default) { int __strmsz = stream.ReadInt32(pkgType == PackageType.WebSocket); v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream.ReadStream(__strmsz))); } else
			v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
		return v;
	}
}

#pragma warning restore 0219, 1591
#endregion // Type Definitions
#region Message Packers
#pragma warning disable 0219, 1591

/// <summary>
/// Each nested message carries a fixed MID, and IsKnownMsg must list every MID for that message to
/// be recognised.
/// </summary>
public class Request
{

	// Returns true if msg is a known message within this package.
	public static bool IsKnownMsg(uint msg)
	{
		// The case values repeat each nested class's MID constant and must be kept equal to it by
		// hand.
		switch (msg)
		{
		case 0xC4567D93u:  // MSG_MakeFrozenSuit
		case 0xFE2A0284u:  // MSG_DiscardTile
			return true;
		default:
			return false;
		}
	}

	public class MSG_DiscardTile : Mirage.Common.Interfaces.IMessage
	{
		public const uint MID = 0xFE2A0284u;
		public uint ID { get { return MID; } }
		/// <summary>
		/// string.Intern returns the pooled instance, so every call yields the same string
		/// reference.
		/// </summary>
		public static string MsgName { get { return string.Intern("MSG_DiscardTile"); } }
		public string Name { get { return MsgName; } }

		public int tileID;
		public bool timeout;
		public bool call;


		/// <summary>
		/// Unlike the record packers, this returns the finished buffer as a byte array to serve as
		/// the package body, not a stream for nesting.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream __strm = new InputStream();
			__strm.WriteInt32(this.tileID, pkgType == PackageType.WebSocket);
			__strm.WriteBool(this.timeout);
			__strm.WriteBool(this.call);
			return __strm.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			// Returns false without touching any field when the package carries a different
			// message ID.
			if (pkg.MessageID == this.ID)
			{
				OutputStream __strm = new OutputStream(pkg.Body);
				// The WebSocket flag comes from pkg.Type here, so the int is decoded the way the
				// arriving package was framed. A body that ends early leaves timeout and call
				// false and still returns true.
				if (!__strm.EOB) this.tileID = __strm.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!__strm.EOB) this.timeout = __strm.ReadBool();
				if (!__strm.EOB) this.call = __strm.ReadBool();
				return true;
			}
			return false;
		}
	}

	public class MSG_MakeFrozenSuit : Mirage.Common.Interfaces.IMessage
	{
		public const uint MID = 0xC4567D93u;
		public uint ID { get { return MID; } }
		public static string MsgName { get { return string.Intern("MSG_MakeFrozenSuit"); } }
		public string Name { get { return MsgName; } }

		public int choice;


		public byte[] Pack(PackageType pkgType)
		{
			InputStream __strm = new InputStream();
			// The body is this single int. Unpack still returns true on an empty body, leaving
			// choice at 0.
			__strm.WriteInt32(this.choice, pkgType == PackageType.WebSocket);
			return __strm.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			if (pkg.MessageID == this.ID)
			{
				OutputStream __strm = new OutputStream(pkg.Body);
				if (!__strm.EOB) this.choice = __strm.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}
			return false;
		}
	}
}

#pragma warning restore 0219, 1591
#endregion // Message Packers
} // namespace GameCallMaJiang.Client
