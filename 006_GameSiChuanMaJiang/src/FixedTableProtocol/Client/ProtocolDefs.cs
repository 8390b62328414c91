/*
 * Defines the client-side records and request messages of a fixed-table protocol and converts them
 * to and from byte streams. Each *_PACKER class pairs a static Pack, which writes fields into an
 * InputStream, with an Unpack, which reads them back from an OutputStream in exactly the same
 * order. Composite packers nest the enum, setting and list packers inside themselves. The
 * PackageType argument runs through every call and picks the wire form: WebSocket changes how
 * integers and strings are encoded, and any non-Default type wraps nested records and list
 * elements in length prefixes. Request messages build on these packers; readers stop at end of
 * buffer, so fields missing from a short body are left as they were.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Net.Sockets;

using Mirage.Common.Base;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Base = Mirage.Common.Interfaces;

using CC = CommonTypes.Common;
namespace FixedTableProtocol.Client
{
public sealed class FIXEDTABLECODE_PACKER
{
	/// <summary>
	/// The enum is narrowed to one signed byte, so only values in -128..127 survive a round trip.
	/// Parents nest it with no length prefix, so Unpack must take exactly that one byte back.
	/// </summary>
	public static InputStream Pack(PackageType pkgType, FixedTableCode v)
	{
		InputStream stream = new InputStream();
				stream.WriteSByte((sbyte)(v));
		return stream;
	}

	public static FixedTableCode Unpack(PackageType pkgType, OutputStream stream)
	{
		return (FixedTableCode)stream.ReadSByte();
	}

}
public sealed class TABLESTATE_PACKER
{
	/// <summary>
	/// Same one-byte form as FIXEDTABLECODE_PACKER; TableData relies on it being a fixed single
	/// byte because it is written inline between other fields.
	/// </summary>
	public static InputStream Pack(PackageType pkgType, TableState v)
	{
		InputStream stream = new InputStream();
				stream.WriteSByte((sbyte)(v));
		return stream;
	}

	public static TableState Unpack(PackageType pkgType, OutputStream stream)
	{
		return (TableState)stream.ReadSByte();
	}

}
public sealed class TABLEMODE_PACKER
{
	/// <summary>
	/// Same one-byte form as the other enum packers; used for TableData.Mode, which sits inline
	/// with no length prefix.
	/// </summary>
	public static InputStream Pack(PackageType pkgType, TableMode v)
	{
		InputStream stream = new InputStream();
				stream.WriteSByte((sbyte)(v));
		return stream;
	}

	public static TableMode Unpack(PackageType pkgType, OutputStream stream)
	{
		return (TableMode)stream.ReadSByte();
	}

}
	/// <remarks>All GAMERDATA stuffs are packed by GAMERDATA_PACKER</remarks>
	[Serializable, DataContract]
public class GamerData
{
	[DataMember] public long UID;
	[DataMember] public string Nick = string.Empty;
	[DataMember] public int Table;
	[DataMember] public bool Male;
	[DataMember] public int Seat;
	[DataMember] public bool Ready;
	[DataMember] public int Head;
}
public sealed class GAMERDATA_PACKER
{
	public static InputStream Pack(PackageType pkgType, GamerData v)
	{
		InputStream stream = new InputStream();
		// WebSocket packages split the UID around 100000000 with WriteTwoPartsInt64, while every other
		// package type writes a plain Int64; Unpack must branch on the same package type or the
		// two sides read different byte counts.
		if(pkgType == PackageType.WebSocket) { stream.WriteTwoPartsInt64(v.UID, true, 100000000); } else { stream.WriteInt64(v.UID, false); }
		// The bool passed to each Write/Read call is true only for WebSocket packages, and the reader
		// must pass the same flag as the writer for every field, in the same order.
		stream.WriteString(v.Nick, pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Table, pkgType == PackageType.WebSocket);
		stream.WriteBool(v.Male);
		stream.WriteInt32(v.Seat, pkgType == PackageType.WebSocket);
		stream.WriteBool(v.Ready);
		stream.WriteInt32(v.Head, pkgType == PackageType.WebSocket);

		return stream;
	}

	public static GamerData Unpack(PackageType pkgType, OutputStream stream)
	{
		GamerData ret = new GamerData();
		// Each field is read only while bytes remain. A body that ends after Table leaves Male,
		// Seat, Ready and Head at false or 0 and Nick at its initializer, and the partly filled
		// record is still returned.
		if(!stream.EOB){ if(pkgType == PackageType.WebSocket) { ret.UID = stream.ReadTwoPartsInt64(true, 100000000); } else { ret.UID = stream.ReadInt64(false); } }
		if(!stream.EOB) ret.Nick = stream.ReadString(pkgType == PackageType.WebSocket);
		if(!stream.EOB) ret.Table = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(!stream.EOB) ret.Male = stream.ReadBool();
		if(!stream.EOB) ret.Seat = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(!stream.EOB) ret.Ready = stream.ReadBool();
		if(!stream.EOB) ret.Head = stream.ReadInt32(pkgType == PackageType.WebSocket);

		return ret;
	}

}
	/// <remarks>All TABLESETTING stuffs are packed by TABLESETTING_PACKER</remarks>
	[Serializable, DataContract]
public class TableSetting
{
	[DataMember] public int Bet;
	[DataMember] public string Options = string.Empty;
}
public sealed class TABLESETTING_PACKER
{
	public static InputStream Pack(PackageType pkgType, TableSetting v)
	{
		InputStream stream = new InputStream();
		stream.WriteInt32(v.Bet, pkgType == PackageType.WebSocket);
		stream.WriteString(v.Options, pkgType == PackageType.WebSocket);

		return stream;
	}

	/// <summary>
	/// When TABLEDATA_PACKER passes a sub-stream cut to the setting's length, the EOB guards test
	/// the end of that sub-stream, so trailing unknown bytes inside it are ignored rather than read
	/// as the next table field.
	/// </summary>
	public static TableSetting Unpack(PackageType pkgType, OutputStream stream)
	{
		TableSetting ret = new TableSetting();
		if(!stream.EOB) ret.Bet = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(!stream.EOB) ret.Options = stream.ReadString(pkgType == PackageType.WebSocket);

		return ret;
	}

}
	/// <remarks>All TABLEDATA stuffs are packed by TABLEDATA_PACKER</remarks>
	[Serializable, DataContract]
public class TableData
{
	[DataMember] public int Number;
	[DataMember] public bool Locked;
	/// <summary>
	/// State and Mode start as Undefined and Gamers, Setting and Watchers as fresh empty objects;
	/// these are exactly what a reader reports when a body ends before those fields.
	/// </summary>
	[DataMember] public TableState State = TableState.Undefined;
	[DataMember] public GamerDataList Gamers = new GamerDataList();
	[DataMember] public TableSetting Setting = new TableSetting();
	[DataMember] public TableMode Mode = TableMode.Undefined;
	[DataMember] public int KickPrice;
	[DataMember] public GamerDataList Watchers = new GamerDataList();
	[DataMember] public bool LeaveAsEscape;
	[DataMember] public bool BetFixed;
}
public sealed class TABLEDATA_PACKER
{
	public static InputStream Pack(PackageType pkgType, TableData v)
	{
		InputStream stream = new InputStream();
		// Field order here is the wire order and must match Unpack line for line. State, Gamers,
		// Mode and Watchers are nested with no length prefix, so each inner packer has to consume
		// exactly the bytes it wrote.
		stream.WriteInt32(v.Number, pkgType == PackageType.WebSocket);
		stream.WriteBool(v.Locked);
		stream.WriteStream(TABLESTATE_PACKER.Pack(pkgType, v.State));
		stream.WriteStream(GAMERDATALIST_PACKER.Pack(pkgType, v.Gamers));
		// Outside Default packages the setting is written with a length prefix, so the reader can
		// cut out exactly that many bytes; Default packages write it inline with no prefix.
		stream.WriteStream(TABLESETTING_PACKER.Pack(pkgType, v.Setting), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
		stream.WriteStream(TABLEMODE_PACKER.Pack(pkgType, v.Mode));
		stream.WriteInt32(v.KickPrice, pkgType == PackageType.WebSocket);
		stream.WriteStream(GAMERDATALIST_PACKER.Pack(pkgType, v.Watchers));
		stream.WriteBool(v.LeaveAsEscape);
		stream.WriteBool(v.BetFixed);

		return stream;
	}

	public static TableData Unpack(PackageType pkgType, OutputStream stream)
	{
		TableData ret = new TableData();
		// Once one guard finds end of buffer, every later guard fails too, so all remaining fields
		// keep their initializers; a body holding only Number and Locked still yields a table with
		// empty gamer lists and default setting.
		if(!stream.EOB) ret.Number = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(!stream.EOB) ret.Locked = stream.ReadBool();
		if(!stream.EOB) ret.State = TABLESTATE_PACKER.Unpack(pkgType, stream);
		if(!stream.EOB) ret.Gamers = GAMERDATALIST_PACKER.Unpack(pkgType, stream);
		// This must mirror the Pack branch: read the length and a sub-stream for non-Default
		// packages, otherwise read straight from the parent stream. If they disagree, every field
		// after Setting is read from the wrong offset.
		if(!stream.EOB) { if(pkgType != PackageType.Default) { int bs = stream.ReadInt32(pkgType == PackageType.WebSocket); ret.Setting = TABLESETTING_PACKER.Unpack(pkgType, stream.ReadStream(bs));	} else { ret.Setting = TABLESETTING_PACKER.Unpack(pkgType, stream);	} }
		if(!stream.EOB) ret.Mode = TABLEMODE_PACKER.Unpack(pkgType, stream);
		if(!stream.EOB) ret.KickPrice = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if(!stream.EOB) ret.Watchers = GAMERDATALIST_PACKER.Unpack(pkgType, stream);
		if(!stream.EOB) ret.LeaveAsEscape = stream.ReadBool();
		if(!stream.EOB) ret.BetFixed = stream.ReadBool();

		return ret;
	}

}
	[Serializable, DataContract]
public class GamerDataList : System.Collections.Generic.List<FixedTableProtocol.Client.GamerData> 
{
	public GamerDataList() : base() {}
	public GamerDataList(int capacity) : base(capacity) {}
	public GamerDataList(System.Collections.Generic.IEnumerable<FixedTableProtocol.Client.GamerData> collection) : base(collection) {}
	/// <summary>
	/// Adds the same initVal reference count times, so every slot points at one GamerData and a
	/// change made through one slot shows in all of them.
	/// </summary>
	public GamerDataList(int count, FixedTableProtocol.Client.GamerData initVal) : base(count) { for(int i = 0; i < count; i++) Add(initVal); } 
}
public sealed class GAMERDATALIST_PACKER
{
	public static InputStream Pack(PackageType pkgType, GamerDataList v)
	{
		InputStream stream = new InputStream();
		if(v.Count >= 0)
		{
			// Each element goes after the count; outside Default packages every element carries its
			// own length prefix, so a longer element from a newer sender is skipped whole instead
			// of shifting the ones after it.
			stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			foreach(GamerData o in v)
				stream.WriteStream(GAMERDATA_PACKER.Pack(pkgType, o), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
		}

		return stream;
	}

	public static GamerDataList Unpack(PackageType pkgType, OutputStream stream)
	{
		GamerDataList ret;
		// The count is read without an EOB check. The loop then ends after n items or at end of
		// buffer, whichever comes first: a count of 3 with bytes for only two entries gives a
		// two-item list, and a count of zero or less gives an empty list.
		int n = stream.ReadInt32(pkgType == PackageType.WebSocket);
		ret = new GamerDataList();
		for(int i = 0; i < n && !stream.EOB; i++)
		{
			// bs is the element's byte length; ReadStream(bs) hands GAMERDATA_PACKER a stream
			// holding just those bytes, so the parent moves past the whole element even if the
			// record inside is shorter or longer than this reader expects.
			if(pkgType != PackageType.Default) { int bs = stream.ReadInt32(pkgType == PackageType.WebSocket); ret.Add(GAMERDATA_PACKER.Unpack(pkgType, stream.ReadStream(bs))); }
			else ret.Add(GAMERDATA_PACKER.Unpack(pkgType, stream));
		}

		return ret;
	}

}
	[Serializable, DataContract]
public class TableDataList : System.Collections.Generic.List<FixedTableProtocol.Client.TableData> 
{
	public TableDataList() : base() {}
	public TableDataList(int capacity) : base(capacity) {}
	public TableDataList(System.Collections.Generic.IEnumerable<FixedTableProtocol.Client.TableData> collection) : base(collection) {}
	/// <summary>
	/// Same shared-reference behaviour as the GamerDataList constructor of this shape: every slot
	/// holds the one initVal.
	/// </summary>
	public TableDataList(int count, FixedTableProtocol.Client.TableData initVal) : base(count) { for(int i = 0; i < count; i++) Add(initVal); } 
}
public sealed class TABLEDATALIST_PACKER
{
	public static InputStream Pack(PackageType pkgType, TableDataList v)
	{
		InputStream stream = new InputStream();
		if(v.Count >= 0)
		{
			stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			// Each entry goes through TABLEDATA_PACKER, which itself nests two GamerDataList
			// encodings, so an entry's size grows with its gamers and watchers.
			foreach(TableData o in v)
				stream.WriteStream(TABLEDATA_PACKER.Pack(pkgType, o), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
		}

		return stream;
	}

	public static TableDataList Unpack(PackageType pkgType, OutputStream stream)
	{
		TableDataList ret;
		// Same layout as GAMERDATALIST_PACKER: a count, then one entry per table, length-prefixed
		// except in Default packages.
		int n = stream.ReadInt32(pkgType == PackageType.WebSocket);
		ret = new TableDataList();
		for(int i = 0; i < n && !stream.EOB; i++)
		{
			if(pkgType != PackageType.Default) { int bs = stream.ReadInt32(pkgType == PackageType.WebSocket); ret.Add(TABLEDATA_PACKER.Unpack(pkgType, stream.ReadStream(bs))); }
			else ret.Add(TABLEDATA_PACKER.Unpack(pkgType, stream));
		}

		return ret;
	}

}
public class Request
{	// List all message IDs
	/// <summary>
	/// Compares msg against each request MID in turn, covering all eleven message classes declared
	/// below. A new message class needs its own line here or it is reported as unknown.
	/// </summary>
	public static bool IsKnownMsg(uint msg)
	{
		if(msg == MSG_AcceptSetting.MID) return true;
		if(msg == MSG_AcquireTable.MID) return true;
		if(msg == MSG_DismissRCSession.MID) return true;
		if(msg == MSG_JoinTable.MID) return true;
		if(msg == MSG_LeaveTable.MID) return true;
		if(msg == MSG_RequireLeaveTable.MID) return true;
		if(msg == MSG_AccessRCSession.MID) return true;
		if(msg == MSG_RequestRandomReplay.MID) return true;
		if(msg == MSG_StartRCSession.MID) return true;
		if(msg == MSG_SubmitSetting.MID) return true;
		if(msg == MSG_ContinueGame.MID) return true;
		// return false if the message is not defined in this module.
		return false;
	}

	#region Requests C2G
	public class MSG_AcquireTable : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		/// <summary>
		/// string.Intern returns the pooled instance, so every call yields the same string object;
		/// the other message classes below use the same pattern for their names.
		/// </summary>
		public static string MsgName { get { return string.Intern("MSG_AcquireTable"); } }
		public string Name { get { return MsgName; } } 
		/// <summary>
		/// Unpack accepts a package only when its MessageID equals this constant, so sender and
		/// receiver must use the identical value.
		/// </summary>
		public const uint MID = 0x627FDAC4;
		public bool auto;
		public int bet;

		/// <summary>
		/// Body layout is auto as a bool followed by bet as an Int32, whose encoding follows the
		/// WebSocket flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream stream = new InputStream();
			stream.WriteBool(auto);
			stream.WriteInt32(bet, pkgType == PackageType.WebSocket);
			return stream.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			// A package with any other ID returns false and leaves the fields untouched. On a
			// match it returns true even when the body is too short for every field, and the
			// missing fields keep whatever values this instance already held.
			if(pkg.MessageID == ID)
			{
				OutputStream stream = new OutputStream(pkg.Body);
				if(!stream.EOB) auto = stream.ReadBool();
				// The WebSocket flag comes from pkg.Type, so decoding follows the package the
				// bytes arrived in, not a type the caller chooses.
				if(!stream.EOB) bet = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}
			return false;
		}
	}
	public class MSG_JoinTable : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_JoinTable"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xDA02AFBE;
		public int table;
		public int seat;
		public string secret = string.Empty;
		public CC.JoinTableMode mode;

		public byte[] Pack(PackageType pkgType)
		{
			InputStream stream = new InputStream();
			// Body order is table, seat, secret, then mode; Unpack reads them back in that order
			// with the same flag from the package type.
			stream.WriteInt32(table, pkgType == PackageType.WebSocket);
			stream.WriteInt32(seat, pkgType == PackageType.WebSocket);
			stream.WriteString(secret, pkgType == PackageType.WebSocket);
			// mode is nested through the shared JOINTABLEMODE_PACKER with no length prefix, and
			// Unpack reads it straight from the same stream right after secret.
			stream.WriteStream(CC.JOINTABLEMODE_PACKER.Pack(pkgType, mode));
			return stream.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			if(pkg.MessageID == ID)
			{
				OutputStream stream = new OutputStream(pkg.Body);
				if(!stream.EOB) table = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!stream.EOB) seat = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!stream.EOB) secret = stream.ReadString(pkg.Type == PackageType.WebSocket);
				// When the body ends after secret, mode is not read and keeps its current value on
				// this instance.
				if(!stream.EOB) mode = CC.JOINTABLEMODE_PACKER.Unpack(pkg.Type, stream);
				return true;
			}
			return false;
		}
	}
	public class MSG_SubmitSetting : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_SubmitSetting"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0x531B1C28;
		public string secret = string.Empty;
		public TableSetting setting = new TableSetting();

		public byte[] Pack(PackageType pkgType)
		{
			InputStream stream = new InputStream();
			stream.WriteString(secret, pkgType == PackageType.WebSocket);
			// Length-prefixed outside Default packages, matching the branch in Unpack below.
			stream.WriteStream(TABLESETTING_PACKER.Pack(pkgType, setting), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
			return stream.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			if(pkg.MessageID == ID)
			{
				OutputStream stream = new OutputStream(pkg.Body);
				if(!stream.EOB) secret = stream.ReadString(pkg.Type == PackageType.WebSocket);
				// If the body ends right after secret, setting keeps the TableSetting object this
				// instance already held instead of being replaced.
				if(!stream.EOB) { if(pkg.Type != PackageType.Default) { int bs = stream.ReadInt32(pkg.Type == PackageType.WebSocket); setting = TABLESETTING_PACKER.Unpack(pkg.Type, stream.ReadStream(bs));	} else { setting = TABLESETTING_PACKER.Unpack(pkg.Type, stream);	} }
				return true;
			}
			return false;
		}
	}
	public class MSG_AcceptSetting : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_AcceptSetting"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xB65F2CBB;

		public byte[] Pack(PackageType pkgType)
		{
			// No payload: Pack returns an empty array and Unpack only checks the ID.
			// MSG_ContinueGame, MSG_RequireLeaveTable, MSG_LeaveTable, MSG_StartRCSession and
			// MSG_RequestRandomReplay work the same way.
			return new byte[0];
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			return pkg.MessageID == ID;
		}
	}
	public class MSG_ContinueGame : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_ContinueGame"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xE46D0257;

		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			return pkg.MessageID == ID;
		}
	}
	public class MSG_RequireLeaveTable : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_RequireLeaveTable"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0x591C6E82;

		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			return pkg.MessageID == ID;
		}
	}
	public class MSG_LeaveTable : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_LeaveTable"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xB3330FE8;

		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			return pkg.MessageID == ID;
		}
	}
	public class MSG_AccessRCSession : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_AccessRCSession"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0x2F2E7DAA;
		public string accessCode = string.Empty;

		public byte[] Pack(PackageType pkgType)
		{
			InputStream stream = new InputStream();
			// The body is the single accessCode string; its encoding depends on the WebSocket
			// flag.
			stream.WriteString(accessCode, pkgType == PackageType.WebSocket);
			return stream.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			if(pkg.MessageID == ID)
			{
				OutputStream stream = new OutputStream(pkg.Body);
				// An empty body still counts as a match and leaves accessCode at its current
				// value, which starts as string.Empty.
				if(!stream.EOB) accessCode = stream.ReadString(pkg.Type == PackageType.WebSocket);
				return true;
			}
			return false;
		}
	}
	public class MSG_StartRCSession : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_StartRCSession"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xC6C35D26;

		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			return pkg.MessageID == ID;
		}
	}
	public class MSG_DismissRCSession : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_DismissRCSession"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xFF7FE659;
		public bool dismiss;

		public byte[] Pack(PackageType pkgType)
		{
			InputStream stream = new InputStream();
			// The body is one bool, written the same way for every package type.
			stream.WriteBool(dismiss);
			return stream.CloneBuffer();
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			if(pkg.MessageID == ID)
			{
				OutputStream stream = new OutputStream(pkg.Body);
				// An empty body still returns true and leaves dismiss as it was, false on a new
				// instance.
				if(!stream.EOB) dismiss = stream.ReadBool();
				return true;
			}
			return false;
		}
	}
	public class MSG_RequestRandomReplay : Mirage.Common.Interfaces.IMessage
	{
		public uint ID { get { return MID; } } 
		public static string MsgName { get { return string.Intern("MSG_RequestRandomReplay"); } }
		public string Name { get { return MsgName; } } 
		public const uint MID = 0xA914A32E;

		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}

		public bool Unpack(Mirage.Common.Packages.IPackage pkg)
		{
			return pkg.MessageID == ID;
		}
	}
	#endregion
}

}
