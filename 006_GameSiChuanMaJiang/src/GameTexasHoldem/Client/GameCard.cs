/*
 * Defines the Texas Hold'em client's card, player, table and per-round bet records, plus static
 * packer classes that turn these values into bytes and back. Each Pack creates a new InputStream,
 * writes the fields in a fixed order and returns it. The matching Unpack reads that same order
 * from an OutputStream. Composite records nest by calling other packers: GameCard uses
 * CARDDESC_PACKER, PlayerInfo uses CARDARRAY_PACKER, and TableVisualTraits uses
 * PLAYERINFOARRAY_PACKER. Integer and string encoding depends on whether the package type is
 * WebSocket, so writer and reader must pass the same package type.
 */
using System;
using Mirage.Common.Packages;
using System.Runtime.Serialization;

namespace GameTexasHoldem.Client
{
	#region CardType

	/// <summary>
	/// Encodes a CardType as a single signed byte with no length prefix, so only values in
	/// -128..127 survive the round trip; Unpack consumes exactly one byte from the caller's stream.
	/// </summary>
	public sealed class CARDTYPE_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, CardType v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteSByte( (sbyte)v );
			return os;
		}
		
		public static CardType Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			return (CardType)stream.ReadSByte();
		}
	}
	#endregion
	#region CardDesc

	/// <summary>
	/// Uses the same one-byte layout as CARDTYPE_PACKER, applied to CardDesc; GameCard relies on it
	/// taking exactly one byte ahead of its Int32.
	/// </summary>
	public sealed class CARDDESC_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, CardDesc v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteSByte( (sbyte)v );
			return os;
		}
		
		public static CardDesc Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			return (CardDesc)stream.ReadSByte();
		}
	}
	#endregion
	#region Texas_GameCard

	/// <summary>
	/// The DataMember fields are what DataContract serialization sees, which is separate from the
	/// byte layout that GAMECARD_PACKER defines.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class GameCard
	{
        [DataMember]
		public CardDesc desc = CardDesc.Undefined;

        [DataMember]
		public int num;

	}

	public sealed class GAMECARD_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, GameCard v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			// The desc stream is appended with both flags false, that is without a size prefix, so
			// Unpack must read desc inline from the same stream before num.
			os.WriteStream( CARDDESC_PACKER.Pack( pkgType, v.desc ), false, false );
			os.WriteInt32( v.num, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			
			return os;
		}
		
		public static GameCard Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
            GameCard n = new GameCard();
			// Each read is guarded by EOB, so if the stream ends early the later fields keep their
			// initial values; for example, a stream holding only the desc byte yields that desc
			// with num 0.
			if ( !stream.EOB ) { n.desc = CARDDESC_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.num = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			return n;
		}
	}
	#endregion
	#region PlayerInfo

	[System.Serializable]
	[DataContract]
	public class PlayerInfo
	{
		[DataMember]
		public int iPlayerIndex = 0;

        // 位置0代表左边那个, 1代表右边那个
		[DataMember]
		public CardArray CardArray = new CardArray();


        //player 累计下注
		[DataMember]
		public int AllBet = 0;
		
		// 玩家状态
		[DataMember]
		public int ActionID = 0;
	}

	/// <summary>
	/// Wire order is iPlayerIndex, CardArray, AllBet, ActionID. CardArray is embedded without a
	/// size prefix, so its reader must consume exactly what its writer produced, or AllBet and
	/// ActionID are read from the wrong offset.
	/// </summary>
	public sealed class PLAYERINFO_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, PlayerInfo v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteInt32( v.iPlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteStream( CARDARRAY_PACKER.Pack( pkgType, v.CardArray ), false, false );
			os.WriteInt32( v.AllBet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.ActionID, pkgType == Mirage.Common.Packages.PackageType.WebSocket );

			return os;
		}
		
		public static PlayerInfo Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
            PlayerInfo n = new PlayerInfo();
			if ( !stream.EOB ) { n.iPlayerIndex = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.CardArray = CARDARRAY_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.AllBet = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.ActionID = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			return n;
		}
	}
	#endregion
	#region TableVisualTraits

	[System.Serializable]
	[DataContract]
	public class TableVisualTraits
	{
		[DataMember]
		public string DealerName = string.Empty;

		[DataMember]
		public int DealerIndex = 0;

        // top local bet show in {0}
		[DataMember]
		public int BaseBet = 0;

        // 每个位置的玩家信息, 已经不区分玩家的位置了
		[DataMember]
		public PlayerInfoArray playerinfolist = new PlayerInfoArray();
	}

	public sealed class TABLEVISUALTRAITS_PACKER
	{
		/// <summary>
		/// Writes DealerIndex and BaseBet before DealerName even though DealerName is declared
		/// first. Unpack mirrors this wire order, not the declaration order, so reorder both
		/// methods together.
		/// </summary>
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, TableVisualTraits v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteInt32( v.DealerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.BaseBet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteString( v.DealerName, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteStream( PLAYERINFOARRAY_PACKER.Pack( pkgType, v.playerinfolist ), false, false );
			return os;
		}
		
		public static TableVisualTraits Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			TableVisualTraits n = new TableVisualTraits();
			if ( !stream.EOB ) { n.DealerIndex = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.BaseBet = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.DealerName = stream.ReadString( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			// The player list comes last, so a stream cut short before it leaves playerinfolist as
			// the empty array created by the field initializer.
			if ( !stream.EOB ) { n.playerinfolist = PLAYERINFOARRAY_PACKER.Unpack( pkgType, stream ); }
			return n;
		}
	}
	#endregion
	#region PlayerRoundAdd

	[System.Serializable]
	[DataContract]
	public class PlayerRoundAdd
	{
		[DataMember]
		public int index = 0;

		[DataMember]
		public int TmpAdd = 0;

        //all gold with player
		[DataMember]
		public int GoldWithPlayer = 0;
	}

	public sealed class PLAYERROUNDADD_PACKER
	{
		/// <summary>
		/// Packs three Int32 values in the order index, TmpAdd, GoldWithPlayer; a stream truncated
		/// after index unpacks with the other two at 0.
		/// </summary>
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, PlayerRoundAdd v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteInt32( v.index, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.TmpAdd, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.GoldWithPlayer, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			return os;
		}
		
		public static PlayerRoundAdd Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			PlayerRoundAdd n = new PlayerRoundAdd();
			if ( !stream.EOB ) { n.index = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.TmpAdd = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.GoldWithPlayer = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			return n;
		}
	}
	

	/// <summary>
	/// Pairs a player index with a chip amount; chip is initialized to 0, and iPlayerIndex has no
	/// initializer so it also starts at 0.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class PlayerSidePotInfo
	{
		[DataMember]
		public int iPlayerIndex;

        //所在的边池信息
        // 当前边池有多少筹码
		[DataMember]
		public int chip = 0;



    }
	#endregion
}
