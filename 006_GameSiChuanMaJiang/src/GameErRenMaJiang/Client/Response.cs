/*
 * Defines the messages a game client receives from the server. Each message is a nested class that
 * holds its fields, packs them into a byte array and rebuilds them from an incoming package, and
 * the class also routes a raw package to a typed handler call. A package enters through
 * DispatchPackage, which branches on its message ID and calls the matching class's static Call.
 * Call builds a fresh instance, runs Unpack on the package body and, if the ID matches, passes the
 * instance to the IHandler overload for that type. The body carries no field names, so Pack and
 * Unpack must write and read fields in the same order with the same flags. Adding a message means
 * adding its class, an overload in both handler interfaces, and its ID in both dispatchers, in
 * ExtractMsgName and in IsKnownMsg.
 */
using System;
using Mirage;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Client.Net.Connections;
namespace GameErRenMaJiang.Client
{
	/// <summary>
	/// Groups the message classes, the two handler interfaces and the static lookups. It holds no
	/// state of its own, so the static methods depend only on their arguments.
	/// </summary>
	public class Response
	{
		/// <summary>
		/// Message with no payload: the ID alone carries the meaning, so Pack emits zero bytes and
		/// Unpack only compares IDs.
		/// </summary>
		public class MSG_OnGreeting : IMessage
		{
			/// <summary>
			/// Wire identifier compared with IPackage.MessageID. It must stay equal to the case
			/// label used for this type in DispatchPackage, DispatchPackage&lt;TState&gt;,
			/// ExtractMsgName and IsKnownMsg, or packages of this type will stop being routed or
			/// named.
			/// </summary>
			public const uint MID = 2323230999u;
			/// <summary>
			/// Instance view of MID, so code holding only the message object can read its
			/// identifier.
			/// </summary>
			public uint ID {
				get {
					return Response.MSG_OnGreeting.MID;
				}
			}
			/// <summary>
			/// Returns the interned name, so every call yields the same string instance and the
			/// names returned by ExtractMsgName can be compared by reference as well as by value.
			/// </summary>
			public static string MsgName {
				get {
					return string.Intern ("MSG_OnGreeting");
				}
			}
			/// <summary>
			/// Instance access to MsgName, so code holding only the message object gets the same
			/// interned string.
			/// </summary>
			public string Name {
				get {
					return Response.MSG_OnGreeting.MsgName;
				}
			}
			/// <summary>
			/// Builds a fresh message for each package, so no field values carry over from earlier
			/// packages. The handler runs only when Unpack accepts the package; a package with
			/// another ID is dropped with no error and no return value.
			/// </summary>
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_OnGreeting mSG_OnGreeting = new Response.MSG_OnGreeting ();
				if (mSG_OnGreeting.Unpack (pkg)) {
					handler.Invoke (conn, mSG_OnGreeting);
				}
			}
			/// <summary>
			/// Same as the non-generic Call, but passes the caller's state value unchanged to the
			/// handler alongside the message.
			/// </summary>
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_OnGreeting mSG_OnGreeting = new Response.MSG_OnGreeting ();
				if (mSG_OnGreeting.Unpack (pkg)) {
					handler.Invoke (conn, mSG_OnGreeting, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				// Zero-length body: Unpack never reads the body of this message, so there is
				// nothing to write.
				return new byte[0];
			}
			public bool Unpack (IPackage pkg)
			{
				// Accepts any body, including a non-empty one, as long as the ID matches, because
				// there are no fields to fill.
				return pkg.MessageID == this.ID;
			}
		}
		/// <summary>
		/// Carries the table's visual traits plus five integers. The traits block is framed
		/// differently per package type; PlayerMakeFrozenSuit's choice is the only other value here
		/// handled the same way.
		/// </summary>
		public class MSG_UpdateTableStates : IMessage
		{
			public const uint MID = 3786425834u;
			/// <summary>
			/// Initialized so the field is not null when the body ends before the traits block;
			/// Unpack replaces it with whatever the traits packer returns.
			/// </summary>
			public TableVisualTraits tableTraits = new TableVisualTraits ();
			/// <summary>
			/// This integer and the four after it follow the traits block on the wire in
			/// declaration order; any that the body omits keep the value zero.
			/// </summary>
			public int choiceTimer;
			public int discardTimer;
			public int currentChair;
			public int currentChoiceTime;
			public int currentDiscardTime;
			public uint ID {
				get {
					return Response.MSG_UpdateTableStates.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_UpdateTableStates");
				}
			}
			public string Name {
				get {
					return Response.MSG_UpdateTableStates.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateTableStates mSG_UpdateTableStates = new Response.MSG_UpdateTableStates ();
				if (mSG_UpdateTableStates.Unpack (pkg)) {
					handler.Invoke (conn, mSG_UpdateTableStates);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateTableStates mSG_UpdateTableStates = new Response.MSG_UpdateTableStates ();
				if (mSG_UpdateTableStates.Unpack (pkg)) {
					handler.Invoke (conn, mSG_UpdateTableStates, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				// Writes the traits first, then the five integers, which is the order Unpack reads
				// them back.
				InputStream inputStream = new InputStream ();
				// The second argument is true for every package type except Default, and the third
				// is true only for WebSocket. Unpack mirrors this by expecting an Int32 length
				// followed by that many bytes for non-Default packages, and by reading the traits
				// straight from the stream for Default ones. Changing either side alone shifts
				// every field after the traits.
				inputStream.WriteStream (TABLEVISUALTRAITS_PACKER.Pack (pkgType, this.tableTraits), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				// The flag is true only for WebSocket packages, and Unpack passes the same test to
				// ReadInt32, so both sides agree on how each integer is encoded.
				inputStream.WriteInt32 (this.choiceTimer, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.discardTimer, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.currentChair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.currentChoiceTime, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.currentDiscardTime, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				// Only a matching ID fills the fields. A mismatch returns false and leaves this
				// instance as it was.
				if (pkg.MessageID == this.ID) {
					// Reads start at the beginning of the body, and each read moves the same
					// position forward, which is why the reads must follow Pack's order exactly.
					OutputStream outputStream = new OutputStream (pkg.Body);
					// Each field is read only while bytes remain, so a shorter body still unpacks.
					// Fields past the end keep their initial values and the method still returns
					// true. For example, a body that ends after discardTimer leaves currentChair,
					// currentChoiceTime and currentDiscardTime at zero.
					if (!outputStream.EOB) {
						// Non-Default packages put a length before the traits. Reading that length
						// first and then taking exactly num bytes as a separate stream confines
						// the traits packer to its own block before the integers are read.
						if (pkg.Type != PackageType.Default) {
							int num = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
							this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack (pkg.Type, outputStream.ReadStream (num));
						} else {
							// Default packages carry no length, so the packer reads from the
							// shared stream and must consume exactly the traits bytes for the five
							// integers after it to line up.
							this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack (pkg.Type, outputStream);
						}
					}
					if (!outputStream.EOB) {
						this.choiceTimer = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.discardTimer = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.currentChair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.currentChoiceTime = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.currentDiscardTime = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					// Returns true even for an empty body, because acceptance depends only on the
					// ID.
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries nine integers, written and read in declaration order, with no nested values.
		/// </summary>
		public class MSG_RoundStart : IMessage
		{
			public const uint MID = 2703482382u;
			/// <summary>
			/// All nine fields are plain integers on the wire. A body holding only dice1 and dice2
			/// leaves masterChair through winningStreakCount at zero, and Unpack still returns
			/// true.
			/// </summary>
			public int dice1;
			public int dice2;
			public int masterChair;
			public int round;
			public int choiceTimer;
			public int discardTimer;
			public int noWinNum;
			public int maxAutoStep;
			public int winningStreakCount;
			public uint ID {
				get {
					return Response.MSG_RoundStart.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_RoundStart");
				}
			}
			public string Name {
				get {
					return Response.MSG_RoundStart.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RoundStart mSG_RoundStart = new Response.MSG_RoundStart ();
				if (mSG_RoundStart.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RoundStart);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RoundStart mSG_RoundStart = new Response.MSG_RoundStart ();
				if (mSG_RoundStart.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RoundStart, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				// Unpack stops at the end of the body. A field appended at the end therefore lets
				// a shorter body still unpack, with the new field left at zero, while a field
				// inserted earlier would shift every later value.
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.dice1, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.dice2, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.masterChair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.round, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.choiceTimer, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.discardTimer, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.noWinNum, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.maxAutoStep, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.winningStreakCount, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				// A mismatched ID skips all nine reads, so the fields stay at their defaults and
				// false is returned.
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.dice1 = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.dice2 = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.masterChair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.round = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.choiceTimer = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.discardTimer = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.noWinNum = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.maxAutoStep = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.winningStreakCount = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a start and end pair of integers and nothing else.
		/// </summary>
		public class MSG_TableTilesUpdate : IMessage
		{
			public const uint MID = 115492776u;
			/// <summary>
			/// start comes before end on the wire. A body holding one integer sets only start and
			/// leaves end at zero.
			/// </summary>
			public int start;
			public int end;
			public uint ID {
				get {
					return Response.MSG_TableTilesUpdate.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_TableTilesUpdate");
				}
			}
			public string Name {
				get {
					return Response.MSG_TableTilesUpdate.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_TableTilesUpdate mSG_TableTilesUpdate = new Response.MSG_TableTilesUpdate ();
				if (mSG_TableTilesUpdate.Unpack (pkg)) {
					handler.Invoke (conn, mSG_TableTilesUpdate);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_TableTilesUpdate mSG_TableTilesUpdate = new Response.MSG_TableTilesUpdate ();
				if (mSG_TableTilesUpdate.Unpack (pkg)) {
					handler.Invoke (conn, mSG_TableTilesUpdate, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// The order here, start then end, is the order Unpack assigns them; swapping these
				// two lines alone would swap the values for the receiver.
				inputStream.WriteInt32 (this.start, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.end, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.start = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.end = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a single chair index.
		/// </summary>
		public class MSG_ListenTile : IMessage
		{
			public const uint MID = 1822593761u;
			public int chair;
			public uint ID {
				get {
					return Response.MSG_ListenTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_ListenTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_ListenTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ListenTile mSG_ListenTile = new Response.MSG_ListenTile ();
				if (mSG_ListenTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ListenTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ListenTile mSG_ListenTile = new Response.MSG_ListenTile ();
				if (mSG_ListenTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ListenTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			/// <summary>
			/// An empty body with the right ID still returns true and leaves chair at zero, which
			/// the handler cannot tell apart from an explicit zero.
			/// </summary>
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a result list, an integer and a flag. Its wire order is Desc, results, isEscape,
		/// which differs from the order in which the fields are declared.
		/// </summary>
		public class MSG_RoundOver : IMessage
		{
			public const uint MID = 2147547582u;
			/// <summary>
			/// Initialized so results is not null if the body ends after Desc.
			/// </summary>
			public PlayerResultList results = new PlayerResultList ();
			/// <summary>
			/// Written first on the wire even though it is declared second.
			/// </summary>
			public int Desc;
			public bool isEscape;
			public uint ID {
				get {
					return Response.MSG_RoundOver.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_RoundOver");
				}
			}
			public string Name {
				get {
					return Response.MSG_RoundOver.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RoundOver mSG_RoundOver = new Response.MSG_RoundOver ();
				if (mSG_RoundOver.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RoundOver);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RoundOver mSG_RoundOver = new Response.MSG_RoundOver ();
				if (mSG_RoundOver.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RoundOver, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// Desc goes first although results is declared first, and Unpack reads in this
				// same order, so the declaration order has no effect on the wire.
				inputStream.WriteInt32 (this.Desc, pkgType == PackageType.WebSocket);
				// Both flags are false for every package type, so unlike the traits in
				// MSG_UpdateTableStates this list has no per-type framing. Unpack correspondingly
				// hands the shared stream to the list packer for all package types.
				inputStream.WriteStream (PLAYERRESULTLIST_PACKER.Pack (pkgType, this.results), false, false);
				// WriteBool takes no package-type flag, and the matching ReadBool in Unpack takes
				// none either.
				inputStream.WriteBool (this.isEscape);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.Desc = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						// The list packer reads from the shared stream, so it must stop exactly at
						// the end of the list for isEscape to be read from the right position.
						this.results = PLAYERRESULTLIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					if (!outputStream.EOB) {
						// A body that ends after the list leaves isEscape false.
						this.isEscape = outputStream.ReadBool ();
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries one frozen-choice list and nothing else.
		/// </summary>
		public class MSG_NewFrozenChoices : IMessage
		{
			public const uint MID = 527805158u;
			/// <summary>
			/// Starts as an empty list, which is what the handler receives when the body is empty.
			/// </summary>
			public MaJiangTypes.Common.FrozenChoiceList list = new MaJiangTypes.Common.FrozenChoiceList ();
			public uint ID {
				get {
					return Response.MSG_NewFrozenChoices.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_NewFrozenChoices");
				}
			}
			public string Name {
				get {
					return Response.MSG_NewFrozenChoices.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_NewFrozenChoices mSG_NewFrozenChoices = new Response.MSG_NewFrozenChoices ();
				if (mSG_NewFrozenChoices.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NewFrozenChoices);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_NewFrozenChoices mSG_NewFrozenChoices = new Response.MSG_NewFrozenChoices ();
				if (mSG_NewFrozenChoices.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NewFrozenChoices, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// Written without per-type framing, matching Unpack's direct read of the list from
				// the stream for every package type.
				inputStream.WriteStream (MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack (pkgType, this.list), false, false);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						// With no field after it, the list is the last thing read, so any bytes
						// the packer leaves unread are ignored.
						this.list = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a tile list followed by an integer count of flowers.
		/// </summary>
		public class MSG_UpdateTileInfo : IMessage
		{
			public const uint MID = 901009501u;
			/// <summary>
			/// Initialized so the handler sees an empty list, not null, when the body is empty.
			/// </summary>
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList ();
			public int flowers;
			public uint ID {
				get {
					return Response.MSG_UpdateTileInfo.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_UpdateTileInfo");
				}
			}
			public string Name {
				get {
					return Response.MSG_UpdateTileInfo.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_UpdateTileInfo mSG_UpdateTileInfo = new Response.MSG_UpdateTileInfo ();
				if (mSG_UpdateTileInfo.Unpack (pkg)) {
					handler.Invoke (conn, mSG_UpdateTileInfo);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_UpdateTileInfo mSG_UpdateTileInfo = new Response.MSG_UpdateTileInfo ();
				if (mSG_UpdateTileInfo.Unpack (pkg)) {
					handler.Invoke (conn, mSG_UpdateTileInfo, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// The list goes first and is unframed, so the flowers integer follows directly
				// after the list's own bytes.
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.tiles), false, false);
				inputStream.WriteInt32 (this.flowers, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						// Read directly from the shared stream, so the flowers integer after it is
						// found correctly only if the list packer consumes exactly its own bytes.
						this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					if (!outputStream.EOB) {
						this.flowers = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries one tile value followed by a list of flower tiles. Here flowers is a list,
		/// whereas in MSG_UpdateTileInfo it is an integer, so handlers must not treat the two
		/// fields alike.
		/// </summary>
		public class MSG_NewTile : IMessage
		{
			public const uint MID = 2637396167u;
			public int tile;
			public MaJiangTypes.Common.TileList flowers = new MaJiangTypes.Common.TileList ();
			public uint ID {
				get {
					return Response.MSG_NewTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_NewTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_NewTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_NewTile mSG_NewTile = new Response.MSG_NewTile ();
				if (mSG_NewTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NewTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_NewTile mSG_NewTile = new Response.MSG_NewTile ();
				if (mSG_NewTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NewTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// The tile comes before the list, the reverse of MSG_UpdateTileInfo, and Unpack
				// reads them in this order.
				inputStream.WriteInt32 (this.tile, pkgType == PackageType.WebSocket);
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.flowers), false, false);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.tile = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						// A body holding only the tile value leaves flowers as the empty list
						// created by the field initializer.
						this.flowers = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries three integers: chair, tile and flowerCount, in that order.
		/// </summary>
		public class MSG_OthersNewTile : IMessage
		{
			public const uint MID = 826937357u;
			public int chair;
			public int tile;
			public int flowerCount;
			public uint ID {
				get {
					return Response.MSG_OthersNewTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_OthersNewTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_OthersNewTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_OthersNewTile mSG_OthersNewTile = new Response.MSG_OthersNewTile ();
				if (mSG_OthersNewTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_OthersNewTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_OthersNewTile mSG_OthersNewTile = new Response.MSG_OthersNewTile ();
				if (mSG_OthersNewTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_OthersNewTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.tile, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.flowerCount, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					// If the body holds only chair and tile, flowerCount stays zero and the method
					// still returns true.
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.tile = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.flowerCount = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a chair, a getTile flag and a banned-tile list. The wire order is chair,
		/// getTile, bannedTiles, not the declaration order.
		/// </summary>
		public class MSG_NextPlayerTurn : IMessage
		{
			public const uint MID = 1025859725u;
			/// <summary>
			/// Written last on the wire although declared first; it stays an empty list when the
			/// body ends before it.
			/// </summary>
			public MaJiangTypes.Common.TileList bannedTiles = new MaJiangTypes.Common.TileList ();
			public int chair;
			public bool getTile;
			public uint ID {
				get {
					return Response.MSG_NextPlayerTurn.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_NextPlayerTurn");
				}
			}
			public string Name {
				get {
					return Response.MSG_NextPlayerTurn.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_NextPlayerTurn mSG_NextPlayerTurn = new Response.MSG_NextPlayerTurn ();
				if (mSG_NextPlayerTurn.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NextPlayerTurn);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_NextPlayerTurn mSG_NextPlayerTurn = new Response.MSG_NextPlayerTurn ();
				if (mSG_NextPlayerTurn.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NextPlayerTurn, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				// A bool sits between an integer and a list, with no package-type flag of its own.
				inputStream.WriteBool (this.getTile);
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.bannedTiles), false, false);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						// Read before the list because Pack wrote it before the list; reading the
						// list first would misplace both values.
						this.getTile = outputStream.ReadBool ();
					}
					if (!outputStream.EOB) {
						this.bannedTiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Has exactly the same fields and wire layout as MSG_NextPlayerTurn. Only the ID, the name
		/// and the handler overload differ, so a handler tells the two apart by the overload that
		/// is called.
		/// </summary>
		public class MSG_NextPlayerTurnNew : IMessage
		{
			public const uint MID = 2495231403u;
			public MaJiangTypes.Common.TileList bannedTiles = new MaJiangTypes.Common.TileList ();
			public int chair;
			public bool getTile;
			public uint ID {
				get {
					return Response.MSG_NextPlayerTurnNew.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_NextPlayerTurnNew");
				}
			}
			public string Name {
				get {
					return Response.MSG_NextPlayerTurnNew.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_NextPlayerTurnNew mSG_NextPlayerTurnNew = new Response.MSG_NextPlayerTurnNew ();
				if (mSG_NextPlayerTurnNew.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NextPlayerTurnNew);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_NextPlayerTurnNew mSG_NextPlayerTurnNew = new Response.MSG_NextPlayerTurnNew ();
				if (mSG_NextPlayerTurnNew.Unpack (pkg)) {
					handler.Invoke (conn, mSG_NextPlayerTurnNew, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// Same order as MSG_NextPlayerTurn.Pack: chair, then getTile, then the unframed
				// list.
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				inputStream.WriteBool (this.getTile);
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.bannedTiles), false, false);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.getTile = outputStream.ReadBool ();
					}
					if (!outputStream.EOB) {
						this.bannedTiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries chair, flowers and tileNum as three integers, in that order.
		/// </summary>
		public class MSG_PlayerFlowerUpdate : IMessage
		{
			public const uint MID = 438040705u;
			public int chair;
			public int flowers;
			public int tileNum;
			public uint ID {
				get {
					return Response.MSG_PlayerFlowerUpdate.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_PlayerFlowerUpdate");
				}
			}
			public string Name {
				get {
					return Response.MSG_PlayerFlowerUpdate.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_PlayerFlowerUpdate mSG_PlayerFlowerUpdate = new Response.MSG_PlayerFlowerUpdate ();
				if (mSG_PlayerFlowerUpdate.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerFlowerUpdate);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_PlayerFlowerUpdate mSG_PlayerFlowerUpdate = new Response.MSG_PlayerFlowerUpdate ();
				if (mSG_PlayerFlowerUpdate.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerFlowerUpdate, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.flowers, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.tileNum, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						// Each of the three reads depends on the one before it having taken its
						// bytes, so a body holding only chair leaves flowers and tileNum at zero.
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.flowers = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.tileNum = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Extends the layout of MSG_PlayerFlowerUpdate with a tile list and a showTile flag after
		/// the same three integers in the same order.
		/// </summary>
		public class MSG_FlowerUpdateWithTiles : IMessage
		{
			public const uint MID = 3624854941u;
			public int chair;
			public int flowers;
			public int tileNum;
			/// <summary>
			/// Initialized so the list is not null when the body stops after tileNum.
			/// </summary>
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList ();
			public bool showTile;
			public uint ID {
				get {
					return Response.MSG_FlowerUpdateWithTiles.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_FlowerUpdateWithTiles");
				}
			}
			public string Name {
				get {
					return Response.MSG_FlowerUpdateWithTiles.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_FlowerUpdateWithTiles mSG_FlowerUpdateWithTiles = new Response.MSG_FlowerUpdateWithTiles ();
				if (mSG_FlowerUpdateWithTiles.Unpack (pkg)) {
					handler.Invoke (conn, mSG_FlowerUpdateWithTiles);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_FlowerUpdateWithTiles mSG_FlowerUpdateWithTiles = new Response.MSG_FlowerUpdateWithTiles ();
				if (mSG_FlowerUpdateWithTiles.Unpack (pkg)) {
					handler.Invoke (conn, mSG_FlowerUpdateWithTiles, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.flowers, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.tileNum, pkgType == PackageType.WebSocket);
				// Unframed, so the showTile flag is written immediately after the list's bytes.
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.tiles), false, false);
				inputStream.WriteBool (this.showTile);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.flowers = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.tileNum = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						// The list is read from the shared stream, so showTile is found only if
						// the packer stops at the end of the list.
						this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					if (!outputStream.EOB) {
						// A body that ends after the list leaves showTile false.
						this.showTile = outputStream.ReadBool ();
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries chair and tileID as two integers.
		/// </summary>
		public class MSG_PlayerDiscardTile : IMessage
		{
			public const uint MID = 1386098886u;
			public int chair;
			public int tileID;
			public uint ID {
				get {
					return Response.MSG_PlayerDiscardTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_PlayerDiscardTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_PlayerDiscardTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_PlayerDiscardTile mSG_PlayerDiscardTile = new Response.MSG_PlayerDiscardTile ();
				if (mSG_PlayerDiscardTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerDiscardTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_PlayerDiscardTile mSG_PlayerDiscardTile = new Response.MSG_PlayerDiscardTile ();
				if (mSG_PlayerDiscardTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerDiscardTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.tileID, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						// A body with only chair leaves tileID at zero, and the handler still
						// receives the message.
						this.tileID = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a chair and a single frozen choice. The choice uses the same per-type framing as
		/// the traits in MSG_UpdateTableStates, unlike the frozen-choice list in
		/// MSG_NewFrozenChoices, which has none.
		/// </summary>
		public class MSG_PlayerMakeFrozenSuit : IMessage
		{
			public const uint MID = 2988473158u;
			public int chair;
			/// <summary>
			/// Initialized so choice is not null when the body holds only the chair.
			/// </summary>
			public MaJiangTypes.Common.FrozenChoice choice = new MaJiangTypes.Common.FrozenChoice ();
			public uint ID {
				get {
					return Response.MSG_PlayerMakeFrozenSuit.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_PlayerMakeFrozenSuit");
				}
			}
			public string Name {
				get {
					return Response.MSG_PlayerMakeFrozenSuit.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_PlayerMakeFrozenSuit mSG_PlayerMakeFrozenSuit = new Response.MSG_PlayerMakeFrozenSuit ();
				if (mSG_PlayerMakeFrozenSuit.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerMakeFrozenSuit);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_PlayerMakeFrozenSuit mSG_PlayerMakeFrozenSuit = new Response.MSG_PlayerMakeFrozenSuit ();
				if (mSG_PlayerMakeFrozenSuit.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerMakeFrozenSuit, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				// For non-Default packages the choice block is framed so that Unpack can read an
				// Int32 length first. For Default packages it is not framed, and Unpack reads the
				// choice from the shared stream.
				inputStream.WriteStream (MaJiangTypes.Common.FROZENCHOICE_PACKER.Pack (pkgType, this.choice), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						// The framing test must match Pack's: non-Default takes the length path,
						// Default reads inline.
						if (pkg.Type != PackageType.Default) {
							// num is the length of the choice block, read with the same WebSocket
							// test as every other integer; ReadStream(num) yields that block as
							// its own stream for the packer.
							int num = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
							this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack (pkg.Type, outputStream.ReadStream (num));
						} else {
							this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack (pkg.Type, outputStream);
						}
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries only a chair index.
		/// </summary>
		public class MSG_RemoveLastDiscardTile : IMessage
		{
			public const uint MID = 2483233781u;
			public int chair;
			public uint ID {
				get {
					return Response.MSG_RemoveLastDiscardTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_RemoveLastDiscardTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_RemoveLastDiscardTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RemoveLastDiscardTile mSG_RemoveLastDiscardTile = new Response.MSG_RemoveLastDiscardTile ();
				if (mSG_RemoveLastDiscardTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RemoveLastDiscardTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RemoveLastDiscardTile mSG_RemoveLastDiscardTile = new Response.MSG_RemoveLastDiscardTile ();
				if (mSG_RemoveLastDiscardTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RemoveLastDiscardTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						// An empty body with the right ID leaves chair at zero.
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a chair followed by a tile list.
		/// </summary>
		public class MSG_ShowTiles : IMessage
		{
			public const uint MID = 939993699u;
			public int chair;
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList ();
			public uint ID {
				get {
					return Response.MSG_ShowTiles.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_ShowTiles");
				}
			}
			public string Name {
				get {
					return Response.MSG_ShowTiles.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ShowTiles mSG_ShowTiles = new Response.MSG_ShowTiles ();
				if (mSG_ShowTiles.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ShowTiles);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ShowTiles mSG_ShowTiles = new Response.MSG_ShowTiles ();
				if (mSG_ShowTiles.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ShowTiles, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				// The list is unframed and last, so nothing after it depends on where the packer
				// stops.
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.tiles), false, false);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a flag followed by an integer. The bool comes first on the wire, so it is read
		/// before the integer.
		/// </summary>
		public class MSG_RequestDoubleModeToPlayer : IMessage
		{
			public const uint MID = 1940827204u;
			public bool hasRequested;
			public int winningStreakCount;
			public uint ID {
				get {
					return Response.MSG_RequestDoubleModeToPlayer.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_RequestDoubleModeToPlayer");
				}
			}
			public string Name {
				get {
					return Response.MSG_RequestDoubleModeToPlayer.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_RequestDoubleModeToPlayer mSG_RequestDoubleModeToPlayer = new Response.MSG_RequestDoubleModeToPlayer ();
				if (mSG_RequestDoubleModeToPlayer.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RequestDoubleModeToPlayer);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_RequestDoubleModeToPlayer mSG_RequestDoubleModeToPlayer = new Response.MSG_RequestDoubleModeToPlayer ();
				if (mSG_RequestDoubleModeToPlayer.Unpack (pkg)) {
					handler.Invoke (conn, mSG_RequestDoubleModeToPlayer, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				// The flag goes first and takes no package-type argument; only the integer after
				// it depends on the package type.
				inputStream.WriteBool (this.hasRequested);
				inputStream.WriteInt32 (this.winningStreakCount, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.hasRequested = outputStream.ReadBool ();
					}
					if (!outputStream.EOB) {
						// A body holding only the flag leaves winningStreakCount at zero.
						this.winningStreakCount = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries a single flag. An empty body with the right ID leaves hasAgreed false.
		/// </summary>
		public class MSG_ResponseDoubleModeToPlayer : IMessage
		{
			public const uint MID = 2258895269u;
			public bool hasAgreed;
			public uint ID {
				get {
					return Response.MSG_ResponseDoubleModeToPlayer.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_ResponseDoubleModeToPlayer");
				}
			}
			public string Name {
				get {
					return Response.MSG_ResponseDoubleModeToPlayer.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ResponseDoubleModeToPlayer mSG_ResponseDoubleModeToPlayer = new Response.MSG_ResponseDoubleModeToPlayer ();
				if (mSG_ResponseDoubleModeToPlayer.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ResponseDoubleModeToPlayer);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ResponseDoubleModeToPlayer mSG_ResponseDoubleModeToPlayer = new Response.MSG_ResponseDoubleModeToPlayer ();
				if (mSG_ResponseDoubleModeToPlayer.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ResponseDoubleModeToPlayer, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteBool (this.hasAgreed);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.hasAgreed = outputStream.ReadBool ();
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries chair and throwTileTimes as two integers.
		/// </summary>
		public class MSG_PlayerThrowTile : IMessage
		{
			public const uint MID = 3286407093u;
			public int chair;
			public int throwTileTimes;
			public uint ID {
				get {
					return Response.MSG_PlayerThrowTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_PlayerThrowTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_PlayerThrowTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_PlayerThrowTile mSG_PlayerThrowTile = new Response.MSG_PlayerThrowTile ();
				if (mSG_PlayerThrowTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerThrowTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_PlayerThrowTile mSG_PlayerThrowTile = new Response.MSG_PlayerThrowTile ();
				if (mSG_PlayerThrowTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerThrowTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.chair, pkgType == PackageType.WebSocket);
				inputStream.WriteInt32 (this.throwTileTimes, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.chair = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					if (!outputStream.EOB) {
						this.throwTileTimes = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries one integer total.
		/// </summary>
		public class MSG_PlayerWinGameTotalScore : IMessage
		{
			public const uint MID = 283093663u;
			public int totalScore;
			public uint ID {
				get {
					return Response.MSG_PlayerWinGameTotalScore.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_PlayerWinGameTotalScore");
				}
			}
			public string Name {
				get {
					return Response.MSG_PlayerWinGameTotalScore.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_PlayerWinGameTotalScore mSG_PlayerWinGameTotalScore = new Response.MSG_PlayerWinGameTotalScore ();
				if (mSG_PlayerWinGameTotalScore.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerWinGameTotalScore);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_PlayerWinGameTotalScore mSG_PlayerWinGameTotalScore = new Response.MSG_PlayerWinGameTotalScore ();
				if (mSG_PlayerWinGameTotalScore.Unpack (pkg)) {
					handler.Invoke (conn, mSG_PlayerWinGameTotalScore, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.totalScore, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						// An empty body leaves totalScore at zero while Unpack still returns true.
						this.totalScore = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Like MSG_OnGreeting, has no payload: Pack returns an empty array and Unpack checks only
		/// the ID.
		/// </summary>
		public class MSG_GameDie : IMessage
		{
			public const uint MID = 3156168211u;
			public uint ID {
				get {
					return Response.MSG_GameDie.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_GameDie");
				}
			}
			public string Name {
				get {
					return Response.MSG_GameDie.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_GameDie mSG_GameDie = new Response.MSG_GameDie ();
				if (mSG_GameDie.Unpack (pkg)) {
					handler.Invoke (conn, mSG_GameDie);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_GameDie mSG_GameDie = new Response.MSG_GameDie ();
				if (mSG_GameDie.Unpack (pkg)) {
					handler.Invoke (conn, mSG_GameDie, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				return new byte[0];
			}
			public bool Unpack (IPackage pkg)
			{
				return pkg.MessageID == this.ID;
			}
		}
		/// <summary>
		/// Carries one tile list and no other fields.
		/// </summary>
		public class MSG_ShowRobotTiles : IMessage
		{
			public const uint MID = 216151823u;
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList ();
			public uint ID {
				get {
					return Response.MSG_ShowRobotTiles.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_ShowRobotTiles");
				}
			}
			public string Name {
				get {
					return Response.MSG_ShowRobotTiles.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_ShowRobotTiles mSG_ShowRobotTiles = new Response.MSG_ShowRobotTiles ();
				if (mSG_ShowRobotTiles.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ShowRobotTiles);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_ShowRobotTiles mSG_ShowRobotTiles = new Response.MSG_ShowRobotTiles ();
				if (mSG_ShowRobotTiles.Unpack (pkg)) {
					handler.Invoke (conn, mSG_ShowRobotTiles, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteStream (MaJiangTypes.Common.TILELIST_PACKER.Pack (pkgType, this.tiles), false, false);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						// The list is the whole body; an empty body leaves the initial empty list
						// in place.
						this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack (pkg.Type, outputStream);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Carries one tile value. Its ID is the largest in the set, so the dispatchers and
		/// ExtractMsgName reach it only through the separate test after their comparison trees.
		/// </summary>
		public class MSG_AddRobotNewTile : IMessage
		{
			public const uint MID = 4119285382u;
			public int tile;
			public uint ID {
				get {
					return Response.MSG_AddRobotNewTile.MID;
				}
			}
			public static string MsgName {
				get {
					return string.Intern ("MSG_AddRobotNewTile");
				}
			}
			public string Name {
				get {
					return Response.MSG_AddRobotNewTile.MsgName;
				}
			}
			public static void Call (IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				Response.MSG_AddRobotNewTile mSG_AddRobotNewTile = new Response.MSG_AddRobotNewTile ();
				if (mSG_AddRobotNewTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_AddRobotNewTile);
				}
			}
			public static void Call<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				Response.MSG_AddRobotNewTile mSG_AddRobotNewTile = new Response.MSG_AddRobotNewTile ();
				if (mSG_AddRobotNewTile.Unpack (pkg)) {
					handler.Invoke (conn, mSG_AddRobotNewTile, state);
				}
			}
			public byte[] Pack (PackageType pkgType)
			{
				InputStream inputStream = new InputStream ();
				inputStream.WriteInt32 (this.tile, pkgType == PackageType.WebSocket);
				return inputStream.CloneBuffer ();
			}
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID == this.ID) {
					OutputStream outputStream = new OutputStream (pkg.Body);
					if (!outputStream.EOB) {
						this.tile = outputStream.ReadInt32 (pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}
		/// <summary>
		/// Has one Invoke overload per message class. Each class's static Call picks the overload
		/// by the message's compile-time type, so an implementer must provide all twenty-five, and
		/// adding a message means adding an overload here.
		/// </summary>
		public interface IHandler
		{
			void Invoke (IConnection conn, Response.MSG_OnGreeting msg);
			void Invoke (IConnection conn, Response.MSG_UpdateTableStates msg);
			void Invoke (IConnection conn, Response.MSG_RoundStart msg);
			void Invoke (IConnection conn, Response.MSG_TableTilesUpdate msg);
			void Invoke (IConnection conn, Response.MSG_ListenTile msg);
			void Invoke (IConnection conn, Response.MSG_RoundOver msg);
			void Invoke (IConnection conn, Response.MSG_NewFrozenChoices msg);
			void Invoke (IConnection conn, Response.MSG_UpdateTileInfo msg);
			void Invoke (IConnection conn, Response.MSG_NewTile msg);
			void Invoke (IConnection conn, Response.MSG_OthersNewTile msg);
			void Invoke (IConnection conn, Response.MSG_NextPlayerTurn msg);
			void Invoke (IConnection conn, Response.MSG_NextPlayerTurnNew msg);
			void Invoke (IConnection conn, Response.MSG_PlayerFlowerUpdate msg);
			void Invoke (IConnection conn, Response.MSG_FlowerUpdateWithTiles msg);
			void Invoke (IConnection conn, Response.MSG_PlayerDiscardTile msg);
			void Invoke (IConnection conn, Response.MSG_PlayerMakeFrozenSuit msg);
			void Invoke (IConnection conn, Response.MSG_RemoveLastDiscardTile msg);
			void Invoke (IConnection conn, Response.MSG_ShowTiles msg);
			void Invoke (IConnection conn, Response.MSG_RequestDoubleModeToPlayer msg);
			void Invoke (IConnection conn, Response.MSG_ResponseDoubleModeToPlayer msg);
			void Invoke (IConnection conn, Response.MSG_PlayerThrowTile msg);
			void Invoke (IConnection conn, Response.MSG_PlayerWinGameTotalScore msg);
			void Invoke (IConnection conn, Response.MSG_GameDie msg);
			void Invoke (IConnection conn, Response.MSG_ShowRobotTiles msg);
			void Invoke (IConnection conn, Response.MSG_AddRobotNewTile msg);
		}
		/// <summary>
		/// Mirror of IHandler with a caller-supplied state value. DispatchPackage&lt;TState&gt;
		/// passes the state it receives unchanged to the chosen overload.
		/// </summary>
		public interface IHandler<TState>
		{
			void Invoke (IConnection conn, Response.MSG_OnGreeting msg, TState state);
			void Invoke (IConnection conn, Response.MSG_UpdateTableStates msg, TState state);
			void Invoke (IConnection conn, Response.MSG_RoundStart msg, TState state);
			void Invoke (IConnection conn, Response.MSG_TableTilesUpdate msg, TState state);
			void Invoke (IConnection conn, Response.MSG_ListenTile msg, TState state);
			void Invoke (IConnection conn, Response.MSG_RoundOver msg, TState state);
			void Invoke (IConnection conn, Response.MSG_NewFrozenChoices msg, TState state);
			void Invoke (IConnection conn, Response.MSG_UpdateTileInfo msg, TState state);
			void Invoke (IConnection conn, Response.MSG_NewTile msg, TState state);
			void Invoke (IConnection conn, Response.MSG_OthersNewTile msg, TState state);
			void Invoke (IConnection conn, Response.MSG_NextPlayerTurn msg, TState state);
			void Invoke (IConnection conn, Response.MSG_NextPlayerTurnNew msg, TState state);
			void Invoke (IConnection conn, Response.MSG_PlayerFlowerUpdate msg, TState state);
			void Invoke (IConnection conn, Response.MSG_FlowerUpdateWithTiles msg, TState state);
			void Invoke (IConnection conn, Response.MSG_PlayerDiscardTile msg, TState state);
			void Invoke (IConnection conn, Response.MSG_PlayerMakeFrozenSuit msg, TState state);
			void Invoke (IConnection conn, Response.MSG_RemoveLastDiscardTile msg, TState state);
			void Invoke (IConnection conn, Response.MSG_ShowTiles msg, TState state);
			void Invoke (IConnection conn, Response.MSG_RequestDoubleModeToPlayer msg, TState state);
			void Invoke (IConnection conn, Response.MSG_ResponseDoubleModeToPlayer msg, TState state);
			void Invoke (IConnection conn, Response.MSG_PlayerThrowTile msg, TState state);
			void Invoke (IConnection conn, Response.MSG_PlayerWinGameTotalScore msg, TState state);
			void Invoke (IConnection conn, Response.MSG_GameDie msg, TState state);
			void Invoke (IConnection conn, Response.MSG_ShowRobotTiles msg, TState state);
			void Invoke (IConnection conn, Response.MSG_AddRobotNewTile msg, TState state);
		}
		/// <summary>
		/// Routes a package to the Call of the class whose MID equals its message ID and returns
		/// true. Any other ID returns false without touching the handler. True means the ID was
		/// recognized, and the handler has already run by the time the method returns, because Call
		/// invokes it directly.
		/// </summary>
		public static bool DispatchPackage (IConnection conn, IPackage pkg, Response.IHandler handler)
		{
			// Read once and reused by every comparison below.
			uint messageID = pkg.MessageID;
			// The IDs are split by comparisons into ranges: a switch for the twelve smallest and
			// nested ifs for the rest. An ID is therefore settled after a few comparisons rather
			// than by checking all twenty-five in turn.
			if (messageID <= 1940827204u) {
				// Holds exactly the IDs up to and including 1940827204. An unmatched ID in this
				// range leaves the switch, fails the 4119285382 test below and returns false.
				switch (messageID) {
				case 115492776u:
					Response.MSG_TableTilesUpdate.Call (conn, pkg, handler);
					return true;
				case 216151823u:
					Response.MSG_ShowRobotTiles.Call (conn, pkg, handler);
					return true;
				case 283093663u:
					Response.MSG_PlayerWinGameTotalScore.Call (conn, pkg, handler);
					return true;
				case 438040705u:
					Response.MSG_PlayerFlowerUpdate.Call (conn, pkg, handler);
					return true;
				case 527805158u:
					Response.MSG_NewFrozenChoices.Call (conn, pkg, handler);
					return true;
				case 826937357u:
					Response.MSG_OthersNewTile.Call (conn, pkg, handler);
					return true;
				case 901009501u:
					Response.MSG_UpdateTileInfo.Call (conn, pkg, handler);
					return true;
				case 939993699u:
					Response.MSG_ShowTiles.Call (conn, pkg, handler);
					return true;
				case 1025859725u:
					Response.MSG_NextPlayerTurn.Call (conn, pkg, handler);
					return true;
				case 1386098886u:
					Response.MSG_PlayerDiscardTile.Call (conn, pkg, handler);
					return true;
				case 1822593761u:
					Response.MSG_ListenTile.Call (conn, pkg, handler);
					return true;
				case 1940827204u:
					Response.MSG_RequestDoubleModeToPlayer.Call (conn, pkg, handler);
					return true;
				}
			} else {
				// Above the switch range, 2637396167 divides the remaining IDs, and each side is
				// split again, at 2323230999 and at 3156168211, into groups of three equality
				// checks.
				if (messageID <= 2637396167u) {
					if (messageID <= 2323230999u) {
						if (messageID == 2147547582u) {
							Response.MSG_RoundOver.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 2258895269u) {
							Response.MSG_ResponseDoubleModeToPlayer.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 2323230999u) {
							Response.MSG_OnGreeting.Call (conn, pkg, handler);
							return true;
						}
					} else {
						if (messageID == 2483233781u) {
							Response.MSG_RemoveLastDiscardTile.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 2495231403u) {
							Response.MSG_NextPlayerTurnNew.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 2637396167u) {
							Response.MSG_NewTile.Call (conn, pkg, handler);
							return true;
						}
					}
				} else {
					// Trace: 2988473158 is above 1940827204 and 2637396167 and at most 3156168211,
					// so it lands in this group and matches the second check, calling
					// MSG_PlayerMakeFrozenSuit.Call.
					if (messageID <= 3156168211u) {
						if (messageID == 2703482382u) {
							Response.MSG_RoundStart.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 2988473158u) {
							Response.MSG_PlayerMakeFrozenSuit.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 3156168211u) {
							Response.MSG_GameDie.Call (conn, pkg, handler);
							return true;
						}
					} else {
						if (messageID == 3286407093u) {
							Response.MSG_PlayerThrowTile.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 3624854941u) {
							Response.MSG_FlowerUpdateWithTiles.Call (conn, pkg, handler);
							return true;
						}
						if (messageID == 3786425834u) {
							Response.MSG_UpdateTableStates.Call (conn, pkg, handler);
							return true;
						}
					}
				}
			}
			// 4119285382 exceeds every threshold above, so it falls out of the last group of
			// checks and is tested here. An unmatched ID, for example 3000000000, also ends up
			// here, fails this test and returns false.
			if (messageID == 4119285382u) {
				Response.MSG_AddRobotNewTile.Call (conn, pkg, handler);
				return true;
			}
			// Unknown IDs return false, and the handler is never called for them.
			return false;
		}
		/// <summary>
		/// Same routing as DispatchPackage, with state passed through to the handler. Its
		/// thresholds and IDs must stay identical to the non-generic version, or the two entry
		/// points will route the same package differently.
		/// </summary>
		public static bool DispatchPackage<TState> (IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
		{
			uint messageID = pkg.MessageID;
			// Same split as the non-generic version: the twelve smallest IDs in a switch, the rest
			// in nested ranges.
			if (messageID <= 1940827204u) {
				switch (messageID) {
				case 115492776u:
					Response.MSG_TableTilesUpdate.Call<TState> (conn, pkg, handler, state);
					return true;
				case 216151823u:
					Response.MSG_ShowRobotTiles.Call<TState> (conn, pkg, handler, state);
					return true;
				case 283093663u:
					Response.MSG_PlayerWinGameTotalScore.Call<TState> (conn, pkg, handler, state);
					return true;
				case 438040705u:
					Response.MSG_PlayerFlowerUpdate.Call<TState> (conn, pkg, handler, state);
					return true;
				case 527805158u:
					Response.MSG_NewFrozenChoices.Call<TState> (conn, pkg, handler, state);
					return true;
				case 826937357u:
					Response.MSG_OthersNewTile.Call<TState> (conn, pkg, handler, state);
					return true;
				case 901009501u:
					Response.MSG_UpdateTileInfo.Call<TState> (conn, pkg, handler, state);
					return true;
				case 939993699u:
					Response.MSG_ShowTiles.Call<TState> (conn, pkg, handler, state);
					return true;
				case 1025859725u:
					Response.MSG_NextPlayerTurn.Call<TState> (conn, pkg, handler, state);
					return true;
				case 1386098886u:
					Response.MSG_PlayerDiscardTile.Call<TState> (conn, pkg, handler, state);
					return true;
				case 1822593761u:
					Response.MSG_ListenTile.Call<TState> (conn, pkg, handler, state);
					return true;
				case 1940827204u:
					Response.MSG_RequestDoubleModeToPlayer.Call<TState> (conn, pkg, handler, state);
					return true;
				}
			} else {
				if (messageID <= 2637396167u) {
					if (messageID <= 2323230999u) {
						if (messageID == 2147547582u) {
							Response.MSG_RoundOver.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 2258895269u) {
							Response.MSG_ResponseDoubleModeToPlayer.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 2323230999u) {
							Response.MSG_OnGreeting.Call<TState> (conn, pkg, handler, state);
							return true;
						}
					} else {
						if (messageID == 2483233781u) {
							Response.MSG_RemoveLastDiscardTile.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 2495231403u) {
							Response.MSG_NextPlayerTurnNew.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 2637396167u) {
							Response.MSG_NewTile.Call<TState> (conn, pkg, handler, state);
							return true;
						}
					}
				} else {
					if (messageID <= 3156168211u) {
						if (messageID == 2703482382u) {
							Response.MSG_RoundStart.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 2988473158u) {
							Response.MSG_PlayerMakeFrozenSuit.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 3156168211u) {
							Response.MSG_GameDie.Call<TState> (conn, pkg, handler, state);
							return true;
						}
					} else {
						if (messageID == 3286407093u) {
							Response.MSG_PlayerThrowTile.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 3624854941u) {
							Response.MSG_FlowerUpdateWithTiles.Call<TState> (conn, pkg, handler, state);
							return true;
						}
						if (messageID == 3786425834u) {
							Response.MSG_UpdateTableStates.Call<TState> (conn, pkg, handler, state);
							return true;
						}
					}
				}
			}
			// Handled after the tree for the same reason as in DispatchPackage: this ID is larger
			// than every threshold.
			if (messageID == 4119285382u) {
				Response.MSG_AddRobotNewTile.Call<TState> (conn, pkg, handler, state);
				return true;
			}
			return false;
		}
		/// <summary>
		/// Maps a package's ID to the interned name of its message class, using the same comparison
		/// tree as DispatchPackage. No message is unpacked and no handler is called, so it can name
		/// a package without reading its body. An unknown ID yields string.Empty, never null.
		/// </summary>
		public static string ExtractMsgName (IPackage pkg)
		{
			uint messageID = pkg.MessageID;
			if (messageID <= 1940827204u) {
				switch (messageID) {
				case 115492776u:
					return Response.MSG_TableTilesUpdate.MsgName;
				case 216151823u:
					return Response.MSG_ShowRobotTiles.MsgName;
				case 283093663u:
					return Response.MSG_PlayerWinGameTotalScore.MsgName;
				case 438040705u:
					return Response.MSG_PlayerFlowerUpdate.MsgName;
				case 527805158u:
					return Response.MSG_NewFrozenChoices.MsgName;
				case 826937357u:
					return Response.MSG_OthersNewTile.MsgName;
				case 901009501u:
					return Response.MSG_UpdateTileInfo.MsgName;
				case 939993699u:
					return Response.MSG_ShowTiles.MsgName;
				case 1025859725u:
					return Response.MSG_NextPlayerTurn.MsgName;
				case 1386098886u:
					return Response.MSG_PlayerDiscardTile.MsgName;
				case 1822593761u:
					return Response.MSG_ListenTile.MsgName;
				case 1940827204u:
					return Response.MSG_RequestDoubleModeToPlayer.MsgName;
				}
			} else {
				// Ranges and group members match those in both dispatchers, so a name is returned
				// for exactly the IDs they route.
				if (messageID <= 2637396167u) {
					if (messageID <= 2323230999u) {
						if (messageID == 2147547582u) {
							return Response.MSG_RoundOver.MsgName;
						}
						if (messageID == 2258895269u) {
							return Response.MSG_ResponseDoubleModeToPlayer.MsgName;
						}
						if (messageID == 2323230999u) {
							return Response.MSG_OnGreeting.MsgName;
						}
					} else {
						if (messageID == 2483233781u) {
							return Response.MSG_RemoveLastDiscardTile.MsgName;
						}
						if (messageID == 2495231403u) {
							return Response.MSG_NextPlayerTurnNew.MsgName;
						}
						if (messageID == 2637396167u) {
							return Response.MSG_NewTile.MsgName;
						}
					}
				} else {
					if (messageID <= 3156168211u) {
						if (messageID == 2703482382u) {
							return Response.MSG_RoundStart.MsgName;
						}
						if (messageID == 2988473158u) {
							return Response.MSG_PlayerMakeFrozenSuit.MsgName;
						}
						if (messageID == 3156168211u) {
							return Response.MSG_GameDie.MsgName;
						}
					} else {
						if (messageID == 3286407093u) {
							return Response.MSG_PlayerThrowTile.MsgName;
						}
						if (messageID == 3624854941u) {
							return Response.MSG_FlowerUpdateWithTiles.MsgName;
						}
						if (messageID == 3786425834u) {
							return Response.MSG_UpdateTableStates.MsgName;
						}
					}
				}
			}
			// Reached for every ID the tree does not match, as in DispatchPackage.
			if (messageID == 4119285382u) {
				return Response.MSG_AddRobotNewTile.MsgName;
			}
			// Returned for any ID outside the twenty-five, including IDs that fall inside a range
			// but match none of its checks.
			return string.Empty;
		}
		/// <summary>
		/// A flat switch over the same twenty-five IDs that DispatchPackage recognizes. For any ID
		/// it returns true exactly when DispatchPackage would return true for a package with that
		/// ID. It takes a raw uint instead of a package, so no IPackage is needed to test an ID.
		/// </summary>
		public static bool IsKnownMsg (uint msg)
		{
			switch (msg) {
			case 115492776u:
			case 216151823u:
			case 283093663u:
			case 438040705u:
			case 527805158u:
			case 826937357u:
			case 901009501u:
			case 939993699u:
			case 1025859725u:
			case 1386098886u:
			case 1822593761u:
			case 1940827204u:
			case 2147547582u:
			case 2258895269u:
			case 2323230999u:
			case 2483233781u:
			case 2495231403u:
			case 2637396167u:
			case 2703482382u:
			case 2988473158u:
			case 3156168211u:
			case 3286407093u:
			case 3624854941u:
			case 3786425834u:
			case 4119285382u:
				return true;
			default:
				return false;
			}
		}
	}
}
