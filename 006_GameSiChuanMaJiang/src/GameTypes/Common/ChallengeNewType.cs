/*
 * Defines challenge-mode records (game results, NPCs, level progress, level and challenge
 * settings) and typed lists of them. Each has a static packer pair that writes fields in a fixed
 * order and reads them back in that same order. Record packers write scalars directly and embed
 * nested records or enums through their own packers, with no size prefix. List packers write a
 * count and then each element. Record Unpack methods guard every field read with EOB, so short
 * streams leave initializer values in place. ChallengeConfig nests ChallengeLevelList, whose
 * levels nest ChallengeNpcList, and GameData nests PlayerDataList.
 */
using System;
using System.Collections.Generic;
using CommonTypes.Common;
using System.Runtime.Serialization;
using CoreTypes.Common;

namespace GameTypes.Common
{
	#region GameData
	
	/// <summary>
	/// Holds the result of one game in a challenge. Players is a PlayerDataList, so it serializes
	/// through PLAYERDATALIST_PACKER's count-then-elements layout.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class GameData
	{
		// 游戏的序号
		[DataMember]
		public int Number = 0;

		// 游戏跑分
		[DataMember]
		public int Bet = 0;

		// 游戏状态
		[DataMember]
		public GameState State = GameState.Undefined;

		// 参赛玩家信息
		[DataMember]
		public PlayerDataList Players = new PlayerDataList();
	}
	
	public sealed class GAMEDATA_PACKER
	{
		/// <summary>
		/// Writes Number, Bet, State, Players in that order. Unpack must read them in the same
		/// order. For WebSocket packages the WebSocket flag selects that channel's integer encoding.
		/// </summary>
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, GameData v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteInt32( v.Number, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.Bet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			// State is embedded with no size prefix and read inline by GAMESTATE_PACKER.Unpack, so
			// the Players count that follows must start exactly where the state bytes end.
			os.WriteStream( GAMESTATE_PACKER.Pack( pkgType, v.State ), false, false );
			os.WriteStream( PLAYERDATALIST_PACKER.Pack( pkgType, v.Players ), false, false );

			return os;
		}
		
		public static GameData Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			GameData n = new GameData();
			// A field the stream no longer reaches keeps its initializer; for example, a stream
			// holding only Number and Bet yields State Undefined and an empty Players list.
			if ( !stream.EOB ) { n.Number = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.Bet = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.State = GAMESTATE_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.Players = PLAYERDATALIST_PACKER.Unpack( pkgType, stream ); }
			return n;
		}
	}
	#endregion
	#region ChallengeNpc

	[System.Serializable]
	[DataContract]
	public class ChallengeNpc
	{
        [DataMember]
		public string Nick = string.Empty;

	}

	/// <summary>
	/// The packed form is just the Nick string, and a stream already at EOB unpacks to an NPC whose
	/// Nick keeps its initializer.
	/// </summary>
	public sealed class CHALLENGENPC_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, ChallengeNpc v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteString( v.Nick, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			
			return os;
		}
		
		public static ChallengeNpc Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			ChallengeNpc n = new ChallengeNpc();
			if ( !stream.EOB ) { n.Nick = stream.ReadString( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			return n;
		}
	}
	#endregion
	#region ChallengeProgress

	/// <summary>
	/// The serialized form is nine fields, written by CHALLENGEPROGRESS_PACKER in declaration order
	/// from Game through PriceMultiple.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class ChallengeProgress
	{
		[DataMember]
		public GameID Game = GameID.Undefined;
        
        [DataMember]
        public string Space = string.Empty;

		[DataMember]
		public int Level = 0;
		
		/// <summary>
		/// Unlike the neighbouring fields, State has no initializer, so a new instance, or one
		/// unpacked from a stream that ends early, holds the default value of ChallengeLevelState.
		/// </summary>
		[DataMember]
		public ChallengeLevelState State;
		
		[DataMember]
		public GameSessionMode Mode = GameSessionMode.Undefined;

        // 当前级别的分数
        [DataMember]
        public int Score = 0;

        // 当前级别的游戏完成次数
        [DataMember]
        public int GameCount = 0;

        // 当前级别的完成情况
        [DataMember]
        public StringList GameResults = new StringList();

        // 当前级别的倍数积累
        [DataMember]
        public int PriceMultiple = 1;

	}

	/// <summary>
	/// Score, GameCount, GameResults and PriceMultiple follow Mode on the wire. A stream that ends
	/// after Mode unpacks with Score and GameCount 0, GameResults empty and PriceMultiple 1.
	/// </summary>
	public sealed class CHALLENGEPROGRESS_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, ChallengeProgress v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			// Game, State and Mode go through their own packers with no size prefix, so each
			// matching Unpack must consume exactly the bytes written here.
			os.WriteStream( GAMEID_PACKER.Pack( pkgType, v.Game ), false, false );
			os.WriteString( v.Space, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.Level, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteStream( CHALLENGELEVELSTATE_PACKER.Pack( pkgType, v.State ), false, false );
			os.WriteStream( GAMESESSIONMODE_PACKER.Pack( pkgType, v.Mode ), false, false );
            os.WriteInt32( v.Score, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            os.WriteInt32( v.GameCount, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            // GameResults has no outer size prefix, so the reader relies on
            // STRINGLIST_PACKER.Unpack stopping at the end of the list before PriceMultiple is
            // read.
            os.WriteStream( STRINGLIST_PACKER.Pack( pkgType, v.GameResults ), false, false );
            os.WriteInt32( v.PriceMultiple, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            
			return os;
		}
		
		public static ChallengeProgress Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			ChallengeProgress n = new ChallengeProgress();
			if ( !stream.EOB ) { n.Game = GAMEID_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.Space = stream.ReadString( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.Level = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.State = CHALLENGELEVELSTATE_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.Mode = GAMESESSIONMODE_PACKER.Unpack( pkgType, stream ); }
            if ( !stream.EOB ) { n.Score = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
            if ( !stream.EOB ) { n.GameCount = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
            if ( !stream.EOB ) { n.GameResults = STRINGLIST_PACKER.Unpack( pkgType, stream ); }
            if ( !stream.EOB ) { n.PriceMultiple = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			return n;
		}
	}
	#endregion
	#region ChallengeLevel

	/// <summary>
	/// Holds the rules of one challenge stage: mode, opponents, goal score, required game count,
	/// rewards, and RebirthPrice, which starts at -1.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class ChallengeLevel
	{
        // 量化后的目标分
        [DataMember]
        public int GoalScore = 0;

		[DataMember]
		public GameSessionMode Mode = GameSessionMode.Undefined;
		
		[DataMember]
		public ChallengeNpcList NPCs = new ChallengeNpcList();

        // 可以复活的次数
		[DataMember]
		public int RebirthPrice = -1;

        //通关完成所需游戏数
        [DataMember]
        public int FinishCount = 0;

        // 本级的奖励
        [DataMember]
        public RewardList Rewards = new RewardList();
	}

	public sealed class CHALLENGELEVEL_PACKER
	{
		/// <summary>
		/// Wire order is Mode, NPCs, RebirthPrice, GoalScore, FinishCount, Rewards. This differs
		/// from declaration order, where GoalScore is first, and Unpack follows the wire order, so
		/// change both methods together.
		/// </summary>
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, ChallengeLevel v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteStream( GAMESESSIONMODE_PACKER.Pack( pkgType, v.Mode ), false, false );
			os.WriteStream( CHALLENGENPCLIST_PACKER.Pack( pkgType, v.NPCs ), false, false );
			os.WriteInt32( v.RebirthPrice, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            os.WriteInt32( v.GoalScore, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            os.WriteInt32( v.FinishCount, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            os.WriteStream( REWARDLIST_PACKER.Pack( pkgType, v.Rewards ), false, false );

			return os;
		}
		
		public static ChallengeLevel Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			ChallengeLevel n = new ChallengeLevel();
			// A truncated stream keeps initializer values; for example, ending right after NPCs
			// gives RebirthPrice -1, GoalScore 0, FinishCount 0 and an empty Rewards list.
			if ( !stream.EOB ) { n.Mode = GAMESESSIONMODE_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.NPCs = CHALLENGENPCLIST_PACKER.Unpack( pkgType, stream ); }
			if ( !stream.EOB ) { n.RebirthPrice = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
            if ( !stream.EOB ) { n.GoalScore = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
            if ( !stream.EOB ) { n.FinishCount = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
            if ( !stream.EOB ) { n.Rewards = REWARDLIST_PACKER.Unpack( pkgType, stream ); }
            return n;
		}
	}
	#endregion
	#region ChallengeConfig

	/// <summary>
	/// Levels holds ChallengeLevel records, each with its own NPC and reward lists, so unpacking a
	/// config walks down through lists nested inside list elements.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class ChallengeConfig
	{
        // 计费方式
        [DataMember]
        public ChargeUnits ChargeMethod = ChargeUnits.Ticket;

		[DataMember]
		public int Price = 0;
		
		[DataMember]
		public int Bet = 0;
		
		[DataMember]
		public ChallengeLevelList Levels = new ChallengeLevelList();

        // 最大倍数限定
        [DataMember]
        public int MaxMultiple = 1;

	}

	public sealed class CHALLENGECONFIG_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, ChallengeConfig v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			os.WriteInt32( v.Price, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteInt32( v.Bet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			os.WriteStream( CHALLENGELEVELLIST_PACKER.Pack( pkgType, v.Levels ), false, false );
            os.WriteInt32( v.MaxMultiple, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
            // ChargeMethod is declared first but written last, after MaxMultiple; if the stream
            // ends before it, Unpack leaves it at ChargeUnits.Ticket.
            os.WriteStream( CHARGEUNITS_PACKER.Pack( pkgType, v.ChargeMethod ), false, false );

			return os;
		}
		
		public static ChallengeConfig Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			ChallengeConfig n = new ChallengeConfig();
			if ( !stream.EOB ) { n.Price = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.Bet = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
			if ( !stream.EOB ) { n.Levels = CHALLENGELEVELLIST_PACKER.Unpack( pkgType, stream ); }
            if ( !stream.EOB ) { n.MaxMultiple = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket ); }
            if ( !stream.EOB ) { n.ChargeMethod = CHARGEUNITS_PACKER.Unpack( pkgType, stream ); }
            return n;
		}
	}
	#endregion
	#region GamePropertyList

	/// <summary>
	/// The constructors forward to List&lt;T&gt;. The count-and-value form reserves capacity for
	/// count and then adds initVal count times, so every slot holds the same value.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class GamePropertyList : List<GamePropertyEntry>
	{
		
		public GamePropertyList() : base() { }
		public GamePropertyList( int capacity ) : base( capacity ) { }
		public GamePropertyList( IEnumerable<GamePropertyEntry> collection ) : base( collection ) { }
		public GamePropertyList( int count, GamePropertyEntry initVal ) : base( count ) { for ( int i = 0; i < count; i++ ) { Add( initVal ); } }
	}

	public sealed class GAMEPROPERTYLIST_PACKER
	{
		/// <summary>
		/// Layout is an Int32 count followed by each element. Outside Default packages each element gets
		/// a length prefix. Default packages store elements back to back without one.
		/// </summary>
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, GamePropertyList v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			// A list count is never negative, so this always writes the Int32 count followed by
			// each element; an empty list packs as just the count 0.
			if ( v.Count >= 0 )
			{
				os.WriteInt32( v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				foreach( GamePropertyEntry input in v )
				{
					// The third argument makes the element's size prefix use the WebSocket integer
					// encoding, matching the ReadInt32 that Unpack uses to read size back.
					os.WriteStream( GAMEPROPERTYENTRY_PACKER.Pack( pkgType, input ), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				}
			}
			return os;
		}
		
		public static GamePropertyList Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			// The loop stops after count elements or when the stream is exhausted, whichever comes
			// first. A zero or negative count gives an empty list, and a count of 5 over a stream
			// holding 3 elements gives 3.
			int count = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			GamePropertyList n = new GamePropertyList();
			for ( int i = 0; i < count && !stream.EOB; i++ )
			{
				if ( pkgType != Mirage.Common.Packages.PackageType.Default )
				{
					int size = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
					// ReadStream(size) gives the element reader a bounded sub-stream, so that
					// reader's EOB checks stop at the element boundary rather than at the end of
					// the whole list.
					n.Add( GAMEPROPERTYENTRY_PACKER.Unpack( pkgType, stream.ReadStream( size ) ) );
				}
				else
				{
					// Default packages have no per-element size, so the element reader consumes
					// directly from the shared stream. Its field layout must match exactly, or
					// every following element is misaligned.
					n.Add( GAMEPROPERTYENTRY_PACKER.Unpack( pkgType, stream ) );
				}
			}
			return n;
		}
	}
	#endregion
	#region PlayerDataList

	/// <summary>
	/// Serves as GameData.Players and has the same constructor forms as GamePropertyList.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class PlayerDataList : List<PlayerData>
	{
		
		public PlayerDataList() : base() { }
		public PlayerDataList( int capacity ) : base( capacity ) { }
		public PlayerDataList( IEnumerable<PlayerData> collection ) : base( collection ) { }
		public PlayerDataList( int count, PlayerData initVal ) : base( count ) { for ( int i = 0; i < count; i++ ) { Add( initVal ); } }
	}

	public sealed class PLAYERDATALIST_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, PlayerDataList v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			if ( v.Count >= 0 )
			{
				os.WriteInt32( v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				foreach( PlayerData input in v )
				{
					// Each PlayerData is packed into its own stream first; outside Default
					// packages its byte length precedes it, so the reader can cut a sub-stream of
					// exactly that size.
					os.WriteStream( PLAYERDATA_PACKER.Pack( pkgType, input ), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				}
			}
			return os;
		}
		
		/// <summary>
		/// Same rules as the other list readers. Count is read unguarded, and size-prefixed
		/// sub-streams are used except for Default.
		/// </summary>
		public static PlayerDataList Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			int count = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			PlayerDataList n = new PlayerDataList();
			for ( int i = 0; i < count && !stream.EOB; i++ )
			{
				if ( pkgType != Mirage.Common.Packages.PackageType.Default )
				{
					int size = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
					n.Add( PLAYERDATA_PACKER.Unpack( pkgType, stream.ReadStream( size ) ) );
				}
				else
				{
					// The next PlayerData starts wherever this call stops reading, so the element
					// reader alone decides where each element ends.
					n.Add( PLAYERDATA_PACKER.Unpack( pkgType, stream ) );
				}
			}
			return n;
		}
	}
	#endregion
	#region ChallengeNpcList

	/// <summary>
	/// ChallengeNpc is a class, so the count-and-value constructor stores one shared ChallengeNpc
	/// reference in every slot, and a change made through one index shows at all of them.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class ChallengeNpcList : List<ChallengeNpc>
	{
		
		public ChallengeNpcList() : base() { }
		public ChallengeNpcList( int capacity ) : base( capacity ) { }
		public ChallengeNpcList( IEnumerable<ChallengeNpc> collection ) : base( collection ) { }
		public ChallengeNpcList( int count, ChallengeNpc initVal ) : base( count ) { for ( int i = 0; i < count; i++ ) { Add( initVal ); } }
	}

	public sealed class CHALLENGENPCLIST_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, ChallengeNpcList v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			if ( v.Count >= 0 )
			{
				os.WriteInt32( v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				foreach( ChallengeNpc input in v )
				{
					// Each NPC becomes a separately packed stream holding only its Nick, embedded
					// with a size prefix unless the package type is Default.
					os.WriteStream( CHALLENGENPC_PACKER.Pack( pkgType, input ), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				}
			}
			return os;
		}
		
		public static ChallengeNpcList Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			int count = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			ChallengeNpcList n = new ChallengeNpcList();
			for ( int i = 0; i < count && !stream.EOB; i++ )
			{
				if ( pkgType != Mirage.Common.Packages.PackageType.Default )
				{
					int size = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
					n.Add( CHALLENGENPC_PACKER.Unpack( pkgType, stream.ReadStream( size ) ) );
				}
				else
				{
					n.Add( CHALLENGENPC_PACKER.Unpack( pkgType, stream ) );
				}
			}
			return n;
		}
	}
	#endregion
	#region ChallengeLevelList

	/// <summary>
	/// ChallengeLevel is a class, so the count-and-value constructor stores one shared
	/// ChallengeLevel reference in every slot.
	/// </summary>
	[System.Serializable]
	[DataContract]
	public class ChallengeLevelList : List<ChallengeLevel>
	{
		
		public ChallengeLevelList() : base() { }
		public ChallengeLevelList( int capacity ) : base( capacity ) { }
		public ChallengeLevelList( IEnumerable<ChallengeLevel> collection ) : base( collection ) { }
		public ChallengeLevelList( int count, ChallengeLevel initVal ) : base( count ) { for ( int i = 0; i < count; i++ ) { Add( initVal ); } }
	}

	public sealed class CHALLENGELEVELLIST_PACKER
	{
		public static Mirage.Common.Streams.InputStream Pack( Mirage.Common.Packages.PackageType pkgType, ChallengeLevelList v )
		{
			Mirage.Common.Streams.InputStream os = new Mirage.Common.Streams.InputStream();
			if ( v.Count >= 0 )
			{
				os.WriteInt32( v.Count, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				foreach( ChallengeLevel input in v )
				{
					// Each level, including its nested NPC list and rewards, is packed into its
					// own stream. Outside Default packages the level's total byte length precedes
					// it, which bounds the whole level even though its inner lists carry no outer
					// prefix.
					os.WriteStream( CHALLENGELEVEL_PACKER.Pack( pkgType, input ), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				}
			}
			return os;
		}
		
		public static ChallengeLevelList Unpack( Mirage.Common.Packages.PackageType pkgType, Mirage.Common.Streams.OutputStream stream )
		{
			// The count comes from the stream as it is; ChallengeConfig.Levels ends up empty when
			// the count is 0 or the stream holds no level bytes.
			int count = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
			ChallengeLevelList n = new ChallengeLevelList();
			for ( int i = 0; i < count && !stream.EOB; i++ )
			{
				if ( pkgType != Mirage.Common.Packages.PackageType.Default )
				{
					int size = stream.ReadInt32( pkgType == Mirage.Common.Packages.PackageType.WebSocket );
					// The size-bounded sub-stream confines CHALLENGELEVEL_PACKER.Unpack's EOB
					// checks to this level, so a level written without its trailing fields gets
					// defaults instead of reading the next level's bytes.
					n.Add(  CHALLENGELEVEL_PACKER.Unpack( pkgType, stream.ReadStream( size ) ) );
				}
				else
				{
					// In Default packages the level is read inline, so its nested NPC list and
					// rewards must each stop exactly where their writer ended, or every later
					// level is misread.
					n.Add(  CHALLENGELEVEL_PACKER.Unpack( pkgType, stream ) );
				}
			}
			return n;
		}
	}
	#endregion
}
