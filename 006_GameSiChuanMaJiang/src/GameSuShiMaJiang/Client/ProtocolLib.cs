/*
 * Defines the data classes and message types a client uses and converts them to and from byte
 * streams. Each data class has a static *_PACKER companion: Pack writes the fields in a fixed
 * order into a new InputStream, and Unpack reads them back in that same order from an
 * OutputStream. Integer writes and reads take a flag that is true only for WebSocket packages.
 * Lists are written as a count followed by their elements. Nested objects inside lists or messages
 * carry a length prefix except in Default packages. The nested Request class holds four IMessage
 * types, each with a fixed ID, a Pack that returns the body bytes and an Unpack that accepts only
 * a package with its own ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mirage.Common;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using System.Runtime.Serialization;

namespace GameSuShiMaJiang.Client
{
	/// <summary>
	/// Pack writes the enum as a single signed byte, so only values that fit in a signed byte
	/// round-trip. Unpack reads one byte without checking EOB, so callers must check that data
	/// remains.
	/// </summary>
	public sealed class WINTYPE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, WinType v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteSByte((sbyte)v);
			return _s__;
		}

		public static WinType Unpack(PackageType pkgType, OutputStream stream)
		{
			// The cast accepts any byte value, including ones that match no declared member of
			// WinType.
			return (WinType)stream.ReadSByte();
		}

	} // end of class WINTYPE_PACKER

	/// <summary>
	/// Uses the same one-signed-byte encoding as WINTYPE_PACKER, here for GameMode.
	/// </summary>
	public sealed class GAMEMODE_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameMode v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteSByte((sbyte)v);
			return _s__;
		}

		public static GameMode Unpack(PackageType pkgType, OutputStream stream)
		{
			return (GameMode)stream.ReadSByte();
		}

	} // end of class GAMEMODE_PACKER

	/// <summary>
	/// Holds one settled result per chair. On the wire its three integers appear in the order
	/// chair, winLose, score.
	/// </summary>
	[DataContract, Serializable]
	public class PlayerResult
	{
		[DataMember]
		public int chair;
		[DataMember]
		public int winLose;
		[DataMember]
		public int score;
	}

	public sealed class PLAYERRESULT_PACKER
	{
		/// <summary>
		/// Writes three integers with no count or length. The receiver finds the boundaries only
		/// through this fixed order, so reordering these lines breaks every existing peer.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, PlayerResult v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteInt32(v.chair, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.winLose, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.score, (pkgType == PackageType.WebSocket));
			return _s__;
		}

		/// <summary>
		/// Each field is read only while data remains. A body that holds just two integers yields
		/// chair and winLose, with score left at its default of 0 instead of an error.
		/// </summary>
		public static PlayerResult Unpack(PackageType pkgType, OutputStream stream)
		{
			PlayerResult v = new PlayerResult();
			if (false == stream.EOB)
			{
				v.chair = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.winLose = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.score = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			return v;
		}

	} // end of class PLAYERRESULT_PACKER

	[DataContract, Serializable]
	public class ReplaceTileInfo
	{
		[DataMember]
		public int tileID;
		[DataMember]
		public int tileIndex;
	}

	/// <summary>
	/// Writes tileID then tileIndex. Unpack mirrors that order and leaves missing trailing fields
	/// at 0.
	/// </summary>
	public sealed class REPLACETILEINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType, ReplaceTileInfo v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteInt32(v.tileID, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.tileIndex, (pkgType == PackageType.WebSocket));
			return _s__;
		}

		public static ReplaceTileInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			ReplaceTileInfo v = new ReplaceTileInfo();
			if (false == stream.EOB)
			{
				v.tileID = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.tileIndex = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			return v;
		}

	} // end of class REPLACETILEINFO_PACKER

	[DataContract, Serializable]
	public class GameInfo
	{
		[DataMember]
		public int gameSpeed;
		[DataMember]
		public int gamePlayTime;
		[DataMember]
		public int gameStartCount;
		[DataMember]
		public int gameShowCount;
		[DataMember]
		public int gameDelayTime;
		[DataMember]
		public int gameHandCount;
		[DataMember]
		public int gameHandStartCount;
		[DataMember]
		public bool isRandom;
	}

	/// <summary>
	/// Writes seven integers in declaration order, then the isRandom flag. Unpack must consume them
	/// in exactly this order.
	/// </summary>
	public sealed class GAMEINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType, GameInfo v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteInt32(v.gameSpeed, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.gamePlayTime, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.gameStartCount, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.gameShowCount, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.gameDelayTime, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.gameHandCount, (pkgType == PackageType.WebSocket));
			_s__.WriteInt32(v.gameHandStartCount, (pkgType == PackageType.WebSocket));
			// The flag is written through WriteBool, which takes no WebSocket argument, unlike the
			// integer fields.
			_s__.WriteBool(v.isRandom);
			return _s__;
		}

		/// <summary>
		/// Any field beyond the end of the data keeps its default, 0 or false. A body that stops
		/// after gameDelayTime leaves gameHandCount, gameHandStartCount and isRandom unset.
		/// </summary>
		public static GameInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			GameInfo v = new GameInfo();
			if (false == stream.EOB)
			{
				v.gameSpeed = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.gamePlayTime = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.gameStartCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.gameShowCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.gameDelayTime = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.gameHandCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.gameHandStartCount = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.isRandom = stream.ReadBool();
			}
			return v;
		}

	} // end of class GAMEINFO_PACKER

	/// <summary>
	/// The constructor creates handTiles, so a new instance never has a null tile list even when
	/// Unpack stops before reading it.
	/// </summary>
	[DataContract, Serializable]
	public class ChairVisualTraits
	{
		public ChairVisualTraits()
		{
			handTiles = new TileList();
		}
		[DataMember]
		public TileList handTiles;
		[DataMember]
		public int chair;
		[DataMember]
		public int Hp;
	}

	public sealed class CHAIRVISUALTRAITS_PACKER
	{
		/// <summary>
		/// The wire order here is chair, handTiles, Hp, which is not the field declaration order.
		/// The tile list is embedded without a length prefix because its own leading count marks
		/// where it ends.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, ChairVisualTraits v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteInt32(v.chair, (pkgType == PackageType.WebSocket));
			_s__.WriteStream(TILELIST_PACKER.Pack(pkgType, v.handTiles), false, false);
			_s__.WriteInt32(v.Hp, (pkgType == PackageType.WebSocket));
			return _s__;
		}

		/// <summary>
		/// Reads in the same chair, handTiles, Hp order as Pack. A body that ends early keeps the
		/// constructor's empty list and a zero Hp.
		/// </summary>
		public static ChairVisualTraits Unpack(PackageType pkgType, OutputStream stream)
		{
			ChairVisualTraits v = new ChairVisualTraits();
			if (false == stream.EOB)
			{
				v.chair = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.handTiles = TILELIST_PACKER.Unpack(pkgType, stream);
			}
			if (false == stream.EOB)
			{
				v.Hp = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			return v;
		}

	} // end of class CHAIRVISUALTRAITS_PACKER

	/// <summary>
	/// The constructor fills every list field, so a partly decoded instance still has empty lists
	/// rather than nulls.
	/// </summary>
	[DataContract, Serializable]
	public class TableVisualTraits
	{
		public TableVisualTraits()
		{
			showTiles = new TileList();
			waitTiles = new TileList();
			randomList = new TileList();
			chairs = new ChairVisualTraitsList();
		}
		[DataMember]
		public TileList showTiles;
		[DataMember]
		public TileList waitTiles;
		[DataMember]
		public int randomIndex;
		[DataMember]
		public TileList randomList;
		[DataMember]
		public ChairVisualTraitsList chairs;
	}

	public sealed class TABLEVISUALTRAITS_PACKER
	{
		/// <summary>
		/// randomList is written before randomIndex, the reverse of the declaration order. The
		/// chairs list comes last, and any change to this sequence must be made in Unpack as well.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, TableVisualTraits v)
		{
			InputStream _s__ = new InputStream();
			_s__.WriteStream(TILELIST_PACKER.Pack(pkgType, v.showTiles), false, false);
			_s__.WriteStream(TILELIST_PACKER.Pack(pkgType, v.waitTiles), false, false);
			_s__.WriteStream(TILELIST_PACKER.Pack(pkgType, v.randomList), false, false);
			_s__.WriteInt32(v.randomIndex, (pkgType == PackageType.WebSocket));
			_s__.WriteStream(CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType, v.chairs), false, false);
			return _s__;
		}

		/// <summary>
		/// Each nested list reader consumes its own count and elements, so the next read starts
		/// right after them. A short body leaves the remaining fields at their constructor
		/// defaults.
		/// </summary>
		public static TableVisualTraits Unpack(PackageType pkgType, OutputStream stream)
		{
			TableVisualTraits v = new TableVisualTraits();
			if (false == stream.EOB)
			{
				v.showTiles = TILELIST_PACKER.Unpack(pkgType, stream);
			}
			if (false == stream.EOB)
			{
				v.waitTiles = TILELIST_PACKER.Unpack(pkgType, stream);
			}
			if (false == stream.EOB)
			{
				v.randomList = TILELIST_PACKER.Unpack(pkgType, stream);
			}
			if (false == stream.EOB)
			{
				v.randomIndex = stream.ReadInt32((pkgType == PackageType.WebSocket));
			}
			if (false == stream.EOB)
			{
				v.chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkgType, stream);
			}
			return v;
		}

	} // end of class TABLEVISUALTRAITS_PACKER

	/// <summary>
	/// A list of integer tile values. The (count, initVal) constructor adds count copies of
	/// initVal, and a negative count throws from the List capacity constructor.
	/// </summary>
	[DataContract, Serializable]
	public class TileList : System.Collections.Generic.List<int>
	{
		public TileList() { }
		public TileList(int capacity)
			: base(capacity) { }
		public TileList(IEnumerable<int> collection)
			: base(collection) { }
		public TileList(int count, int initVal)
			: base(count)
		{ for (int i = 0; i < count; i++) this.Add(initVal); }
	}

	public sealed class TILELIST_PACKER
	{
		/// <summary>
		/// Output is the element count followed by each element as an integer, using the WebSocket
		/// flag for both.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, TileList v)
		{
			InputStream _s__ = new InputStream();
			if (v.Count >= 0)
			{
				_s__.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (int elem in v)
				{
					_s__.WriteInt32(elem, (pkgType == PackageType.WebSocket));
				}
			}
			return _s__;
		}

		/// <summary>
		/// The count is read unconditionally, so the caller must ensure data remains. The loop
		/// stops at the count or at the end of the buffer: a count of 5 with only 3 integers left
		/// gives a 3-element list, and a zero or negative count gives an empty one.
		/// </summary>
		public static TileList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			TileList v = new TileList();
			for (int i = 0; i < count && false == stream.EOB; i++)
			{
				v.Add(stream.ReadInt32((pkgType == PackageType.WebSocket)));
			}
			return v;
		}

	} // end of class TILELIST_PACKER

	/// <summary>
	/// A list of WinType values. The (count, initVal) constructor repeats one value count times.
	/// </summary>
	[DataContract, Serializable]
	public class WinTypeList : List<WinType>
	{
		public WinTypeList() { }
		public WinTypeList(int capacity)
			: base(capacity) { }
		public WinTypeList(IEnumerable<WinType> collection)
			: base(collection) { }
		public WinTypeList(int count, WinType initVal)
			: base(count)
		{ for (int i = 0; i < count; i++) this.Add(initVal); }
	}

	/// <summary>
	/// Elements are one byte each through WINTYPE_PACKER and are appended without a prefix, since
	/// each has a fixed size.
	/// </summary>
	public sealed class WINTYPELIST_PACKER
	{
		public static InputStream Pack(PackageType pkgType, WinTypeList v)
		{
			InputStream _s__ = new InputStream();
			if (v.Count >= 0)
			{
				_s__.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (WinType elem in v)
				{
					_s__.WriteStream(WINTYPE_PACKER.Pack(pkgType, elem), false, false);
				}
			}
			return _s__;
		}

		/// <summary>
		/// Reads the count, then up to that many one-byte values, stopping early when the buffer
		/// runs out.
		/// </summary>
		public static WinTypeList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			WinTypeList v = new WinTypeList();
			for (int i = 0; i < count && false == stream.EOB; i++)
			{
				v.Add(WINTYPE_PACKER.Unpack(pkgType, stream));
			}
			return v;
		}

	} // end of class WINTYPELIST_PACKER

	/// <summary>
	/// Because PlayerResult is a class, the (count, initVal) constructor stores the same object
	/// count times, so changing one entry changes them all.
	/// </summary>
	[DataContract, Serializable]
	public class PlayerResultList : List<PlayerResult>
	{
		public PlayerResultList() { }
		public PlayerResultList(int capacity)
			: base(capacity) { }
		public PlayerResultList(IEnumerable<PlayerResult> collection)
			: base(collection) { }
		public PlayerResultList(int count, PlayerResult initVal)
			: base(count)
		{ for (int i = 0; i < count; i++) this.Add(initVal); }
	}

	public sealed class PLAYERRESULTLIST_PACKER
	{
		/// <summary>
		/// Writes the count, then each PlayerResult through PLAYERRESULT_PACKER.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, PlayerResultList v)
		{
			InputStream _s__ = new InputStream();
			if (v.Count >= 0)
			{
				_s__.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (PlayerResult elem in v)
				{
					// Outside Default packages each result is written with a length prefix, which
					// Unpack reads to slice out exactly that element; Default elements follow each
					// other with no prefix, so field order alone keeps them apart.
					_s__.WriteStream(PLAYERRESULT_PACKER.Pack(pkgType, elem), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
				}
			}
			return _s__;
		}

		public static PlayerResultList Unpack(PackageType pkgType, OutputStream stream)
		{
			// The count uses the same WebSocket flag as every other integer in the package.
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			PlayerResultList v = new PlayerResultList();
			for (int i = 0; i < count && false == stream.EOB; i++)
			{
				// This branch must match the prefix rule in Pack: non-Default reads a length and
				// parses only that slice, so an element with extra or missing fields cannot shift
				// the next one.
				if (PackageType.Default != pkgType)
				{
					// This is the prefix Pack wrote. The element is parsed from a slice of exactly
					// this many bytes rather than from the shared stream.
					int length4 = stream.ReadInt32((pkgType == PackageType.WebSocket));
					v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream.ReadStream(length4)));
				}
				else
				{
					// In Default packages the element is read directly from the shared stream, so
					// it must consume exactly the three integers Pack wrote.
					v.Add(PLAYERRESULT_PACKER.Unpack(pkgType, stream));
				}
			}
			return v;
		}

	} // end of class PLAYERRESULTLIST_PACKER

	/// <summary>
	/// As with PlayerResultList, the (count, initVal) constructor repeats a single object
	/// reference.
	/// </summary>
	[DataContract, Serializable]
	public class ChairVisualTraitsList : List<ChairVisualTraits>
	{
		public ChairVisualTraitsList() { }
		public ChairVisualTraitsList(int capacity)
			: base(capacity) { }
		public ChairVisualTraitsList(IEnumerable<ChairVisualTraits> collection)
			: base(collection) { }
		public ChairVisualTraitsList(int count, ChairVisualTraits initVal)
			: base(count)
		{ for (int i = 0; i < count; i++) this.Add(initVal); }
	}

	public sealed class CHAIRVISUALTRAITSLIST_PACKER
	{
		/// <summary>
		/// Each chair is length-prefixed outside Default packages, which keeps its nested tile list
		/// bounded within its own slice.
		/// </summary>
		public static InputStream Pack(PackageType pkgType, ChairVisualTraitsList v)
		{
			InputStream _s__ = new InputStream();
			if (v.Count >= 0)
			{
				_s__.WriteInt32(v.Count, (pkgType == PackageType.WebSocket));
				foreach (ChairVisualTraits elem in v)
				{
					_s__.WriteStream(CHAIRVISUALTRAITS_PACKER.Pack(pkgType, elem), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
				}
			}
			return _s__;
		}

		public static ChairVisualTraitsList Unpack(PackageType pkgType, OutputStream stream)
		{
			int count = stream.ReadInt32((pkgType == PackageType.WebSocket));
			ChairVisualTraitsList v = new ChairVisualTraitsList();
			for (int i = 0; i < count && false == stream.EOB; i++)
			{
				// Same framing rule as the player result list: read a length and parse that slice
				// unless the package is Default.
				if (PackageType.Default != pkgType)
				{
					int length5 = stream.ReadInt32((pkgType == PackageType.WebSocket));
					v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream.ReadStream(length5)));
				}
				else
				{
					v.Add(CHAIRVISUALTRAITS_PACKER.Unpack(pkgType, stream));
				}
			}
			return v;
		}

	} // end of class CHAIRVISUALTRAITSLIST_PACKER

	/// <summary>
	/// Groups the message types this client sends. IsKnownMsg returns true only for the four IDs
	/// listed below.
	/// </summary>
	public class Request
	{
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
			case Request.MSG_GreetingResponse.MID:
			case Request.MSG_PickTile.MID:
			case Request.MSG_SetGameInfo.MID:
			case Request.MSG_AskForTileInfos.MID:
				return true;
			}
			return false;
		}

		/// <summary>
		/// A message with an empty body. It is identified by its ID alone.
		/// </summary>
		public class MSG_GreetingResponse : IMessage
		{
			public const uint MID = 1519596710U;

			public uint ID
			{
				get
				{
					return MID;
				}
			}

			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_GreetingResponse");
				}
			}

			public string Name
			{
				get
				{
					return MsgName;
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				return (new byte[0]);
			}

			/// <summary>
			/// Nothing is decoded. The result only reports whether the package carries this
			/// message's ID.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == this.ID;
			}

		} // end of class MSG_GreetingResponse

		/// <summary>
		/// Carries a single tile value written as one integer.
		/// </summary>
		public class MSG_PickTile : IMessage
		{
			public const uint MID = 332330699U;
			public int tileID;

			public uint ID
			{
				get
				{
					return MID;
				}
			}

			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_PickTile");
				}
			}

			public string Name
			{
				get
				{
					return MsgName;
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream _s__ = new InputStream();
				_s__.WriteInt32(this.tileID, (pkgType == PackageType.WebSocket));
				return _s__.CloneBuffer();
			}

			/// <summary>
			/// A matching ID returns true even when the body is empty. In that case tileID keeps
			/// whatever value this instance already held.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream2 = new OutputStream(pkg.Body);
					if (false == stream2.EOB)
					{
						this.tileID = stream2.ReadInt32((pkg.Type == PackageType.WebSocket));
					}
					return true;
				}
				return false;
			}

		} // end of class MSG_PickTile

		/// <summary>
		/// gameInfo starts as a fresh GameInfo, so Pack can run without the caller assigning it
		/// first.
		/// </summary>
		public class MSG_SetGameInfo : IMessage
		{
			public const uint MID = 2482650068U;
			public GameInfo gameInfo = new GameInfo();

			public uint ID
			{
				get
				{
					return MID;
				}
			}

			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_SetGameInfo");
				}
			}

			public string Name
			{
				get
				{
					return MsgName;
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream _s__ = new InputStream();
				{
					// Unlike the top-level PickTile integer, the nested GameInfo is framed with a
					// length outside Default, so Unpack must read that prefix first.
					_s__.WriteStream(GAMEINFO_PACKER.Pack(pkgType, this.gameInfo), (pkgType != PackageType.Default), (pkgType == PackageType.WebSocket));
				}
				return _s__.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				// If the body is empty, gameInfo is not replaced and still holds its previous
				// value, yet the method returns true.
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream2 = new OutputStream(pkg.Body);
					if (false == stream2.EOB)
					{
						// The body holds one GameInfo, length-prefixed unless Default, which
						// mirrors the WriteStream flags in Pack.
						if (PackageType.Default != pkg.Type)
						{
							int length5 = stream2.ReadInt32((pkg.Type == PackageType.WebSocket));
							gameInfo = GAMEINFO_PACKER.Unpack(pkg.Type, stream2.ReadStream(length5));
						}
						else
						{
							gameInfo = GAMEINFO_PACKER.Unpack(pkg.Type, stream2);
						}
					}
					return true;
				}
				return false;
			}

		} // end of class MSG_SetGameInfo

		/// <summary>
		/// Like MSG_GreetingResponse, this message carries no body and is recognized only by its
		/// ID.
		/// </summary>
		public class MSG_AskForTileInfos : IMessage
		{
			public const uint MID = 4210083877U;

			public uint ID
			{
				get
				{
					return MID;
				}
			}

			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_AskForTileInfos");
				}
			}

			public string Name
			{
				get
				{
					return MsgName;
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				return (new byte[0]);
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == this.ID;
			}

		} // end of class MSG_AskForTileInfos

	} // end of class Request

} // end of namespace GameSuShiMaJiang.Client
