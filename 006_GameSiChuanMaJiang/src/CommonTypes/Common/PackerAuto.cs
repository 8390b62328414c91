/*
 * Converts a set of record and list types to and from byte streams, with one static packer class
 * per type. Each Pack writes fields into a new InputStream, and each Unpack reads them back from
 * an OutputStream in the same order. Every call takes a PackageType. WebSocket picks the two-part
 * Int64 calls for IDs and sets the flag passed to most number and string calls. Any type other
 * than Default adds a length prefix before each list item and before the session info inside a
 * session result. Composite packers call their members' packers, so writer and reader must agree
 * on order and flags at every level.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
namespace CommonTypes.Common
{
#region class RCSessionInfo
/// <summary>
/// Wire order for a session info is CreatorID, CreatorNick, Price, AccessCode, Game, Bet, Options,
/// Mode, Progress, Total, IsAA. Unpack reads the fields in exactly this sequence, so adding a field
/// means appending it at the same position in both methods.
/// </summary>
public sealed class RCSESSIONINFO_PACKER {
	/// <summary>
	/// Builds a fresh stream for each call and returns it. Callers such as RCSESSIONRESULT_PACKER
	/// embed the returned stream with WriteStream, either inline or behind a length prefix.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,RCSessionInfo v) {
		InputStream stream = new InputStream();
		if(pkgType == PackageType.WebSocket) {
			// Under WebSocket the ID is written as two parts split by 100000000U, otherwise as a
			// plain Int64. The reader must use the same split value and the same WebSocket test.
			stream.WriteTwoPartsInt64(v.CreatorID,true,100000000U);
		}else {
			stream.WriteInt64(v.CreatorID,false);
		}
		// Each field's flag is recomputed from pkgType. Unpack derives the identical value, so the
		// same PackageType must be given to both sides.
		stream.WriteString(v.CreatorNick,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Price,pkgType == PackageType.WebSocket);
		stream.WriteString(v.AccessCode,pkgType == PackageType.WebSocket);
		// The nested game id is written with both WriteStream flags false, so no length prefix
		// precedes it. Unpack hands the shared stream straight to GAMEID_PACKER.Unpack, which
		// therefore has to consume exactly the bytes written here.
		stream.WriteStream(GAMEID_PACKER.Pack(pkgType,v.Game),false,false);
		stream.WriteInt32(v.Bet,pkgType == PackageType.WebSocket);
		stream.WriteString(v.Options,pkgType == PackageType.WebSocket);
		// Mode follows the same inline rule as Game. Its packer's output sits between Options and
		// Progress with no prefix, and the reader relies on that.
		stream.WriteStream(GAMESESSIONMODE_PACKER.Pack(pkgType,v.Mode),false,false);
		stream.WriteInt32(v.Progress,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Total,pkgType == PackageType.WebSocket);
		// The bool takes no WebSocket flag, unlike the numeric and string fields around it.
		stream.WriteBool(v.IsAA);
		return stream;
	}
	/// <summary>
	/// Starts from a new RCSessionInfo and fills it field by field. Each read is guarded by EOB, so
	/// a stream that ends early leaves every later field at whatever RCSessionInfo's constructor
	/// set. For example, if the stream ends after AccessCode, Game through IsAA are not assigned.
	/// </summary>
	public static RCSessionInfo Unpack(PackageType pkgType,OutputStream stream) {
		RCSessionInfo v = new RCSessionInfo();
		// Under WebSocket the ID is read with the same two-part call and split value that Pack
		// used. Otherwise a plain Int64 is read with the flag false, matching the writer.
		if(!stream.EOB) {
			if(pkgType == PackageType.WebSocket) {
				v.CreatorID = stream.ReadTwoPartsInt64(true,100000000U);
			}else {
				v.CreatorID = stream.ReadInt64(false);
			}
		}
		if(!stream.EOB) {
			v.CreatorNick = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Price = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.AccessCode = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			// Reads the game id from the same stream, with no size bound of its own, mirroring the
			// inline write.
			v.Game = GAMEID_PACKER.Unpack(pkgType,stream);
		}
		if(!stream.EOB) {
			v.Bet = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Options = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Mode = GAMESESSIONMODE_PACKER.Unpack(pkgType,stream);
		}
		if(!stream.EOB) {
			v.Progress = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Total = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			// Read with no flag, matching the flag-less WriteBool in Pack.
			v.IsAA = stream.ReadBool();
		}
		return v;
	}
}
#endregion
#region class RCPlayerRecord
/// <summary>
/// A player row inside a session result. Nick and Traits start as empty strings, so a truncated
/// stream leaves them empty rather than null, and the numeric fields stay 0.
/// </summary>
[Serializable()]
[DataContract()]
public class RCPlayerRecord {
	[DataMember()]
	public long UID;
	[DataMember()]
	public string Nick = string.Empty;
	[DataMember()]
	public int Seat;
	[DataMember()]
	public int Score;
	[DataMember()]
	public string Traits = string.Empty;
}
public sealed class RCPLAYERRECORD_PACKER {
	/// <summary>
	/// Same layout rules as the session packer: UID is split under WebSocket, and each other field
	/// uses the WebSocket flag. Unpack must keep this order.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,RCPlayerRecord v) {
		InputStream stream = new InputStream();
		if(pkgType == PackageType.WebSocket) {
			stream.WriteTwoPartsInt64(v.UID,true,100000000U);
		}else {
			stream.WriteInt64(v.UID,false);
		}
		stream.WriteString(v.Nick,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Seat,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Score,pkgType == PackageType.WebSocket);
		stream.WriteString(v.Traits,pkgType == PackageType.WebSocket);
		return stream;
	}
	/// <summary>
	/// Reads UID, Nick, Seat, Score and Traits in the writer's order, each only while the stream
	/// has data left. Missing trailing fields keep the defaults from the field initializers.
	/// </summary>
	public static RCPlayerRecord Unpack(PackageType pkgType,OutputStream stream) {
		RCPlayerRecord v = new RCPlayerRecord();
		if(!stream.EOB) {
			if(pkgType == PackageType.WebSocket) {
				v.UID = stream.ReadTwoPartsInt64(true,100000000U);
			}else {
				v.UID = stream.ReadInt64(false);
			}
		}
		if(!stream.EOB) {
			v.Nick = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Seat = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.Traits = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		return v;
	}
}
#endregion
#region class RCGameRecordEntry
/// <summary>
/// A UID with a Score, used as the item type of RCGameRecordList.
/// </summary>
[Serializable()]
[DataContract()]
public class RCGameRecordEntry {
	[DataMember()]
	public long UID;
	[DataMember()]
	public int Score;
}
public sealed class RCGAMERECORDENTRY_PACKER {
	/// <summary>
	/// This record is only a UID and a Score. Unpack reads them in the same order with the same
	/// WebSocket choice.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,RCGameRecordEntry v) {
		InputStream stream = new InputStream();
		if(pkgType == PackageType.WebSocket) {
			stream.WriteTwoPartsInt64(v.UID,true,100000000U);
		}else {
			stream.WriteInt64(v.UID,false);
		}
		stream.WriteInt32(v.Score,pkgType == PackageType.WebSocket);
		return stream;
	}
	/// <summary>
	/// Two guarded reads. If only the UID is present, Score stays 0.
	/// </summary>
	public static RCGameRecordEntry Unpack(PackageType pkgType,OutputStream stream) {
		RCGameRecordEntry v = new RCGameRecordEntry();
		if(!stream.EOB) {
			if(pkgType == PackageType.WebSocket) {
				v.UID = stream.ReadTwoPartsInt64(true,100000000U);
			}else {
				v.UID = stream.ReadInt64(false);
			}
		}
		if(!stream.EOB) {
			v.Score = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		return v;
	}
}
#endregion
#region class RCSessionResult
/// <summary>
/// The initializers give SessionInfo, both lists and all strings non-null starting values. Any
/// member whose bytes are absent when unpacking keeps that empty value instead of null.
/// </summary>
[Serializable()]
[DataContract()]
public class RCSessionResult {
	[DataMember()]
	public RCSessionInfo SessionInfo = new RCSessionInfo();
	[DataMember()]
	public string StartTime = string.Empty;
	[DataMember()]
	public string FinishTime = string.Empty;
	[DataMember()]
	public RCPlayerRecordList PlayerRecords = new RCPlayerRecordList();
	[DataMember()]
	public string RecordID = string.Empty;
	[DataMember()]
	public RCGameRecordList GameRecords = new RCGameRecordList();
}
public sealed class RCSESSIONRESULT_PACKER {
	/// <summary>
	/// Writes SessionInfo, StartTime, FinishTime, PlayerRecords, RecordID and GameRecords in that
	/// order. Unpack follows the same order.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,RCSessionResult v) {
		InputStream stream = new InputStream();
		// SessionInfo is length-prefixed except for Default, while the two lists and the strings are
		// written inline. Unpack mirrors this exactly, so changing either flag here needs the same
		// change in the reader.
		stream.WriteStream(RCSESSIONINFO_PACKER.Pack(pkgType,v.SessionInfo),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
		stream.WriteString(v.StartTime,pkgType == PackageType.WebSocket);
		stream.WriteString(v.FinishTime,pkgType == PackageType.WebSocket);
		// The player list is embedded with no length prefix. It begins with its own count, which
		// the list reader uses to know how many records follow.
		stream.WriteStream(RCPLAYERRECORDLIST_PACKER.Pack(pkgType,v.PlayerRecords),false,false);
		stream.WriteString(v.RecordID,pkgType == PackageType.WebSocket);
		// The game record list is the last member, so a stream that ends before it leaves
		// GameRecords as the empty list from the initializer.
		stream.WriteStream(RCGAMERECORDLIST_PACKER.Pack(pkgType,v.GameRecords),false,false);
		return stream;
	}
	/// <summary>
	/// Each member read is guarded by EOB. The two list reads call list unpackers that read their
	/// count unconditionally, so the guard is what stops them from reading past the end.
	/// </summary>
	public static RCSessionResult Unpack(PackageType pkgType,OutputStream stream) {
		RCSessionResult v = new RCSessionResult();
		if(!stream.EOB) {
			if(pkgType != PackageType.Default) {
				// The prefix is read with the same WebSocket flag the writer passed. A mismatch
				// would misread the size and every field after it.
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				// Only the cbSize bytes taken by ReadStream go to the session info reader. Its EOB
				// checks therefore stop at the end of those bytes, and the outer stream resumes
				// right after them at StartTime.
				v.SessionInfo = RCSESSIONINFO_PACKER.Unpack(pkgType,stream.ReadStream(cbSize));
			}else {
				// For Default there is no prefix, so SessionInfo reads directly from the shared
				// stream. It must consume exactly what its packer wrote.
				v.SessionInfo = RCSESSIONINFO_PACKER.Unpack(pkgType,stream);
			}
		}
		if(!stream.EOB) {
			v.StartTime = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.FinishTime = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			// Reads the list inline from the shared stream. A negative count read here throws
			// ArgumentOutOfRangeException out of this Unpack.
			v.PlayerRecords = RCPLAYERRECORDLIST_PACKER.Unpack(pkgType,stream);
		}
		if(!stream.EOB) {
			v.RecordID = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.GameRecords = RCGAMERECORDLIST_PACKER.Unpack(pkgType,stream);
		}
		return v;
	}
}
#endregion
#region class CustomPhrase
[Serializable()]
[DataContract()]
public class CustomPhrase {
	/// <summary>
	/// code is an Int32, phrase defaults to an empty string and approved defaults to false when
	/// unpacked from a short stream.
	/// </summary>
	[DataMember()]
	public int code;
	[DataMember()]
	public string phrase = string.Empty;
	[DataMember()]
	public bool approved;
}
public sealed class CUSTOMPHRASE_PACKER {
	/// <summary>
	/// code, phrase, approved: this order must match Unpack. approved is written without the
	/// WebSocket flag.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,CustomPhrase v) {
		InputStream stream = new InputStream();
		stream.WriteInt32(v.code,pkgType == PackageType.WebSocket);
		stream.WriteString(v.phrase,pkgType == PackageType.WebSocket);
		stream.WriteBool(v.approved);
		return stream;
	}
	/// <summary>
	/// Mirrors Pack: code and phrase use the WebSocket flag and approved uses the flag-less bool
	/// read. Each read is skipped once the stream ends.
	/// </summary>
	public static CustomPhrase Unpack(PackageType pkgType,OutputStream stream) {
		CustomPhrase v = new CustomPhrase();
		if(!stream.EOB) {
			v.code = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.phrase = stream.ReadString(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.approved = stream.ReadBool();
		}
		return v;
	}
}
#endregion
#region class TYSemiCombatRecord
/// <summary>
/// Five Int32 score fields, all defaulting to 0.
/// </summary>
[Serializable()]
[DataContract()]
public class TYSemiCombatRecord {
	[DataMember()]
	public int MajorScore;
	[DataMember()]
	public int RivalScore;
	[DataMember()]
	public int WinScore;
	[DataMember()]
	public int MinorScore;
	[DataMember()]
	public int LevelScore;
}
public sealed class TYSEMICOMBATRECORD_PACKER {
	/// <summary>
	/// Writes the five scores in declaration order. Reordering fields here without doing the same
	/// in Unpack would assign values to the wrong members.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,TYSemiCombatRecord v) {
		InputStream stream = new InputStream();
		stream.WriteInt32(v.MajorScore,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.RivalScore,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.WinScore,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.MinorScore,pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.LevelScore,pkgType == PackageType.WebSocket);
		return stream;
	}
	/// <summary>
	/// Each score is read only while data remains. A stream holding three Int32s sets MajorScore,
	/// RivalScore and WinScore and leaves MinorScore and LevelScore at 0.
	/// </summary>
	public static TYSemiCombatRecord Unpack(PackageType pkgType,OutputStream stream) {
		TYSemiCombatRecord v = new TYSemiCombatRecord();
		if(!stream.EOB) {
			v.MajorScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.RivalScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.WinScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.MinorScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		if(!stream.EOB) {
			v.LevelScore = stream.ReadInt32(pkgType == PackageType.WebSocket);
		}
		return v;
	}
}
#endregion
#region class ResultEntries
/// <summary>
/// A List of ResultEntry with the four constructors shared by every list type here. The packer
/// pairs with it.
/// </summary>
[Serializable()]
[DataContract()]
public class ResultEntries : List<ResultEntry> {
	public ResultEntries() : base() {}
	public ResultEntries(int capacity) : base(capacity) {}
	public ResultEntries(IEnumerable<ResultEntry> collection) : base(collection) {}
	/// <summary>
	/// base(count) only reserves capacity, and the loop then adds initVal count times, so the list
	/// ends with Count equal to count. A negative count makes the List constructor throw
	/// ArgumentOutOfRangeException. When the item type is a class, every slot refers to the same
	/// object.
	/// </summary>
	public ResultEntries(int count,ResultEntry initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class RESULTENTRIES_PACKER {
	/// <summary>
	/// Layout: an Int32 count, then each entry. Every entry except under Default carries its own length
	/// prefix, so the reader can bound each entry separately.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,ResultEntries v) {
		InputStream stream = new InputStream();
		// A List's Count is never negative, so this branch runs for every non-null list. An empty
		// list writes just a count of 0 and nothing else.
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(ResultEntry item in v) {
				// The length prefix uses the WebSocket flag for its own encoding, matching the
				// ReadInt32 in Unpack.
				stream.WriteStream(RESULTENTRY_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// The count is read without an EOB check, so the caller must make sure the stream is
	/// positioned at a list. RCSessionResult's reader does this with its own guard.
	/// </summary>
	public static ResultEntries Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		// Rejects a negative count before building the list, with the parameter name "num".
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		ResultEntries v = new ResultEntries();
		// Under WebSocket or any other non-Default type, each item reads a size and then unpacks
		// from just those bytes. With a count of 2 the layout is count, size, entry, size, entry.
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(RESULTENTRY_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				// Default entries are back to back with no prefix, so each entry's reader must consume
				// exactly its own bytes.
				v.Add(RESULTENTRY_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class RankMatchInfoList
/// <summary>
/// A List of RankMatchInfo, laid out like ResultEntries.
/// </summary>
[Serializable()]
[DataContract()]
public class RankMatchInfoList : List<RankMatchInfo> {
	public RankMatchInfoList() : base() {}
	public RankMatchInfoList(int capacity) : base(capacity) {}
	public RankMatchInfoList(IEnumerable<RankMatchInfo> collection) : base(collection) {}
	/// <summary>
	/// Fills the list with count copies of the one initVal reference, or of its value if
	/// RankMatchInfo is a struct.
	/// </summary>
	public RankMatchInfoList(int count,RankMatchInfo initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class RANKMATCHINFOLIST_PACKER {
	/// <summary>
	/// Same list layout as ResultEntries: a count, then items that are length-prefixed unless Default.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,RankMatchInfoList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(RankMatchInfo item in v) {
				stream.WriteStream(RANKMATCHINFO_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// The count and prefixes are read with the same WebSocket flag used when writing. Negative
	/// counts throw.
	/// </summary>
	public static RankMatchInfoList Unpack(PackageType pkgType,OutputStream stream) {
		// Same sequence as the other list readers: read the count, reject a negative one, then
		// read that many items, prefixed or inline depending on pkgType.
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		RankMatchInfoList v = new RankMatchInfoList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(RANKMATCHINFO_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(RANKMATCHINFO_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class UserPropertyList
/// <summary>
/// A List of UserProperty whose packer follows the shared count-then-items layout.
/// </summary>
[Serializable()]
[DataContract()]
public class UserPropertyList : List<UserProperty> {
	public UserPropertyList() : base() {}
	public UserPropertyList(int capacity) : base(capacity) {}
	public UserPropertyList(IEnumerable<UserProperty> collection) : base(collection) {}
	public UserPropertyList(int count,UserProperty initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class USERPROPERTYLIST_PACKER {
	/// <summary>
	/// Same list layout: a count, then items that are length-prefixed unless Default.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,UserPropertyList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(UserProperty item in v) {
				stream.WriteStream(USERPROPERTY_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads a count and then that many properties. Each property is bounded by its own size unless
	/// pkgType is Default.
	/// </summary>
	public static UserPropertyList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		UserPropertyList v = new UserPropertyList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(USERPROPERTY_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(USERPROPERTY_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class RewardList
/// <summary>
/// A List of Reward using the shared list layout.
/// </summary>
[Serializable()]
[DataContract()]
public class RewardList : List<Reward> {
	public RewardList() : base() {}
	public RewardList(int capacity) : base(capacity) {}
	public RewardList(IEnumerable<Reward> collection) : base(collection) {}
	public RewardList(int count,Reward initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class REWARDLIST_PACKER {
	/// <summary>
	/// Same list layout: a count, then items that are length-prefixed unless Default.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,RewardList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(Reward item in v) {
				stream.WriteStream(REWARD_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads a count and then that many rewards. Under Default they come back to back from the
	/// shared stream.
	/// </summary>
	public static RewardList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		RewardList v = new RewardList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(REWARD_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(REWARD_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class QuestEntryList
/// <summary>
/// A List of QuestEntry using the shared list layout.
/// </summary>
[Serializable()]
[DataContract()]
public class QuestEntryList : List<QuestEntry> {
	public QuestEntryList() : base() {}
	public QuestEntryList(int capacity) : base(capacity) {}
	public QuestEntryList(IEnumerable<QuestEntry> collection) : base(collection) {}
	public QuestEntryList(int count,QuestEntry initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class QUESTENTRYLIST_PACKER {
	/// <summary>
	/// Same list layout: a count, then items that are length-prefixed unless Default.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,QuestEntryList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(QuestEntry item in v) {
				stream.WriteStream(QUESTENTRY_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads a count and then that many quest entries, each bounded by its own size unless pkgType
	/// is Default.
	/// </summary>
	public static QuestEntryList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		QuestEntryList v = new QuestEntryList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(QUESTENTRY_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(QUESTENTRY_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class QuestInfoList
/// <summary>
/// A List of QuestInfo using the shared list layout.
/// </summary>
[Serializable()]
[DataContract()]
public class QuestInfoList : List<QuestInfo> {
	public QuestInfoList() : base() {}
	public QuestInfoList(int capacity) : base(capacity) {}
	public QuestInfoList(IEnumerable<QuestInfo> collection) : base(collection) {}
	public QuestInfoList(int count,QuestInfo initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class QUESTINFOLIST_PACKER {
	/// <summary>
	/// Same list layout: a count, then items that are length-prefixed unless Default.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,QuestInfoList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(QuestInfo item in v) {
				stream.WriteStream(QUESTINFO_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads a count and then that many quest infos, each bounded by its own size unless pkgType is
	/// Default.
	/// </summary>
	public static QuestInfoList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		QuestInfoList v = new QuestInfoList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(QUESTINFO_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(QUESTINFO_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class QuestEntryChainList
/// <summary>
/// A List of QuestEntryChain using the shared list layout.
/// </summary>
[Serializable()]
[DataContract()]
public class QuestEntryChainList : List<QuestEntryChain> {
	public QuestEntryChainList() : base() {}
	public QuestEntryChainList(int capacity) : base(capacity) {}
	public QuestEntryChainList(IEnumerable<QuestEntryChain> collection) : base(collection) {}
	public QuestEntryChainList(int count,QuestEntryChain initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
public sealed class QUESTENTRYCHAINLIST_PACKER {
	/// <summary>
	/// Same list layout: a count, then items that are length-prefixed unless Default.
	/// </summary>
	public static InputStream Pack(PackageType pkgType,QuestEntryChainList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(QuestEntryChain item in v) {
				stream.WriteStream(QUESTENTRYCHAIN_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads a count and then that many chains, each bounded by its own size unless pkgType is
	/// Default.
	/// </summary>
	public static QuestEntryChainList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		QuestEntryChainList v = new QuestEntryChainList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(QUESTENTRYCHAIN_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(QUESTENTRYCHAIN_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class QuestInfoChainList
/// <summary>
/// A List of QuestInfoChain using the shared list layout.
/// </summary>
[Serializable()]
[DataContract()]
public class QuestInfoChainList : List<QuestInfoChain> {
	public QuestInfoChainList() : base() {}
	public QuestInfoChainList(int capacity) : base(capacity) {}
	public QuestInfoChainList(IEnumerable<QuestInfoChain> collection) : base(collection) {}
	public QuestInfoChainList(int count,QuestInfoChain initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
/// <summary>
/// Writes an Int32 count and then each chain through QUESTINFOCHAIN_PACKER. Each chain gets a
/// length prefix unless pkgType is Default, and Unpack reverses this item for item.
/// </summary>
public sealed class QUESTINFOCHAINLIST_PACKER {
	public static InputStream Pack(PackageType pkgType,QuestInfoChainList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(QuestInfoChain item in v) {
				stream.WriteStream(QUESTINFOCHAIN_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	public static QuestInfoChainList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		QuestInfoChainList v = new QuestInfoChainList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(QUESTINFOCHAIN_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(QUESTINFOCHAIN_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class RCPlayerRecordList
/// <summary>
/// The player list held by RCSessionResult. The count/initVal constructor adds one shared
/// RCPlayerRecord object count times, since RCPlayerRecord is a class.
/// </summary>
[Serializable()]
[DataContract()]
public class RCPlayerRecordList : List<RCPlayerRecord> {
	public RCPlayerRecordList() : base() {}
	public RCPlayerRecordList(int capacity) : base(capacity) {}
	public RCPlayerRecordList(IEnumerable<RCPlayerRecord> collection) : base(collection) {}
	public RCPlayerRecordList(int count,RCPlayerRecord initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
/// <summary>
/// Count-then-items layout for player records. The whole list is embedded inline in a session
/// result, but each record inside it still carries a prefix unless pkgType is Default.
/// </summary>
public sealed class RCPLAYERRECORDLIST_PACKER {
	public static InputStream Pack(PackageType pkgType,RCPlayerRecordList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(RCPlayerRecord item in v) {
				stream.WriteStream(RCPLAYERRECORD_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	public static RCPlayerRecordList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		RCPlayerRecordList v = new RCPlayerRecordList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				// Reading each record from only its own cbSize bytes means a record shorter than
				// expected leaves its later fields at their defaults without shifting the next
				// record.
				v.Add(RCPLAYERRECORD_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(RCPLAYERRECORD_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class RCGameRecordList
/// <summary>
/// The game record list held by RCSessionResult. Its items are RCGameRecordEntry objects.
/// </summary>
[Serializable()]
[DataContract()]
public class RCGameRecordList : List<RCGameRecordEntry> {
	public RCGameRecordList() : base() {}
	public RCGameRecordList(int capacity) : base(capacity) {}
	public RCGameRecordList(IEnumerable<RCGameRecordEntry> collection) : base(collection) {}
	public RCGameRecordList(int count,RCGameRecordEntry initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
/// <summary>
/// Example under Default with two entries: the stream holds count 2, UID, Score, UID, Score, with
/// no sizes between them. Under WebSocket a size precedes each UID and Score pair.
/// </summary>
public sealed class RCGAMERECORDLIST_PACKER {
	public static InputStream Pack(PackageType pkgType,RCGameRecordList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(RCGameRecordEntry item in v) {
				stream.WriteStream(RCGAMERECORDENTRY_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads the count and then each UID and Score entry, bounded by its size when pkgType is not
	/// Default.
	/// </summary>
	public static RCGameRecordList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		RCGameRecordList v = new RCGameRecordList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(RCGAMERECORDENTRY_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(RCGAMERECORDENTRY_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class CustomPhraseList
/// <summary>
/// A List of CustomPhrase using the shared list layout.
/// </summary>
[Serializable()]
[DataContract()]
public class CustomPhraseList : List<CustomPhrase> {
	public CustomPhraseList() : base() {}
	public CustomPhraseList(int capacity) : base(capacity) {}
	public CustomPhraseList(IEnumerable<CustomPhrase> collection) : base(collection) {}
	public CustomPhraseList(int count,CustomPhrase initVal) : base(count) {
		for(int i = 0; i < count; i ++) this.Add(initVal);
	}
}
/// <summary>
/// Writes a count and then each phrase through CUSTOMPHRASE_PACKER. Each phrase is prefixed with
/// its size unless pkgType is Default.
/// </summary>
public sealed class CUSTOMPHRASELIST_PACKER {
	public static InputStream Pack(PackageType pkgType,CustomPhraseList v) {
		InputStream stream = new InputStream();
		if(v.Count >= 0) {
			stream.WriteInt32(v.Count,pkgType == PackageType.WebSocket);
			foreach(CustomPhrase item in v) {
				stream.WriteStream(CUSTOMPHRASE_PACKER.Pack(pkgType,item),pkgType != PackageType.Default,pkgType == PackageType.WebSocket);
			}
		}
		return stream;
	}
	/// <summary>
	/// Reads a count and then that many phrases. Negative counts throw, as in every list reader
	/// here.
	/// </summary>
	public static CustomPhraseList Unpack(PackageType pkgType,OutputStream stream) {
		int num = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(num < 0) throw new ArgumentOutOfRangeException("num");
		CustomPhraseList v = new CustomPhraseList();
		for(int i = 0; i < num; i ++) {
			if(pkgType != PackageType.Default) {
				int cbSize = stream.ReadInt32(pkgType == PackageType.WebSocket);
				v.Add(CUSTOMPHRASE_PACKER.Unpack(pkgType,stream.ReadStream(cbSize)));
			}else {
				v.Add(CUSTOMPHRASE_PACKER.Unpack(pkgType,stream));
			}
		}
		return v;
	}
}
#endregion
#region class DeviceInfo
/// <summary>
/// Declares no fields, so it carries no data.
/// </summary>
[Serializable()]
[DataContract()]
public class DeviceInfo {
}
/// <summary>
/// Pack returns an empty stream and Unpack reads nothing, returning a new instance. Embedding one
/// inline adds no bytes for it.
/// </summary>
public sealed class DEVICEINFO_PACKER {
	public static InputStream Pack(PackageType pkgType,DeviceInfo v) {
		InputStream stream = new InputStream();
		return stream;
	}
	public static DeviceInfo Unpack(PackageType pkgType,OutputStream stream) {
		DeviceInfo v = new DeviceInfo();
		return v;
	}
}
#endregion
#region class AuthInfo
/// <summary>
/// Declares no fields, so it carries no data.
/// </summary>
[Serializable()]
[DataContract()]
public class AuthInfo {
}
/// <summary>
/// Writes nothing and reads nothing. Unpack returns a new AuthInfo whatever the stream holds and
/// leaves the stream position unchanged.
/// </summary>
public sealed class AUTHINFO_PACKER {
	public static InputStream Pack(PackageType pkgType,AuthInfo v) {
		InputStream stream = new InputStream();
		return stream;
	}
	public static AuthInfo Unpack(PackageType pkgType,OutputStream stream) {
		AuthInfo v = new AuthInfo();
		return v;
	}
}
#endregion
#region class SpaceEntrance
/// <summary>
/// Declares no fields, so it carries no data.
/// </summary>
[Serializable()]
[DataContract()]
public class SpaceEntrance {
}
/// <summary>
/// Writes nothing and reads nothing. Unpack always returns a new SpaceEntrance and leaves the
/// stream as it was.
/// </summary>
public sealed class SPACEENTRANCE_PACKER {
	public static InputStream Pack(PackageType pkgType,SpaceEntrance v) {
		InputStream stream = new InputStream();
		return stream;
	}
	public static SpaceEntrance Unpack(PackageType pkgType,OutputStream stream) {
		SpaceEntrance v = new SpaceEntrance();
		return v;
	}
}
#endregion
#region class AccountBrief
/// <summary>
/// Declares no fields, so it carries no data.
/// </summary>
[Serializable()]
[DataContract()]
public class AccountBrief {
}
/// <summary>
/// Writes nothing and reads nothing. Unpack ignores both arguments and returns a new AccountBrief.
/// </summary>
public sealed class ACCOUNTBRIEF_PACKER {
	public static InputStream Pack(PackageType pkgType,AccountBrief v) {
		InputStream stream = new InputStream();
		return stream;
	}
	public static AccountBrief Unpack(PackageType pkgType,OutputStream stream) {
		AccountBrief v = new AccountBrief();
		return v;
	}
}
#endregion
}
