/*
 * Turns incoming game packages into typed message objects and routes each one to a handler
 * callback, and encodes the same messages back into body bytes. DispatchPackage reads the
 * package's MessageID and picks one nested message class. That class's static Call creates a fresh
 * instance, fills it through Unpack from the package body, and passes it to the matching IHandler
 * or IHandler<TState> overload. Each class's Pack and Unpack must use the same field order and the
 * same package-type flags, because the body carries no field tags. The four switches and the two
 * handler interfaces list the same fourteen messages, so a message added to one must be added to
 * all of them.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Client.Net.Connections;
namespace GameNiuNiu.Client
{
    /// <summary>
    /// Holds the routing helpers, the handler contracts and one nested IMessage class per message.
    /// All of them are static or nested, so nothing here keeps state between packages.
    /// </summary>
    public class Response
    {
        
        /// <summary>
        /// Matches pkg.MessageID against the fourteen known IDs and passes the package to that
        /// message's Call. The case has already matched the ID, so the ID check inside Unpack
        /// passes, and Unpack then returns true, so the handler is invoked exactly once for a known
        /// message. For example, a package with MessageID 459990096 reaches MSG_PlayerBet.Call, and
        /// then handler.Invoke(conn, MSG_PlayerBet). Nothing here catches exceptions, so a failure
        /// while decoding or inside the handler propagates to the caller.
        /// </summary>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler) 
        {
			switch(pkg.MessageID) 
            {
			    case MSG_RoundStart.MID:
					MSG_RoundStart.Call(conn, pkg, handler);
					return true;
			    case MSG_RoundOver.MID:
					MSG_RoundOver.Call(conn, pkg, handler);
					return true;
			    case MSG_UpdateTableStates.MID:
					MSG_UpdateTableStates.Call(conn, pkg, handler);
					return true;
			    case MSG_PlayerTiles.MID:
					MSG_PlayerTiles.Call(conn, pkg, handler);
					return true;
			    case MSG_BankTime.MID:
					MSG_BankTime.Call(conn, pkg, handler);
					return true;
			    case MSG_ShowBankTime.MID:
					MSG_ShowBankTime.Call(conn, pkg, handler);
					return true;
			    case MSG_BetTime.MID:
					MSG_BetTime.Call(conn, pkg, handler);
					return true;
			    case MSG_PlayerBet.MID:
					MSG_PlayerBet.Call(conn, pkg, handler);
					return true;
			    case MSG_AddTileTime.MID:
					MSG_AddTileTime.Call(conn, pkg, handler);
					return true;
			    case MSG_LookTileTime.MID:
					MSG_LookTileTime.Call(conn, pkg, handler);
					return true;
			    case MSG_ShowTileTime.MID:
					MSG_ShowTileTime.Call(conn, pkg, handler);
					return true;
			    case MSG_PlayerShowTile.MID:
					MSG_PlayerShowTile.Call(conn, pkg, handler);
					return true;
			    case MSG_OtherPlayers.MID:
					MSG_OtherPlayers.Call(conn, pkg, handler);
					return true;
			    case MSG_RoundResults.MID:
					MSG_RoundResults.Call(conn, pkg, handler);
					return true;
				// An unknown ID invokes nothing and leaves the package untouched. The false result
				// is the only sign that the package was not handled.
				default: 
					return false;
			}
		}

        /// <summary>
        /// Does the same routing as the non-generic overload, and passes state through unchanged to
        /// the Invoke overload that takes it. A known ID still returns true and an unknown one
        /// returns false.
        /// </summary>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state) 
        {
			switch(pkg.MessageID) 
            {
			    case MSG_RoundStart.MID:
					MSG_RoundStart.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_RoundOver.MID:
					MSG_RoundOver.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_UpdateTableStates.MID:
					MSG_UpdateTableStates.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_PlayerTiles.MID:
					MSG_PlayerTiles.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_BankTime.MID:
					MSG_BankTime.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_ShowBankTime.MID:
					MSG_ShowBankTime.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_BetTime.MID:
					MSG_BetTime.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_PlayerBet.MID:
					MSG_PlayerBet.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_AddTileTime.MID:
					MSG_AddTileTime.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_LookTileTime.MID:
					MSG_LookTileTime.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_ShowTileTime.MID:
					MSG_ShowTileTime.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_PlayerShowTile.MID:
					MSG_PlayerShowTile.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_OtherPlayers.MID:
					MSG_OtherPlayers.Call<TState>(conn, pkg, handler, state);
					return true;
			    case MSG_RoundResults.MID:
					MSG_RoundResults.Call<TState>(conn, pkg, handler, state);
					return true;
				// Must list exactly the IDs of the switch above. A case added in only one of the
				// two dispatchers makes the same package handled under one handler style and
				// ignored under the other.
				default: 
					return false;
			}
		}

        /// <summary>
        /// Callback contract with one Invoke overload per message class. Each Call passes a
        /// variable of its own class, so the compiler picks the overload statically. An implementer
        /// must therefore provide all fourteen, even for messages it ignores.
        /// </summary>
        public interface IHandler 
        {
			void Invoke(IConnection conn, MSG_RoundStart msg);
			void Invoke(IConnection conn, MSG_RoundOver msg);
			void Invoke(IConnection conn, MSG_UpdateTableStates msg);
			void Invoke(IConnection conn, MSG_PlayerTiles msg);
			void Invoke(IConnection conn, MSG_BankTime msg);
			void Invoke(IConnection conn, MSG_ShowBankTime msg);
			void Invoke(IConnection conn, MSG_BetTime msg);
			void Invoke(IConnection conn, MSG_PlayerBet msg);
			void Invoke(IConnection conn, MSG_AddTileTime msg);
			void Invoke(IConnection conn, MSG_LookTileTime msg);
			void Invoke(IConnection conn, MSG_ShowTileTime msg);
			void Invoke(IConnection conn, MSG_PlayerShowTile msg);
			void Invoke(IConnection conn, MSG_OtherPlayers msg);
			void Invoke(IConnection conn, MSG_RoundResults msg);
		}

        /// <summary>
        /// Mirrors IHandler with an extra state argument, which is taken from the generic
        /// DispatchPackage call without change. The fourteen overloads must stay in step with the
        /// non-generic interface.
        /// </summary>
        public interface IHandler<TState> 
        {
			void Invoke(IConnection conn, MSG_RoundStart msg, TState state);
			void Invoke(IConnection conn, MSG_RoundOver msg, TState state);
			void Invoke(IConnection conn, MSG_UpdateTableStates msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerTiles msg, TState state);
			void Invoke(IConnection conn, MSG_BankTime msg, TState state);
			void Invoke(IConnection conn, MSG_ShowBankTime msg, TState state);
			void Invoke(IConnection conn, MSG_BetTime msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerBet msg, TState state);
			void Invoke(IConnection conn, MSG_AddTileTime msg, TState state);
			void Invoke(IConnection conn, MSG_LookTileTime msg, TState state);
			void Invoke(IConnection conn, MSG_ShowTileTime msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerShowTile msg, TState state);
			void Invoke(IConnection conn, MSG_OtherPlayers msg, TState state);
			void Invoke(IConnection conn, MSG_RoundResults msg, TState state);
		}

		/// <summary>
		/// Maps a package's MessageID to the message name without decoding the body. For example, a
		/// package with ID 973368807 yields "MSG_RoundStart". An unknown ID yields string.Empty
		/// rather than null, so callers can use the result without a null check.
		/// </summary>
		public static string ExtractMsgName(IPackage pkg) 
        {
			switch(pkg.MessageID) 
            {
			    case MSG_RoundStart.MID:
					return MSG_RoundStart.MsgName;
			    case MSG_RoundOver.MID:
					return MSG_RoundOver.MsgName;
			    case MSG_UpdateTableStates.MID:
					return MSG_UpdateTableStates.MsgName;
			    case MSG_PlayerTiles.MID:
					return MSG_PlayerTiles.MsgName;
			    case MSG_BankTime.MID:
					return MSG_BankTime.MsgName;
			    case MSG_ShowBankTime.MID:
					return MSG_ShowBankTime.MsgName;
			    case MSG_BetTime.MID:
					return MSG_BetTime.MsgName;
			    case MSG_PlayerBet.MID:
					return MSG_PlayerBet.MsgName;
			    case MSG_AddTileTime.MID:
					return MSG_AddTileTime.MsgName;
			    case MSG_LookTileTime.MID:
					return MSG_LookTileTime.MsgName;
			    case MSG_ShowTileTime.MID:
					return MSG_ShowTileTime.MsgName;
			    case MSG_PlayerShowTile.MID:
					return MSG_PlayerShowTile.MsgName;
			    case MSG_OtherPlayers.MID:
					return MSG_OtherPlayers.MsgName;
			    case MSG_RoundResults.MID:
					return MSG_RoundResults.MsgName;
				// Returning string.Empty here keeps this method in line with the false result of
				// IsKnownMsg for the same ID.
				default: 
					return string.Empty;
			}
		}

		/// <summary>
		/// Takes a bare ID rather than a package, and accepts exactly the IDs the dispatch switches
		/// route. A true result therefore means DispatchPackage would return true for a package
		/// with that ID.
		/// </summary>
		public static bool IsKnownMsg(uint msg) 
        {
			switch(msg) 
            {
			    case MSG_RoundStart.MID:
					return true;
			    case MSG_RoundOver.MID:
					return true;
			    case MSG_UpdateTableStates.MID:
					return true;
			    case MSG_PlayerTiles.MID:
					return true;
			    case MSG_BankTime.MID:
					return true;
			    case MSG_ShowBankTime.MID:
					return true;
			    case MSG_BetTime.MID:
					return true;
			    case MSG_PlayerBet.MID:
					return true;
			    case MSG_AddTileTime.MID:
					return true;
			    case MSG_LookTileTime.MID:
					return true;
			    case MSG_ShowTileTime.MID:
					return true;
			    case MSG_PlayerShowTile.MID:
					return true;
			    case MSG_OtherPlayers.MID:
					return true;
			    case MSG_RoundResults.MID:
					return true;
				default: 
					return false;
			}
		}

        /// <summary>
        /// Message with two Int32 fields, GameTradition followed by GameBank. Pack writes them in
        /// that order and Unpack reads them in that order.
        /// </summary>
        public class MSG_RoundStart : IMessage
        {
        
			/// <summary>
			/// Used as a case label in every switch above, so it has to be a compile-time constant.
			/// It must also differ from every other MID in this class, or the C# compiler rejects
			/// the duplicate case.
			/// </summary>
			public const uint MID = 973368807;

			/// <summary>
			/// Instance view of MID. Unpack compares the package's MessageID against this property,
			/// not against the constant.
			/// </summary>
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
                    // string.Intern returns the pool's instance for this literal, so every read of
                    // MsgName yields the same string reference.
                    return string.Intern("MSG_RoundStart");
                } 
            }

			public string Name
            { 
                get
                {
                    // Forwards to the static MsgName, so an instance and ExtractMsgName report the
                    // same string.
                    return MsgName;
                }
            }

			/// <summary>
			/// Stays 0 when the body is empty.
			/// </summary>
			public int GameTradition;

			/// <summary>
			/// Stays 0 when the body ends after GameTradition.
			/// </summary>
			public int GameBank;

			/// <summary>
			/// Allocates a new message for each package, so values from one package never carry
			/// over into the next. The handler runs only if Unpack accepts the package.
			/// </summary>
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RoundStart msg = new MSG_RoundStart();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			/// <summary>
			/// Same as Call, except that state is forwarded to the three-argument Invoke overload.
			/// </summary>
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RoundStart msg = new MSG_RoundStart();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Returns only the body bytes. The message ID is not written, because Unpack takes it
			/// from pkg.MessageID and never from the body.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				// The boolean passed with every Int32 is true only for WebSocket packages. Unpack
				// passes the same test, so both sides encode the number the same way for a given
				// package type.
				cache.WriteInt32(GameTradition, pkgType == PackageType.WebSocket);
				cache.WriteInt32(GameBank, pkgType == PackageType.WebSocket);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Rejects a package whose MessageID differs from ID. Otherwise it reads the fields in
			/// Pack's order, each one only while cache.EOB is false, and returns true even for a
			/// short body. An empty body leaves both fields 0. A body holding one encoded Int32
			/// sets GameTradition and leaves GameBank 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				// Every later read advances this one reader. Checking cache.EOB before each field
				// lets a body that ends between fields leave the remaining fields at their
				// defaults.
				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					GameTradition = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					GameBank = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}

		}

        /// <summary>
        /// Message with no payload; its ID alone is the whole content.
        /// </summary>
        public class MSG_RoundOver : IMessage
        {
        
			/// <summary>
			/// MID is a uint because values such as this one, 3279003774, are larger than
			/// int.MaxValue.
			/// </summary>
			public const uint MID = 3279003774;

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
                    return string.Intern("MSG_RoundOver");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RoundOver msg = new MSG_RoundOver();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RoundOver msg = new MSG_RoundOver();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Always returns an empty body, whatever the package type.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {
				return new byte[0];
			}

			/// <summary>
			/// Checks only the ID and never reads pkg.Body, so any body bytes present are ignored.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				return true;
			}

		}

        /// <summary>
        /// Carries a table-traits object followed by a chair-traits list. It is the only message
        /// here whose nested field gets a length prefix, and only for package types other than
        /// Default.
        /// </summary>
        public class MSG_UpdateTableStates : IMessage
        {
        
			/// <summary>
			/// Also above int.MaxValue, so comparing it against a signed value would not match.
			/// </summary>
			public const uint MID = 4067840580;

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
                    return string.Intern("MSG_UpdateTableStates");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			/// <summary>
			/// Initialised so that a handler gets a non-null object even when the body is empty.
			/// </summary>
			public TableVisualTraits tableTraits = new TableVisualTraits();

			/// <summary>
			/// Initialised for the same reason. It keeps its empty initial value when the body ends
			/// after the traits.
			/// </summary>
			public ChairVisualTraitsList chairs = new ChairVisualTraitsList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Layout for non-Default types: length, traits bytes, chair bytes. Layout for Default:
			/// traits bytes, chair bytes.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				// The first flag must stay in step with the Default test in Unpack. Writing a length
				// prefix for a Default package, or omitting it otherwise, shifts every later field.
				cache.WriteStream(TABLEVISUALTRAITS_PACKER.Pack(pkgType, tableTraits), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				// The chair list is the last field and carries no prefix for any package type.
				// Unpack reads it straight from the remaining stream.
				cache.WriteStream(CHAIRVISUALTRAITSLIST_PACKER.Pack(pkgType, chairs), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Decodes the traits by one of two paths chosen by pkg.Type, then decodes the chair
			/// list from the same cache. In both paths the traits are decoded before the chair
			/// list, matching Pack.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
				{
					if(pkg.Type != PackageType.Default)
					{
						// The table traits are written with a length prefix except in Default
						// packages, so here the reader takes that many bytes as a separate stream.
						// This keeps the traits decoder from reading into the chair list that
						// follows. The prefix uses the same WebSocket-type flag as every other Int32
						// field.
						int len = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
						// ReadStream(len) consumes len bytes from cache, so the following EOB
						// check and the chair read start right after the traits block.
						tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, cache.ReadStream(len));
					}
					else
					{
						// In Default packages the traits carry no length prefix and are decoded
						// straight from the shared stream. The traits decoder must therefore stop
						// exactly at its own end, or the chair list will start at the wrong
						// offset.
						tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, cache);
					}
				}
				// Runs after either branch. If the traits used up the whole body, chairs keeps its
				// empty initial list.
				if(!cache.EOB)
					chairs = CHAIRVISUALTRAITSLIST_PACKER.Unpack(pkg.Type, cache);
				return true;
			}
		}

        /// <summary>
        /// Message with an Int32 time followed by two nested collections, chairs and tilelist, in
        /// that order.
        /// </summary>
        public class MSG_PlayerTiles : IMessage
        {
        
			public const uint MID = 985719446;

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
                    return string.Intern("MSG_PlayerTiles");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			/// <summary>
			/// Stays 0 if the body is empty.
			/// </summary>
			public int time;

			public Chairs chairs = new Chairs();

			public TentileList tilelist = new TentileList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_PlayerTiles msg = new MSG_PlayerTiles();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_PlayerTiles msg = new MSG_PlayerTiles();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// The two nested encodings are appended without length prefixes. Unpack hands the
			/// shared stream to each nested decoder, so each decoder must consume exactly the bytes
			/// its packer wrote.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				cache.WriteStream(TENTILELIST_PACKER.Pack(pkgType, tilelist), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads time, then chairs, then tilelist, stopping at any point where cache.EOB
			/// becomes true. A body holding only time leaves both collections as their empty
			/// initial instances.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				// Reached only if the chairs decoder left bytes behind. A chairs decoder that
				// reads too far or stops too early shifts the tile list.
				if(!cache.EOB)
					tilelist = TENTILELIST_PACKER.Unpack(pkg.Type, cache);
				return true;
			}

		}

        /// <summary>
        /// Message whose chairs collection comes before the Int32 time. This is the reverse of
        /// MSG_LookTileTime and MSG_ShowTileTime. Swapping the order in only one of Pack and Unpack
        /// would misread both fields.
        /// </summary>
        public class MSG_BankTime : IMessage
        {
        
			/// <summary>
			/// Compared against pkg.MessageID. It is what tells this message apart from MSG_BetTime
			/// and MSG_AddTileTime, which use the same body layout.
			/// </summary>
			public const uint MID = 2599195038;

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
                    return string.Intern("MSG_BankTime");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public Chairs chairs = new Chairs();

			public int time;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_BankTime msg = new MSG_BankTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_BankTime msg = new MSG_BankTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Writes chairs and then time, matching the read order in Unpack.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads chairs and then time. If the body ends after chairs, time stays 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}

		}

        /// <summary>
        /// Message with a chairs collection followed by two Int32 fields, time and chair. The
        /// single chair is a separate field from the chairs collection, and the two must not be
        /// confused when reordering.
        /// </summary>
        public class MSG_ShowBankTime : IMessage
        {
        
			public const uint MID = 1973439192;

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
                    return string.Intern("MSG_ShowBankTime");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public Chairs chairs = new Chairs();

			public int time;

			/// <summary>
			/// Read last, so a body that ends after time leaves chair at 0.
			/// </summary>
			public int chair;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ShowBankTime msg = new MSG_ShowBankTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ShowBankTime msg = new MSG_ShowBankTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Order: chairs, time, chair. Both Int32 values use the same WebSocket-type flag that
			/// Unpack tests.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				cache.WriteInt32(chair, pkgType == PackageType.WebSocket);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads the three fields in Pack's order. Each read is guarded by cache.EOB, so a
			/// short body sets only a leading subset of them.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					chair = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}

		}

        /// <summary>
        /// Message with the same body layout as MSG_BankTime and MSG_AddTileTime: chairs, then
        /// Int32 time. Only the MID tells them apart.
        /// </summary>
        public class MSG_BetTime : IMessage
        {
        
			public const uint MID = 63260405;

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
                    return string.Intern("MSG_BetTime");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public Chairs chairs = new Chairs();

			public int time;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_BetTime msg = new MSG_BetTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_BetTime msg = new MSG_BetTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Writes chairs before time. Unpack below reads them in the same order.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads chairs and then time. An empty body leaves an empty chairs instance and time
			/// 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}

		}

        /// <summary>
        /// Message with two Int32 fields, chair and bettype, in that order.
        /// </summary>
        public class MSG_PlayerBet : IMessage
        {
        
			public const uint MID = 459990096;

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
                    return string.Intern("MSG_PlayerBet");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			/// <summary>
			/// Written and read first.
			/// </summary>
			public int chair;

			public int bettype;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_PlayerBet msg = new MSG_PlayerBet();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_PlayerBet msg = new MSG_PlayerBet();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				// Both fields are Int32 values using the WebSocket-type encoding flag. An empty body
				// yields chair 0 and bettype 0.
				cache.WriteInt32(chair, pkgType == PackageType.WebSocket);
				cache.WriteInt32(bettype, pkgType == PackageType.WebSocket);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Returns true for an empty body with both fields left at 0. A body holding only one
			/// encoded Int32 sets chair and leaves bettype 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					chair = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					bettype = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}

		}

        /// <summary>
        /// Message with a chairs collection followed by an Int32 time, the same layout as
        /// MSG_BetTime.
        /// </summary>
        public class MSG_AddTileTime : IMessage
        {
        
			public const uint MID = 875679430;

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
                    return string.Intern("MSG_AddTileTime");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public Chairs chairs = new Chairs();

			public int time;

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_AddTileTime msg = new MSG_AddTileTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_AddTileTime msg = new MSG_AddTileTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Encodes chairs, then time. The nested encoding has no length prefix.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Decodes chairs from the shared stream and then time. If the chairs decoder stops at
			/// the wrong offset, time is misread.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				return true;
			}

		}

        /// <summary>
        /// Message with an Int32 time followed by a chairs collection. Here time comes first,
        /// unlike MSG_BankTime.
        /// </summary>
        public class MSG_LookTileTime : IMessage
        {
        
			public const uint MID = 320926994;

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
                    return string.Intern("MSG_LookTileTime");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public int time;

			public Chairs chairs = new Chairs();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_LookTileTime msg = new MSG_LookTileTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_LookTileTime msg = new MSG_LookTileTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Writes time first, then chairs, matching the read order below.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads time and then chairs. A body holding only time leaves chairs as its empty
			/// initial instance.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				return true;
			}

		}

        /// <summary>
        /// Message with the same body layout as MSG_LookTileTime, time then chairs. The two are
        /// told apart only by MID.
        /// </summary>
        public class MSG_ShowTileTime : IMessage
        {
        
			public const uint MID = 241378169;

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
                    return string.Intern("MSG_ShowTileTime");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			public int time;

			public Chairs chairs = new Chairs();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ShowTileTime msg = new MSG_ShowTileTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ShowTileTime msg = new MSG_ShowTileTime();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Order: time, then chairs. Unpack must keep the same order.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteInt32(time, pkgType == PackageType.WebSocket);
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads time and then chairs, each only while cache.EOB is false.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					time = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				return true;
			}

		}

        /// <summary>
        /// Message whose body is a single nested collection, showlist.
        /// </summary>
        public class MSG_PlayerShowTile : IMessage
        {
        
			public const uint MID = 1334193153;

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
                    return string.Intern("MSG_PlayerShowTile");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			/// <summary>
			/// Initialised, so an empty body still hands the handler a non-null, empty list.
			/// </summary>
			public ShowTileList showlist = new ShowTileList();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_PlayerShowTile msg = new MSG_PlayerShowTile();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_PlayerShowTile msg = new MSG_PlayerShowTile();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// The body consists of the nested list encoding alone, with no prefix.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteStream(SHOWTILELIST_PACKER.Pack(pkgType, showlist), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Decodes showlist only if the body has bytes. Otherwise the initial empty instance is
			/// kept.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					showlist = SHOWTILELIST_PACKER.Unpack(pkg.Type, cache);
				return true;
			}

		}

        /// <summary>
        /// Message with an Int32 masterchair followed by two nested collections, chairs and
        /// chairsbet, in that order.
        /// </summary>
        public class MSG_OtherPlayers : IMessage
        {
        
			public const uint MID = 1457110110;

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
                    return string.Intern("MSG_OtherPlayers");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			/// <summary>
			/// Stays 0 when the body is empty.
			/// </summary>
			public int masterchair;

			public Chairs chairs = new Chairs();

			public ChairsBet chairsbet = new ChairsBet();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_OtherPlayers msg = new MSG_OtherPlayers();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_OtherPlayers msg = new MSG_OtherPlayers();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Order: masterchair, chairs, chairsbet. Both nested encodings are written without
			/// length prefixes.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteInt32(masterchair, pkgType == PackageType.WebSocket);
				cache.WriteStream(CHAIRS_PACKER.Pack(pkgType, chairs), false, false);
				cache.WriteStream(CHAIRSBET_PACKER.Pack(pkgType, chairsbet), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads the three fields in Pack's order. chairsbet is decoded only if the chairs
			/// decoder leaves bytes, so a body that ends after chairs keeps chairsbet as its empty
			/// initial instance.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					masterchair = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					chairs = CHAIRS_PACKER.Unpack(pkg.Type, cache);
				if(!cache.EOB)
					chairsbet = CHAIRSBET_PACKER.Unpack(pkg.Type, cache);
				return true;
			}

		}

        /// <summary>
        /// Message with an Int32 resulttime followed by a nested resultlists collection.
        /// </summary>
        public class MSG_RoundResults : IMessage
        {
        
			public const uint MID = 444930136;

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
                    return string.Intern("MSG_RoundResults");
                } 
            }

			public string Name
            { 
                get
                {
                    return MsgName;
                }
            }

			/// <summary>
			/// Stays 0 if the body is empty.
			/// </summary>
			public int resulttime;

			public PlayerResults resultlists = new PlayerResults();

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RoundResults msg = new MSG_RoundResults();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg);
                }
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RoundResults msg = new MSG_RoundResults();
				if(msg.Unpack(pkg))
                {
					handler.Invoke(conn, msg, state);
                }
			}

			/// <summary>
			/// Writes resulttime, then the resultlists encoding without a length prefix.
			/// </summary>
			public byte[] Pack(PackageType pkgType)  
            {

				InputStream cache;

				cache = new InputStream();
				cache.WriteInt32(resulttime, pkgType == PackageType.WebSocket);
				cache.WriteStream(PLAYERRESULTS_PACKER.Pack(pkgType, resultlists), false, false);
				return cache.CloneBuffer();
			}

			/// <summary>
			/// Reads resulttime and then resultlists from the shared stream, each only while
			/// cache.EOB is false. A body holding only resulttime leaves resultlists as its empty
			/// initial instance.
			/// </summary>
			public bool Unpack(IPackage pkg)
            {
				if(pkg.MessageID != ID)
                {
					return false;
                }

				OutputStream cache = new OutputStream(pkg.Body);
				if(!cache.EOB)
					resulttime = cache.ReadInt32(pkg.Type == PackageType.WebSocket);
				if(!cache.EOB)
					resultlists = PLAYERRESULTS_PACKER.Unpack(pkg.Type, cache);
				return true;
			}

		}

	}

}
