/*
 * Encodes and decodes the seventeen message types the client receives, and routes each incoming
 * package to a handler. DispatchPackage matches a package's MessageID against the ID constants and
 * calls the static Call of the matching nested class. Call builds a fresh message, runs Unpack
 * and, if Unpack accepts the ID, passes the filled message to the handler's overload for that
 * type. Each message writes its fields in a fixed order in Pack and reads them back in the same
 * order in Unpack, so the two methods of one class must stay in step with each other and with the
 * peer. WebSocket packages pass true as every integer's encoding flag, and other package types
 * pass false.
 */
namespace GameCallMaJiang.Client {
	using System;
	using Mirage.Client;
	using Mirage.Client.Net.Connections;
	using Mirage.Common.Base;
	using Mirage.Common.Interfaces;
	using Mirage.Common.Packages;
	using Mirage.Common.Streams;
	
	public partial class Response {
		/// <summary>
		/// Message IDs shared by the MID constants, the ID properties and the three switch
		/// statements below. They are case labels, so two equal values would not compile. Each must
		/// also match what the peer sends, because Unpack rejects any package whose MessageID
		/// differs.
		/// </summary>
		const uint ID_MSG_OnGreeting = 1601923510;
		const uint ID_MSG_UpdateTableStates = 2504726969;
		const uint ID_MSG_RoundStart = 1948321455;
		const uint ID_MSG_TableTilesUpdate = 1282182699;
		const uint ID_MSG_CallConfirm = 484911537;
		const uint ID_MSG_RoundOver = 3801726108;
		const uint ID_MSG_NewFrozenChoices = 1442538341;
		const uint ID_MSG_UpdateTileInfo = 2272661100;
		const uint ID_MSG_NewTile = 3252901803;
		const uint ID_MSG_AutoDiscardTile = 6696191;
		const uint ID_MSG_HasCall = 1982005373;
		const uint ID_MSG_NextPlayerTurn = 2414296764;
		const uint ID_MSG_PlayerFlowerUpdate = 3893166995;
		const uint ID_MSG_PlayerDiscardTile = 644181141;
		const uint ID_MSG_PlayerMakeFrozenSuit = 3770405399;
		const uint ID_MSG_RemoveLastDiscardTile = 2285754686;
		const uint ID_MSG_ShowTiles = 1520332609;
		
		/// <summary>
		/// Callback set for the stateless DispatchPackage, with one Invoke overload per message
		/// class. The compiler picks the overload from the message argument's type. An implementer
		/// must supply all seventeen, even for messages it ignores.
		/// </summary>
		public interface IHandler {
			void Invoke( IConnection conn, MSG_OnGreeting msg);
			void Invoke( IConnection conn, MSG_UpdateTableStates msg);
			void Invoke( IConnection conn, MSG_RoundStart msg);
			void Invoke( IConnection conn, MSG_TableTilesUpdate msg);
			void Invoke( IConnection conn, MSG_CallConfirm msg);
			void Invoke( IConnection conn, MSG_RoundOver msg);
			void Invoke( IConnection conn, MSG_NewFrozenChoices msg);
			void Invoke( IConnection conn, MSG_UpdateTileInfo msg);
			void Invoke( IConnection conn, MSG_NewTile msg);
			void Invoke( IConnection conn, MSG_AutoDiscardTile msg);
			void Invoke( IConnection conn, MSG_HasCall msg);
			void Invoke( IConnection conn, MSG_NextPlayerTurn msg);
			void Invoke( IConnection conn, MSG_PlayerFlowerUpdate msg);
			void Invoke( IConnection conn, MSG_PlayerDiscardTile msg);
			void Invoke( IConnection conn, MSG_PlayerMakeFrozenSuit msg);
			void Invoke( IConnection conn, MSG_RemoveLastDiscardTile msg);
			void Invoke( IConnection conn, MSG_ShowTiles msg);
		}
	
		/// <summary>
		/// Same overload set as IHandler, plus a caller-supplied TState value.
		/// DispatchPackage&lt;TState&gt; passes that value unchanged to each Invoke, so one handler
		/// instance can serve several contexts without storing them in fields.
		/// </summary>
		public interface IHandler<TState> {
			void Invoke( IConnection conn, MSG_OnGreeting msg, TState state);
			void Invoke( IConnection conn, MSG_UpdateTableStates msg, TState state);
			void Invoke( IConnection conn, MSG_RoundStart msg, TState state);
			void Invoke( IConnection conn, MSG_TableTilesUpdate msg, TState state);
			void Invoke( IConnection conn, MSG_CallConfirm msg, TState state);
			void Invoke( IConnection conn, MSG_RoundOver msg, TState state);
			void Invoke( IConnection conn, MSG_NewFrozenChoices msg, TState state);
			void Invoke( IConnection conn, MSG_UpdateTileInfo msg, TState state);
			void Invoke( IConnection conn, MSG_NewTile msg, TState state);
			void Invoke( IConnection conn, MSG_AutoDiscardTile msg, TState state);
			void Invoke( IConnection conn, MSG_HasCall msg, TState state);
			void Invoke( IConnection conn, MSG_NextPlayerTurn msg, TState state);
			void Invoke( IConnection conn, MSG_PlayerFlowerUpdate msg, TState state);
			void Invoke( IConnection conn, MSG_PlayerDiscardTile msg, TState state);
			void Invoke( IConnection conn, MSG_PlayerMakeFrozenSuit msg, TState state);
			void Invoke( IConnection conn, MSG_RemoveLastDiscardTile msg, TState state);
			void Invoke( IConnection conn, MSG_ShowTiles msg, TState state);
		}
		
		/// <summary>
		/// Message with no payload: Unpack checks only the package ID.
		/// </summary>
		public class MSG_OnGreeting : IMessage {
			/// <summary>
			/// MID is the compile-time constant and can be used in switch labels. ID is the
			/// IMessage member and returns the same value at run time.
			/// </summary>
			public const uint MID = ID_MSG_OnGreeting;
			public uint ID {
				get { return ID_MSG_OnGreeting; }
			}
			/// <summary>
			/// string.Intern returns the single pooled instance for this literal, so every call
			/// yields the same reference.
			/// </summary>
			public static string MsgName {
				get { return string.Intern("MSG_OnGreeting"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			/// <summary>
			/// Unpack runs on a new instance for each package, so no state carries over between
			/// packages. When the package's MessageID does not match, Unpack returns false, the
			/// handler is not called and the caller is not told.
			/// </summary>
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_OnGreeting();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			/// <summary>
			/// Generic twin of Call: the same unpack-then-invoke steps, with state handed to the
			/// handler unchanged.
			/// </summary>
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_OnGreeting();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
		
			/// <summary>
			/// No fields, so the body is an empty array for every package type.
			/// </summary>
			public byte[] Pack( PackageType pkgType) {
				// body
				
				return new byte[0];
			}
		
			/// <summary>
			/// Only the ID decides success, and any body bytes are ignored.
			/// </summary>
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				
				return true;
			}
		}
		
		/// <summary>
		/// Carries the table traits, seven integers and a flag. The traits are the only value here
		/// whose framing changes with the package type.
		/// </summary>
		public class MSG_UpdateTableStates : IMessage {
			public const uint MID = ID_MSG_UpdateTableStates;
			public uint ID {
				get { return ID_MSG_UpdateTableStates; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_UpdateTableStates"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_UpdateTableStates();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_UpdateTableStates();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			/// <summary>
			/// Initialized so the field holds a value even when the body ends before the traits.
			/// </summary>
			public TableVisualTraits tableTraits = new TableVisualTraits();
			/// <summary>
			/// The integers travel in this declaration order. Moving a Write call in Pack without
			/// moving the matching Read call in Unpack shifts every later field.
			/// </summary>
			public int choiceTimer;
			public int discardTimer;
			public int noWinNum;
			public int currentChair;
			public int currentChoiceTime;
			public int currentDiscardTime;
			public int maxAutoStep;
			public bool hasCall;

			/// <summary>
			/// The traits are written first, and their length depends on TABLEVISUALTRAITS_PACKER,
			/// so the offset of every later field depends on that packer's output.
			/// </summary>
			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				// When the package type is not Default, this nested value goes out behind a
				// 32-bit length that uses the WebSocket encoding like the other integers. For
				// Default it is written inline with no length, and Unpack must mirror that
				// choice exactly.
				outs.WriteStream( TABLEVISUALTRAITS_PACKER.Pack(pkgType, this.tableTraits), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				// Each integer's flag is true only for WebSocket packages. Unpack uses the same
				// expression, so both sides choose the same encoding.
				outs.WriteInt32( this.choiceTimer, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.discardTimer, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.noWinNum, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.currentChair, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.currentChoiceTime, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.currentDiscardTime, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.maxAutoStep, pkgType == PackageType.WebSocket);
				// Bools are written without the WebSocket flag that the integers take, and ReadBool in
				// Unpack is called the same way.
				outs.WriteBool( this.hasCall);
				
				// The bytes written to the local stream form the message body.
				return outs.CloneBuffer();
			}
		
			/// <summary>
			/// Fills this instance in place and returns true whenever the ID matches, even for a
			/// short or empty body.
			/// </summary>
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				// Every read is guarded by EOB. A body that ends between fields stops filling at
				// that point, and later fields keep their values, which on a fresh instance from
				// Call are 0, false and the initial traits. Example: a body holding the traits and
				// three integers sets choiceTimer, discardTimer and noWinNum, and leaves
				// currentChair at 0 and hasCall false.
				if(!outs.EOB)
				{
					// Non-Default bodies carry a length before the table traits. Reading that
					// many bytes into a separate stream keeps a packer that under-reads from
					// shifting the fields that follow.
					if(pkg.Type != PackageType.Default)
					{
						// The length prefix uses the same integer encoding flag as the other
						// fields. ReadStream(size) then hands exactly size bytes to the traits
						// packer.
						int size = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
						this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, outs.ReadStream(size));
					}
					else
					{
						// Default bodies have no length prefix, so the packer reads straight
						// from the shared stream. It must consume exactly the bytes it wrote, or
						// every later field is misread.
						this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, outs);
					}
				}
				if(!outs.EOB)
					this.choiceTimer = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.discardTimer = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.noWinNum = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.currentChair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.currentChoiceTime = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.currentDiscardTime = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.maxAutoStep = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.hasCall = outs.ReadBool();

				// True means only that the ID matched, not that every field was present.
				return true;
			}
		}
		
		/// <summary>
		/// Eight integers, each with the WebSocket-dependent flag. There is no nested value, so
		/// Pack and Unpack differ only in direction.
		/// </summary>
		public class MSG_RoundStart : IMessage {
			public const uint MID = ID_MSG_RoundStart;
			public uint ID {
				get { return ID_MSG_RoundStart; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_RoundStart"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_RoundStart();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_RoundStart();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			/// <summary>
			/// dice1 is first on the wire and maxAutoStep is last. A new field must go at the same
			/// position in both Pack and Unpack.
			/// </summary>
			public int dice1;
			public int dice2;
			public int masterChair;
			public int round;
			public int choiceTimer;
			public int discardTimer;
			public int noWinNum;
			public int maxAutoStep;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.dice1, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.dice2, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.masterChair, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.round, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.choiceTimer, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.discardTimer, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.noWinNum, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.maxAutoStep, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			/// <summary>
			/// Same EOB-guarded pattern. Example: a body with two integers sets dice1 and dice2 and
			/// leaves masterChair through maxAutoStep at 0 on a fresh instance.
			/// </summary>
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.dice1 = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.dice2 = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.masterChair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.round = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.choiceTimer = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.discardTimer = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.noWinNum = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.maxAutoStep = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// Two integers, start then end.
		/// </summary>
		public class MSG_TableTilesUpdate : IMessage {
			public const uint MID = ID_MSG_TableTilesUpdate;
			public uint ID {
				get { return ID_MSG_TableTilesUpdate; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_TableTilesUpdate"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_TableTilesUpdate();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_TableTilesUpdate();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int start;
			public int end;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.start, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.end, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				// Example: a WebSocket body holding only the start value sets start and leaves end
				// at 0. An empty body still returns true with both at 0.
				if(!outs.EOB)
					this.start = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.end = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// Carries no payload, like MSG_OnGreeting: the matching ID is the whole message.
		/// </summary>
		public class MSG_CallConfirm : IMessage {
			public const uint MID = ID_MSG_CallConfirm;
			public uint ID {
				get { return ID_MSG_CallConfirm; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_CallConfirm"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_CallConfirm();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_CallConfirm();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
		
			/// <summary>
			/// Empty body for every package type.
			/// </summary>
			public byte[] Pack( PackageType pkgType) {
				// body
				
				return new byte[0];
			}
		
			/// <summary>
			/// Accepts any package with the matching ID, whatever its body holds.
			/// </summary>
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				
				return true;
			}
		}
		
		/// <summary>
		/// An integer, a nested results value, two more integers and a trailing flag.
		/// </summary>
		public class MSG_RoundOver : IMessage {
			public const uint MID = ID_MSG_RoundOver;
			public uint ID {
				get { return ID_MSG_RoundOver; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_RoundOver"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_RoundOver();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_RoundOver();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int Desc;
			/// <summary>
			/// Initialized so the field holds a value when the body ends before the results.
			/// </summary>
			public PlayerResults results = new PlayerResults();
			public int FlyFlowers;
			public int FlyTileID;
			public bool isEscape;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.Desc, pkgType == PackageType.WebSocket);
				// Both WriteStream flags are false, so no length prefix is requested for the
				// results in any package type. This differs from the traits in
				// MSG_UpdateTableStates, and Unpack therefore reads the results from the shared
				// stream.
				outs.WriteStream( PLAYERRESULTS_PACKER.Pack(pkgType, this.results), false, false);
				outs.WriteInt32( this.FlyFlowers, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.FlyTileID, pkgType == PackageType.WebSocket);
				outs.WriteBool( this.isEscape);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.Desc = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
				{
					// With no length prefix, PLAYERRESULTS_PACKER.Unpack must consume exactly the
					// bytes Pack produced for this package type. Otherwise FlyFlowers, FlyTileID
					// and isEscape are read from the wrong offsets.
					this.results = PLAYERRESULTS_PACKER.Unpack( pkg.Type, outs);
				}
				if(!outs.EOB)
					this.FlyFlowers = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.FlyTileID = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				// isEscape is last, so it is the first field lost when the body is cut short.
				if(!outs.EOB)
					this.isEscape = outs.ReadBool();

				return true;
			}
		}
		
		/// <summary>
		/// The body is a single FrozenChoiceList, with no length prefix and no other fields.
		/// </summary>
		public class MSG_NewFrozenChoices : IMessage {
			public const uint MID = ID_MSG_NewFrozenChoices;
			public uint ID {
				get { return ID_MSG_NewFrozenChoices; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_NewFrozenChoices"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_NewFrozenChoices();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_NewFrozenChoices();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			/// <summary>
			/// The list type and its packer are reached through the MaJiangTypes.Common qualifier.
			/// </summary>
			public MaJiangTypes.Common.FrozenChoiceList list = new MaJiangTypes.Common.FrozenChoiceList();

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				// Both WriteStream flags are false, so no length is written ahead of the list for
				// any package type.
				outs.WriteStream( MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, this.list), false, false);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				// An empty body leaves the list that was created when the instance was
				// constructed.
				if(!outs.EOB)
				{
					// Reads from the shared stream. Nothing follows the list, so a packer that
					// under-reads leaves trailing bytes unused instead of shifting another field.
					this.list = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack( pkg.Type, outs);
				}

				return true;
			}
		}
		
		/// <summary>
		/// A tile list followed by one integer.
		/// </summary>
		public class MSG_UpdateTileInfo : IMessage {
			public const uint MID = ID_MSG_UpdateTileInfo;
			public uint ID {
				get { return ID_MSG_UpdateTileInfo; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_UpdateTileInfo"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_UpdateTileInfo();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_UpdateTileInfo();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
			public int flowers;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				// The list goes first with no length prefix, so flowers sits directly after
				// whatever TILELIST_PACKER writes.
				outs.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);
				outs.WriteInt32( this.flowers, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
				{
					// TILELIST_PACKER.Unpack must stop exactly at the list's end, or flowers is
					// read from the wrong offset.
					this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack( pkg.Type, outs);
				}
				if(!outs.EOB)
					this.flowers = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// The reverse of MSG_UpdateTileInfo: the integer tile comes first, then the flowers list
		/// with no length prefix.
		/// </summary>
		public class MSG_NewTile : IMessage {
			public const uint MID = ID_MSG_NewTile;
			public uint ID {
				get { return ID_MSG_NewTile; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_NewTile"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_NewTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_NewTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int tile;
			/// <summary>
			/// Uses the same TileList type and packer as the tiles field of MSG_UpdateTileInfo.
			/// </summary>
			public MaJiangTypes.Common.TileList flowers = new MaJiangTypes.Common.TileList();

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.tile, pkgType == PackageType.WebSocket);
				outs.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.flowers), false, false);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.tile = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
				{
					// The list is the last field, so trailing bytes after it affect no other
					// field.
					this.flowers = MaJiangTypes.Common.TILELIST_PACKER.Unpack( pkg.Type, outs);
				}

				return true;
			}
		}
		
		/// <summary>
		/// The body is a single integer.
		/// </summary>
		public class MSG_AutoDiscardTile : IMessage {
			public const uint MID = ID_MSG_AutoDiscardTile;
			public uint ID {
				get { return ID_MSG_AutoDiscardTile; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_AutoDiscardTile"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_AutoDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_AutoDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int tile;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.tile, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				// An empty body leaves tile at 0 and still returns true, so a handler cannot tell
				// a sent zero from a missing value.
				if(!outs.EOB)
					this.tile = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// The body is a single integer, chair.
		/// </summary>
		public class MSG_HasCall : IMessage {
			public const uint MID = ID_MSG_HasCall;
			public uint ID {
				get { return ID_MSG_HasCall; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_HasCall"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_HasCall();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_HasCall();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// An integer with the WebSocket-dependent flag, followed by one bool.
		/// </summary>
		public class MSG_NextPlayerTurn : IMessage {
			public const uint MID = ID_MSG_NextPlayerTurn;
			public uint ID {
				get { return ID_MSG_NextPlayerTurn; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_NextPlayerTurn"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_NextPlayerTurn();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_NextPlayerTurn();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;
			public bool getTile;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				outs.WriteBool( this.getTile);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				// When the body holds only chair, getTile stays false on a fresh instance.
				if(!outs.EOB)
					this.getTile = outs.ReadBool();

				return true;
			}
		}
		
		/// <summary>
		/// Three integers in the order chair, flowers, tileNum.
		/// </summary>
		public class MSG_PlayerFlowerUpdate : IMessage {
			public const uint MID = ID_MSG_PlayerFlowerUpdate;
			public uint ID {
				get { return ID_MSG_PlayerFlowerUpdate; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_PlayerFlowerUpdate"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_PlayerFlowerUpdate();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_PlayerFlowerUpdate();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;
			public int flowers;
			public int tileNum;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.flowers, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.tileNum, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.flowers = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.tileNum = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// Two integers, chair then tileID.
		/// </summary>
		public class MSG_PlayerDiscardTile : IMessage {
			public const uint MID = ID_MSG_PlayerDiscardTile;
			public uint ID {
				get { return ID_MSG_PlayerDiscardTile; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_PlayerDiscardTile"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_PlayerDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_PlayerDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;
			public int tileID;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				outs.WriteInt32( this.tileID, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
					this.tileID = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// An integer chair followed by one FrozenChoice whose framing depends on the package type.
		/// </summary>
		public class MSG_PlayerMakeFrozenSuit : IMessage {
			public const uint MID = ID_MSG_PlayerMakeFrozenSuit;
			public uint ID {
				get { return ID_MSG_PlayerMakeFrozenSuit; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_PlayerMakeFrozenSuit"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_PlayerMakeFrozenSuit();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_PlayerMakeFrozenSuit();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;
			/// <summary>
			/// Initialized so a body that holds only chair still leaves a choice value.
			/// </summary>
			public MaJiangTypes.Common.FrozenChoice choice = new MaJiangTypes.Common.FrozenChoice();

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				// chair comes before the choice, so the choice's length prefix, when present,
				// starts right after the encoded chair.
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				// The choice is length-prefixed except for Default, the same scheme as
				// tableTraits in MSG_UpdateTableStates. Pack and Unpack must agree on that
				// condition.
				outs.WriteStream( MaJiangTypes.Common.FROZENCHOICE_PACKER.Pack(pkgType, this.choice), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
				{
					// For non-Default packages, the prefix is read with the same WebSocket flag
					// Pack used to write it. ReadStream then limits the choice packer to those
					// bytes.
					if(pkg.Type != PackageType.Default)
					{
						int size = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
						this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, outs.ReadStream(size));
					}
					else
					{
						// Default packages carry no prefix, so FROZENCHOICE_PACKER reads from the
						// shared stream. The choice is the last field, so an under-read here
						// shifts nothing else.
						this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, outs);
					}
				}

				return true;
			}
		}
		
		/// <summary>
		/// The body is a single integer, chair.
		/// </summary>
		public class MSG_RemoveLastDiscardTile : IMessage {
			public const uint MID = ID_MSG_RemoveLastDiscardTile;
			public uint ID {
				get { return ID_MSG_RemoveLastDiscardTile; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_RemoveLastDiscardTile"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_RemoveLastDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_RemoveLastDiscardTile();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);

				return true;
			}
		}
		
		/// <summary>
		/// An integer chair followed by an unprefixed tile list, the same layout as MSG_NewTile
		/// under a different ID.
		/// </summary>
		public class MSG_ShowTiles : IMessage {
			public const uint MID = ID_MSG_ShowTiles;
			public uint ID {
				get { return ID_MSG_ShowTiles; }
			}
			public static string MsgName {
				get { return string.Intern("MSG_ShowTiles"); }
			}
			public string Name {
				get { return MsgName; }
			}
			
			public static void Call( IConnection conn,  IPackage pkg, IHandler handler) {
				var msg = new MSG_ShowTiles();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}
			
			public static void Call<TState>( IConnection conn,  IPackage pkg, IHandler<TState> handler, TState state) {
				var msg = new MSG_ShowTiles();
				if(msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			
			public int chair;
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();

			public byte[] Pack( PackageType pkgType) {
				// body
				var outs = new InputStream();
				
				outs.WriteInt32( this.chair, pkgType == PackageType.WebSocket);
				// No length prefix is requested for the tiles in any package type, unlike the
				// choice in MSG_PlayerMakeFrozenSuit.
				outs.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);
				
				return outs.CloneBuffer();
			}
		
			public bool Unpack( IPackage pkg) {
				if(pkg.MessageID != ID)
					return false;
				
				// body
				var outs = new OutputStream(pkg.Body);
				
				if(!outs.EOB)
					this.chair = outs.ReadInt32( pkg.Type == PackageType.WebSocket);
				if(!outs.EOB)
				{
					// The list is last, so the list packer's read position after it does not
					// affect another field.
					this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack( pkg.Type, outs);
				}

				return true;
			}
		}
		
		/// <summary>
		/// Tests membership in the same seventeen IDs that DispatchPackage handles, without reading
		/// a package body. A new message needs a case here, in both DispatchPackage overloads and
		/// in ExtractMsgName. Otherwise these methods give different answers for its ID.
		/// </summary>
		public static bool IsKnownMsg(uint msg){
			switch(msg){
				case ID_MSG_OnGreeting:
				case ID_MSG_UpdateTableStates:
				case ID_MSG_RoundStart:
				case ID_MSG_TableTilesUpdate:
				case ID_MSG_CallConfirm:
				case ID_MSG_RoundOver:
				case ID_MSG_NewFrozenChoices:
				case ID_MSG_UpdateTileInfo:
				case ID_MSG_NewTile:
				case ID_MSG_AutoDiscardTile:
				case ID_MSG_HasCall:
				case ID_MSG_NextPlayerTurn:
				case ID_MSG_PlayerFlowerUpdate:
				case ID_MSG_PlayerDiscardTile:
				case ID_MSG_PlayerMakeFrozenSuit:
				case ID_MSG_RemoveLastDiscardTile:
				case ID_MSG_ShowTiles:
					return true;
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Routes by MessageID to the matching Call. Each case has already matched the ID, so the
		/// ID check inside Unpack passes and the handler runs for every known ID. The method
		/// returns false for any other ID, and then no handler runs.
		/// </summary>
		public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler){
			switch(pkg.MessageID){
				case ID_MSG_OnGreeting:
					MSG_OnGreeting.Call(conn, pkg, handler);
					return true;
				case ID_MSG_UpdateTableStates:
					MSG_UpdateTableStates.Call(conn, pkg, handler);
					return true;
				case ID_MSG_RoundStart:
					MSG_RoundStart.Call(conn, pkg, handler);
					return true;
				case ID_MSG_TableTilesUpdate:
					MSG_TableTilesUpdate.Call(conn, pkg, handler);
					return true;
				case ID_MSG_CallConfirm:
					MSG_CallConfirm.Call(conn, pkg, handler);
					return true;
				case ID_MSG_RoundOver:
					MSG_RoundOver.Call(conn, pkg, handler);
					return true;
				case ID_MSG_NewFrozenChoices:
					MSG_NewFrozenChoices.Call(conn, pkg, handler);
					return true;
				case ID_MSG_UpdateTileInfo:
					MSG_UpdateTileInfo.Call(conn, pkg, handler);
					return true;
				case ID_MSG_NewTile:
					MSG_NewTile.Call(conn, pkg, handler);
					return true;
				case ID_MSG_AutoDiscardTile:
					MSG_AutoDiscardTile.Call(conn, pkg, handler);
					return true;
				case ID_MSG_HasCall:
					MSG_HasCall.Call(conn, pkg, handler);
					return true;
				case ID_MSG_NextPlayerTurn:
					MSG_NextPlayerTurn.Call(conn, pkg, handler);
					return true;
				case ID_MSG_PlayerFlowerUpdate:
					MSG_PlayerFlowerUpdate.Call(conn, pkg, handler);
					return true;
				case ID_MSG_PlayerDiscardTile:
					MSG_PlayerDiscardTile.Call(conn, pkg, handler);
					return true;
				case ID_MSG_PlayerMakeFrozenSuit:
					MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler);
					return true;
				case ID_MSG_RemoveLastDiscardTile:
					MSG_RemoveLastDiscardTile.Call(conn, pkg, handler);
					return true;
				case ID_MSG_ShowTiles:
					MSG_ShowTiles.Call(conn, pkg, handler);
					return true;
				default: 
					return false;
			}
		}
		
		/// <summary>
		/// Generic twin of DispatchPackage. It does not read state and passes it on through
		/// Call&lt;TState&gt;.
		/// </summary>
		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state){
			switch(pkg.MessageID){
				case ID_MSG_OnGreeting:
					MSG_OnGreeting.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_UpdateTableStates:
					MSG_UpdateTableStates.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_RoundStart:
					MSG_RoundStart.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_TableTilesUpdate:
					MSG_TableTilesUpdate.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_CallConfirm:
					MSG_CallConfirm.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_RoundOver:
					MSG_RoundOver.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_NewFrozenChoices:
					MSG_NewFrozenChoices.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_UpdateTileInfo:
					MSG_UpdateTileInfo.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_NewTile:
					MSG_NewTile.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_AutoDiscardTile:
					MSG_AutoDiscardTile.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_HasCall:
					MSG_HasCall.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_NextPlayerTurn:
					MSG_NextPlayerTurn.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_PlayerFlowerUpdate:
					MSG_PlayerFlowerUpdate.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_PlayerDiscardTile:
					MSG_PlayerDiscardTile.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_PlayerMakeFrozenSuit:
					MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_RemoveLastDiscardTile:
					MSG_RemoveLastDiscardTile.Call(conn, pkg, handler, state);
					return true;
				case ID_MSG_ShowTiles:
					MSG_ShowTiles.Call(conn, pkg, handler, state);
					return true;
				default: 
					return false;
			}
		}
		
		/// <summary>
		/// Maps an ID to its message's interned name, reading only MessageID and never the body.
		/// Unknown IDs give string.Empty, so a caller can check for an empty result instead of
		/// calling IsKnownMsg first.
		/// </summary>
		public static string ExtractMsgName(IPackage pkg){
			switch(pkg.MessageID){
				case ID_MSG_OnGreeting:
					return MSG_OnGreeting.MsgName;
				case ID_MSG_UpdateTableStates:
					return MSG_UpdateTableStates.MsgName;
				case ID_MSG_RoundStart:
					return MSG_RoundStart.MsgName;
				case ID_MSG_TableTilesUpdate:
					return MSG_TableTilesUpdate.MsgName;
				case ID_MSG_CallConfirm:
					return MSG_CallConfirm.MsgName;
				case ID_MSG_RoundOver:
					return MSG_RoundOver.MsgName;
				case ID_MSG_NewFrozenChoices:
					return MSG_NewFrozenChoices.MsgName;
				case ID_MSG_UpdateTileInfo:
					return MSG_UpdateTileInfo.MsgName;
				case ID_MSG_NewTile:
					return MSG_NewTile.MsgName;
				case ID_MSG_AutoDiscardTile:
					return MSG_AutoDiscardTile.MsgName;
				case ID_MSG_HasCall:
					return MSG_HasCall.MsgName;
				case ID_MSG_NextPlayerTurn:
					return MSG_NextPlayerTurn.MsgName;
				case ID_MSG_PlayerFlowerUpdate:
					return MSG_PlayerFlowerUpdate.MsgName;
				case ID_MSG_PlayerDiscardTile:
					return MSG_PlayerDiscardTile.MsgName;
				case ID_MSG_PlayerMakeFrozenSuit:
					return MSG_PlayerMakeFrozenSuit.MsgName;
				case ID_MSG_RemoveLastDiscardTile:
					return MSG_RemoveLastDiscardTile.MsgName;
				case ID_MSG_ShowTiles:
					return MSG_ShowTiles.MsgName;
				default: 
					return string.Empty;
			}
		}
		
	}
}
