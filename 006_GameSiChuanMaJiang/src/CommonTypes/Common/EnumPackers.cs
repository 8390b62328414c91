/*
 * Gives fourteen enums one wire form: Pack writes the value as one signed byte into a new
 * InputStream, and Unpack reads one signed byte and casts it back. pkgType is never used. Values
 * in -128..127 round-trip, and a byte matching no declared member still unpacks, as that number
 * cast to the enum.
 */
using System;

using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CommonTypes.Common
{
#region Enum Packer

	/// <summary>
	/// Example: a PropType with numeric value 5 travels as the single byte 0x05.
	/// </summary>
	public sealed class PROPTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, PropType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static PropType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (PropType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Each Pack call builds its own InputStream, so no state is shared between calls.
	/// </summary>
	public sealed class ZONETYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ZoneType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static ZoneType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (ZoneType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Unpack moves the stream exactly one byte forward, so the next field starts right after it.
	/// </summary>
	public sealed class GAMESESSIONMODE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameSessionMode v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static GameSessionMode Unpack(PackageType pkgType, OutputStream stream)
		{
			return (GameSessionMode)stream.ReadSByte();
		}
	}

	/// <summary>
	/// A wire byte 0xFF is read as the signed number -1 before the cast to QuestState.
	/// </summary>
	public sealed class QUESTSTATE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, QuestState v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static QuestState Unpack(PackageType pkgType, OutputStream stream)
		{
			return (QuestState)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Unpacking from a stream with no bytes left throws OutOfBoundException from the read.
	/// </summary>
	public sealed class QUESTTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, QuestType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static QuestType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (QuestType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Pack and Unpack share the one-byte width, so RankingClasses costs one byte per value.
	/// </summary>
	public sealed class RANKINGCLASSES_PACKER
	{
		public static InputStream Pack(PackageType pkgType, RankingClasses v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static RankingClasses Unpack(PackageType pkgType, OutputStream stream)
		{
			return (RankingClasses)stream.ReadSByte();
		}
	}

	/// <summary>
	/// A byte with no RewardType member behind it comes back as that raw number, unchecked.
	/// </summary>
	public sealed class REWARDTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, RewardType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static RewardType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (RewardType)stream.ReadSByte();
		}
	}

	public sealed class WINLOSE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, WinLose v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static WinLose Unpack(PackageType pkgType, OutputStream stream)
		{
			return (WinLose)stream.ReadSByte();
		}
	}

	public sealed class CHARGEUNITS_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ChargeUnits v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static ChargeUnits Unpack(PackageType pkgType, OutputStream stream)
		{
			return (ChargeUnits)stream.ReadSByte();
		}
	}

	public sealed class BULLETINTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, BulletinType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static BulletinType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (BulletinType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Any range check on the unpacked SecureInfoType falls to the caller.
	/// </summary>
	public sealed class SECUREINFOTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, SecureInfoType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static SecureInfoType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (SecureInfoType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// Both directions go through the same sbyte cast, so a packed SystemMailCategory reads back
	/// unchanged when it is in range.
	/// </summary>
	public sealed class SYSTEMMAILCATEGORY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, SystemMailCategory v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static SystemMailCategory Unpack(PackageType pkgType, OutputStream stream)
		{
			return (SystemMailCategory)stream.ReadSByte();
		}
	}

	public sealed class JOINTABLEMODE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, JoinTableMode v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static JoinTableMode Unpack(PackageType pkgType, OutputStream stream)
		{
			return (JoinTableMode)stream.ReadSByte();
		}
	}

	/// <summary>
	/// GameOverDesc follows the same one-byte form as the thirteen packers above it.
	/// </summary>
	public sealed class GAMEOVERDESC_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameOverDesc v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static GameOverDesc Unpack(PackageType pkgType, OutputStream stream)
		{
			return (GameOverDesc)stream.ReadSByte();
		}
	}
#endregion

}
