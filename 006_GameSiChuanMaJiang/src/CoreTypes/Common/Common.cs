/*
 * Defines shared account, category, reconnect and lottery records and their list types, along with
 * static packers that turn each one into bytes and back. Every Pack builds a new InputStream and
 * writes fields in a fixed order. The matching Unpack reads an OutputStream in that same order, so
 * the two must always be changed together. PackageType picks the encoding: WebSocket passes true
 * to the integer and string writers and sends 64-bit values through the two-part methods, while
 * the other types pass false. List packers write a count and then call the element packer, and
 * struct elements also get a size prefix unless the type is Default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace CoreTypes.Common
{
#region Enum Packer

	/// <summary>
	/// Each enum packer in this region writes the value as one signed byte, whatever pkgType is, so
	/// enum members must lie within -128 to 127 to survive a round trip. Unpack reads that byte and
	/// casts it back without checking that it names a defined member.
	/// </summary>
	public sealed class REQUESTDESC_PACKER
	{
		public static InputStream Pack(PackageType pkgType, RequestDesc v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static RequestDesc Unpack(PackageType pkgType, OutputStream stream)
		{
			return (RequestDesc)stream.ReadSByte();
		}
	}

	public sealed class RESPONSECODE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ResponseCode v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static ResponseCode Unpack(PackageType pkgType, OutputStream stream)
		{
			return (ResponseCode)stream.ReadSByte();
		}
	}

	public sealed class ACCOUNTDATAFIELD_PACKER
	{
		public static InputStream Pack(PackageType pkgType, AccountDataField v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static AccountDataField Unpack(PackageType pkgType, OutputStream stream)
		{
			return (AccountDataField)stream.ReadSByte();
		}
	}

	public sealed class LOTTERYINCOMETYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, LotteryIncomeType v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static LotteryIncomeType Unpack(PackageType pkgType, OutputStream stream)
		{
			return (LotteryIncomeType)stream.ReadSByte();
		}
	}

	/// <summary>
	/// LotteryEntry embeds this one-byte encoding inline, so changing its width also changes the
	/// LotteryEntry layout.
	/// </summary>
	public sealed class LOTTERYCALCMETHOD_PACKER
	{
		public static InputStream Pack(PackageType pkgType, LotteryCalcMethod v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteSByte((sbyte)v);
			return _stream;
		}
		
		public static LotteryCalcMethod Unpack(PackageType pkgType, OutputStream stream)
		{
			return (LotteryCalcMethod)stream.ReadSByte();
		}
	}
#endregion

#region Struct Packer

	/// <summary>
	/// Carries one 32-bit field. Unpack leaves it at 0 when the stream is already at its end.
	/// </summary>
	[Serializable]
	[DataContract]
	public class PlatformData
	{
		[DataMember]
		public int HornPrice;
	}

	public sealed class PLATFORMDATA_PACKER
	{
		public static InputStream Pack(PackageType pkgType, PlatformData v)
		{
			InputStream _stream = new InputStream();
			// The second argument is true only for WebSocket packages, and Unpack must pass the
			// same flag so that the bytes are read the way they were written.
			_stream.WriteInt32(v.HornPrice, (pkgType == PackageType.WebSocket));
			return _stream;
		}
		
		public static PlatformData Unpack(PackageType pkgType, OutputStream stream)
		{
			PlatformData t = new PlatformData();
			if (!stream.EOB)
				t.HornPrice = stream.ReadInt32((pkgType == PackageType.WebSocket));
			return t;
		}
	}

	[Serializable]
	[DataContract]
	public class AccountInfo
	{
		[DataMember]
		public Int64 ID;
		[DataMember]
		public string Nick = string.Empty;
		[DataMember]
		public bool Banned;
		[DataMember]
		public int Platform;
		[DataMember]
		public int Head;
		[DataMember]
		public Int64 Currency;
		[DataMember]
		public Int64 Diamond;
		[DataMember]
		public int Coupon;
		[DataMember]
		public int GMLevel;
		[DataMember]
		public bool Male;
		[DataMember]
		public Int64 OnlineTime;
		[DataMember]
		public Int64 GameTime;
		[DataMember]
		public string Token = string.Empty;
		[DataMember]
		public Int64 Deposit;
		[DataMember]
		public int Tags;
		[DataMember]
		public string PersonalID = string.Empty;
	}

	/// <summary>
	/// Wire order follows Pack, not the order the fields are declared in. Banned and Platform come
	/// before Nick, and Male sits between GMLevel and OnlineTime.
	/// </summary>
	public sealed class ACCOUNTINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType, AccountInfo v)
		{
			InputStream _stream = new InputStream();
			// For WebSocket, every Int64 field (ID, Currency, Diamond, OnlineTime, GameTime,
			// Deposit) goes through WriteTwoPartsInt64 with the constant 100000000.
			// ReadTwoPartsInt64 in Unpack must receive the same constant and flag.
			if (pkgType == PackageType.WebSocket)
				_stream.WriteTwoPartsInt64(v.ID, true, 100000000);
			else
				_stream.WriteInt64(v.ID, false);
			_stream.WriteBool(v.Banned);
			_stream.WriteInt32(v.Platform, (pkgType == PackageType.WebSocket));
			_stream.WriteString(v.Nick, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.Head, (pkgType == PackageType.WebSocket));
			if (pkgType == PackageType.WebSocket)
				_stream.WriteTwoPartsInt64(v.Currency, true, 100000000);
			else
				_stream.WriteInt64(v.Currency, false);
			if (pkgType == PackageType.WebSocket)
				_stream.WriteTwoPartsInt64(v.Diamond, true, 100000000);
			else
				_stream.WriteInt64(v.Diamond, false);
			_stream.WriteInt32(v.Coupon, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.GMLevel, (pkgType == PackageType.WebSocket));
			_stream.WriteBool(v.Male);
			if (pkgType == PackageType.WebSocket)
				_stream.WriteTwoPartsInt64(v.OnlineTime, true, 100000000);
			else
				_stream.WriteInt64(v.OnlineTime, false);
			if (pkgType == PackageType.WebSocket)
				_stream.WriteTwoPartsInt64(v.GameTime, true, 100000000);
			else
				_stream.WriteInt64(v.GameTime, false);
			_stream.WriteString(v.Token, (pkgType == PackageType.WebSocket));
			if (pkgType == PackageType.WebSocket)
				_stream.WriteTwoPartsInt64(v.Deposit, true, 100000000);
			else
				_stream.WriteInt64(v.Deposit, false);
			_stream.WriteInt32(v.Tags, (pkgType == PackageType.WebSocket));
			_stream.WriteString(v.PersonalID, (pkgType == PackageType.WebSocket));
			return _stream;
		}
		
		/// <summary>
		/// Each field is read only while the stream has bytes left. A payload that stops early
		/// still decodes: for example, one holding only ID and Banned yields Platform 0, Nick empty
		/// and Token empty. Reads must stay in the exact order Pack writes them.
		/// </summary>
		public static AccountInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			AccountInfo t = new AccountInfo();
			if (!stream.EOB){
				if (pkgType == PackageType.WebSocket)
					t.ID = (System.Int64)stream.ReadTwoPartsInt64(true, 100000000);
				else
					t.ID = (System.Int64)stream.ReadInt64(false);
			}
			if (!stream.EOB)
				t.Banned = stream.ReadBool();
			if (!stream.EOB)
				t.Platform = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Nick = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Head = stream.ReadInt32((pkgType == PackageType.WebSocket));
			// The EOB check wraps the whole branch, so the type choice only matters when bytes
			// remain.
			if (!stream.EOB){
				if (pkgType == PackageType.WebSocket)
					t.Currency = (System.Int64)stream.ReadTwoPartsInt64(true, 100000000);
				else
					t.Currency = (System.Int64)stream.ReadInt64(false);
			}
			if (!stream.EOB){
				if (pkgType == PackageType.WebSocket)
					t.Diamond = (System.Int64)stream.ReadTwoPartsInt64(true, 100000000);
				else
					t.Diamond = (System.Int64)stream.ReadInt64(false);
			}
			if (!stream.EOB)
				t.Coupon = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.GMLevel = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Male = stream.ReadBool();
			if (!stream.EOB){
				if (pkgType == PackageType.WebSocket)
					t.OnlineTime = (System.Int64)stream.ReadTwoPartsInt64(true, 100000000);
				else
					t.OnlineTime = (System.Int64)stream.ReadInt64(false);
			}
			if (!stream.EOB){
				if (pkgType == PackageType.WebSocket)
					t.GameTime = (System.Int64)stream.ReadTwoPartsInt64(true, 100000000);
				else
					t.GameTime = (System.Int64)stream.ReadInt64(false);
			}
			if (!stream.EOB)
				t.Token = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB){
				if (pkgType == PackageType.WebSocket)
					t.Deposit = (System.Int64)stream.ReadTwoPartsInt64(true, 100000000);
				else
					t.Deposit = (System.Int64)stream.ReadInt64(false);
			}
			if (!stream.EOB)
				t.Tags = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.PersonalID = stream.ReadString((pkgType == PackageType.WebSocket));
			return t;
		}
	}

	[Serializable]
	[DataContract]
	public class CategoryEntry
	{
		[DataMember]
		public string Name = string.Empty;
		[DataMember]
		public string Tag = string.Empty;
		[DataMember]
		public int OnlineCount;
		[DataMember]
		public int FixedBet;
		[DataMember]
		public string DisplayName = string.Empty;
		[DataMember]
		public int MinBet;
		[DataMember]
		public int MaxBet;
		[DataMember]
		public int MaxOnline;
		[DataMember]
		public int Order;
		[DataMember]
		public bool IsAlias;
		[DataMember]
		public string SpaceSetting = string.Empty;
	}

	/// <summary>
	/// Writes the eleven fields in declaration order, strings and integers using the WebSocket flag
	/// and IsAlias as a bool.
	/// </summary>
	public sealed class CATEGORYENTRY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, CategoryEntry v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteString(v.Name, (pkgType == PackageType.WebSocket));
			_stream.WriteString(v.Tag, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.OnlineCount, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.FixedBet, (pkgType == PackageType.WebSocket));
			_stream.WriteString(v.DisplayName, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.MinBet, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.MaxBet, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.MaxOnline, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.Order, (pkgType == PackageType.WebSocket));
			_stream.WriteBool(v.IsAlias);
			_stream.WriteString(v.SpaceSetting, (pkgType == PackageType.WebSocket));
			return _stream;
		}
		
		/// <summary>
		/// A truncated stream leaves the remaining fields at their defaults: empty strings, 0 and
		/// false.
		/// </summary>
		public static CategoryEntry Unpack(PackageType pkgType, OutputStream stream)
		{
			CategoryEntry t = new CategoryEntry();
			if (!stream.EOB)
				t.Name = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Tag = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.OnlineCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.FixedBet = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.DisplayName = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.MinBet = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.MaxBet = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.MaxOnline = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Order = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.IsAlias = stream.ReadBool();
			if (!stream.EOB)
				t.SpaceSetting = stream.ReadString((pkgType == PackageType.WebSocket));
			return t;
		}
	}

	[Serializable]
	[DataContract]
	public class ReconnectInfo
	{
		[DataMember]
		public int Zone;
		[DataMember]
		public int Entrance;
	}

	/// <summary>
	/// Zone is written before Entrance, and Unpack reads them in that order.
	/// </summary>
	public sealed class RECONNECTINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ReconnectInfo v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteInt32(v.Zone, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.Entrance, (pkgType == PackageType.WebSocket));
			return _stream;
		}
		
		public static ReconnectInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			ReconnectInfo t = new ReconnectInfo();
			if (!stream.EOB)
				t.Zone = stream.ReadInt32((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Entrance = stream.ReadInt32((pkgType == PackageType.WebSocket));
			return t;
		}
	}

	/// <summary>
	/// Method starts as Undefined, so an entry decoded from a stream that ends after Type keeps
	/// that value.
	/// </summary>
	[Serializable]
	[DataContract]
	public class LotteryEntry
	{
		[DataMember]
		public string Type = string.Empty;
		[DataMember]
		public LotteryCalcMethod Method = LotteryCalcMethod.Undefined;
		[DataMember]
		public string Desc = string.Empty;
		[DataMember]
		public int Value;
	}

	public sealed class LOTTERYENTRY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, LotteryEntry v)
		{
			InputStream _stream = new InputStream();
			_stream.WriteString(v.Type, (pkgType == PackageType.WebSocket));
			// The enum byte is written without a size prefix (both flags false). Unpack therefore
			// reads it straight from the same stream with LOTTERYCALCMETHOD_PACKER.Unpack rather
			// than through ReadStream.
			_stream.WriteStream(LOTTERYCALCMETHOD_PACKER.Pack(pkgType, v.Method), false, false);
			_stream.WriteString(v.Desc, (pkgType == PackageType.WebSocket));
			_stream.WriteInt32(v.Value, (pkgType == PackageType.WebSocket));
			return _stream;
		}
		
		public static LotteryEntry Unpack(PackageType pkgType, OutputStream stream)
		{
			LotteryEntry t = new LotteryEntry();
			if (!stream.EOB)
				t.Type = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Method = LOTTERYCALCMETHOD_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				t.Desc = stream.ReadString((pkgType == PackageType.WebSocket));
			if (!stream.EOB)
				t.Value = stream.ReadInt32((pkgType == PackageType.WebSocket));
			return t;
		}
	}
#endregion

#region List Packer

	/// <summary>
	/// A named List&lt;string&gt; that has its own packer. The list types below follow the same
	/// pattern.
	/// </summary>
	[Serializable]
	[DataContract]
	public class StringList : List<string>
	{
		public StringList() : base()
		{
		}

		public StringList(int capacity) : base(capacity)
		{
		}
		
		public StringList(IEnumerable<string> collection) : base(collection)
		{
		}

		/// <summary>
		/// Fills the list with count copies of initVal. A negative count makes the base List
		/// constructor throw ArgumentOutOfRangeException.
		/// </summary>
		public StringList(int count, string initVal) : base(count)
		{
			for (int i = 0; i < count; ++i)
				this.Add(initVal);
		}
	}

	/// <summary>
	/// Layout is an Int32 count followed by each string. An empty list is written as just a zero
	/// count.
	/// </summary>
	public sealed class STRINGLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, StringList v)
		{
			InputStream _stream = new InputStream();
			if (v.Count >= 0)
			{
				_stream.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (string e in v)
					_stream.WriteString(e, (pkgType == PackageType.WebSocket));
			}
			return _stream;
		}
		
		public static StringList Unpack(PackageType pkgType, OutputStream stream)
		{
			// The count is read without an EOB check, unlike the struct packers. A count of zero
			// or less gives an empty list, and the loop then reads exactly count strings.
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			StringList list = new StringList();
			for (int i = 0; i < count; ++i)
				list.Add(stream.ReadString((pkgType == PackageType.WebSocket)));
			return list;
		}
	}

	[Serializable]
	[DataContract]
	public class Int64List : List<Int64>
	{
		public Int64List() : base()
		{
		}
        
		public Int64List(int capacity) : base(capacity)
		{
		}
		
		public Int64List(IEnumerable<Int64> collection) : base(collection)
		{
		}
		
		public Int64List(int count, Int64 initVal) : base(count)
		{
			for (int i = 0; i < count; ++i)
				this.Add(initVal);
		}
	}

	public sealed class INT64LIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, Int64List v)
		{
			InputStream _stream = new InputStream();
			if (v.Count >= 0)
			{
				_stream.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (Int64 e in v)
				{
					// WebSocket elements use the same two-part Int64 encoding as the AccountInfo
					// fields. Unpack must pick the same branch for each element.
					if (pkgType == PackageType.WebSocket)
						_stream.WriteTwoPartsInt64(e, true, 100000000);
					else
						_stream.WriteInt64(e, false);
				}
			}
			return _stream;
		}
		
		public static Int64List Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			Int64List list = new Int64List();
			for (int i = 0; i < count; ++i)
			{
				if (pkgType == PackageType.WebSocket)
					list.Add((System.Int64)stream.ReadTwoPartsInt64(true, 100000000));
				else
					list.Add((System.Int64)stream.ReadInt64(false));
			}
			return list;
		}
	}

	[Serializable]
	[DataContract]
	public class IntList : List<int>
	{
		public IntList() : base()
		{
		}
        
		public IntList(int capacity) : base(capacity)
		{
		}
		
		public IntList(IEnumerable<int> collection) : base(collection)
		{
		}
		
		public IntList(int count, int initVal) : base(count)
		{
			for (int i = 0; i < count; ++i)
				this.Add(initVal);
		}
	}

	public sealed class INTLIST_PACKER
	{
		/// <summary>
		/// Each element is an Int32 written with the WebSocket flag, right after the count.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, IntList v)
		{
			InputStream _stream = new InputStream();
			if (v.Count >= 0)
			{
				_stream.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (int e in v)
					_stream.WriteInt32(e, (pkgType == PackageType.WebSocket));
			}
			return _stream;
		}
		
		public static IntList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			IntList list = new IntList();
			for (int i = 0; i < count; ++i)
				list.Add(stream.ReadInt32((pkgType == PackageType.WebSocket)));
			return list;
		}
	}

	[Serializable]
	[DataContract]
	public class CategoryList : List<CategoryEntry>
	{
		public CategoryList() : base()
		{
		}
        
		public CategoryList(int capacity) : base(capacity)
		{
		}
		
		public CategoryList(IEnumerable<CategoryEntry> collection) : base(collection)
		{
		}
		
		/// <summary>
		/// Every slot holds the same CategoryEntry reference, so a change through one index shows
		/// up at every index. The same holds for the ReconnectInfo and LotteryEntry list
		/// constructors.
		/// </summary>
		public CategoryList(int count, CategoryEntry initVal) : base(count)
		{
			for (int i = 0; i < count; ++i)
				this.Add(initVal);
		}
	}

	public sealed class CATEGORYLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, CategoryList v)
		{
			InputStream _stream = new InputStream();
			if (v.Count >= 0)
			{
				_stream.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (CategoryEntry e in v)
				{
					// Each entry is packed into its own stream and then appended. The first
					// WriteStream flag is true for every type except Default, and it must match
					// the branch in Unpack that reads an Int32 size before each entry.
					_stream.WriteStream(CATEGORYENTRY_PACKER.Pack(pkgType, e), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
				}
			}
			return _stream;
		}
		
		public static CategoryList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			CategoryList list = new CategoryList();
			for (int i = 0; i < count; ++i)
			{
				// For non-Default types, the size read here bounds the entry. ReadStream(size)
				// gives CATEGORYENTRY_PACKER.Unpack its own stream, so its EOB checks stop at the
				// entry's end. For Default, entries sit back to back with no size, and each Unpack
				// reads from the shared stream.
				if (pkgType != PackageType.Default)
				{
					int size = stream.ReadInt32((pkgType == PackageType.WebSocket));
					list.Add(CATEGORYENTRY_PACKER.Unpack(pkgType, stream.ReadStream(size)));
				}
				else
					list.Add(CATEGORYENTRY_PACKER.Unpack(pkgType, stream));
			}
			return list;
		}
	}

	[Serializable]
	[DataContract]
	public class ReconnectInfoList : List<ReconnectInfo>
	{
		public ReconnectInfoList() : base()
		{
		}
        
		public ReconnectInfoList(int capacity) : base(capacity)
		{
		}
		
		public ReconnectInfoList(IEnumerable<ReconnectInfo> collection) : base(collection)
		{
		}
		
		public ReconnectInfoList(int count, ReconnectInfo initVal) : base(count)
		{
			for (int i = 0; i < count; ++i)
				this.Add(initVal);
		}
	}

	public sealed class RECONNECTINFOLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ReconnectInfoList v)
		{
			InputStream _stream = new InputStream();
			if (v.Count >= 0)
			{
				_stream.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (ReconnectInfo e in v)
				{
					// Uses the same per-element size rule as CATEGORYLIST_PACKER: a size prefix
					// for every type except Default.
					_stream.WriteStream(RECONNECTINFO_PACKER.Pack(pkgType, e), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
				}
			}
			return _stream;
		}
		
		public static ReconnectInfoList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			ReconnectInfoList list = new ReconnectInfoList();
			for (int i = 0; i < count; ++i)
			{
				if (pkgType != PackageType.Default)
				{
					int size = stream.ReadInt32((pkgType == PackageType.WebSocket));
					list.Add(RECONNECTINFO_PACKER.Unpack(pkgType, stream.ReadStream(size)));
				}
				else
					list.Add(RECONNECTINFO_PACKER.Unpack(pkgType, stream));
			}
			return list;
		}
	}

	[Serializable]
	[DataContract]
	public class LotteryList : List<LotteryEntry>
	{
		public LotteryList() : base()
		{
		}
        
		public LotteryList(int capacity) : base(capacity)
		{
		}
		
		public LotteryList(IEnumerable<LotteryEntry> collection) : base(collection)
		{
		}
		
		public LotteryList(int count, LotteryEntry initVal) : base(count)
		{
			for (int i = 0; i < count; ++i)
				this.Add(initVal);
		}
	}

	public sealed class LOTTERYLIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, LotteryList v)
		{
			InputStream _stream = new InputStream();
			if (v.Count >= 0)
			{
				_stream.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (LotteryEntry e in v)
				{
					_stream.WriteStream(LOTTERYENTRY_PACKER.Pack(pkgType, e), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
				}
			}
			return _stream;
		}
		
		/// <summary>
		/// Mirrors the list Pack. A count, then for non-Default types a size before each entry.
		/// Within each entry the embedded LotteryCalcMethod byte has no size of its own.
		/// </summary>
		public static LotteryList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			LotteryList list = new LotteryList();
			for (int i = 0; i < count; ++i)
			{
				if (pkgType != PackageType.Default)
				{
					int size = stream.ReadInt32((pkgType == PackageType.WebSocket));
					list.Add(LOTTERYENTRY_PACKER.Unpack(pkgType, stream.ReadStream(size)));
				}
				else
					list.Add(LOTTERYENTRY_PACKER.Unpack(pkgType, stream));
			}
			return list;
		}
	}
#endregion
}
