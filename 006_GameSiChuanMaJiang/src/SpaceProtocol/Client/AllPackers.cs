namespace SpaceProtocol.Client
{
	using System;

	using CommonTypes;
	using GameTypes;
	using Mirage.Common.Packages;
	using Mirage.Common.Streams;

	//------------------------------------------------------------------------------
	/// <summary>
	/// Packer for SpaceCode
	/// </summary>
	//------------------------------------------------------------------------------
	public sealed class SPACECODE_PACKER
	{
		/// <summary>
		/// Packs the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="v">The v.</param>
		/// <returns></returns>
		public static InputStream Pack(PackageType pkgType, SpaceCode v)
		{
			// The enum is sent as one signed byte, so only values from -128 to 127 come back
			// unchanged from Unpack. A larger value is cut to its low byte by the unchecked cast.
			InputStream o = new InputStream();
			o.WriteSByte((sbyte)v);
			return o;
		}

		/// <summary>
		/// Unpacks the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="stream">The stream.</param>
		/// <returns></returns>
		public static SpaceCode Unpack(PackageType pkgType, OutputStream stream)
		{
			// This must mirror Pack: it reads exactly one signed byte and casts it back without
			// checking that the value is a defined SpaceCode member.
			SpaceCode v = (SpaceCode)stream.ReadSByte();
			return v;
		}
	}

	//------------------------------------------------------------------------------
	/// <summary>
	/// Packer for MiniItem
	/// </summary>
	//------------------------------------------------------------------------------
	public sealed class MINIITEM_PACKER
	{
		/// <summary>
		/// Packs the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="v">The v.</param>
		/// <returns></returns>
		public static InputStream Pack(PackageType pkgType, MiniItem v)
		{
			// This uses the same single signed byte as SPACECODE_PACKER, so MiniItem values
			// outside -128 to 127 do not survive a round trip.
			InputStream o = new InputStream();
			o.WriteSByte((sbyte)v);
			return o;
		}

		/// <summary>
		/// Unpacks the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="stream">The stream.</param>
		/// <returns></returns>
		public static MiniItem Unpack(PackageType pkgType, OutputStream stream)
		{
			// The byte is cast straight back to MiniItem, and undefined values are accepted as
			// they are.
			MiniItem v = (MiniItem)stream.ReadSByte();
			return v;
		}
	}

	#region SpaceCommonData
	//------------------------------------------------------------------------------
	/// <summary>
	/// Struct containing data to be shared among all game servers
	/// </summary>
	//------------------------------------------------------------------------------
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class SpaceCommonData
	{
		/// <summary>
		/// Space id
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int ID;

		/// <summary>
		/// Number of tables
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int TableCount;

		/// <summary>
		/// Seats count per table
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int SeatCount;

		/// <summary>
		/// Type of game service provided by this space (defined in CommonTypes.GameID)
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public CommonTypes.Common.GameID Game = CommonTypes.Common.GameID.Undefined;

		/// <summary>
		/// Bet fixed?
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int FixedBet;

		/// <summary>
		/// Currency fixed?
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool PseudoMode;

		/// <summary>
		/// Minimum bet
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int MinBet;

		/// <summary>
		/// Maximum bet
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int MaxBet;

		/// <summary>
		/// Minimum currency
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long MinCurrency;

		/// <summary>
		/// Maximum currency
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long MaxCurrency;

		/// <summary>
		/// Rate of bet for score
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int RateOfBet;

		/// <summary>
		/// Rate of tax imposed to bet
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public float TaxRate;

		/// <summary>
		/// Indicate whether in game chat is enabled or not
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EnableChat;

		/// <summary>
		/// Max length of in game chat
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int ChatLength;

		/// <summary>
		/// Interval to send in game chat
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int ChatInterval;

		/// <summary>
		/// Cost of card counter item
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int CardCounterCost;

		/// <summary>
		/// Rate of bet for credit
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int RateOfBet2;

		/// <summary>
		/// Mode to join the table
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public CommonTypes.Common.JoinTableMode JoinMode;

		/// <summary>
		/// Auto mode bets
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string AutoModeBets = string.Empty;
	}

	//------------------------------------------------------------------------------
	/// <summary>
	/// Packer for SpaceCommonData
	/// </summary>
	//------------------------------------------------------------------------------
	public sealed class SPACECOMMONDATA_PACKER
	{
		/// <summary>
		/// Packs the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="v">The v.</param>
		/// <returns></returns>
		public static InputStream Pack(PackageType pkgType, SpaceCommonData v)
		{
			// The write order here is the wire format, and Unpack must read in the same order.
			// Game goes second, straight after ID, even though it is declared after SeatCount. New
			// fields belong at the end, because Unpack stops at end of buffer and leaves the
			// remaining fields at their defaults.
			InputStream o = new InputStream();
			o.WriteInt32(v.ID, pkgType == PackageType.WebSocket);
			// Enum packers are written with both flags false, so Unpack reads them inline from the
			// same stream.
			o.WriteStream(CommonTypes.Common.GAMEID_PACKER.Pack(pkgType, v.Game), false, false);
			o.WriteInt32(v.TableCount, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.SeatCount, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.FixedBet, pkgType == PackageType.WebSocket);
			o.WriteBool(v.PseudoMode);
			o.WriteInt32(v.MinBet, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.MaxBet, pkgType == PackageType.WebSocket);
			// Longs take a different encoding per direction: split into two parts around 100000000
			// for WebSocket, and a plain Int64 otherwise. Unpack must branch on the same
			// condition or every later field is misread.
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.MinCurrency, true, 100000000);
			else
				o.WriteInt64(v.MinCurrency);
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.MaxCurrency, true, 100000000);
			else
				o.WriteInt64(v.MaxCurrency);
			o.WriteInt32(v.RateOfBet, pkgType == PackageType.WebSocket);
			o.WriteFloat32(v.TaxRate);
			o.WriteBool(v.EnableChat);
			o.WriteInt32(v.ChatLength, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.ChatInterval, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.CardCounterCost, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.RateOfBet2, pkgType == PackageType.WebSocket);
			o.WriteStream(CommonTypes.Common.JOINTABLEMODE_PACKER.Pack(pkgType, v.JoinMode), false, false);
			// The string goes last. A sender that stops earlier leaves AutoModeBets as
			// string.Empty on the reading side.
			o.WriteString(v.AutoModeBets, pkgType == PackageType.WebSocket);
			return o;
		}

		/// <summary>
		/// Unpacks the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="stream">The stream.</param>
		/// <returns></returns>
		public static SpaceCommonData Unpack(PackageType pkgType, OutputStream stream)
		{
			// Each field is read only while data remains. A shorter message yields the declared
			// defaults for the missing tail: zero, false, GameID.Undefined or string.Empty. Once
			// one field is missing, every later field is skipped as well.
			SpaceCommonData v = new SpaceCommonData();
			if (!stream.EOB)
				v.ID = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Game = CommonTypes.Common.GAMEID_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.TableCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.SeatCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.FixedBet = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.PseudoMode = stream.ReadBool();
			if (!stream.EOB)
				v.MinBet = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.MaxBet = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
			{
				// This must match the Pack branch: it uses the two-part decode with 100000000 for
				// WebSocket and a plain Int64 otherwise.
				if (pkgType == PackageType.WebSocket)
					v.MinCurrency = stream.ReadTwoPartsInt64(true, 100000000);
				else
					v.MinCurrency = stream.ReadInt64();
			}
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.MaxCurrency = stream.ReadTwoPartsInt64(true, 100000000);
				else
					v.MaxCurrency = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.RateOfBet = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.TaxRate = stream.ReadFloat32();
			if (!stream.EOB)
				v.EnableChat = stream.ReadBool();
			if (!stream.EOB)
				v.ChatLength = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.ChatInterval = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.CardCounterCost = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.RateOfBet2 = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.JoinMode = CommonTypes.Common.JOINTABLEMODE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.AutoModeBets = stream.ReadString(pkgType == PackageType.WebSocket);
			return v;
		}
	}
	#endregion

	#region UserInfo
	//------------------------------------------------------------------------------
	/// <summary>
	/// Struct containing user information in a space
	/// </summary>
	//------------------------------------------------------------------------------
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class UserInfo
	{
		/// <summary>
		/// User account id
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long ID;

		/// <summary>
		/// User nickname
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Nick = string.Empty;

		/// <summary>
		/// User grade
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Grade;

		/// <summary>
		/// Male?
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool Male;

		/// <summary>
		/// Amount of credit the user have
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long Credits;

		/// <summary>
		/// Amount of score the user have
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long Score;

		/// <summary>
		/// User latency in ms
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Latency;

		/// <summary>
		/// User win count
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Win;

		/// <summary>
		/// User lose count
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Lose;

		/// <summary>
		/// User draw count
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Draw;

		/// <summary>
		/// User profile message title
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Title = string.Empty;

		/// <summary>
		/// User ranking stamp
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Stamp = unchecked((int)0x80000000);

		/// <summary>
		/// User Season Score
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int SeasonScore;

		/// <summary>
		/// User ranking of current season
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public CommonTypes.Common.RankMatchRank SeasonRank = new CommonTypes.Common.RankMatchRank();

		/// <summary>
		/// User ranking highest rate during the history
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public CommonTypes.Common.RankMatchRank HighestRank = new CommonTypes.Common.RankMatchRank();

		/// <summary>
		/// Equipment rank
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public CommonTypes.Common.RankingClasses Appearance;

		/// <summary>
		/// Head (DB)
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Head;

		/// <summary>
		/// District ID
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int DistrictID;

		/// <summary>
		/// User type
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public GameTypes.Common.UserType Type = GameTypes.Common.UserType.Undefined;

		/// <summary>
		/// User played game count of one season
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int GameCount;
	}

	//------------------------------------------------------------------------------
	/// <summary>
	/// Packer for UserInfo
	/// </summary>
	//------------------------------------------------------------------------------
	public sealed class USERINFO_PACKER
	{
		/// <summary>
		/// Packs the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="v">The v.</param>
		/// <returns></returns>
		public static InputStream Pack(PackageType pkgType, UserInfo v)
		{
			// The field order must stay in step with Unpack. Append new fields after GameCount so
			// that shorter messages still decode.
			InputStream o = new InputStream();
			// ID, Credits and Score use the two-part encoding only for WebSocket. Other
			// directions carry a plain Int64.
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.ID, true, 100000000);
			else
				o.WriteInt64(v.ID);
			o.WriteString(v.Nick, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Grade, pkgType == PackageType.WebSocket);
			o.WriteBool(v.Male);
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.Credits, true, 100000000);
			else
				o.WriteInt64(v.Credits);
			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.Score, true, 100000000);
			else
				o.WriteInt64(v.Score);
			o.WriteInt32(v.Latency, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Win, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Lose, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Draw, pkgType == PackageType.WebSocket);
			o.WriteString(v.Title, pkgType == PackageType.WebSocket);
			// Stamp defaults to int.MinValue (0x80000000), and that value is kept when the field
			// is absent from the stream.
			o.WriteInt32(v.Stamp, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.SeasonScore, pkgType == PackageType.WebSocket);
			// Outside Default, the nested rank is written with a size prefix. Unpack reads
			// that size and decodes only that many bytes. For Default it is inline, so
			// Unpack decodes it straight from the outer stream. The two sides must use the same
			// condition.
			o.WriteStream(CommonTypes.Common.RANKMATCHRANK_PACKER.Pack(pkgType, v.SeasonRank), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
			o.WriteStream(CommonTypes.Common.RANKMATCHRANK_PACKER.Pack(pkgType, v.HighestRank), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
			o.WriteStream(CommonTypes.Common.RANKINGCLASSES_PACKER.Pack(pkgType, v.Appearance), false, false);
			o.WriteInt32(v.Head, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.DistrictID, pkgType == PackageType.WebSocket);
			o.WriteStream(GameTypes.Common.USERTYPE_PACKER.Pack(pkgType, v.Type), false, false);
			o.WriteInt32(v.GameCount, pkgType == PackageType.WebSocket);
			return o;
		}

		/// <summary>
		/// Unpacks the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="stream">The stream.</param>
		/// <returns></returns>
		public static UserInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			// A new UserInfo starts with fresh SeasonRank and HighestRank instances, so they are
			// never null when their fields are missing from the stream.
			UserInfo v = new UserInfo();
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.ID = stream.ReadTwoPartsInt64(true, 100000000);
				else
					v.ID = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Nick = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Grade = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Male = stream.ReadBool();
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.Credits = stream.ReadTwoPartsInt64(true, 100000000);
				else
					v.Credits = stream.ReadInt64();
			}
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.Score = stream.ReadTwoPartsInt64(true, 100000000);
				else
					v.Score = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Latency = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Win = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Lose = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Draw = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Title = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Stamp = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.SeasonScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
			{
				if (pkgType != PackageType.Default)
				{
					// The size read here was written by WriteStream in Pack only when the
					// direction is not Default. Restricting the nested decode to that many
					// bytes keeps the outer stream positioned at Appearance.
					int size = stream.ReadInt32(pkgType == PackageType.WebSocket);
					v.SeasonRank = CommonTypes.Common.RANKMATCHRANK_PACKER.Unpack(pkgType, stream.ReadStream(size));
				}
				else
					v.SeasonRank = CommonTypes.Common.RANKMATCHRANK_PACKER.Unpack(pkgType, stream);
			}
			if (!stream.EOB)
			{
				if (pkgType != PackageType.Default)
				{
					int size = stream.ReadInt32(pkgType == PackageType.WebSocket);
					v.HighestRank = CommonTypes.Common.RANKMATCHRANK_PACKER.Unpack(pkgType, stream.ReadStream(size));
				}
				else
					v.HighestRank = CommonTypes.Common.RANKMATCHRANK_PACKER.Unpack(pkgType, stream);
			}
			// Enum fields here are never size-prefixed, in any direction, matching the false,
			// false flags in Pack.
			if (!stream.EOB)
				v.Appearance = CommonTypes.Common.RANKINGCLASSES_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Head = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.DistrictID = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Type = GameTypes.Common.USERTYPE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.GameCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			return v;
		}
	}
	#endregion
	#region UserInfoList
	//------------------------------------------------------------------------------
	/// <summary>
	/// new type array type
	/// </summary>
	//------------------------------------------------------------------------------
	[Serializable]
	[System.Runtime.Serialization.DataContractAttribute()]
	public class UserInfoList : System.Collections.Generic.List<UserInfo>
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoList" /> class.
		/// </summary>
		public UserInfoList() { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoList" /> class.
		/// </summary>
		/// <param name="capacity">The capacity.</param>
		public UserInfoList(int capacity) : base(capacity) { }
		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoList" /> class.
		/// </summary>
		/// <param name="collection">The collection.</param>
		public UserInfoList(System.Collections.Generic.IEnumerable<UserInfo> collection) : base(collection) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="UserInfoList" /> class.
		/// </summary>
		/// <param name="count">The count.</param>
		/// <param name="initVal">The initial val.</param>
		public UserInfoList(int count, UserInfo initVal) : base(count)
		{
			// The same initVal reference is added count times, so changing one element changes
			// them all. A negative count makes the base constructor throw before the loop runs.
			for (int i = 0; i < count; i++)
				base.Add(initVal);
		}
	}

	//------------------------------------------------------------------------------
	/// <summary>
	/// Packer for UserInfoList
	/// </summary>
	//------------------------------------------------------------------------------
	public sealed class USERINFOLIST_PACKER
	{
		/// <summary>
		/// Packs the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="v">The v.</param>
		/// <returns></returns>
		public static InputStream Pack(PackageType pkgType, UserInfoList v)
		{
			// The list is sent as a count followed by one packed UserInfo per entry. Each entry is
			// size-prefixed except in Default, the same way as the nested ranks.
			InputStream o = new InputStream();
			if (v.Count >= 0)
			{
				o.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				foreach (UserInfo w in v)
				{
					// A size prefix per element lets the reader skip fields of UserInfo that it
					// does not know. Unpack reads the element from a sub-stream of exactly that
					// size.
					o.WriteStream(USERINFO_PACKER.Pack(pkgType, w), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return o;
		}

		/// <summary>
		/// Unpacks the specified data.
		/// </summary>
		/// <param name="pkgType">Type of the PKG.</param>
		/// <param name="stream">The stream.</param>
		/// <returns></returns>
		public static UserInfoList Unpack(PackageType pkgType, OutputStream stream)
		{
			// The count is read without an end-of-buffer check. A zero or negative count gives an
			// empty list.
			int len = stream.ReadInt32(pkgType == PackageType.WebSocket);
			UserInfoList v = new UserInfoList();
			// The loop also stops at end of buffer, so a truncated message yields fewer entries
			// than len and does not fail.
			for (int i = 0; i < (int)len && !stream.EOB; i++)
			{
				if (pkgType != PackageType.Default)
				{
					// This size matches the prefix written per element in Pack whenever the
					// direction is not Default.
					int size = stream.ReadInt32(pkgType == PackageType.WebSocket);
					v.Add(USERINFO_PACKER.Unpack(pkgType, stream.ReadStream(size)));
				}
				else
					v.Add(USERINFO_PACKER.Unpack(pkgType, stream));
			}
			return v;
		}
	}
	#endregion
}
