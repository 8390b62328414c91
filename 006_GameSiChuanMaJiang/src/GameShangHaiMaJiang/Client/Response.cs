/*
 * Defines the client-side messages of a mahjong table protocol. Each message is a nested class
 * with a fixed message ID, an interned name and the fields it carries. An incoming package goes to
 * DispatchPackage, which switches on its MessageID and calls the matching class's static Call.
 * Call builds a fresh message, fills it with Unpack and passes it to the IHandler overload for
 * that type. Pack and Unpack walk the fields in the same order, choosing the Int32 encoding and
 * the framing of nested values from the package type; Unpack skips each remaining field once its
 * stream reports EOB.
 */
using System;

using Mirage.Common;
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Client.Net.Connections;

namespace GameShangHaiMaJiang.Client
{
    /// <summary>
    /// Holds the fourteen message classes, two lookup helpers, two dispatchers and two handler
    /// interfaces. The same ID set appears in ExtractMsgName, IsKnownMsg, both DispatchPackage
    /// overloads and both handler interfaces, so a new message has to be added to every one of them
    /// to be named, recognised and delivered.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Carries no fields: the message ID alone is the whole message, so its body is neither
        /// written nor read.
        /// </summary>
        public class MSG_OnGreeting : IMessage
        {
            /// <summary>
            /// Used as a case label in the shared switches below, so each class's MID must be
            /// distinct; the C# compiler rejects duplicate case labels in one switch, so a clash
            /// fails the build rather than misrouting.
            /// </summary>
            public const uint MID = 1067712904u;

            /// <summary>
            /// Lets code that holds only an IMessage read the ID without knowing the concrete
            /// class; it always equals the static MID.
            /// </summary>
            public uint ID
            {
                get { return MID; }
            }

            /// <summary>
            /// string.Intern returns the pooled instance, and a literal is already pooled, so every
            /// read gives the same string reference; ExtractMsgName returns this value.
            /// </summary>
            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_OnGreeting" );
                }
            }

            /// <summary>
            /// Forwards to the static MsgName so callers working through IMessage get the same
            /// interned string.
            /// </summary>
            public string Name
            {
                get { return MsgName; }
            }

            /// <summary>
            /// A new instance is built for each package, so a handler may keep the message it
            /// receives. The handler runs only when Unpack returns true; when reached through
            /// DispatchPackage the ID already matches, so Unpack returns true on that path.
            /// </summary>
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_OnGreeting msg = new MSG_OnGreeting();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            /// <summary>
            /// Same flow as the overload above, with state passed unchanged to the stateful
            /// handler.
            /// </summary>
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_OnGreeting msg = new MSG_OnGreeting();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// The package type decides both whether nested values get a length prefix and, through
            /// the flag passed to WriteInt32, how each Int32 is written; WebSocket is the only
            /// type that sets that flag.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                // Returns a new zero-length array for every pkgType, since there are no fields to
                // write.
                return new byte[0];
            }

            /// <summary>
            /// Compares only the ID; whatever the body holds is never read.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// A nested TableVisualTraits followed by six Int32s. It is one of two messages here, with
        /// MSG_PlayerMakeFrozenSuit, whose nested value gets a length prefix for non-Default
        /// packages.
        /// </summary>
        public class MSG_UpdateTableStates : IMessage
        {
            public const uint MID = 3107149066u;

            /// <summary>
            /// Starts as a fresh instance so the field is non-null even when Unpack finds the
            /// stream at EOB and never assigns it.
            /// </summary>
            public TableVisualTraits tableTraits = new TableVisualTraits();
            /// <summary>
            /// On the wire, choiceTimer and discardTimer come right after the traits, in
            /// declaration order, ahead of noWinNum and the current* fields.
            /// </summary>
            public int choiceTimer;
            public int discardTimer;
            //剩余流局次数
            public int noWinNum;

            //当前行动的玩家位置
            public int currentChair;
            //当前重碰/吃的等待时间
            public int currentChoiceTime;
            //当前打牌的等待时间
            public int currentDiscardTime; 

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_UpdateTableStates" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// Writes into a local stream; every WriteInt32 receives true only for WebSocket
            /// packages, so Default and other types share one Int32 encoding.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                // Binary packages write the traits inline with no length prefix; the other package
                // types write a length first, and that length is written in the V2 Unicode form
                // only for WebSocket. This must mirror the branch in Unpack or every later
                // field will be misaligned.
                s.WriteStream( TABLEVISUALTRAITS_PACKER.Pack(pkgType, tableTraits), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                // The six Int32s follow the traits in declaration order; Unpack reads them back in
                // exactly this order, so reordering here alone would shift every value.
                s.WriteInt32(choiceTimer, pkgType == PackageType.WebSocket);
                s.WriteInt32(discardTimer, pkgType == PackageType.WebSocket);
                s.WriteInt32(noWinNum, pkgType == PackageType.WebSocket);
                s.WriteInt32(currentChair, pkgType == PackageType.WebSocket);
                s.WriteInt32(currentChoiceTime, pkgType == PackageType.WebSocket);
                s.WriteInt32(currentDiscardTime, pkgType == PackageType.WebSocket);
                // The stream is local to this call, so the returned bytes hold only this message's
                // fields.
                return s.CloneBuffer();
            }

            /// <summary>
            /// Reading goes through OutputStream and writing through InputStream everywhere in this
            /// class; the names run opposite to the direction of use. Fields not reached keep their
            /// current values, which for the instance built in Call are the field initialisers.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    // If the stream is already at EOB, tableTraits stays the initial instance and
                    // every later guard is skipped too, leaving all six Int32s at 0.
                    if (!s.EOB)
                    {
                        // Mirrors the second WriteStream argument in Pack: only non-Default
                        // packages carry a length before the traits.
                        if (pkg.Type != PackageType.Default)
                        {
                            // The length is read with the same WebSocket flag as every other
                            // Int32, and the traits packer receives s.ReadStream(len) rather than
                            // s, so the stated length decides where choiceTimer starts.
                            int len = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                                tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, s.ReadStream(len));
                        }
                        else
                        {
                                // A Default package has no prefix, so the packer reads straight
                                // from s and must consume exactly the bytes of the traits; any
                                // over- or under-read shifts choiceTimer and everything after it.
                                tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, s);
                        }
                    }
                    // Each Int32 has its own guard. Example: a body holding the traits plus two
                    // Int32s sets choiceTimer and discardTimer and leaves noWinNum, currentChair,
                    // currentChoiceTime and currentDiscardTime at 0.
                    if (!s.EOB)
                    {
                        choiceTimer = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        discardTimer = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        noWinNum = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        currentChair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        currentChoiceTime = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        currentDiscardTime = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    // True whenever the ID matches, however many fields were present, so a short
                    // body is not reported to the caller.
                    return true;
                }
                // A mismatched ID leaves every field untouched.
                return false;
            }

        }

        /// <summary>
        /// Eight Int32s and no nested values, so the layout depends only on the WebSocket flag
        /// passed to each Int32 read and write.
        /// </summary>
        public class MSG_RoundStart : IMessage
        {
            public const uint MID = 352218769u;

            /// <summary>
            /// dice1 and dice2 are the first two Int32s on the wire, followed by masterChair and
            /// round.
            /// </summary>
            public int dice1;
            public int dice2;
            public int masterChair;
            public int round;
            public int choiceTimer;
            public int discardTimer;
            //局可流局的次数
            public int noWinNum;
            //最大托管步数
            public int maxAutoStep;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_RoundStart" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RoundStart msg = new MSG_RoundStart();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RoundStart msg = new MSG_RoundStart();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// Writes the eight fields in declaration order, from dice1 through maxAutoStep, each
            /// with the WebSocket flag.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(dice1, pkgType == PackageType.WebSocket);
                s.WriteInt32(dice2, pkgType == PackageType.WebSocket);
                s.WriteInt32(masterChair, pkgType == PackageType.WebSocket);
                s.WriteInt32(round, pkgType == PackageType.WebSocket);
                s.WriteInt32(choiceTimer, pkgType == PackageType.WebSocket);
                s.WriteInt32(discardTimer, pkgType == PackageType.WebSocket);
                s.WriteInt32(noWinNum, pkgType == PackageType.WebSocket);
                s.WriteInt32(maxAutoStep, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            /// <summary>
            /// Reads in the same order as Pack. Example: a body with three Int32s fills dice1,
            /// dice2 and masterChair, while round, choiceTimer, discardTimer, noWinNum and
            /// maxAutoStep stay 0.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        dice1 = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        dice2 = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        masterChair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        round = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        choiceTimer = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        discardTimer = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        noWinNum = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        maxAutoStep = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    // Returns true even when the body ended early, so a caller cannot tell a sent
                    // 0 from a missing field.
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Two Int32s, start then end, with no nested values.
        /// </summary>
        public class MSG_TableTilesUpdate : IMessage
        {
            public const uint MID = 3988698773u;

            public int start;
            public int end;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_TableTilesUpdate" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_TableTilesUpdate msg = new MSG_TableTilesUpdate();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_TableTilesUpdate msg = new MSG_TableTilesUpdate();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// start is written before end, and Unpack depends on that order.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(start, pkgType == PackageType.WebSocket);
                s.WriteInt32(end, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            /// <summary>
            /// With a single Int32 in the body, only start is set and end stays 0; with none, both
            /// stay 0.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        start = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        end = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Mixes unprefixed nested values, two Int32s and a trailing bool, so the nested packers
        /// alone decide where FlyFlowers begins.
        /// </summary>
        public class MSG_RoundOver : IMessage
        {
            public const uint MID = 2373932803u;

            /// <summary>
            /// Stays Undefined when Unpack finds the stream at EOB before the first field.
            /// </summary>
            public CommonTypes.Common.GameOverDesc Desc = CommonTypes.Common.GameOverDesc.Undefined;
            /// <summary>
            /// Starts as a fresh instance so handlers see a non-null object even when the body is
            /// empty.
            /// </summary>
            public PlayerResults results = new PlayerResults();
            public int FlyFlowers;
            public int FlyTileID;
            /// <summary>
            /// Written last with WriteBool, which takes no package-type flag, so its encoding is
            /// the same for every package type.
            /// </summary>
            public bool isEscape;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_RoundOver" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RoundOver msg = new MSG_RoundOver();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RoundOver msg = new MSG_RoundOver();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// Both nested values are written with false, false: no length prefix for any package
            /// type, unlike the traits in MSG_UpdateTableStates.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                // Desc goes first; Unpack reads it first from the shared stream.
                s.WriteStream( CommonTypes.Common.GAMEOVERDESC_PACKER.Pack(pkgType, Desc), false, false);
                // PlayerResults follows Desc directly, with nothing marking the boundary between
                // them.
                s.WriteStream( PLAYERRESULTS_PACKER.Pack(pkgType, results), false, false);
                s.WriteInt32(FlyFlowers, pkgType == PackageType.WebSocket);
                s.WriteInt32(FlyTileID, pkgType == PackageType.WebSocket);
                // The bool is the last field, so any bytes after it are ignored by Unpack.
                s.WriteBool(isEscape);
                return s.CloneBuffer();
            }

            /// <summary>
            /// Desc and results are read from the shared stream s for every package type, matching
            /// the unprefixed writes, so each packer must stop exactly at the end of its own value.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        // Without a length, an over-read here would leave results, FlyFlowers,
                        // FlyTileID and isEscape at wrong offsets.
                        Desc = CommonTypes.Common.GAMEOVERDESC_PACKER.Unpack(pkg.Type, s);
                    }
                    if (!s.EOB)
                    {
                        // Reads from the position where the Desc packer left s.
                        results = PLAYERRESULTS_PACKER.Unpack(pkg.Type, s);
                    }
                    if (!s.EOB)
                    {
                        // FlyFlowers and FlyTileID use the WebSocket flag like every other Int32
                        // in this file.
                        FlyFlowers = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        FlyTileID = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        // Counterpart of WriteBool; like the writer, it takes no package-type
                        // flag.
                        isEscape = s.ReadBool();
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Carries a single nested FrozenChoiceList, written without a length prefix.
        /// </summary>
        public class MSG_NewFrozenChoices : IMessage
        {
            public const uint MID = 4096351195u;

            /// <summary>
            /// Remains this empty instance when the body is at EOB.
            /// </summary>
            public MaJiangTypes.Common.FrozenChoiceList list = new MaJiangTypes.Common.FrozenChoiceList();

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_NewFrozenChoices" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_NewFrozenChoices msg = new MSG_NewFrozenChoices();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_NewFrozenChoices msg = new MSG_NewFrozenChoices();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                // With no prefix and no other fields, the packer's output forms the whole body.
                s.WriteStream( MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, list), false, false);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        // The list packer reads from s directly for every package type, matching
                        // the false, false framing in Pack.
                        list = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkg.Type, s);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// A TileList followed by an Int32; here flowers is an int, whereas in MSG_NewTile a field
        /// with the same name is a TileList.
        /// </summary>
        public class MSG_UpdateTileInfo : IMessage
        {
            public const uint MID = 2589238254u;

            /// <summary>
            /// Starts as a fresh list so handlers see a non-null value when the body is empty.
            /// </summary>
            public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
            public int flowers;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_UpdateTileInfo" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                // The list goes first with no prefix, so its packer's own format alone marks where
                // flowers begins.
                s.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, tiles), false, false);
                s.WriteInt32(flowers, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        // The TileList packer must stop at the end of the list for flowers to be
                        // read from the right offset.
                        tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, s);
                    }
                    if (!s.EOB)
                    {
                        // Left at 0 when the list took the whole body.
                        flowers = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// An Int32 tile followed by a TileList, the reverse order of MSG_UpdateTileInfo.
        /// </summary>
        public class MSG_NewTile : IMessage
        {
            public const uint MID = 3998851742u;

            public int tile;
            /// <summary>
            /// A list here, unlike the int flowers field of MSG_UpdateTileInfo and
            /// MSG_PlayerFlowerUpdate.
            /// </summary>
            public MaJiangTypes.Common.TileList flowers = new MaJiangTypes.Common.TileList();

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_NewTile" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_NewTile msg = new MSG_NewTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_NewTile msg = new MSG_NewTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                // tile is written before the list, so Unpack reads a fixed-width Int32 first and
                // hands the rest to the list packer.
                s.WriteInt32(tile, pkgType == PackageType.WebSocket);
                s.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, flowers), false, false);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        tile = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        // Read from the shared stream with no length, matching the false, false
                        // write in Pack.
                        flowers = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, s);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Int32 chair, then a bool, then an unprefixed TileList, in that wire order.
        /// </summary>
        public class MSG_NextPlayerTurn : IMessage
        {
            public const uint MID = 2462421822u;

            public int chair;
            public bool getTile;
            /// <summary>
            /// Starts as an empty list, which is what handlers see when the body ends before it.
            /// </summary>
            public MaJiangTypes.Common.TileList bannedTiles = new MaJiangTypes.Common.TileList();

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_NextPlayerTurn" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_NextPlayerTurn msg = new MSG_NextPlayerTurn();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_NextPlayerTurn msg = new MSG_NextPlayerTurn();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(chair, pkgType == PackageType.WebSocket);
                // The bool sits between the Int32 and the list, so Unpack must read it before
                // handing s to the list packer.
                s.WriteBool(getTile);
                s.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, bannedTiles), false, false);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        chair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        // Same position as in Pack; reading the list before the bool would misread
                        // both.
                        getTile = s.ReadBool();
                    }
                    if (!s.EOB)
                    {
                        // The final field, read from the shared stream; any bytes the packer
                        // leaves are ignored.
                        bannedTiles =  MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, s);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Three Int32s in the order chair, flowers, tileNum.
        /// </summary>
        public class MSG_PlayerFlowerUpdate : IMessage
        {
            public const uint MID = 3125385705u;

            public int chair;
            public int flowers;
            public int tileNum;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_PlayerFlowerUpdate" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_PlayerFlowerUpdate msg = new MSG_PlayerFlowerUpdate();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_PlayerFlowerUpdate msg = new MSG_PlayerFlowerUpdate();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// Writes chair, flowers and tileNum in that order, each with the WebSocket flag.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(chair, pkgType == PackageType.WebSocket);
                s.WriteInt32(flowers, pkgType == PackageType.WebSocket);
                s.WriteInt32(tileNum, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            /// <summary>
            /// A body with only two Int32s sets chair and flowers and leaves tileNum at 0.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        chair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        flowers = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        tileNum = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// Two Int32s, chair then tileID.
        /// </summary>
        public class MSG_PlayerDiscardTile : IMessage
        {
            public const uint MID = 270971788u;

            public int chair;
            public int tileID;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_PlayerDiscardTile" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            /// <summary>
            /// chair precedes tileID, and Unpack relies on that order.
            /// </summary>
            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(chair, pkgType == PackageType.WebSocket);
                s.WriteInt32(tileID, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            /// <summary>
            /// With an empty body, both fields stay 0 and true is still returned.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        chair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        tileID = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// An Int32 chair followed by a FrozenChoice that uses the same prefix rule as the traits
        /// in MSG_UpdateTableStates.
        /// </summary>
        public class MSG_PlayerMakeFrozenSuit : IMessage
        {
            public const uint MID = 632384373u;

            public int chair;
            /// <summary>
            /// Starts as a fresh instance so handlers see a non-null value when the body stops
            /// after chair.
            /// </summary>
            public MaJiangTypes.Common.FrozenChoice choice = new MaJiangTypes.Common.FrozenChoice();

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_PlayerMakeFrozenSuit" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_PlayerMakeFrozenSuit msg = new MSG_PlayerMakeFrozenSuit();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_PlayerMakeFrozenSuit msg = new MSG_PlayerMakeFrozenSuit();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(chair, pkgType == PackageType.WebSocket);
                // The second argument adds a length prefix for every non-Default package, and the
                // third matches the flag Unpack uses to read that length.
                s.WriteStream( MaJiangTypes.Common.FROZENCHOICE_PACKER.Pack(pkgType, choice), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        chair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        // Mirrors Pack: only non-Default packages carry a length before the
                        // choice.
                        if (pkg.Type != PackageType.Default)
                        {
                            // The prefix is read with the WebSocket flag, and the choice packer
                            // receives s.ReadStream(len) rather than s.
                            int len = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                                choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, s.ReadStream(len));
                        }
                        else
                        {
                                // A Default package has no prefix, so the packer reads straight
                                // from s and must consume exactly the choice's bytes.
                                choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, s);
                        }
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// A single Int32 chair.
        /// </summary>
        public class MSG_RemoveLastDiscardTile : IMessage
        {
            public const uint MID = 725930995u;

            public int chair;

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_RemoveLastDiscardTile" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RemoveLastDiscardTile msg = new MSG_RemoveLastDiscardTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RemoveLastDiscardTile msg = new MSG_RemoveLastDiscardTile();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                // The whole body is this one Int32, encoded by the WebSocket flag.
                s.WriteInt32(chair, pkgType == PackageType.WebSocket);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        // An empty body leaves chair at 0, which Unpack does not distinguish from
                        // a sent 0.
                        chair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    return true;
                }
                return false;
            }

        }

        /// <summary>
        /// An Int32 chair followed by an unprefixed TileList.
        /// </summary>
        public class MSG_ShowTiles : IMessage
        {
            public const uint MID = 897090782u;

            public int chair;
            public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();

            public uint ID
            {
                get { return MID; }
            }

            public static string MsgName 
            {
                get
                {
                    return string.Intern( "MSG_ShowTiles" );
                }
            }

            public string Name
            {
                get { return MsgName; }
            }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ShowTiles msg = new MSG_ShowTiles();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg);
                }
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ShowTiles msg = new MSG_ShowTiles();
                if (msg.Unpack(pkg))
                {
                    handler.Invoke(conn, msg, state);
                }
            }

            public byte [] Pack(PackageType pkgType)
            {
                InputStream s = new InputStream();
                s.WriteInt32(chair, pkgType == PackageType.WebSocket);
                // The list carries no length, so it must stay the last field for Unpack to need no
                // boundary.
                s.WriteStream( MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, tiles), false, false);
                return s.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream s = new OutputStream(pkg.Body);
                    if (!s.EOB)
                    {
                        chair = s.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
                    if (!s.EOB)
                    {
                        // Read from the shared stream right after chair, for every package type.
                        tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, s);
                    }
                    return true;
                }
                return false;
            }

        }


        /// <summary>
        /// Maps a package's MessageID to the interned MsgName of its class without reading the
        /// body; an unknown ID falls through the switch.
        /// </summary>
        public static string ExtractMsgName(IPackage pkg)
        {
            switch( pkg.MessageID )
            {
                case MSG_OnGreeting.MID:
                    return MSG_OnGreeting.MsgName;
                case MSG_UpdateTableStates.MID:
                    return MSG_UpdateTableStates.MsgName;
                case MSG_RoundStart.MID:
                    return MSG_RoundStart.MsgName;
                case MSG_TableTilesUpdate.MID:
                    return MSG_TableTilesUpdate.MsgName;
                case MSG_RoundOver.MID:
                    return MSG_RoundOver.MsgName;
                case MSG_NewFrozenChoices.MID:
                    return MSG_NewFrozenChoices.MsgName;
                case MSG_UpdateTileInfo.MID:
                    return MSG_UpdateTileInfo.MsgName;
                case MSG_NewTile.MID:
                    return MSG_NewTile.MsgName;
                case MSG_NextPlayerTurn.MID:
                    return MSG_NextPlayerTurn.MsgName;
                case MSG_PlayerFlowerUpdate.MID:
                    return MSG_PlayerFlowerUpdate.MsgName;
                case MSG_PlayerDiscardTile.MID:
                    return MSG_PlayerDiscardTile.MsgName;
                case MSG_PlayerMakeFrozenSuit.MID:
                    return MSG_PlayerMakeFrozenSuit.MsgName;
                case MSG_RemoveLastDiscardTile.MID:
                    return MSG_RemoveLastDiscardTile.MsgName;
                case MSG_ShowTiles.MID:
                    return MSG_ShowTiles.MsgName;
            }
            // string.Empty is what callers get for any ID not listed above.
            return string.Empty;
        }


        /// <summary>
        /// Takes a raw uint rather than a package. The stacked case labels all fall through to one
        /// return, covering the same fourteen IDs as ExtractMsgName and the dispatchers.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
            switch (msg)
            {
                case MSG_OnGreeting.MID :
                case MSG_UpdateTableStates.MID :
                case MSG_RoundStart.MID :
                case MSG_TableTilesUpdate.MID :
                case MSG_RoundOver.MID :
                case MSG_NewFrozenChoices.MID :
                case MSG_UpdateTileInfo.MID :
                case MSG_NewTile.MID :
                case MSG_NextPlayerTurn.MID :
                case MSG_PlayerFlowerUpdate.MID :
                case MSG_PlayerDiscardTile.MID :
                case MSG_PlayerMakeFrozenSuit.MID :
                case MSG_RemoveLastDiscardTile.MID :
                case MSG_ShowTiles.MID:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true for any of the fourteen known IDs once the matching Call has run, and false
        /// otherwise, so a caller can route unknown packages elsewhere; the handler is never called
        /// for an unknown ID.
        /// </summary>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
        {
            // The ID is read once and used only to pick the case; each Call re-checks it inside
            // Unpack.
            uint msg = pkg.MessageID;
            switch (msg)
            {
                case MSG_OnGreeting.MID :
                    MSG_OnGreeting.Call(conn, pkg, handler);
                    return true;

                case MSG_UpdateTableStates.MID :
                    MSG_UpdateTableStates.Call(conn, pkg, handler);
                    return true;

                case MSG_RoundStart.MID :
                    MSG_RoundStart.Call(conn, pkg, handler);
                    return true;

                case MSG_TableTilesUpdate.MID :
                    MSG_TableTilesUpdate.Call(conn, pkg, handler);
                    return true;

                case MSG_RoundOver.MID :
                    MSG_RoundOver.Call(conn, pkg, handler);
                    return true;

                case MSG_NewFrozenChoices.MID :
                    MSG_NewFrozenChoices.Call(conn, pkg, handler);
                    return true;

                case MSG_UpdateTileInfo.MID :
                    MSG_UpdateTileInfo.Call(conn, pkg, handler);
                    return true;

                case MSG_NewTile.MID :
                    MSG_NewTile.Call(conn, pkg, handler);
                    return true;

                case MSG_NextPlayerTurn.MID :
                    MSG_NextPlayerTurn.Call(conn, pkg, handler);
                    return true;

                case MSG_PlayerFlowerUpdate.MID :
                    MSG_PlayerFlowerUpdate.Call(conn, pkg, handler);
                    return true;

                case MSG_PlayerDiscardTile.MID :
                    MSG_PlayerDiscardTile.Call(conn, pkg, handler);
                    return true;

                case MSG_PlayerMakeFrozenSuit.MID :
                    MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler);
                    return true;

                case MSG_RemoveLastDiscardTile.MID :
                    MSG_RemoveLastDiscardTile.Call(conn, pkg, handler);
                    return true;

                case MSG_ShowTiles.MID:
                    MSG_ShowTiles.Call(conn, pkg, handler);
                    return true;
            }
            // Reached only for IDs outside the table, with nothing invoked and the package left
            // untouched.
            return false;
        }

        /// <summary>
        /// The same table as the overload above, with state forwarded through Call to the stateful
        /// handler.
        /// </summary>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
        {
            uint msg = pkg.MessageID;
            switch (msg)
            {
                case MSG_OnGreeting.MID :
                    MSG_OnGreeting.Call(conn, pkg, handler, state);
                    return true;

                case MSG_UpdateTableStates.MID :
                    MSG_UpdateTableStates.Call(conn, pkg, handler, state);
                    return true;

                case MSG_RoundStart.MID :
                    MSG_RoundStart.Call(conn, pkg, handler, state);
                    return true;

                case MSG_TableTilesUpdate.MID :
                    MSG_TableTilesUpdate.Call(conn, pkg, handler, state);
                    return true;

                case MSG_RoundOver.MID :
                    MSG_RoundOver.Call(conn, pkg, handler, state);
                    return true;

                case MSG_NewFrozenChoices.MID :
                    MSG_NewFrozenChoices.Call(conn, pkg, handler, state);
                    return true;

                case MSG_UpdateTileInfo.MID :
                    MSG_UpdateTileInfo.Call(conn, pkg, handler, state);
                    return true;

                case MSG_NewTile.MID :
                    MSG_NewTile.Call(conn, pkg, handler, state);
                    return true;

                case MSG_NextPlayerTurn.MID :
                    MSG_NextPlayerTurn.Call(conn, pkg, handler, state);
                    return true;

                case MSG_PlayerFlowerUpdate.MID :
                    MSG_PlayerFlowerUpdate.Call(conn, pkg, handler, state);
                    return true;

                case MSG_PlayerDiscardTile.MID :
                    MSG_PlayerDiscardTile.Call(conn, pkg, handler, state);
                    return true;

                case MSG_PlayerMakeFrozenSuit.MID :
                    MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler, state);
                    return true;

                case MSG_RemoveLastDiscardTile.MID :
                    MSG_RemoveLastDiscardTile.Call(conn, pkg, handler, state);
                    return true;

                case MSG_ShowTiles.MID:
                    MSG_ShowTiles.Call(conn, pkg, handler, state);
                    return true;
            }
            // Returns false for an unknown ID without using state.
            return false;
        }

        /// <summary>
        /// Has one Invoke overload per message class. Each Call passes a statically typed message,
        /// so compile-time overload resolution picks the matching overload, and an implementer must
        /// provide all fourteen.
        /// </summary>
        public interface IHandler
        {
            void Invoke(IConnection conn, MSG_OnGreeting msg);
            void Invoke(IConnection conn, MSG_UpdateTableStates msg);
            void Invoke(IConnection conn, MSG_RoundStart msg);
            void Invoke(IConnection conn, MSG_TableTilesUpdate msg);
            void Invoke(IConnection conn, MSG_RoundOver msg);
            void Invoke(IConnection conn, MSG_NewFrozenChoices msg);
            void Invoke(IConnection conn, MSG_UpdateTileInfo msg);
            void Invoke(IConnection conn, MSG_NewTile msg);
            void Invoke(IConnection conn, MSG_NextPlayerTurn msg);
            void Invoke(IConnection conn, MSG_PlayerFlowerUpdate msg);
            void Invoke(IConnection conn, MSG_PlayerDiscardTile msg);
            void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg);
            void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg);
            void Invoke(IConnection conn, MSG_ShowTiles msg);
        }

        /// <summary>
        /// Mirrors IHandler with an extra state argument, passed through unchanged from
        /// DispatchPackage&lt;TState&gt; via Call&lt;TState&gt;.
        /// </summary>
        public interface IHandler<TState>
        {
            void Invoke(IConnection conn, MSG_OnGreeting msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateTableStates msg, TState state);
            void Invoke(IConnection conn, MSG_RoundStart msg, TState state);
            void Invoke(IConnection conn, MSG_TableTilesUpdate msg, TState state);
            void Invoke(IConnection conn, MSG_RoundOver msg, TState state);
            void Invoke(IConnection conn, MSG_NewFrozenChoices msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateTileInfo msg, TState state);
            void Invoke(IConnection conn, MSG_NewTile msg, TState state);
            void Invoke(IConnection conn, MSG_NextPlayerTurn msg, TState state);
            void Invoke(IConnection conn, MSG_PlayerFlowerUpdate msg, TState state);
            void Invoke(IConnection conn, MSG_PlayerDiscardTile msg, TState state);
            void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg, TState state);
            void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg, TState state);
            void Invoke(IConnection conn, MSG_ShowTiles msg, TState state);
        }

    }

}
