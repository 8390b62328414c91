/*
 * Converts game enums and records to and from byte streams, writing with InputStream and reading
 * with OutputStream. Enum packers store the value as one signed byte. Record packers write fields
 * in a fixed order, and Unpack reads them back in that same order, each read guarded by EOB so a
 * short body leaves later fields at their defaults. PackageType picks the encoding: the WebSocket
 * flag goes to Int32 and string calls, and WebSocket 64-bit values use the two-part form. Nested
 * values are appended with WriteStream(..., false, false), without a length prefix, so each nested
 * Unpack must consume exactly its own bytes.
 */
using System;
using Mirage.Common;
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Client;
using Mirage.Client.Net.Connections;
using Mirage.Client.Net;
using CoreTypes.Common;
using GameTypes.Common;
using System.Runtime.Serialization;

namespace GameTypes.Common
{


	#region Enum

	/// <summary>
	/// The enum is cast to sbyte, so its values must lie in -128..127 to round-trip; a value of 3
	/// is written as the single byte 0x03 whatever the PackageType.
	/// </summary>
	public sealed class PLAYERSTATE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, PlayerState v)
		{
			var __stream = new InputStream();
			__stream.WriteSByte((sbyte)v);
			return __stream;
		}

		/// <summary>
		/// Reads one byte from the caller's stream and advances it, so it must be called exactly
		/// where Pack's byte sits in the enclosing record.
		/// </summary>
		public static PlayerState Unpack(PackageType pkgType, OutputStream stream)
		{
			return (PlayerState)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Same one-byte scheme as PLAYERSTATE_PACKER; the other enum packers below follow it too.
	/// </summary>
	public sealed class USERTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, UserType v)
		{
			var __stream = new InputStream();
			__stream.WriteSByte((sbyte)v);
			return __stream;
		}

		public static UserType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (UserType)stream.ReadSByte();
		}
	}

	public sealed class DISMISSREASON_PACKER
	{
		public static InputStream Pack(PackageType pkgType, DismissReason v)
		{
			var __stream = new InputStream();
			__stream.WriteSByte((sbyte)v);
			return __stream;
		}

		public static DismissReason Unpack(PackageType pkgType, OutputStream stream)
		{
			return (DismissReason)stream.ReadSByte();
		}
	}

	public sealed class GAMESTATE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameState v)
		{
			var __stream = new InputStream();
			__stream.WriteSByte((sbyte)v);
			return __stream;
		}

		public static GameState Unpack(PackageType pkgType, OutputStream stream)
		{
			return (GameState)stream.ReadSByte();
		}
	}

	public sealed class CHALLENGELEVELSTATE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ChallengeLevelState v)
		{
			var __stream = new InputStream();
			__stream.WriteSByte((sbyte)v);
			return __stream;
		}

		public static ChallengeLevelState Unpack(PackageType pkgType, OutputStream stream)
		{
			return (ChallengeLevelState)stream.ReadSByte();
		}
	}
	
	#endregion Enum

	/// <summary>
	/// DataContract and DataMember let these fields go through .NET data contract serialization;
	/// the packer below writes its own byte layout and does not read these attributes.
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class GamePropertyEntry
	{
		[DataMember()] public CommonTypes.Common.PropType Type = CommonTypes.Common.PropType.Undefined;
		[DataMember()] public Int32 Quantity;

	}
	/// <summary>
	/// Type is an unprefixed enum byte and Quantity an Int32 whose encoding depends on WebSocket. A
	/// missing tail leaves Type Undefined or Quantity 0.
	/// </summary>
	public sealed class GAMEPROPERTYENTRY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GamePropertyEntry v)
		{
			var __stream = new InputStream();
			__stream.WriteStream(CommonTypes.Common.PROPTYPE_PACKER.Pack(pkgType, v.Type), false, false);
			__stream.WriteInt32(v.Quantity, pkgType == PackageType.WebSocket);
			return __stream;
		}

		public static GamePropertyEntry Unpack(PackageType pkgType, OutputStream stream)
		{
			var v = new GamePropertyEntry();
			
			if (!stream.EOB)
			{
				v.Type = CommonTypes.Common.PROPTYPE_PACKER.Unpack(pkgType, stream);
			}
			
			
			if (!stream.EOB)
			{
				v.Quantity = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			
			return v;
		}
	}

	/// <summary>
	/// Fields are packed in a different order from their declaration: UID first, then State, Game,
	/// Seat, Score, Credits, IP and Properties.
	/// </summary>
	[Serializable()]
	[DataContract()]
	public class PlayerData
	{
		[DataMember()] public PlayerState State = PlayerState.Undefined;
		[DataMember()] public Int64 UID = 0;
		[DataMember()] public Int32 Game = 0;
		[DataMember()] public Int32 Seat = 0;
		[DataMember()] public Int64 Score = 0;
		[DataMember()] public Int64 Credits = 0;
		[DataMember()] public String IP = string.Empty;
		[DataMember()] public GameTypes.Common.GamePropertyList Properties = new GameTypes.Common.GamePropertyList();

	}
	public sealed class PLAYERDATA_PACKER
	{
		public static InputStream Pack(PackageType pkgType, PlayerData v)
		{
			var __stream = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				// In WebSocket, 64-bit values use the two-part encoding with divisor 100000000. The
				// reader must pass the same flag and divisor.
				__stream.WriteTwoPartsInt64(v.UID, true, 100000000);
			}
			else
			{
				// Other formats write a plain Int64 with the WebSocket flag false.
				__stream.WriteInt64(v.UID, false);
			}
			// State follows UID on the wire, and Unpack reads it second; moving either call
			// changes the layout every reader depends on.
			__stream.WriteStream(PLAYERSTATE_PACKER.Pack(pkgType, v.State), false, false);
			__stream.WriteInt32(v.Game, pkgType == PackageType.WebSocket);
			__stream.WriteInt32(v.Seat, pkgType == PackageType.WebSocket);
			// Score and Credits use the same per-format 64-bit choice as UID, so a WebSocket
			// reader must decode all three with the two-part reader and the same divisor.
			if (pkgType == PackageType.WebSocket)
			{
				__stream.WriteTwoPartsInt64(v.Score, true, 100000000);
			}
			else
			{
				__stream.WriteInt64(v.Score, false);
			}
			if (pkgType == PackageType.WebSocket)
			{
				__stream.WriteTwoPartsInt64(v.Credits, true, 100000000);
			}
			else
			{
				__stream.WriteInt64(v.Credits, false);
			}
			__stream.WriteString(v.IP, pkgType == PackageType.WebSocket);
			// Properties comes last and is not framed, so GAMEPROPERTYLIST_PACKER.Unpack must stop
			// exactly at its own end.
			__stream.WriteStream(GAMEPROPERTYLIST_PACKER.Pack(pkgType, v.Properties), false, false);
			return __stream;
		}

		public static PlayerData Unpack(PackageType pkgType, OutputStream stream)
		{
			var v = new PlayerData();
			
			// Each field is read only while bytes remain: a body that ends after Seat returns
			// Score 0, Credits 0, IP empty and the freshly constructed Properties.
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
				{
					v.UID = stream.ReadTwoPartsInt64(true, 100000000);
				}
				else
				{
					v.UID = stream.ReadInt64(false);
				}
			}
			
			
			if (!stream.EOB)
			{
				v.State = PLAYERSTATE_PACKER.Unpack(pkgType, stream);
			}
			
			
			if (!stream.EOB)
			{
				v.Game = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			
			
			if (!stream.EOB)
			{
				v.Seat = stream.ReadInt32(pkgType == PackageType.WebSocket);
			}
			
			
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
				{
					v.Score = stream.ReadTwoPartsInt64(true, 100000000);
				}
				else
				{
					v.Score = stream.ReadInt64(false);
				}
			}
			
			
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
				{
					v.Credits = stream.ReadTwoPartsInt64(true, 100000000);
				}
				else
				{
					v.Credits = stream.ReadInt64(false);
				}
			}
			
			
			if (!stream.EOB)
			{
				
				v.IP =  stream.ReadString(pkgType == PackageType.WebSocket);
				
			}
			
			
			if (!stream.EOB)
			{
				v.Properties = GAMEPROPERTYLIST_PACKER.Unpack(pkgType, stream);
			}
			
			return v;
		}
	}

}
