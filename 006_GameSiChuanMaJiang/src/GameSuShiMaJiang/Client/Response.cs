/*
 * Decodes game messages from incoming packages and routes each one to a typed handler method. A
 * package's MessageID picks one of twelve nested message classes. That class's static Call creates
 * a fresh instance, fills it with Unpack from the package body, and hands it to the matching
 * Invoke overload of IHandler or IHandler<TState>. Each class also has Pack, which writes its
 * fields in exactly the order its Unpack reads them, with integer, string and nested-block
 * encodings chosen from the PackageType. Each numeric ID is repeated in the dispatch switches, in
 * IsKnownMsg, and in each class's MID constant and ID property, so renumbering or adding a message
 * means editing all of them together.
 */
namespace GameSuShiMaJiang.Client
{
    using System;
    using Mirage.Client.Net.Connections;
    using Mirage.Common.Interfaces;
    using Mirage.Common.Packages;
    using Mirage.Common.Streams;

    /// <summary>
    /// Has no instance state. It only groups the static routing methods, the twelve message classes
    /// and the two handler interfaces, which the classes name as Response.IHandler and
    /// Response.IHandler&lt;TState&gt;.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Returns true when the ID belongs to one of the twelve messages here and false otherwise,
        /// so a caller can hand unrecognized packages to other code. Unpack returns false only on
        /// an ID mismatch, and each case value equals its class's MID, so a matched case reaches
        /// the handler. Example: MessageID 156329808 runs MSG_UpdatePlayerHP.Call, which reads
        /// chair then hp and calls the UpdatePlayerHP overload of Invoke; then true is returned. An
        /// unlisted ID returns false and the handler is never called.
        /// </summary>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
        {
            switch (pkg.MessageID)
            {
                // Each case constant must equal the MID of the class it calls. If they differed,
                // Call would reach Unpack, Unpack would reject the package, the handler would be
                // skipped, and DispatchPackage would still return true.
                case 625843445:
                    Response.MSG_OnGreeting.Call(conn, pkg, handler);
                    return true;

                case 236450796:
                    Response.MSG_RoundStart.Call(conn, pkg, handler);
                    return true;

                case 3577838512u:
                    Response.MSG_RiverTilesUpdate.Call(conn, pkg, handler);
                    return true;

                case 3191232279u:
                    Response.MSG_RoundOver.Call(conn, pkg, handler);
                    return true;

                case 861746862:
                    Response.MSG_UpdateHandTiles.Call(conn, pkg, handler);
                    return true;

                case 3581623666u:
                    Response.MSG_PlayerPickTile.Call(conn, pkg, handler);
                    return true;

                case 1559032592:
                    Response.MSG_PickTileResult.Call(conn, pkg, handler);
                    return true;

                case 156329808:
                    Response.MSG_UpdatePlayerHP.Call(conn, pkg, handler);
                    return true;

                case 2440245648u:
                    Response.MSG_PlayerFinish.Call(conn, pkg, handler);
                    return true;

                case 2400514857u:
                    Response.MSG_UpdateTableStates.Call(conn, pkg, handler);
                    return true;

                case 3029299457u:
                    Response.MSG_UpdateCurrentTime.Call(conn, pkg, handler);
                    return true;

                case 1052900464:
                    Response.MSG_CurrentInfos.Call(conn, pkg, handler);
                    return true;
            }
            // Reached only for IDs not listed above. No message is created and the handler is left
            // untouched.
            return false;
        }

        /// <summary>
        /// Routes exactly like the non-generic overload. The only difference is that state is never
        /// inspected here: it is passed unchanged through Call to handler.Invoke, so the handler
        /// receives whatever value the caller supplied for this package.
        /// </summary>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
        {
            switch (pkg.MessageID)
            {
                case 625843445:
                    Response.MSG_OnGreeting.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 236450796:
                    Response.MSG_RoundStart.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 3577838512u:
                    Response.MSG_RiverTilesUpdate.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 3191232279u:
                    Response.MSG_RoundOver.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 861746862:
                    Response.MSG_UpdateHandTiles.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 3581623666u:
                    Response.MSG_PlayerPickTile.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 1559032592:
                    Response.MSG_PickTileResult.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 156329808:
                    Response.MSG_UpdatePlayerHP.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 2440245648u:
                    Response.MSG_PlayerFinish.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 2400514857u:
                    Response.MSG_UpdateTableStates.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 3029299457u:
                    Response.MSG_UpdateCurrentTime.Call<TState>(conn, pkg, handler, state);
                    return true;

                case 1052900464:
                    Response.MSG_CurrentInfos.Call<TState>(conn, pkg, handler, state);
                    return true;
            }
            // As in the non-generic overload, false means only that the ID is unknown here; state
            // is ignored on this path.
            return false;
        }

        /// <summary>
        /// Maps a package's ID to the interned class name and reads nothing but MessageID; the body
        /// is never unpacked. The case list must stay in step with DispatchPackage, or a
        /// dispatchable message would report an empty name.
        /// </summary>
        public static string ExtractMsgName(IPackage pkg)
        {
            switch (pkg.MessageID)
            {
                case 625843445:
                    return Response.MSG_OnGreeting.MsgName;

                case 236450796:
                    return Response.MSG_RoundStart.MsgName;

                case 3577838512u:
                    return Response.MSG_RiverTilesUpdate.MsgName;

                case 3191232279u:
                    return Response.MSG_RoundOver.MsgName;

                case 861746862:
                    return Response.MSG_UpdateHandTiles.MsgName;

                case 3581623666u:
                    return Response.MSG_PlayerPickTile.MsgName;

                case 1559032592:
                    return Response.MSG_PickTileResult.MsgName;

                case 156329808:
                    return Response.MSG_UpdatePlayerHP.MsgName;

                case 2440245648u:
                    return Response.MSG_PlayerFinish.MsgName;

                case 2400514857u:
                    return Response.MSG_UpdateTableStates.MsgName;

                case 3029299457u:
                    return Response.MSG_UpdateCurrentTime.MsgName;

                case 1052900464:
                    return Response.MSG_CurrentInfos.MsgName;
            }
            // An empty string signals an ID that none of these classes handles. Callers can test
            // for it with string.IsNullOrEmpty or compare against string.Empty.
            return string.Empty;
        }

        /// <summary>
        /// Takes the raw uint ID rather than a package, so it can be called before a package object
        /// exists. It lists the same twelve IDs as DispatchPackage in a different order. Order has
        /// no effect in a switch, but the set must match, or an ID would be reported as known and
        /// then not dispatched, or dispatched while reported as unknown.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
            switch (msg)
            {
                case 625843445:
                    return true;

                case 236450796:
                    return true;

                case 3191232279u:
                    return true;

                case 861746862:
                    return true;

                case 3581623666u:
                    return true;

                case 1559032592:
                    return true;

                case 156329808:
                    return true;

                case 2440245648u:
                    return true;

                case 2400514857u:
                    return true;

                case 3029299457u:
                    return true;

                case 1052900464:
                    return true;

                case 3577838512u:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Carries one GameInfo. It is one of the two message classes, with MSG_UpdateTableStates,
        /// whose nested blocks are length-prefixed outside the Default package type; all other
        /// nested values here are written without a prefix.
        /// </summary>
        public class MSG_OnGreeting : IMessage
        {
            /// <summary>
            /// Initialized so that an empty body leaves a usable default GameInfo instead of null,
            /// since Unpack assigns it only when bytes remain.
            /// </summary>
            public GameInfo gameInfo = new GameInfo();
            /// <summary>
            /// Must equal the value returned by ID and the case values in the switches above;
            /// Unpack compares against this constant.
            /// </summary>
            public const uint MID = 625843445;

            /// <summary>
            /// Allocates a new message for every package, so the handler gets an instance that no
            /// later dispatch reuses and may keep it after the call returns.
            /// </summary>
            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_OnGreeting msg = new Response.MSG_OnGreeting();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            /// <summary>
            /// Same as the non-generic Call, except that state is forwarded unchanged to the
            /// handler's three-argument overload.
            /// </summary>
            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_OnGreeting msg = new Response.MSG_OnGreeting();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// The second argument asks for a length prefix in every format except Tiny. The third
            /// picks the short encoding of that prefix for WebSocket. Unpack reads the block
            /// back under exactly these rules, so the two must change together.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // With Default, the GameInfo bytes go into the buffer bare, and the reader must
                // parse the GameInfo straight from the body. With any other type, a count precedes
                // the bytes so that the reader can bound the block.
                stream.WriteStream(GAMEINFO_PACKER.Pack(pkgType, this.gameInfo), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            /// <summary>
            /// Returns false only when the package carries a different ID. Otherwise it returns
            /// true even for an empty body, and gameInfo keeps its fresh default.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                // In this code OutputStream is the reading side: it wraps pkg.Body and provides
                // EOB and the Read methods. InputStream is the writing side used in Pack.
                OutputStream stream = new OutputStream(pkg.Body);
                if (!stream.EOB)
                {
                    // Without a prefix, the GameInfo packer reads directly from the shared stream.
                    // Nothing limits how far it reads, so its reading rules must match its writing
                    // rules byte for byte.
                    if (pkg.Type == PackageType.Default)
                    {
                        this.gameInfo = GAMEINFO_PACKER.Unpack(pkg.Type, stream);
                    }
                    else
                    {
                        // The count is read with the same WebSocket flag that Pack used to write
                        // it. ReadStream(count) then hands the packer only those bytes. Example: a
                        // count of 20 gives GAMEINFO_PACKER exactly the next 20 bytes of the body.
                        int count = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                        this.gameInfo = GAMEINFO_PACKER.Unpack(pkg.Type, stream.ReadStream(count));
                    }
                }
                return true;
            }

            /// <summary>
            /// Returns a literal rather than MID, so this value and the MID constant must be
            /// changed together.
            /// </summary>
            public uint ID
            {
                get
                {
                    return 625843445;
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
            /// string.Intern returns the pool's single instance for this text, so every call yields
            /// the same reference. Name forwards here, so the instance and static views agree.
            /// </summary>
            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_OnGreeting");
                }
            }
        }

        /// <summary>
        /// Carries three TileLists, written and read in the order showTiles, waitTiles, randomList.
        /// </summary>
        public class MSG_RoundStart : IMessage
        {
            /// <summary>
            /// All three lists start empty, so any list that the body does not reach stays an empty
            /// TileList rather than null.
            /// </summary>
            public TileList showTiles = new TileList();
            public TileList waitTiles = new TileList();
            public TileList randomList = new TileList();
            public const uint MID = 236450796;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_RoundStart msg = new Response.MSG_RoundStart();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_RoundStart msg = new Response.MSG_RoundStart();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // Both flags are false, so TileLists never get a length prefix in any package
                // type. Each list's bytes directly follow the previous list's, and the list packer
                // must consume exactly its own bytes for the next list to start in the right
                // place.
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.showTiles), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.waitTiles), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.randomList), false, false);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // Each EOB check guards one field. Example: if the body ends right after
                // showTiles, waitTiles and randomList stay empty. A zero-length body yields three
                // empty lists, and the method still returns true.
                if (!stream.EOB)
                {
                    // Reads from the shared stream with no sub-stream, matching the unprefixed
                    // write in Pack.
                    this.showTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.waitTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.randomList = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 236450796;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_RoundStart");
                }
            }
        }

        /// <summary>
        /// Carries two TileLists followed by one integer, randomIndex, in the order Pack writes
        /// them.
        /// </summary>
        public class MSG_RiverTilesUpdate : IMessage
        {
            public TileList showTiles = new TileList();
            public TileList waitTiles = new TileList();
            /// <summary>
            /// Stays 0 when the body ends before it. A handler cannot tell that case apart from an
            /// explicit 0 sent by the writer.
            /// </summary>
            public int randomIndex;
            public const uint MID = 3577838512u;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_RiverTilesUpdate msg = new Response.MSG_RiverTilesUpdate();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_RiverTilesUpdate msg = new Response.MSG_RiverTilesUpdate();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // Lists come first and the integer last. Moving the WriteInt32 ahead of them would
                // require the same move in Unpack.
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.showTiles), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.waitTiles), false, false);
                // The integer encoding depends on the package type: the short form is used for
                // WebSocket. The reader must use the same flag.
                stream.WriteInt32(this.randomIndex, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // Reading follows the writing order: two unprefixed lists from the shared stream,
                // then the integer.
                if (!stream.EOB)
                {
                    this.showTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.waitTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    // Uses the same WebSocket flag as the WriteInt32 in Pack. A mismatched flag
                    // would read the integer with the wrong encoding.
                    this.randomIndex = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 3577838512u;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_RiverTilesUpdate");
                }
            }
        }

        /// <summary>
        /// The fields are declared as results then Desc, but the wire order is Desc then results.
        /// Unpack follows the wire order, not the declaration order.
        /// </summary>
        public class MSG_RoundOver : IMessage
        {
            public PlayerResultList results = new PlayerResultList();
            /// <summary>
            /// Stays 0 when the body is empty, because it is the first value read.
            /// </summary>
            public int Desc;
            public const uint MID = 3191232279u;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_RoundOver msg = new Response.MSG_RoundOver();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_RoundOver msg = new Response.MSG_RoundOver();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // Desc is written first, with the WebSocket flag deciding its integer encoding.
                stream.WriteInt32(this.Desc, pkgType == PackageType.WebSocket);
                // The PlayerResultList goes after the integer with no length prefix, so its packer
                // reads it straight from the shared stream on the other side.
                stream.WriteStream(PLAYERRESULTLIST_PACKER.Pack(pkgType, this.results), false, false);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                if (!stream.EOB)
                {
                    // Reads Desc first to match Pack. Reading results first would interpret the
                    // integer's bytes as list data.
                    this.Desc = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    // results keeps its empty default when the body holds only Desc.
                    this.results = PLAYERRESULTLIST_PACKER.Unpack(pkg.Type, stream);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 3191232279u;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_RoundOver");
                }
            }
        }

        /// <summary>
        /// Carries a chair number and that chair's TileList. The chair is written first, then the
        /// unprefixed list.
        /// </summary>
        public class MSG_UpdateHandTiles : IMessage
        {
            public TileList tiles = new TileList();
            public int chair;
            public const uint MID = 861746862;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_UpdateHandTiles msg = new Response.MSG_UpdateHandTiles();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_UpdateHandTiles msg = new Response.MSG_UpdateHandTiles();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // The integer comes before the list, which is the reverse of the field declaration
                // order.
                stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // An empty body leaves chair at 0 and tiles empty, and the handler is still
                // called.
                if (!stream.EOB)
                {
                    this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    // When only chair is present, tiles stays an empty list, which looks the same
                    // to a handler as a hand that was sent empty.
                    this.tiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 861746862;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_UpdateHandTiles");
                }
            }
        }

        /// <summary>
        /// Carries two integers, chair then tileID, both encoded under the WebSocket flag.
        /// </summary>
        public class MSG_PlayerPickTile : IMessage
        {
            public int chair;
            public int tileID;
            public const uint MID = 3581623666u;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_PlayerPickTile msg = new Response.MSG_PlayerPickTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_PlayerPickTile msg = new Response.MSG_PlayerPickTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // Both integers use the same flag, so their encodings always match each other
                // within one package.
                stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
                stream.WriteInt32(this.tileID, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // Reads in the same order as Pack. A body holding only one integer fills chair and
                // leaves tileID at 0.
                if (!stream.EOB)
                {
                    this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    this.tileID = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 3581623666u;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_PlayerPickTile");
                }
            }
        }

        /// <summary>
        /// Has the most mixed layout here: a bool, a string, an integer, then two unprefixed
        /// TileLists, in that wire order, which differs from the declaration order.
        /// </summary>
        public class MSG_PickTileResult : IMessage
        {
            public TileList showTiles = new TileList();
            public TileList waitTiles = new TileList();
            /// <summary>
            /// Stays false when the body is empty, since it is the first value read.
            /// </summary>
            public bool successed;
            /// <summary>
            /// Starts as string.Empty, so reason is never null even when the body ends before it.
            /// </summary>
            public string reason = string.Empty;
            public int tileID;
            public const uint MID = 1559032592;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_PickTileResult msg = new Response.MSG_PickTileResult();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_PickTileResult msg = new Response.MSG_PickTileResult();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // WriteBool takes no WebSocket flag, so the bool is encoded the same way for every
                // package type.
                stream.WriteBool(this.successed);
                // The string encoding follows the same WebSocket flag as the integers.
                stream.WriteString(this.reason, pkgType == PackageType.WebSocket);
                // tileID comes after the string. Because the string is read with the same flag,
                // the integer starts where the reader expects it.
                stream.WriteInt32(this.tileID, pkgType == PackageType.WebSocket);
                // The two lists are written last and unprefixed, so Unpack reads them only after
                // the bool, string and integer have been consumed.
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.showTiles), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.waitTiles), false, false);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                if (!stream.EOB)
                {
                    // Read without a flag, mirroring WriteBool in Pack.
                    this.successed = stream.ReadBool();
                }
                if (!stream.EOB)
                {
                    // Uses the same WebSocket flag as WriteString in Pack. A mismatch would change
                    // how many bytes the string consumes and shift every later field.
                    this.reason = stream.ReadString(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    this.tileID = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    // The lists are read in the same showTiles, waitTiles order in which Pack
                    // writes them.
                    this.showTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.waitTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 1559032592;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_PickTileResult");
                }
            }
        }

        /// <summary>
        /// Carries two integers, chair then hp, each encoded under the WebSocket flag.
        /// </summary>
        public class MSG_UpdatePlayerHP : IMessage
        {
            public int chair;
            public int hp;
            public const uint MID = 156329808;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_UpdatePlayerHP msg = new Response.MSG_UpdatePlayerHP();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_UpdatePlayerHP msg = new Response.MSG_UpdatePlayerHP();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // Same two-integer layout as MSG_PlayerPickTile and MSG_PlayerFinish. Only the
                // message ID tells these apart on the wire.
                stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
                stream.WriteInt32(this.hp, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // With an empty body both chair and hp stay 0, and the handler is still invoked.
                if (!stream.EOB)
                {
                    this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    this.hp = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 156329808;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_UpdatePlayerHP");
                }
            }
        }

        /// <summary>
        /// Carries chair then score as two integers. The layout is identical to MSG_UpdatePlayerHP,
        /// so the ID alone selects this class.
        /// </summary>
        public class MSG_PlayerFinish : IMessage
        {
            public int chair;
            public int score;
            public const uint MID = 2440245648u;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_PlayerFinish msg = new Response.MSG_PlayerFinish();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_PlayerFinish msg = new Response.MSG_PlayerFinish();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // Writes chair before score; Unpack must read them in this order.
                stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
                stream.WriteInt32(this.score, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // A body holding only chair leaves score at 0.
                if (!stream.EOB)
                {
                    this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                if (!stream.EOB)
                {
                    this.score = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 2440245648u;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_PlayerFinish");
                }
            }
        }

        /// <summary>
        /// Carries two nested blocks, table traits then GameInfo, followed by one integer. Both
        /// blocks follow the prefix rules used in MSG_OnGreeting: bare under Default,
        /// length-prefixed otherwise.
        /// </summary>
        public class MSG_UpdateTableStates : IMessage
        {
            /// <summary>
            /// Both nested objects start as fresh defaults, so any block that the body does not
            /// reach stays non-null.
            /// </summary>
            public TableVisualTraits tableTraits = new TableVisualTraits();
            public GameInfo gameInfo = new GameInfo();
            public int currentChoiceTime;
            public const uint MID = 2400514857u;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_UpdateTableStates msg = new Response.MSG_UpdateTableStates();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_UpdateTableStates msg = new Response.MSG_UpdateTableStates();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // The prefix rules match the reader: none for Tiny, and the short form for
                // WebSocket.
                stream.WriteStream(TABLEVISUALTRAITS_PACKER.Pack(pkgType, this.tableTraits), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                // The GameInfo is framed exactly as in MSG_OnGreeting.Pack, so both messages read
                // a GameInfo block the same way.
                stream.WriteStream(GAMEINFO_PACKER.Pack(pkgType, this.gameInfo), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                // The integer is written after both blocks. Under Default the reader reaches it
                // only if both packers consume exactly their own bytes.
                stream.WriteInt32(this.currentChoiceTime, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // Each nested block gets its own EOB check, Default branch and prefixed branch.
                if (!stream.EOB)
                {
                    if (pkg.Type == PackageType.Default)
                    {
                        // Under Default the traits packer reads straight from the shared stream,
                        // and the GameInfo read that follows starts wherever this packer stops.
                        this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, stream);
                    }
                    else
                    {
                        // The count is read under the same WebSocket flag used to write it, and
                        // the traits packer sees only those count bytes.
                        int count = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                        this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, stream.ReadStream(count));
                    }
                }
                if (!stream.EOB)
                {
                    if (pkg.Type == PackageType.Default)
                    {
                        this.gameInfo = GAMEINFO_PACKER.Unpack(pkg.Type, stream);
                    }
                    else
                    {
                        // The GameInfo block has its own count, read after the traits block is
                        // done, and bounds the GameInfo packer the same way.
                        int num2 = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                        this.gameInfo = GAMEINFO_PACKER.Unpack(pkg.Type, stream.ReadStream(num2));
                    }
                }
                if (!stream.EOB)
                {
                    // The integer is read last. If the body ends after the blocks, it stays 0.
                    this.currentChoiceTime = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 2400514857u;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_UpdateTableStates");
                }
            }
        }

        /// <summary>
        /// Carries a single integer, currentChoiceTime, encoded under the WebSocket flag.
        /// </summary>
        public class MSG_UpdateCurrentTime : IMessage
        {
            public int currentChoiceTime;
            public const uint MID = 3029299457u;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_UpdateCurrentTime msg = new Response.MSG_UpdateCurrentTime();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_UpdateCurrentTime msg = new Response.MSG_UpdateCurrentTime();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // The whole body is this one integer.
                stream.WriteInt32(this.currentChoiceTime, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // An empty body leaves currentChoiceTime at 0, and the handler is still called.
                if (!stream.EOB)
                {
                    this.currentChoiceTime = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 3029299457u;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_UpdateCurrentTime");
                }
            }
        }

        /// <summary>
        /// Carries four unprefixed TileLists followed by randomIndex, the longest layout among
        /// these classes.
        /// </summary>
        public class MSG_CurrentInfos : IMessage
        {
            public TileList showTiles = new TileList();
            public TileList waitTiles = new TileList();
            public TileList playerTiles0 = new TileList();
            public TileList playerTiles1 = new TileList();
            /// <summary>
            /// Stays 0 when the body ends before it, like every other field read after the lists.
            /// </summary>
            public int randomIndex;
            public const uint MID = 1052900464;

            public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
            {
                Response.MSG_CurrentInfos msg = new Response.MSG_CurrentInfos();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
            {
                Response.MSG_CurrentInfos msg = new Response.MSG_CurrentInfos();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte[] Pack(PackageType pkgType)
            {
                InputStream stream = new InputStream();
                // The four lists are written back to back with no prefixes, in the order
                // showTiles, waitTiles, playerTiles0, playerTiles1, which is also the order Unpack
                // reads them.
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.showTiles), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.waitTiles), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.playerTiles0), false, false);
                stream.WriteStream(TILELIST_PACKER.Pack(pkgType, this.playerTiles1), false, false);
                // randomIndex is last. The reader reaches it only after each of the four list
                // packers has consumed exactly its own bytes.
                stream.WriteInt32(this.randomIndex, pkgType == PackageType.WebSocket);
                return stream.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != MID)
                {
                    return false;
                }
                OutputStream stream = new OutputStream(pkg.Body);
                // Each field is read only while bytes remain. Example: a body holding just two
                // lists fills showTiles and waitTiles, leaves both player lists empty and
                // randomIndex at 0, and returns true.
                if (!stream.EOB)
                {
                    this.showTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.waitTiles = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.playerTiles0 = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    this.playerTiles1 = TILELIST_PACKER.Unpack(pkg.Type, stream);
                }
                if (!stream.EOB)
                {
                    // Read with the same WebSocket flag as the WriteInt32 in Pack.
                    this.randomIndex = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
                }
                return true;
            }

            public uint ID
            {
                get
                {
                    return 1052900464;
                }
            }

            public string Name
            {
                get
                {
                    return MsgName;
                }
            }

            public static string MsgName
            {
                get
                {
                    return string.Intern("MSG_CurrentInfos");
                }
            }
        }

        /// <summary>
        /// Declares one Invoke overload per message class. Each Call picks its overload from the
        /// message's static type at compile time, so an implementer must supply all twelve. A new
        /// message class needs a new overload here and in IHandler&lt;TState&gt;.
        /// </summary>
        public interface IHandler
        {
            void Invoke(IConnection conn, Response.MSG_OnGreeting msg);
            void Invoke(IConnection conn, Response.MSG_RoundStart msg);
            void Invoke(IConnection conn, Response.MSG_RiverTilesUpdate msg);
            void Invoke(IConnection conn, Response.MSG_RoundOver msg);
            void Invoke(IConnection conn, Response.MSG_UpdateHandTiles msg);
            void Invoke(IConnection conn, Response.MSG_PlayerPickTile msg);
            void Invoke(IConnection conn, Response.MSG_PickTileResult msg);
            void Invoke(IConnection conn, Response.MSG_UpdatePlayerHP msg);
            void Invoke(IConnection conn, Response.MSG_PlayerFinish msg);
            void Invoke(IConnection conn, Response.MSG_UpdateTableStates msg);
            void Invoke(IConnection conn, Response.MSG_UpdateCurrentTime msg);
            void Invoke(IConnection conn, Response.MSG_CurrentInfos msg);
        }

        /// <summary>
        /// Mirrors IHandler with an extra state argument. The generic DispatchPackage and Call pass
        /// state through untouched, so its meaning is defined entirely by the implementer and the
        /// caller.
        /// </summary>
        public interface IHandler<TState>
        {
            void Invoke(IConnection conn, Response.MSG_OnGreeting msg, TState state);
            void Invoke(IConnection conn, Response.MSG_RoundStart msg, TState state);
            void Invoke(IConnection conn, Response.MSG_RiverTilesUpdate msg, TState state);
            void Invoke(IConnection conn, Response.MSG_RoundOver msg, TState state);
            void Invoke(IConnection conn, Response.MSG_UpdateHandTiles msg, TState state);
            void Invoke(IConnection conn, Response.MSG_PlayerPickTile msg, TState state);
            void Invoke(IConnection conn, Response.MSG_PickTileResult msg, TState state);
            void Invoke(IConnection conn, Response.MSG_UpdatePlayerHP msg, TState state);
            void Invoke(IConnection conn, Response.MSG_PlayerFinish msg, TState state);
            void Invoke(IConnection conn, Response.MSG_UpdateTableStates msg, TState state);
            void Invoke(IConnection conn, Response.MSG_UpdateCurrentTime msg, TState state);
            void Invoke(IConnection conn, Response.MSG_CurrentInfos msg, TState state);
        }
    }
}
