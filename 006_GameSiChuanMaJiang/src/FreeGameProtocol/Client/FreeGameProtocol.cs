namespace FreeGameProtocol.Client
{
	using Mirage.Common;
	using Mirage.Common.Packages;
	using Mirage.Common.Streams;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Runtime.Serialization;

	// Left out of the build: the DataDefine.cs copy of this enum is the one built.
#if FREEGAMEPROTOCOL_DUPLICATE_ENUMS
	/// <summary>
	/// Codes travel as one signed byte, so every value here must stay within -128 to 127.
	/// </summary>
	public enum FreeGameCode {
		HasNoPrivilege = 1,
		SeatNoExists = 2,
		CabinNoExists = 3,
		Competing = 4,
		NotInCabin = 5,
		CabinStateInMatching = 6,
		CabinStateNotExists = 7,
		CabinIsFull = 8,
		CabinIsLocked = 9,
		WrongCabinPassword = 10,
		HasEnterOtherCabin = 11
	}
#endif
	/// <summary>
	/// Writes a single sbyte; the reader must read exactly one sbyte back to stay aligned.
	/// </summary>
	public sealed class FREEGAMECODE_PACKER {
		public static InputStream Pack(PackageType pkgType, FreeGameCode v) {
			InputStream stream = new InputStream();
			stream.WriteSByte((sbyte)v);
			return stream;
		}
		public static FreeGameCode Unpack(PackageType pkgType, OutputStream stream) {
			return (FreeGameCode)stream.ReadSByte();
		}
	}
	// Left out of the build: the DataDefine.cs copy of this enum is the one built.
#if FREEGAMEPROTOCOL_DUPLICATE_ENUMS
	/// <summary>
	/// Packed as one signed byte like FreeGameCode, so values must fit in -128 to 127.
	/// </summary>
	public enum CabinState {
		Undefined = 0,
		Eating = 1,
		Ready = 2
	}
#endif
	public sealed class CABINSTATE_PACKER {
		public static InputStream Pack(PackageType pkgType, CabinState v) {
			InputStream stream = new InputStream();
			stream.WriteSByte((sbyte)v);
			return stream;
		}
		public static CabinState Unpack(PackageType pkgType, OutputStream stream) {
			return (CabinState)stream.ReadSByte();
		}
	}
	[Serializable]
	[DataContract()]
	public class GamerBrief {
		[DataMember()]
		public long UID;
		[DataMember()]
		public string Nick = String.Empty;
		[Obsolete("已弃置不用")]
		[DataMember()]
		public int Head;
		[DataMember()]
		public int Seat;
		[DataMember()]
		public bool Ready;
	}
	/// <summary>
	/// Field order in Pack and Unpack must match exactly; the WebSocket flag passed to each call must
	/// match on both sides too.
	/// </summary>
	public sealed class GAMERBRIEF_PACKER {
		public static InputStream Pack(PackageType pkgType, GamerBrief v) {
			InputStream stream = new InputStream();
			if( pkgType == PackageType.WebSocket ) {
				// Only WebSocket packages use the two-part form with this split value; other types
				// write a plain Int64, so both ends must agree on the package type.
				stream.WriteTwoPartsInt64(v.UID, true, 100000000);
			} else {
				stream.WriteInt64(v.UID, false);
			}
			stream.WriteString(v.Nick, pkgType == PackageType.WebSocket);
			// Head is still written even though it is obsolete, so Seat and Ready stay at the
			// positions readers expect.
			stream.WriteInt32(v.Head, pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.Seat, pkgType == PackageType.WebSocket);
			stream.WriteBool(v.Ready);
			return stream;
		}
		public static GamerBrief Unpack(PackageType pkgType, OutputStream stream) {
			GamerBrief v = new GamerBrief();
			// Every field is read only while bytes remain, so a shorter body from a sender with
			// fewer fields decodes with defaults. New fields therefore belong only at the end.
			if(!stream.EOB) {
				if (pkgType == PackageType.WebSocket) {
					v.UID = stream.ReadTwoPartsInt64(true, 100000000);
				} else {
					v.UID = stream.ReadInt64(false);
				}
			}
			if(!stream.EOB) {
				v.Nick = stream.ReadString(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				v.Head = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				v.Seat = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				v.Ready = stream.ReadBool();
			}
			return v;
		}
	}
	[Serializable]
	[DataContract()]
	public class CabinEntry {
		[DataMember()]
		public int Number;
		[DataMember()]
		public string Desc = String.Empty;
		[DataMember()]
		public long Owner;
		[DataMember()]
		public int Bet;
		[DataMember()]
		public bool Locked;
		[DataMember()]
		public CabinState State = CabinState.Undefined;
		[DataMember()]
		public System.String Options = String.Empty;
		[DataMember()]
		public GamerBriefList Gamers = new GamerBriefList();
	}
	/// <summary>
	/// Desc is written before Number, which differs from the declaration order; Unpack follows this
	/// wire order, not the field order.
	/// </summary>
	public sealed class CABINENTRY_PACKER {
		public static InputStream Pack(PackageType pkgType, CabinEntry v) {
			InputStream stream = new InputStream();
			stream.WriteString(v.Desc, pkgType == PackageType.WebSocket);
			stream.WriteInt32(v.Number, pkgType == PackageType.WebSocket);
			if( pkgType == PackageType.WebSocket ) {
				stream.WriteTwoPartsInt64(v.Owner, true, 100000000);
			} else {
				stream.WriteInt64(v.Owner, false);
			}
			stream.WriteInt32(v.Bet, pkgType == PackageType.WebSocket);
			stream.WriteBool(v.Locked);
			// Nested with no length prefix, so the state's single byte sits inline, and Unpack
			// reads it straight from the same stream.
			stream.WriteStream(CABINSTATE_PACKER.Pack(pkgType, v.State), false, false);
			stream.WriteString(v.Options, pkgType == PackageType.WebSocket);
			// Gamers is written last and without a length prefix. Any field added after it would
			// have to be read after the whole list.
			stream.WriteStream(GAMERBRIEFLIST_PACKER.Pack(pkgType, v.Gamers), false, false);
			return stream;
		}
		public static CabinEntry Unpack(PackageType pkgType, OutputStream stream) {
			CabinEntry v = new CabinEntry();
			if(!stream.EOB) {
				v.Desc = stream.ReadString(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				v.Number = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				if (pkgType == PackageType.WebSocket) {
					v.Owner = stream.ReadTwoPartsInt64(true, 100000000);
				} else {
					v.Owner = stream.ReadInt64(false);
				}
			}
			if(!stream.EOB) {
				v.Bet = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				v.Locked = stream.ReadBool();
			}
			if(!stream.EOB) {
				v.State = CABINSTATE_PACKER.Unpack(pkgType, stream);
			}
			if(!stream.EOB) {
				v.Options = stream.ReadString(pkgType == PackageType.WebSocket);
			}
			if(!stream.EOB) {
				v.Gamers = GAMERBRIEFLIST_PACKER.Unpack(pkgType, stream);
			}
			return v;
		}
	}
	[Serializable]
	[DataContract()]
	public class GamerBriefList : List<GamerBrief> {
		public GamerBriefList() : base() {
		}
		public GamerBriefList(int capacity) : base(capacity) {
		}
		public GamerBriefList(IEnumerable<GamerBrief> collection) : base(collection) {
		}
		/// <summary>
		/// Every slot holds the same initVal reference, so changing one entry changes them all.
		/// </summary>
		public GamerBriefList(int count, GamerBrief initVal) : base(count) {
			for( int i = 0; i < count; ++i ) {
				this.Add(initVal);
			}
		}
	}
	public sealed class GAMERBRIEFLIST_PACKER {
		public static InputStream Pack(PackageType pkgType, GamerBriefList v) {
			InputStream stream = new InputStream();
			if( v.Count >= 0 ) {
				stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				foreach( GamerBrief o in v ) {
					// On every type except Default, each element is length-prefixed; on Default the
					// element bytes follow one another with no prefix.
					stream.WriteStream(GAMERBRIEF_PACKER.Pack(pkgType, o), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return stream;
		}
		public static GamerBriefList Unpack(PackageType pkgType, OutputStream stream) {
			// The count is read without an EOB check. A count of zero or less yields an empty
			// list.
			Int32 nCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			GamerBriefList v = new GamerBriefList();
			for( int i = 0; i < nCount; ++i) {
				// Stops early if the data runs out, so the list can hold fewer items than the
				// count says.
				if( stream.EOB ) {
					break;
				}
				if( pkgType != PackageType.Default ) {
					Int32 nLen = stream.ReadInt32(pkgType == PackageType.WebSocket);
					// The element is decoded from its own sub-stream of nLen bytes, so its EOB
					// checks end at its own boundary and unknown trailing fields are skipped.
					v.Add(GAMERBRIEF_PACKER.Unpack(pkgType, stream.ReadStream(nLen)));
				}
				else {
					// On Default the element reads straight from the shared stream. Its EOB checks
					// only see the end of the whole body, so both sides must agree on the field
					// set.
					v.Add(GAMERBRIEF_PACKER.Unpack(pkgType, stream));
				}
			}
			return v;
		}
	}
	[Serializable]
	[DataContract()]
	public class CabinEntryList : List<CabinEntry> {
		public CabinEntryList() : base() {
		}
		public CabinEntryList(int capacity) : base(capacity) {
		}
		public CabinEntryList(IEnumerable<CabinEntry> collection) : base(collection) {
		}
		public CabinEntryList(int count, CabinEntry initVal) : base(count) {
			for( int i = 0; i < count; ++i ) {
				this.Add(initVal);
			}
		}
	}
	public sealed class CABINENTRYLIST_PACKER {
		public static InputStream Pack(PackageType pkgType, CabinEntryList v) {
			InputStream stream = new InputStream();
			if( v.Count >= 0 ) {
				stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
				foreach( CabinEntry o in v ) {
					stream.WriteStream(CABINENTRY_PACKER.Pack(pkgType, o), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				}
			}
			return stream;
		}
		public static CabinEntryList Unpack(PackageType pkgType, OutputStream stream) {
			Int32 nCount = stream.ReadInt32(pkgType == PackageType.WebSocket);
			CabinEntryList v = new CabinEntryList();
			// Same framing rules as GAMERBRIEFLIST_PACKER: length-prefixed elements except on Default,
			// and an early stop when the stream ends.
			for( int i = 0; i < nCount; ++i) {
				if( stream.EOB ) {
					break;
				}
				if( pkgType != PackageType.Default ) {
					Int32 nLen = stream.ReadInt32(pkgType == PackageType.WebSocket);
					v.Add(CABINENTRY_PACKER.Unpack(pkgType, stream.ReadStream(nLen)));
				}
				else {
					v.Add(CABINENTRY_PACKER.Unpack(pkgType, stream));
				}
			}
			return v;
		}
	}


	/// <summary>
	/// Each MID here must also appear in IsKnownMsg; the numbers are repeated there as literals.
	/// </summary>
	public class Request {

		/// <summary>
		/// Has no body: Pack sends zero bytes, and Unpack only checks the message ID.
		/// </summary>
		public class MSG_Ready : Mirage.Common.Interfaces.IMessage {
			public const uint MID = 2196688402;
			public uint ID {
				get { return MID; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_Ready"); }
			}
			public string Name {
				get { return MsgName; }
			}
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
				return new byte[0];
			}
			public bool Unpack(Mirage.Common.Packages.IPackage pkg) {
				if (pkg.MessageID == this.ID) {
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Has no body, like MSG_Ready; a match on the ID alone is the whole message.
		/// </summary>
		public class MSG_LeaveCabin : Mirage.Common.Interfaces.IMessage {
			public const uint MID = 2495898357;
			public uint ID {
				get { return MID; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_LeaveCabin"); }
			}
			public string Name {
				get { return MsgName; }
			}
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
				return new byte[0];
			}
			public bool Unpack(Mirage.Common.Packages.IPackage pkg) {
				if (pkg.MessageID == this.ID) {
					return true;
				}
				return false;
			}
		}

		public class MSG_CreateCabin : Mirage.Common.Interfaces.IMessage {
			public const uint MID = 850378167;
			public string desc = String.Empty;
			public int bet;
			public string options = String.Empty;
			public string secret = String.Empty;
			public int seat;
			public uint ID {
				get { return MID; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_CreateCabin"); }
			}
			public string Name {
				get { return MsgName; }
			}
			/// <summary>
			/// Unpack must read these five fields in this same order.
			/// </summary>
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
				InputStream stream = new InputStream();
				stream.WriteString(desc, pkgType == PackageType.WebSocket);
				stream.WriteInt32(bet, pkgType == PackageType.WebSocket);
				stream.WriteString(options, pkgType == PackageType.WebSocket);
				stream.WriteString(secret, pkgType == PackageType.WebSocket);
				stream.WriteInt32(seat, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}
			/// <summary>
			/// Returns true whenever the ID matches, even for a short body. Fields missing from the
			/// body keep whatever this instance already held, not their defaults.
			/// </summary>
			public bool Unpack(Mirage.Common.Packages.IPackage pkg) {
				if (pkg.MessageID == this.ID) {
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB) {
						desc = stream.ReadString(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB) {
						bet = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB) {
						options = stream.ReadString(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB) {
						secret = stream.ReadString(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB) {
						seat = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		public class MSG_EnterCabin : Mirage.Common.Interfaces.IMessage {
			public const uint MID = 2520407261;
			public int cabin;
			public int seat;
			public string secret = String.Empty;
			public uint ID {
				get { return MID; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_EnterCabin"); }
			}
			public string Name {
				get { return MsgName; }
			}
			public byte[] Pack(Mirage.Common.Packages.PackageType pkgType) {
				InputStream stream = new InputStream();
				stream.WriteInt32(cabin, pkgType == PackageType.WebSocket);
				stream.WriteInt32(seat, pkgType == PackageType.WebSocket);
				stream.WriteString(secret, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}
			public bool Unpack(Mirage.Common.Packages.IPackage pkg) {
				if (pkg.MessageID == this.ID) {
					// Fields missing from the body keep their previous values, and the result is
					// still true.
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB) {
						cabin = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB) {
						seat = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB) {
						secret = stream.ReadString(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Must list every MID in Request; a message left out here is reported as unknown even
		/// though its class exists.
		/// </summary>
		public static bool IsKnownMsg(uint msg ) {
			switch( msg ) {
			case 850378167:
				// MSG_CreateCabin
				return true;
			case 2196688402:
				// MSG_Ready
				return true;
			case 2495898357:
				// MSG_LeaveCabin
				return true;
			case 2520407261:
				// MSG_EnterCabin
				return true;
			}
			return false;
		}
	}
}
