/*
 * Defines the NiuNiu protocol's data types, with a static packer class for each that turns a value
 * into a byte stream and back. Each Pack creates a fresh InputStream, writes the fields in
 * declaration order and splices in the streams of nested packers. Each Unpack reads the same
 * fields from an OutputStream in the same order. Integer reads and writes take a flag that is true
 * only for the WebSocket package type, and lists are written as a 32-bit count followed by their
 * elements. A reader must use the writer's package type, because it decides both the integer
 * encoding and whether list elements carry length prefixes.
 */
using System;
using System.Collections.Generic;
using Mirage;
using System.Runtime.Serialization;
using Mirage.Common.Streams;
using Mirage.Common.Packets;
using Mirage.Common.Packages;

namespace GameNiuNiu.Client
{
/// <summary>
/// Carried on the wire as one signed byte by TENTILETYPE_PACKER, and every declared value from 0 to
/// 13 fits in that byte.
/// </summary>
public enum TenTileType
{
	TENTILE_TYPE_NULL	= 0,	//无花牌 牛牛
	TENTILE_TYPE_ONE	= 1,
	TENTILE_TYPE_TWO	= 2,
	TENTILE_TYPE_THREE	= 3,
	TENTILE_TYPE_FOUR	= 4,
	TENTILE_TYPE_FIVE	= 5,
	TENTILE_TYPE_SIX	= 6,
	TENTILE_TYPE_SEVEN	= 7,
	TENTILE_TYPE_EIGHT	= 8,
	TENTILE_TYPE_NINE	= 9,
	TENTILE_TYPE_FLOWER = 10,	//有花牌 半牛
	TENTILE_TYPE_FIVEFLOWER = 11,	//五小牛
	TENTILE_TYPE_FOURFLOWER	= 12,	//炸弹
	TENTILE_TYPE_FIVEFOUR	= 13,	//五花牛
}

public sealed class TENTILETYPE_PACKER
{
	/// <summary>
	/// Writes the value as a single sbyte and never consults the package type, so the encoding is
	/// the same for every transport.
	/// </summary>
	public static InputStream Pack( PackageType pkgType, TenTileType v ) 
	{
		InputStream stream = new InputStream();
		stream.WriteSByte( (sbyte)v );
		return stream;
	}
	public static TenTileType Unpack( PackageType pkgType, OutputStream stream ) 
	{
		// The default value of 0 made here is replaced at once by the cast below.
		TenTileType v = new TenTileType();
		// The byte is cast with no range check, so a byte of 20 decodes to a TenTileType with no
		// named member. Unlike the class packers, there is no EOB guard before the read.
		v = ( TenTileType )stream.ReadSByte();
		return v;
	}

}

/// <summary>
/// Multiplier packed as one signed byte by BETTYPE_PACKER. It has no member for 0, so a zeroed
/// BetType is not one of the named cases.
/// </summary>
public enum BetType
{
	BET_TYPE_1 = 1,
	BET_TYPE_2 = 2,
	BET_TYPE_3 = 3,
	BET_TYPE_4 = 4,
}

public sealed class BETTYPE_PACKER
{
	/// <summary>
	/// Uses the same single-byte encoding as TENTILETYPE_PACKER, whatever the package type.
	/// </summary>
	public static InputStream Pack( PackageType pkgType, BetType v ) 
	{
		InputStream stream = new InputStream();
		stream.WriteSByte( (sbyte)v );
		return stream;
	}
	public static BetType Unpack( PackageType pkgType, OutputStream stream ) 
	{
		BetType v = new BetType();
		// Any byte is accepted, so 0 or 5 produces a BetType outside the declared range of 1 to 4.
		v = ( BetType )stream.ReadSByte();
		return v;
	}

}
/// <summary>
/// Game-wide settings, sent as two integers in field order.
/// </summary>
[Serializable]
[DataContract]
public class GameOptions
{
	[DataMember]
	public int GameTradition;		//底分
	[DataMember]
	public int GameBank;		//上庄分数
}

/// <summary>
/// Field order here is the wire order. Pack and Unpack must list fields in the same sequence with
/// the same WebSocket flag.
/// </summary>
public sealed class GAMEOPTIONS_PACKER
{
	public static InputStream Pack( PackageType pkgType, GameOptions v )
	{
		InputStream stream = new InputStream();
		// The flag (pkgType == WebSocket) is passed to every Int32 read and write in this file. A
		// reader must use the same package type as the writer, or the integers will not decode.
		stream.WriteInt32( v.GameTradition,pkgType==PackageType.WebSocket );
		stream.WriteInt32( v.GameBank,pkgType==PackageType.WebSocket );
		return stream;
	}
	public static GameOptions Unpack( PackageType pkgType, OutputStream stream )
	{
		GameOptions v = new GameOptions();
		// Each read is guarded by EOB, so a stream that ends after the first integer yields a
		// GameBank of 0 instead of failing.
		if( !stream.EOB ) v.GameTradition = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.GameBank = stream.ReadInt32( pkgType==PackageType.WebSocket );
		return v;
	}
}
/// <summary>
/// Per-player result entry that wraps a ShowTile, which itself holds two tile lists.
/// </summary>
[Serializable]
[DataContract]
public class PlayerResult
{
	[DataMember]
	public int Score;		//得分
	[DataMember]
	public bool Bank;		//庄
	/// <summary>
	/// Starts as an empty ShowTile, so Pack works on a freshly built PlayerResult, and Unpack keeps
	/// this empty one if the stream ends before the block.
	/// </summary>
	[DataMember]
	public ShowTile showTile = new ShowTile();		//展牌
}

/// <summary>
/// For any package type other than Default, the nested ShowTile is written as a
/// length-prefixed block. For Default it is written inline with no length.
/// </summary>
public sealed class PLAYERRESULT_PACKER
{
	public static InputStream Pack( PackageType pkgType, PlayerResult v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.Score,pkgType==PackageType.WebSocket );
		// The bool is written without the WebSocket flag, and every bool in this file is read and
		// written the same way.
		stream.WriteBool( v.Bank );
		// The second argument switches the length prefix on for any type except Default.
		// Unpack below mirrors that same test.
		stream.WriteStream( SHOWTILE_PACKER.Pack( pkgType, v.showTile ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		return stream;
	}
	public static PlayerResult Unpack( PackageType pkgType, OutputStream stream )
	{
		PlayerResult v = new PlayerResult();
		if( !stream.EOB ) v.Score = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.Bank = stream.ReadBool();
		// Under Default, the nested ShowTile is decoded straight from the shared stream and
		// consumes only the bytes its own reads take. Otherwise the Int32 length is read first,
		// and ShowTile is decoded from the len-byte block that ReadStream returns.
		if( !stream.EOB ) { if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.showTile = SHOWTILE_PACKER.Unpack( pkgType, stream.ReadStream(len) ); } else v.showTile = SHOWTILE_PACKER.Unpack( pkgType, stream ); }
		return v;
	}
}
/// <summary>
/// Revealed hand for one chair: two tile lists plus hand type and multiplier, stored as plain int
/// rather than as the TenTileType and BetType enums.
/// </summary>
[Serializable]
[DataContract]
public class ShowTile
{
	[DataMember]
	public int chair;		//椅子
	[DataMember]
	public TentileList tilelist = new TentileList();		//牌
	[DataMember]
	public TentileList tilelist2 = new TentileList();		//剩余牌
	[DataMember]
	public int tiletype;		//牛牛
	[DataMember]
	public int bettype;		//倍数
}

public sealed class SHOWTILE_PACKER
{
	public static InputStream Pack( PackageType pkgType, ShowTile v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.chair,pkgType==PackageType.WebSocket );
		// Both tile lists are spliced in with false, false, so they get no length prefix under any
		// package type. Only each list's own count tells the reader where it ends.
		stream.WriteStream( TENTILELIST_PACKER.Pack( pkgType, v.tilelist ), false, false );
		stream.WriteStream( TENTILELIST_PACKER.Pack( pkgType, v.tilelist2 ), false, false );
		stream.WriteInt32( v.tiletype,pkgType==PackageType.WebSocket );
		stream.WriteInt32( v.bettype,pkgType==PackageType.WebSocket );
		return stream;
	}
	public static ShowTile Unpack( PackageType pkgType, OutputStream stream )
	{
		ShowTile v = new ShowTile();
		if( !stream.EOB ) v.chair = stream.ReadInt32( pkgType==PackageType.WebSocket );
		// Reads from the shared stream because Pack wrote the list inline. The count decoded here
		// must be right for tilelist2 and the two integers after it to line up.
		if( !stream.EOB ) v.tilelist = TENTILELIST_PACKER.Unpack( pkgType, stream );
		if( !stream.EOB ) v.tilelist2 = TENTILELIST_PACKER.Unpack( pkgType, stream );
		if( !stream.EOB ) v.tiletype = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.bettype = stream.ReadInt32( pkgType==PackageType.WebSocket );
		return v;
	}
}
/// <summary>
/// A single tile, sent as one Int32.
/// </summary>
[Serializable]
[DataContract]
public class Tentile
{
	[DataMember]
	public int tileid;		//花牌id
}

public sealed class TENTILE_PACKER
{
	public static InputStream Pack( PackageType pkgType, Tentile v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.tileid,pkgType==PackageType.WebSocket );
		return stream;
	}
	public static Tentile Unpack( PackageType pkgType, OutputStream stream )
	{
		Tentile v = new Tentile();
		// An already exhausted stream yields a tile whose tileid is 0.
		if( !stream.EOB ) v.tileid = stream.ReadInt32( pkgType==PackageType.WebSocket );
		return v;
	}
}
/// <summary>
/// Per-chair state. The wire order is chair, bank, bettype, tiles.
/// </summary>
[Serializable]
[DataContract]
public class ChairVisualTraits
{
	[DataMember]
	public int chair;		//椅子
	[DataMember]
	public bool bank;		//庄
	[DataMember]
	public int bettype;		//倍数
	[DataMember]
	public TentileList tiles = new TentileList();		//花牌
}

public sealed class CHAIRVISUALTRAITS_PACKER
{
	public static InputStream Pack( PackageType pkgType, ChairVisualTraits v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.chair,pkgType==PackageType.WebSocket );
		stream.WriteBool( v.bank );
		stream.WriteInt32( v.bettype,pkgType==PackageType.WebSocket );
		// The list is written inline with no length prefix, as in SHOWTILE_PACKER, so
		// CHAIRVISUALTRAITS_PACKER.Unpack reads it straight from the same stream.
		stream.WriteStream( TENTILELIST_PACKER.Pack( pkgType, v.tiles ), false, false );
		return stream;
	}
	public static ChairVisualTraits Unpack( PackageType pkgType, OutputStream stream )
	{
		ChairVisualTraits v = new ChairVisualTraits();
		if( !stream.EOB ) v.chair = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.bank = stream.ReadBool();
		if( !stream.EOB ) v.bettype = stream.ReadInt32( pkgType==PackageType.WebSocket );
		// Tiles come last, so a truncated stream leaves this list empty and does not shift the
		// earlier fields.
		if( !stream.EOB ) v.tiles = TENTILELIST_PACKER.Unpack( pkgType, stream );
		return v;
	}
}
/// <summary>
/// Table-wide state. Its chairs member is a plain list of integers and not a list of objects.
/// </summary>
[Serializable]
[DataContract]
public class TableVisualTraits
{
	[DataMember]
	public int masterChair;		//主椅子 也是庄家
	[DataMember]
	public bool looktile;		//看牌
	[DataMember]
	public int tilenum;		//牌数
	[DataMember]
	public int round;		//轮数
	[DataMember]
	public int remain;		//倒计时
	[DataMember]
	public Chairs chairs = new Chairs();		//活跃椅子
}

public sealed class TABLEVISUALTRAITS_PACKER
{
	public static InputStream Pack( PackageType pkgType, TableVisualTraits v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.masterChair,pkgType==PackageType.WebSocket );
		stream.WriteBool( v.looktile );
		stream.WriteInt32( v.tilenum,pkgType==PackageType.WebSocket );
		stream.WriteInt32( v.round,pkgType==PackageType.WebSocket );
		stream.WriteInt32( v.remain,pkgType==PackageType.WebSocket );
		// Chairs is spliced in without a length prefix, which matches the direct
		// CHAIRS_PACKER.Unpack call in Unpack.
		stream.WriteStream( CHAIRS_PACKER.Pack( pkgType, v.chairs ), false, false );
		return stream;
	}
	public static TableVisualTraits Unpack( PackageType pkgType, OutputStream stream )
	{
		TableVisualTraits v = new TableVisualTraits();
		// If the stream ends early, the remaining fields keep their defaults: 0, false, or the
		// empty Chairs created by the field initialiser.
		if( !stream.EOB ) v.masterChair = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.looktile = stream.ReadBool();
		if( !stream.EOB ) v.tilenum = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.round = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.remain = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.chairs = CHAIRS_PACKER.Unpack( pkgType, stream );
		return v;
	}
}
/// <summary>
/// Has the same four wire fields in the same order as ChairVisualTraits, so for equal values the
/// two Pack methods write identical streams.
/// </summary>
[Serializable]
[DataContract]
public class PlayerInfo
{
	[DataMember]
	public int chair;		//椅子
	[DataMember]
	public bool bank;		//庄
	[DataMember]
	public int betType;		//开枪倍数
	[DataMember]
	public TentileList tiles = new TentileList();		//花牌
}

public sealed class PLAYERINFO_PACKER
{
	public static InputStream Pack( PackageType pkgType, PlayerInfo v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.chair,pkgType==PackageType.WebSocket );
		stream.WriteBool( v.bank );
		stream.WriteInt32( v.betType,pkgType==PackageType.WebSocket );
		stream.WriteStream( TENTILELIST_PACKER.Pack( pkgType, v.tiles ), false, false );
		return stream;
	}
	public static PlayerInfo Unpack( PackageType pkgType, OutputStream stream )
	{
		PlayerInfo v = new PlayerInfo();
		if( !stream.EOB ) v.chair = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.bank = stream.ReadBool();
		if( !stream.EOB ) v.betType = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.tiles = TENTILELIST_PACKER.Unpack( pkgType, stream );
		return v;
	}
}
/// <summary>
/// Two integers on the wire, chair then betType.
/// </summary>
[Serializable]
[DataContract]
public class ChairBet
{
	[DataMember]
	public int chair;		//椅子
	[DataMember]
	public int betType;		//开枪倍数
}

public sealed class CHAIRBET_PACKER
{
	public static InputStream Pack( PackageType pkgType, ChairBet v )
	{
		InputStream stream = new InputStream();
		stream.WriteInt32( v.chair,pkgType==PackageType.WebSocket );
		stream.WriteInt32( v.betType,pkgType==PackageType.WebSocket );
		return stream;
	}
	public static ChairBet Unpack( PackageType pkgType, OutputStream stream )
	{
		ChairBet v = new ChairBet();
		if( !stream.EOB ) v.chair = stream.ReadInt32( pkgType==PackageType.WebSocket );
		if( !stream.EOB ) v.betType = stream.ReadInt32( pkgType==PackageType.WebSocket );
		return v;
	}
}
/// <summary>
/// This list and the list types below share one pattern. Pack writes an Int32 count, then each
/// element, and each element is length-prefixed unless the type is Default.
/// </summary>
[Serializable]
[DataContract]
public class PlayerResults : List<PlayerResult>
{
	public PlayerResults() { }
	public PlayerResults( int capacity) : base( capacity ) { }
	public PlayerResults( IEnumerable<PlayerResult> collection) : base( collection ) { }
	/// <summary>
	/// base(count) only reserves capacity, and the loop then adds the same initVal reference count
	/// times. new PlayerResults(3, r) therefore holds three entries that are one object, so a
	/// change through one shows in all.
	/// </summary>
	public PlayerResults( int count, PlayerResult initVal) : base( count ) { 
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class PLAYERRESULTS_PACKER
{
	public static InputStream Pack( PackageType pkgType, PlayerResults v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Under Default the element streams follow one another with nothing between them.
			// Otherwise each element is preceded by its length, so two results under WebSocket
			// give count 2, len, result, len, result.
			foreach( PlayerResult e in v ) stream.WriteStream( PLAYERRESULT_PACKER.Pack( pkgType, e ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static PlayerResults Unpack( PackageType pkgType, OutputStream stream )
	{
		// The count is read with no EOB check, unlike the fields of the object packers.
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		PlayerResults v = new PlayerResults();
		// The loop stops at count or at end of stream, so a truncated stream gives a shorter list,
		// and a count of 0 or less gives an empty list.
		for ( int i=0;i<count && !stream.EOB;i++ ){ if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.Add( PLAYERRESULT_PACKER.Unpack( pkgType, stream.ReadStream(len) ) ); } else v.Add( PLAYERRESULT_PACKER.Unpack( pkgType, stream ) ); }
		return v;
	}

}
[Serializable]
[DataContract]
public class ShowTileList : List<ShowTile>
{
	public ShowTileList() { }
	public ShowTileList( int capacity) : base( capacity ) { }
	public ShowTileList( IEnumerable<ShowTile> collection) : base( collection ) { }
	/// <summary>
	/// As with PlayerResults, one initVal object is stored count times.
	/// </summary>
	public ShowTileList( int count, ShowTile initVal) : base( count ) { 
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class SHOWTILELIST_PACKER
{
	public static InputStream Pack( PackageType pkgType, ShowTileList v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Each ShowTile still writes its two tile lists inline within its own element block.
			foreach( ShowTile e in v ) stream.WriteStream( SHOWTILE_PACKER.Pack( pkgType, e ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static ShowTileList Unpack( PackageType pkgType, OutputStream stream )
	{
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		ShowTileList v = new ShowTileList();
		// Outside Default, SHOWTILE_PACKER.Unpack receives only the len-byte block, so its nested
		// tile lists and trailing integers are read from inside that block.
		for ( int i=0;i<count && !stream.EOB;i++ ){ if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.Add( SHOWTILE_PACKER.Unpack( pkgType, stream.ReadStream(len) ) ); } else v.Add( SHOWTILE_PACKER.Unpack( pkgType, stream ) ); }
		return v;
	}

}
[Serializable]
[DataContract]
public class TentileList : List<Tentile>
{
	public TentileList() { }
	public TentileList( int capacity) : base( capacity ) { }
	public TentileList( IEnumerable<Tentile> collection) : base( collection ) { }
	/// <summary>
	/// new TentileList(4, t) gives four references to the same tile, so setting tileid through one
	/// entry shows in all four.
	/// </summary>
	public TentileList( int count, Tentile initVal) : base( count ) { 
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class TENTILELIST_PACKER
{
	public static InputStream Pack( PackageType pkgType, TentileList v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Under Default a two-tile list is count 2, tileid, tileid. Under any other type, each
			// tileid is preceded by the length of its block.
			foreach( Tentile e in v ) stream.WriteStream( TENTILE_PACKER.Pack( pkgType, e ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static TentileList Unpack( PackageType pkgType, OutputStream stream )
	{
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		TentileList v = new TentileList();
		// This same loop decodes the tile lists nested inline in ShowTile, ChairVisualTraits and
		// PlayerInfo, so the count read here decides where the enclosing object's next field
		// begins.
		for ( int i=0;i<count && !stream.EOB;i++ ){ if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.Add( TENTILE_PACKER.Unpack( pkgType, stream.ReadStream(len) ) ); } else v.Add( TENTILE_PACKER.Unpack( pkgType, stream ) ); }
		return v;
	}

}
[Serializable]
[DataContract]
public class ChairVisualTraitsList : List<ChairVisualTraits>
{
	public ChairVisualTraitsList() { }
	public ChairVisualTraitsList( int capacity) : base( capacity ) { }
	public ChairVisualTraitsList( IEnumerable<ChairVisualTraits> collection) : base( collection ) { }
	/// <summary>
	/// Adds one shared ChairVisualTraits object count times, not count separate copies.
	/// </summary>
	public ChairVisualTraitsList( int count, ChairVisualTraits initVal) : base( count ) { 
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class CHAIRVISUALTRAITSLIST_PACKER
{
	public static InputStream Pack( PackageType pkgType, ChairVisualTraitsList v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Each ChairVisualTraits element writes its tile list inline inside its own block.
			foreach( ChairVisualTraits e in v ) stream.WriteStream( CHAIRVISUALTRAITS_PACKER.Pack( pkgType, e ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static ChairVisualTraitsList Unpack( PackageType pkgType, OutputStream stream )
	{
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		ChairVisualTraitsList v = new ChairVisualTraitsList();
		// Uses the same Default versus length-prefixed choice as Pack, so both sides must pass the
		// same package type or the lengths and the data will be misread.
		for ( int i=0;i<count && !stream.EOB;i++ ){ if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.Add( CHAIRVISUALTRAITS_PACKER.Unpack( pkgType, stream.ReadStream(len) ) ); } else v.Add( CHAIRVISUALTRAITS_PACKER.Unpack( pkgType, stream ) ); }
		return v;
	}

}
[Serializable]
[DataContract]
public class Chairs : List<int>
{
	public Chairs() { }
	public Chairs( int capacity) : base( capacity ) { }
	public Chairs( IEnumerable<int> collection) : base( collection ) { }
	/// <summary>
	/// Elements are value types, so Chairs(3, 7) holds three independent copies of 7.
	/// </summary>
	public Chairs( int count, int initVal) : base( count ) { 
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class CHAIRS_PACKER
{
	public static InputStream Pack( PackageType pkgType, Chairs v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Integers are written directly with no per-element length, even for types other than
			// Default.
			foreach( int e in v ) stream.WriteInt32( e,pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static Chairs Unpack( PackageType pkgType, OutputStream stream )
	{
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		Chairs v = new Chairs();
		// Each element is one ReadInt32, matching Pack, with no ReadStream split. A truncated
		// stream gives a shorter list.
		for ( int i=0;i<count && !stream.EOB;i++ ) v.Add( stream.ReadInt32( pkgType==PackageType.WebSocket ) );
		return v;
	}

}
[Serializable]
[DataContract]
public class ChairsBet : List<ChairBet>
{
	public ChairsBet() { }
	public ChairsBet( int capacity) : base( capacity ) { }
	public ChairsBet( IEnumerable<ChairBet> collection) : base( collection ) { }
	public ChairsBet( int count, ChairBet initVal) : base( count ) { 
		// The same ChairBet reference is added count times.
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class CHAIRSBET_PACKER
{
	public static InputStream Pack( PackageType pkgType, ChairsBet v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Each ChairBet is two integers, placed in its own length-prefixed block unless the
			// type is Default.
			foreach( ChairBet e in v ) stream.WriteStream( CHAIRBET_PACKER.Pack( pkgType, e ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static ChairsBet Unpack( PackageType pkgType, OutputStream stream )
	{
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		ChairsBet v = new ChairsBet();
		// The per-element length is read before each ChairBet, and the element is then decoded
		// from the block that ReadStream returns.
		for ( int i=0;i<count && !stream.EOB;i++ ){ if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.Add( CHAIRBET_PACKER.Unpack( pkgType, stream.ReadStream(len) ) ); } else v.Add( CHAIRBET_PACKER.Unpack( pkgType, stream ) ); }
		return v;
	}

}
[Serializable]
[DataContract]
public class PlayerInfoList : List<PlayerInfo>
{
	public PlayerInfoList() { }
	public PlayerInfoList( int capacity) : base( capacity ) { }
	public PlayerInfoList( IEnumerable<PlayerInfo> collection) : base( collection ) { }
	public PlayerInfoList( int count, PlayerInfo initVal) : base( count ) { 
		// The same PlayerInfo reference is added count times, so every entry shares its tiles
		// list.
		for( int i=0;i<count;i++ ) Add( initVal );
	}
}

public sealed class PLAYERINFOLIST_PACKER
{
	public static InputStream Pack( PackageType pkgType, PlayerInfoList v )
	{
		InputStream stream = new InputStream();
		if( v.Count >=0 )
		{
			stream.WriteInt32( v.Count,pkgType==PackageType.WebSocket );
			// Elements are length-prefixed outside Default, while each PlayerInfo's tile list is
			// still written inline inside its element.
			foreach( PlayerInfo e in v ) stream.WriteStream( PLAYERINFO_PACKER.Pack( pkgType, e ), (int)(pkgType)!=(int)(PackageType.Default),pkgType==PackageType.WebSocket );
		}
		return stream;
	}
	public static PlayerInfoList Unpack( PackageType pkgType, OutputStream stream )
	{
		int count = stream.ReadInt32( pkgType==PackageType.WebSocket );
		PlayerInfoList v = new PlayerInfoList();
		// A stream that ends partway through leaves the list holding only the players decoded so
		// far.
		for ( int i=0;i<count && !stream.EOB;i++ ){ if( (int)(pkgType)!=(int)(PackageType.Default) ){  int len = stream.ReadInt32( pkgType==PackageType.WebSocket ); v.Add( PLAYERINFO_PACKER.Unpack( pkgType, stream.ReadStream(len) ) ); } else v.Add( PLAYERINFO_PACKER.Unpack( pkgType, stream ) ); }
		return v;
	}

}
}
