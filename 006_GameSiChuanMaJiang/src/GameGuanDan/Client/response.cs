/*
 * Decodes the server-to-client messages of a card game from network packages and hands each one to
 * a handler callback. Each nested message class holds its fields, writes them into a byte body
 * with Pack, and reads them back from an IPackage body with Unpack in the same field order.
 * DispatchPackage reads the package's message ID and picks the matching class. That class's Call
 * builds a fresh message, unpacks it and passes it to the matching Invoke overload on IHandler, or
 * on IHandler<TState> together with a caller-supplied state. ExtractMsgName and IsKnownMsg look up
 * the same thirteen IDs, so the four switches and both handler interfaces must all list the same
 * messages.
 */
using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Interfaces;
using Mirage.Client.Net.Connections;
using PokerTypes.Common;


namespace GameGuanDan.Client
{
	//-------------------------------------------------------------------------
	public class Response
	{
		//---------------------------------------------------------------------
		public interface IHandler
		{
			/// <summary>
			/// There is one overload per message class. Each Call builds a message of its own type
			/// and invokes the handler once, so overload resolution sends every decoded package to
			/// the overload for that type.
			/// </summary>
			void Invoke(IConnection conn, MSG_DealCards msg);
			void Invoke(IConnection conn, MSG_JinGongTurn msg);
			void Invoke(IConnection conn, MSG_PlayerJinGong msg);
			void Invoke(IConnection conn, MSG_TuiGongTurn msg);
			void Invoke(IConnection conn, MSG_PlayerTuiGong msg);
			void Invoke(IConnection conn, MSG_KangGong msg);
			void Invoke(IConnection conn, MSG_PlayerTurn msg);
			void Invoke(IConnection conn, MSG_PlayerPass msg);
			void Invoke(IConnection conn, MSG_PlayerHandOut msg);
			void Invoke(IConnection conn, MSG_UpdatePlayerHandCards msg);
			void Invoke(IConnection conn, MSG_GameStart msg);
			void Invoke(IConnection conn, MSG_GameOver msg);
			void Invoke(IConnection conn, MSG_UpdateGameStatus msg);
		}


		//---------------------------------------------------------------------
		public interface IHandler<TState>
		{
			/// <summary>
			/// Same set of callbacks as IHandler, plus a state value that the generic Call and
			/// DispatchPackage pass through unchanged. A handler can receive per-call context this
			/// way without keeping it in its own fields.
			/// </summary>
			void Invoke(IConnection conn, MSG_DealCards msg, TState state);
			void Invoke(IConnection conn, MSG_JinGongTurn msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerJinGong msg, TState state);
			void Invoke(IConnection conn, MSG_TuiGongTurn msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerTuiGong msg, TState state);
			void Invoke(IConnection conn, MSG_KangGong msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerTurn msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerPass msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerHandOut msg, TState state);
			void Invoke(IConnection conn, MSG_UpdatePlayerHandCards msg, TState state);
			void Invoke(IConnection conn, MSG_GameStart msg, TState state);
			void Invoke(IConnection conn, MSG_GameOver msg, TState state);
			void Invoke(IConnection conn, MSG_UpdateGameStatus msg, TState state);
		}


		//---------------------------------------------------------------------
		public class MSG_DealCards : IMessage
		{
			/// <summary>
			/// Unpack rejects any package whose MessageID differs from this value, and the dispatch
			/// switches and IsKnownMsg repeat the same literal. Pack does not write it, so the ID
			/// travels outside the bytes Pack returns.
			/// </summary>
			public const UInt32 MID = 1905500189;
			/// <summary>
			/// Initialized here so that a body ending before this field leaves the initializer's
			/// instance in place rather than null.
			/// </summary>
			public CardIdGroup handCardIDs = new CardIdGroup();


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			/// <summary>
			/// string.Intern returns the runtime's shared instance for this text, so every read
			/// yields the same reference. ExtractMsgName returns this value for the matching ID.
			/// </summary>
			public static string MsgName { get { return string.Intern("MSG_DealCards"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				// A new message object is built for every package, so a handler never receives an
				// object that a later package overwrites. Invoke runs only when Unpack returns
				// true, and Unpack returns false only when the package's MessageID differs from
				// MID.
				MSG_DealCards msg = new MSG_DealCards();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				// Generic twin of the method above: the decoding is identical, and state is
				// forwarded as is to the handler.
				MSG_DealCards msg = new MSG_DealCards();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				// The body is only the packed card group, written through CARDIDGROUP_PACKER with
				// the package type. Unpack reads it back with the same packer and the same type.
				InputStream _ts7 = new InputStream();
				_ts7.WriteStream(CARDIDGROUP_PACKER.Pack(pkgType, handCardIDs));
				return _ts7.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				// A wrong ID is the only reason this returns false. An empty or short body still
				// returns true, so the handler is invoked with whatever fields could be read.
				if (pkg.MessageID != ID) return false;

				// The body is read front to back, so fields must be consumed in exactly the order
				// Pack wrote them.
				OutputStream _ts7 = new OutputStream(pkg.Body);
				// An empty body skips the read and keeps the group created by the field
				// initializer.
				if (!_ts7.EOB) handCardIDs = CARDIDGROUP_PACKER.Unpack(pkg.Type, _ts7);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_JinGongTurn : IMessage
		{
			/// <summary>
			/// This ID is no greater than 1426254371, so every dispatch switch lists it in its
			/// first range.
			/// </summary>
			public const UInt32 MID = 1231223862;
			/// <summary>
			/// On the wire, seat comes before timeCount, both written as Int32 with the
			/// package-type flag.
			/// </summary>
			public Int32 seat;
			public Int32 timeCount;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_JinGongTurn"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_JinGongTurn msg = new MSG_JinGongTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_JinGongTurn msg = new MSG_JinGongTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				// Writes only the two integers, with no ID or length of its own, and returns the
				// written bytes as the message body.
				InputStream _ts11 = new InputStream();
				// The boolean argument depends on whether this is a WebSocket package. Unpack passes
				// the same test when reading, so a value packed as one type must be read as that
				// same type.
				_ts11.WriteInt32(seat, pkgType == PackageType.WebSocket);
				_ts11.WriteInt32(timeCount, pkgType == PackageType.WebSocket);
				return _ts11.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts11 = new OutputStream(pkg.Body);
				// Each read is guarded by EOB. Once the stream runs out, this field and every
				// later one keep their current values, which for a freshly built message are 0.
				// For example, a body carrying only seat leaves timeCount at 0.
				if (!_ts11.EOB) seat = _ts11.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts11.EOB) timeCount = _ts11.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_PlayerJinGong : IMessage
		{
			/// <summary>
			/// This ID exceeds 2411028065, so it falls into the last dispatch range.
			/// </summary>
			public const UInt32 MID = 3740012878;
			public Int32 fromSeat;
			public Int32 toSeat;
			/// <summary>
			/// A single byte on the wire. WriteByte and ReadByte take no package-type flag, unlike
			/// the Int32 fields before it.
			/// </summary>
			public byte cardID;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerJinGong"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerJinGong msg = new MSG_PlayerJinGong();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerJinGong msg = new MSG_PlayerJinGong();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts15 = new InputStream();
				_ts15.WriteInt32(fromSeat, pkgType == PackageType.WebSocket);
				_ts15.WriteInt32(toSeat, pkgType == PackageType.WebSocket);
				// cardID comes after both seats. Changing this order without changing Unpack would
				// make the reader assign bytes to the wrong fields.
				_ts15.WriteByte(cardID);
				return _ts15.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts15 = new OutputStream(pkg.Body);
				if (!_ts15.EOB) fromSeat = _ts15.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts15.EOB) toSeat = _ts15.ReadInt32(pkg.Type == PackageType.WebSocket);
				// If the body ends after the two seats, cardID stays 0.
				if (!_ts15.EOB) cardID = _ts15.ReadByte();

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_TuiGongTurn : IMessage
		{
			/// <summary>
			/// This is the highest ID of the set, so it is the last case of the third range in
			/// every switch.
			/// </summary>
			public const UInt32 MID = 3960545108;
			public Int32 seat;
			public Int32 timeCount;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_TuiGongTurn"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_TuiGongTurn msg = new MSG_TuiGongTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_TuiGongTurn msg = new MSG_TuiGongTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts19 = new InputStream();
				// Same layout as MSG_JinGongTurn, seat then timeCount, so the two messages are
				// told apart only by MID.
				_ts19.WriteInt32(seat, pkgType == PackageType.WebSocket);
				_ts19.WriteInt32(timeCount, pkgType == PackageType.WebSocket);
				return _ts19.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts19 = new OutputStream(pkg.Body);
				// A body that stops after seat leaves timeCount at 0, exactly as in
				// MSG_JinGongTurn.
				if (!_ts19.EOB) seat = _ts19.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts19.EOB) timeCount = _ts19.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_PlayerTuiGong : IMessage
		{
			/// <summary>
			/// Shares the fromSeat, toSeat, cardID layout of MSG_PlayerJinGong; only the ID
			/// differs.
			/// </summary>
			public const UInt32 MID = 792324141;
			public Int32 fromSeat;
			public Int32 toSeat;
			public byte cardID;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerTuiGong"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerTuiGong msg = new MSG_PlayerTuiGong();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerTuiGong msg = new MSG_PlayerTuiGong();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts23 = new InputStream();
				_ts23.WriteInt32(fromSeat, pkgType == PackageType.WebSocket);
				_ts23.WriteInt32(toSeat, pkgType == PackageType.WebSocket);
				// The single byte goes last, after the two Int32 values, and is written without
				// the package-type flag.
				_ts23.WriteByte(cardID);
				return _ts23.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts23 = new OutputStream(pkg.Body);
				if (!_ts23.EOB) fromSeat = _ts23.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts23.EOB) toSeat = _ts23.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts23.EOB) cardID = _ts23.ReadByte();

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_KangGong : IMessage
		{
			/// <summary>
			/// This ID lies between the two range bounds, so it sits in the middle dispatch switch.
			/// </summary>
			public const UInt32 MID = 2082793424;
			/// <summary>
			/// Declared as int, which is the same System.Int32 as the other messages' fields, so it
			/// is packed with WriteInt32 like them.
			/// </summary>
			public int bigJokerIndex0;
			public int bigJokerIndex1;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_KangGong"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_KangGong msg = new MSG_KangGong();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_KangGong msg = new MSG_KangGong();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts27 = new InputStream();
				_ts27.WriteInt32(bigJokerIndex0, pkgType == PackageType.WebSocket);
				_ts27.WriteInt32(bigJokerIndex1, pkgType == PackageType.WebSocket);
				return _ts27.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts27 = new OutputStream(pkg.Body);
				// Both indexes are read with the package-type flag, matching how Pack wrote them.
				if (!_ts27.EOB) bigJokerIndex0 = _ts27.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts27.EOB) bigJokerIndex1 = _ts27.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_PlayerTurn : IMessage
		{
			/// <summary>
			/// This ID exceeds 2411028065, so it is routed through the third dispatch switch.
			/// </summary>
			public const UInt32 MID = 3681319830;
			public Int32 seat;
			public bool isRoundStart;
			public Int32 timeCount;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerTurn"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerTurn msg = new MSG_PlayerTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerTurn msg = new MSG_PlayerTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts31 = new InputStream();
				_ts31.WriteInt32(seat, pkgType == PackageType.WebSocket);
				// The bool sits between the two integers and is written without the package-type
				// flag.
				_ts31.WriteBool(isRoundStart);
				_ts31.WriteInt32(timeCount, pkgType == PackageType.WebSocket);
				return _ts31.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts31 = new OutputStream(pkg.Body);
				if (!_ts31.EOB) seat = _ts31.ReadInt32(pkg.Type == PackageType.WebSocket);
				// Read between seat and timeCount to match Pack. A body that ends right after seat
				// leaves isRoundStart false and timeCount 0.
				if (!_ts31.EOB) isRoundStart = _ts31.ReadBool();
				if (!_ts31.EOB) timeCount = _ts31.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_PlayerPass : IMessage
		{
			/// <summary>
			/// This message has a single field, so an empty body still decodes and is dispatched
			/// with seatID 0.
			/// </summary>
			public const UInt32 MID = 893172469;
			public Int32 seatID;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerPass"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerPass msg = new MSG_PlayerPass();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerPass msg = new MSG_PlayerPass();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts35 = new InputStream();
				// The whole body is this one Int32.
				_ts35.WriteInt32(seatID, pkgType == PackageType.WebSocket);
				return _ts35.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts35 = new OutputStream(pkg.Body);
				if (!_ts35.EOB) seatID = _ts35.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_PlayerHandOut : IMessage
		{
			/// <summary>
			/// This is the lowest ID of the set and the first case of the first range in every
			/// switch.
			/// </summary>
			public const UInt32 MID = 39997054;
			public CardIdList handOutCardIDs = new CardIdList();
			public CardIdList remainedCardIDs = new CardIdList();
			public Int32 seatID;
			public Int32 cardType;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerHandOut"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerHandOut msg = new MSG_PlayerHandOut();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerHandOut msg = new MSG_PlayerHandOut();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts39 = new InputStream();
				// The two card lists go first, each through CARDIDLIST_PACKER with the package
				// type, followed by the two integers.
				_ts39.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, handOutCardIDs));
				_ts39.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, remainedCardIDs));
				_ts39.WriteInt32(seatID, pkgType == PackageType.WebSocket);
				_ts39.WriteInt32(cardType, pkgType == PackageType.WebSocket);
				return _ts39.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts39 = new OutputStream(pkg.Body);
				// The packer reads from the same stream, and each following read starts where the
				// previous one stopped. seatID and cardType are therefore found only if both lists
				// are read back with the package type used to pack them.
				if (!_ts39.EOB) handOutCardIDs = CARDIDLIST_PACKER.Unpack(pkg.Type, _ts39);
				if (!_ts39.EOB) remainedCardIDs = CARDIDLIST_PACKER.Unpack(pkg.Type, _ts39);
				if (!_ts39.EOB) seatID = _ts39.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts39.EOB) cardType = _ts39.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_UpdatePlayerHandCards : IMessage
		{
			/// <summary>
			/// This ID equals the first range's upper bound, and the &lt;= test keeps it in the
			/// first switch.
			/// </summary>
			public const UInt32 MID = 1426254371;
			/// <summary>
			/// A CardIdList, unlike the CardIdGroup in MSG_DealCards, so it goes through
			/// CARDIDLIST_PACKER.
			/// </summary>
			public CardIdList handCardIDs = new CardIdList();
			public Int32 seatID;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_UpdatePlayerHandCards"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_UpdatePlayerHandCards msg = new MSG_UpdatePlayerHandCards();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_UpdatePlayerHandCards msg = new MSG_UpdatePlayerHandCards();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts45 = new InputStream();
				_ts45.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, handCardIDs));
				_ts45.WriteInt32(seatID, pkgType == PackageType.WebSocket);
				return _ts45.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts45 = new OutputStream(pkg.Body);
				// The list is read first, then seatID. A body holding only the list leaves seatID
				// at 0.
				if (!_ts45.EOB) handCardIDs = CARDIDLIST_PACKER.Unpack(pkg.Type, _ts45);
				if (!_ts45.EOB) seatID = _ts45.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_GameStart : IMessage
		{
			/// <summary>
			/// This ID is above the second bound, so it is handled in the last switch.
			/// </summary>
			public const UInt32 MID = 3074467052;
			public Int32 currentGroup;
			public Int32 groupLevel0;
			public Int32 groupLevel1;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_GameStart"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_GameStart msg = new MSG_GameStart();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_GameStart msg = new MSG_GameStart();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts48 = new InputStream();
				// Three integers, in the order currentGroup, groupLevel0, groupLevel1, each
				// written with the package-type flag.
				_ts48.WriteInt32(currentGroup, pkgType == PackageType.WebSocket);
				_ts48.WriteInt32(groupLevel0, pkgType == PackageType.WebSocket);
				_ts48.WriteInt32(groupLevel1, pkgType == PackageType.WebSocket);
				return _ts48.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts48 = new OutputStream(pkg.Body);
				// The reads mirror Pack's order. MSG_UpdateGameStatus stores the same three values
				// in a different order, so the two layouts are not interchangeable.
				if (!_ts48.EOB) currentGroup = _ts48.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts48.EOB) groupLevel0 = _ts48.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts48.EOB) groupLevel1 = _ts48.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_GameOver : IMessage
		{
			/// <summary>
			/// This ID equals the second range's upper bound, so the &lt;= test keeps it in the
			/// middle switch.
			/// </summary>
			public const UInt32 MID = 2411028065;
			/// <summary>
			/// Initialized so that a body too short to reach the result list still hands the
			/// handler the initializer's instance rather than null.
			/// </summary>
			public ResultList results = new ResultList();
			public Int32 ResultRate;
			public Int32 NextLevel;
			public bool ShowNextLevel;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_GameOver"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_GameOver msg = new MSG_GameOver();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_GameOver msg = new MSG_GameOver();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts52 = new InputStream();
				// The packed result list comes first, then two integers, then the bool.
				_ts52.WriteStream(RESULTLIST_PACKER.Pack(pkgType, results));
				_ts52.WriteInt32(ResultRate, pkgType == PackageType.WebSocket);
				_ts52.WriteInt32(NextLevel, pkgType == PackageType.WebSocket);
				// Trailing bool written without the flag. ShowNextLevel stays false when the body
				// stops earlier.
				_ts52.WriteBool(ShowNextLevel);
				return _ts52.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts52 = new OutputStream(pkg.Body);
				if (!_ts52.EOB) results = RESULTLIST_PACKER.Unpack(pkg.Type, _ts52);
				if (!_ts52.EOB) ResultRate = _ts52.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts52.EOB) NextLevel = _ts52.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts52.EOB) ShowNextLevel = _ts52.ReadBool();

				return true;
			}
		}


		//---------------------------------------------------------------------
		public class MSG_UpdateGameStatus : IMessage
		{
			/// <summary>
			/// This message has the largest body: two sequences and a card list mixed with integers
			/// and one bool, eleven fields in all.
			/// </summary>
			public const UInt32 MID = 1384974487;
			public PlayerStatusSequence playerStatuses = new PlayerStatusSequence();
			public Int32 groupLevel0;
			public Int32 groupLevel1;
			/// <summary>
			/// Here currentGroup follows the two group levels, the reverse of MSG_GameStart's
			/// order. Each class keeps its own order on the wire.
			/// </summary>
			public Int32 currentGroup;
			public Int32 currentPlayer;
			public Int32 currentTimeCount;
			public bool isRoundStart;
			public Int32 gameState;
			public JinTuiGongInfoSequence jintuiInfo = new JinTuiGongInfoSequence();
			public CardIdList lastOneHandCardIDs = new CardIdList();
			public Int32 lastOneHandType;


			//-----------------------------------------------------------------
			public UInt32 ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_UpdateGameStatus"); } }
			public string Name { get { return MsgName; } }


			//-----------------------------------------------------------------
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_UpdateGameStatus msg = new MSG_UpdateGameStatus();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}


			//-----------------------------------------------------------------
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_UpdateGameStatus msg = new MSG_UpdateGameStatus();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}


			//-----------------------------------------------------------------
			public byte[] Pack(PackageType pkgType)
			{
				InputStream _ts56 = new InputStream();
				_ts56.WriteStream(PLAYERSTATUSSEQUENCE_PACKER.Pack(pkgType, playerStatuses));
				_ts56.WriteInt32(groupLevel0, pkgType == PackageType.WebSocket);
				_ts56.WriteInt32(groupLevel1, pkgType == PackageType.WebSocket);
				_ts56.WriteInt32(currentGroup, pkgType == PackageType.WebSocket);
				_ts56.WriteInt32(currentPlayer, pkgType == PackageType.WebSocket);
				_ts56.WriteInt32(currentTimeCount, pkgType == PackageType.WebSocket);
				// Like the other bools, isRoundStart is written without the package-type flag.
				_ts56.WriteBool(isRoundStart);
				_ts56.WriteInt32(gameState, pkgType == PackageType.WebSocket);
				// Two packer outputs written back to back. Unpack reads them with the matching
				// packers in the same order, so swapping them would hand each packer the other's
				// bytes.
				_ts56.WriteStream(JINTUIGONGINFOSEQUENCE_PACKER.Pack(pkgType, jintuiInfo));
				_ts56.WriteStream(CARDIDLIST_PACKER.Pack(pkgType, lastOneHandCardIDs));
				_ts56.WriteInt32(lastOneHandType, pkgType == PackageType.WebSocket);
				return _ts56.CloneBuffer();
			}


			//-----------------------------------------------------------------
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != ID) return false;

				OutputStream _ts56 = new OutputStream(pkg.Body);
				// Each EOB check guards one field, so a body cut short after any field leaves all
				// later fields at their defaults. For example, a body that stops after gameState
				// leaves jintuiInfo and lastOneHandCardIDs as their initializer instances and
				// lastOneHandType at 0.
				if (!_ts56.EOB) playerStatuses = PLAYERSTATUSSEQUENCE_PACKER.Unpack(pkg.Type, _ts56);
				if (!_ts56.EOB) groupLevel0 = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts56.EOB) groupLevel1 = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts56.EOB) currentGroup = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts56.EOB) currentPlayer = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts56.EOB) currentTimeCount = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts56.EOB) isRoundStart = _ts56.ReadBool();
				if (!_ts56.EOB) gameState = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);
				if (!_ts56.EOB) jintuiInfo = JINTUIGONGINFOSEQUENCE_PACKER.Unpack(pkg.Type, _ts56);
				if (!_ts56.EOB) lastOneHandCardIDs = CARDIDLIST_PACKER.Unpack(pkg.Type, _ts56);
				if (!_ts56.EOB) lastOneHandType = _ts56.ReadInt32(pkg.Type == PackageType.WebSocket);

				return true;
			}
		}


		//---------------------------------------------------------------------
		public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
		{
			// Splits the thirteen IDs into three ascending ranges and switches only over the IDs
			// inside the chosen range. For example, 3074467052 exceeds both bounds, lands in the
			// last switch and calls MSG_GameStart.Call.
			uint _ts = pkg.MessageID;
			// The bound is itself a case value, so the <= keeps 1426254371 in this switch. A new
			// ID must go into the switch whose range contains it, or no case will ever match it.
			if (_ts <= 1426254371u) {
				switch (_ts) {
				case 39997054u:
					MSG_PlayerHandOut.Call(conn, pkg, handler);
					// Returning true means the ID was recognized. Call repeats the same ID check
					// inside Unpack, so the handler has already been invoked here.
					return true;
				case 792324141u:
					MSG_PlayerTuiGong.Call(conn, pkg, handler);
					return true;
				case 893172469u:
					MSG_PlayerPass.Call(conn, pkg, handler);
					return true;
				case 1231223862u:
					MSG_JinGongTurn.Call(conn, pkg, handler);
					return true;
				case 1384974487u:
					MSG_UpdateGameStatus.Call(conn, pkg, handler);
					return true;
				case 1426254371u:
					MSG_UpdatePlayerHandCards.Call(conn, pkg, handler);
					return true;
				}
			} else if (_ts <= 2411028065u) {
				switch (_ts) {
				case 1905500189u:
					MSG_DealCards.Call(conn, pkg, handler);
					return true;
				case 2082793424u:
					MSG_KangGong.Call(conn, pkg, handler);
					return true;
				case 2411028065u:
					MSG_GameOver.Call(conn, pkg, handler);
					return true;
				}
			} else {
				switch (_ts) {
				case 3074467052u:
					MSG_GameStart.Call(conn, pkg, handler);
					return true;
				case 3681319830u:
					MSG_PlayerTurn.Call(conn, pkg, handler);
					return true;
				case 3740012878u:
					MSG_PlayerJinGong.Call(conn, pkg, handler);
					return true;
				case 3960545108u:
					MSG_TuiGongTurn.Call(conn, pkg, handler);
					return true;
				}
			}

			// Unknown IDs fall through every switch and return false without touching the handler.
			return false;
		}


		//---------------------------------------------------------------------
		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			// Same ranges and cases as the non-generic overload, with state passed along. The two
			// methods have to list the same IDs.
			uint _ts = pkg.MessageID;
			if (_ts <= 1426254371u) {
				switch (_ts) {
				case 39997054u:
					MSG_PlayerHandOut.Call(conn, pkg, handler, state);
					return true;
				case 792324141u:
					MSG_PlayerTuiGong.Call(conn, pkg, handler, state);
					return true;
				case 893172469u:
					MSG_PlayerPass.Call(conn, pkg, handler, state);
					return true;
				case 1231223862u:
					MSG_JinGongTurn.Call(conn, pkg, handler, state);
					return true;
				case 1384974487u:
					MSG_UpdateGameStatus.Call(conn, pkg, handler, state);
					return true;
				case 1426254371u:
					MSG_UpdatePlayerHandCards.Call(conn, pkg, handler, state);
					return true;
				}
			} else if (_ts <= 2411028065u) {
				switch (_ts) {
				case 1905500189u:
					MSG_DealCards.Call(conn, pkg, handler, state);
					return true;
				case 2082793424u:
					MSG_KangGong.Call(conn, pkg, handler, state);
					return true;
				case 2411028065u:
					MSG_GameOver.Call(conn, pkg, handler, state);
					return true;
				}
			} else {
				switch (_ts) {
				case 3074467052u:
					MSG_GameStart.Call(conn, pkg, handler, state);
					return true;
				case 3681319830u:
					MSG_PlayerTurn.Call(conn, pkg, handler, state);
					return true;
				case 3740012878u:
					MSG_PlayerJinGong.Call(conn, pkg, handler, state);
					return true;
				case 3960545108u:
					MSG_TuiGongTurn.Call(conn, pkg, handler, state);
					return true;
				}
			}

			// As above, false means no message class claimed the ID and the handler was not
			// called.
			return false;
		}


		//---------------------------------------------------------------------
		public static string ExtractMsgName(IPackage pkg)
		{
			// Uses the same range split to map an ID to its message's interned name without
			// decoding the body.
			uint _ts = pkg.MessageID;
			if (_ts <= 1426254371u) {
				switch (_ts) {
				case 39997054u:
					return MSG_PlayerHandOut.MsgName;
				case 792324141u:
					return MSG_PlayerTuiGong.MsgName;
				case 893172469u:
					return MSG_PlayerPass.MsgName;
				case 1231223862u:
					return MSG_JinGongTurn.MsgName;
				case 1384974487u:
					return MSG_UpdateGameStatus.MsgName;
				case 1426254371u:
					return MSG_UpdatePlayerHandCards.MsgName;
				}
			} else if (_ts <= 2411028065u) {
				switch (_ts) {
				case 1905500189u:
					return MSG_DealCards.MsgName;
				case 2082793424u:
					return MSG_KangGong.MsgName;
				case 2411028065u:
					return MSG_GameOver.MsgName;
				}
			} else {
				switch (_ts) {
				case 3074467052u:
					return MSG_GameStart.MsgName;
				case 3681319830u:
					return MSG_PlayerTurn.MsgName;
				case 3740012878u:
					return MSG_PlayerJinGong.MsgName;
				case 3960545108u:
					return MSG_TuiGongTurn.MsgName;
				}
			}

			// Unrecognized IDs get string.Empty, never null.
			return string.Empty;
		}


		//---------------------------------------------------------------------
		public static bool IsKnownMsg(uint msg)
		{
			// A flat switch over the same thirteen IDs. It returns true for exactly the IDs for
			// which DispatchPackage returns true, and no package is needed.
			switch (msg) {
			case 39997054u:
			case 792324141u:
			case 893172469u:
			case 1231223862u:
			case 1384974487u:
			case 1426254371u:
			case 1905500189u:
			case 2082793424u:
			case 2411028065u:
			case 3074467052u:
			case 3681319830u:
			case 3740012878u:
			case 3960545108u:
				return true;
			}

			return false;
		}
	}
}
