/*
 * Defines the client-side message types that carry game-table events, each of which turns a
 * received package body into typed fields and back into bytes. DispatchPackage reads the package's
 * message ID, finds the matching message class and calls its static Call. Call builds a fresh
 * instance, runs Unpack, and passes the filled object to the handler's matching Invoke overload.
 * Pack and Unpack must write and read fields in the same order. Both must also base every encoding
 * choice on the package type in the same way, or every later field is read from the wrong offset.
 * Each of the four switch statements near the end lists the same message IDs and must stay in step
 * with the message classes.
 */
using System;

using Mirage.Common;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Client.Net.Connections;
using PokerTypes;
using PokerTypes.Common;
using MaJiangTypes;
using MaJiangTypes.Common;

namespace GameSiChuanMaJiang.Client {
    /// <summary>
    /// Outer class that holds the nested message types, both handler interfaces and the static
    /// dispatch helpers. Callers reach the messages as Response.MSG_Name. Nothing here keeps
    /// instance state, so a message object lives only as long as the handler call it was built for.
    /// </summary>
    public class Response {

    #region messages

    /// <summary>
    /// A message with no body fields, so the message ID is its only payload. Pack writes nothing
    /// for it, and Unpack accepts any package that carries this ID.
    /// </summary>
    public class MSG_OnGreeting : IMessage 
    {
        /// <summary>
        /// The message ID must be a compile-time constant because all four switch statements near
        /// the end use it as a case label. If two classes shared a value, those switches would not
        /// compile because of duplicate case labels. Turning this into a static readonly field
        /// would break them in the same way.
        /// </summary>
        public const uint MID = 3232614896;

        /// <summary>
        /// The instance property returns the same constant, so code that holds only an IMessage can
        /// still compare IDs. Unpack compares pkg.MessageID against this property.
        /// </summary>
        public uint ID { get { return MID;} }

        /// <summary>
        /// string.Intern on a literal returns the single pooled instance, so every read gives the
        /// same reference. ExtractMsgName returns this static value without building a message
        /// object.
        /// </summary>
        public static string MsgName{ get { return string.Intern("MSG_OnGreeting");}}

        public string Name { get { return MsgName;}}

        /// <summary>
        /// Used by the non-generic DispatchPackage. Each package gets a new message object, so a
        /// handler may keep the reference without a later package overwriting it. If Unpack returns
        /// false, the handler is skipped and nothing tells the caller.
        /// </summary>
        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_OnGreeting msg = new MSG_OnGreeting();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        /// <summary>
        /// Same flow as the non-generic Call, except that the caller's state value is passed
        /// through unchanged as the handler's third argument.
        /// </summary>
        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_OnGreeting msg = new MSG_OnGreeting();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        /// <summary>
        /// Returns an empty array for every package type because the message has no fields to
        /// write.
        /// </summary>
        public byte[] Pack( PackageType pkgType )
        {
            return new byte[0];
        }

        /// <summary>
        /// Reads nothing from the body. A body that carries bytes under this ID is still accepted
        /// and its contents are ignored.
        /// </summary>
        public bool Unpack( IPackage pkg )
        {
            return pkg.MessageID == ID;
        }
    }

    /// <summary>
    /// Body holds a single integer, choiceTimer. Its wire layout is the same as
    /// MSG_DecideTypeTurn's, so the message ID is the only thing that tells the two apart.
    /// </summary>
    public class MSG_ChangeTilesTurn : IMessage
    {
        public const uint MID = 660192652;
        /// <summary>
        /// The initializer is the value a handler sees when the package arrives with an empty body,
        /// because Unpack then leaves the field alone.
        /// </summary>
        public int choiceTimer = 0;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_ChangeTilesTurn");}}

        public string Name { get { return MsgName;}}

        /// <summary>
        /// Reached from DispatchPackage only after the switch has matched this class's ID, so the
        /// ID test inside Unpack passes on that path.
        /// </summary>
        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_ChangeTilesTurn msg = new MSG_ChangeTilesTurn();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_ChangeTilesTurn msg = new MSG_ChangeTilesTurn();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            // The flag selects varint encoding only for WebSocket. Unpack must test pkg.Type the
            // same way, or the integer is read with the wrong width.
            _is.WriteInt32( choiceTimer, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        /// <summary>
        /// Returns false, with no field touched, only when the package's ID differs. With a
        /// matching ID it returns true even if the body is empty. For example, an empty body under
        /// this ID yields true with choiceTimer still 0.
        /// </summary>
        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                // The end-of-buffer guard lets a shorter body decode without an exception. Any
                // field the sender left off keeps its initial value.
                if( !_os.EOB ){
                    choiceTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Same single-integer body as MSG_ChangeTilesTurn, sent under a different ID. A handler can
    /// tell the two phases apart only by which Invoke overload it receives.
    /// </summary>
    public class MSG_DecideTypeTurn : IMessage
    {
        public const uint MID = 346063726;
        /// <summary>
        /// Defaults to 0 when the body is empty, the same as the matching field in
        /// MSG_ChangeTilesTurn.
        /// </summary>
        public int choiceTimer = 0;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_DecideTypeTurn");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_DecideTypeTurn msg = new MSG_DecideTypeTurn();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_DecideTypeTurn msg = new MSG_DecideTypeTurn();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        /// <summary>
        /// Writes one integer, using the integer flag taken from pkgType. A receiver has to read it
        /// with the same flag taken from pkg.Type.
        /// </summary>
        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( choiceTimer, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    choiceTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body layout is an integer rainwindType followed by a LongList, with no size written between
    /// them. The list's packer has to read exactly the bytes its own Pack wrote.
    /// </summary>
    public class MSG_RainWindScore : IMessage
    {
        public const uint MID = 231489961;

        public int rainwindType;
        /// <summary>
        /// Unpack assigns the packer's result in place of this list rather than adding to it. The
        /// empty list created here survives only when the body stops before the list.
        /// </summary>
        public LongList rainwindScore = new LongList();
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_RainWindScore");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_RainWindScore msg = new MSG_RainWindScore();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_RainWindScore msg = new MSG_RainWindScore();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( rainwindType, pkgType == PackageType.WebSocket );
            // Both flags are false, so the packed list is appended with no size in front of it. On
            // every package type, Unpack then hands the shared stream straight to
            // LONGLIST_PACKER.Unpack.
            _is.WriteStream( LONGLIST_PACKER.Pack( pkgType, rainwindScore ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    // Must stay first: Pack writes rainwindType before the list, and swapping
                    // these reads would treat list bytes as the integer.
                    rainwindType = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                // A body that ends right after the integer leaves rainwindScore as the empty list
                // set by the field initializer, not null.
                if( !_os.EOB ){
                    rainwindScore = LONGLIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Layout is fromChair as an integer, then a TileList. This is the same shape MSG_ShowTiles
    /// uses, under a different ID.
    /// </summary>
    public class MSG_ChangeTilesInfo : IMessage
    {
        public const uint MID = 3438320028;

        public int fromChair;
        public TileList changeTiles = new TileList();
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_ChangeTilesInfo");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_ChangeTilesInfo msg = new MSG_ChangeTilesInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_ChangeTilesInfo msg = new MSG_ChangeTilesInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( fromChair, pkgType == PackageType.WebSocket );
            // Written without a size on every package type, unlike the nested values in
            // MSG_UpdateTableStates and MSG_PlayerMakeFrozenSuit. Unpack therefore reads it
            // straight off the shared stream.
            _is.WriteStream( TILELIST_PACKER.Pack( pkgType, changeTiles ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    fromChair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // Replaces the initial empty TileList with the packer's result. The empty list
                    // remains only when no bytes follow fromChair.
                    changeTiles = TILELIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is one TileList and nothing else, so an empty body leaves decideTypeInfos as the empty
    /// list from the initializer.
    /// </summary>
    public class MSG_DecideTypeInfo : IMessage
    {
        public const uint MID = 4278822782;
        public TileList decideTypeInfos = new TileList();
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_DecideTypeInfo");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_DecideTypeInfo msg = new MSG_DecideTypeInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_DecideTypeInfo msg = new MSG_DecideTypeInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            // The single TileList is written bare, with no size in front, for every package type.
            _is.WriteStream( TILELIST_PACKER.Pack( pkgType, decideTypeInfos ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    decideTypeInfos = TILELIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The largest message here: a nested TableVisualTraits value, six integers, a TileList and two
    /// more integers, in that order. Pack and Unpack must follow the same sequence. Each field read
    /// in Unpack has its own end-of-buffer guard, so a body cut short after any field leaves the
    /// remaining fields at their initial values.
    /// </summary>
    public class MSG_UpdateTableStates : IMessage
    {
        public const uint MID = 1209676575;
        /// <summary>
        /// The only field here whose encoding depends on the package type beyond the integer flag.
        /// Its size prefix is written only for non-Default packages.
        /// </summary>
        public TableVisualTraits tableTraits = new TableVisualTraits();
        public int choiceTimer = 0;
        public int discardTimer = 0;
        public int currentChair = 0;
        public int currentChoiceTime = 0 ;
        public int currentDiscardTime = 0;
        /// <summary>
        /// gameState and the timer fields all start at 0, so a truncated body yields zeros rather
        /// than stale values.
        /// </summary>
        public int gameState = 0;         
        public TileList changeTiles = new TileList();
        public int decideType = 0;
        public int currentStateTimer = 0;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_UpdateTableStates");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            // The traits are written with a length prefix whenever the package is compressed, so
            // Unpack can cut out exactly that many bytes before decoding them. With Default no
            // prefix is written and the packer reads straight from the shared stream. Pack and
            // Unpack must make the same choice, or every field after the traits is read from the
            // wrong offset.
            _is.WriteStream( TABLEVISUALTRAITS_PACKER.Pack( pkgType, tableTraits ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
            // These six integers follow the traits in this exact order. Unpack reads choiceTimer,
            // discardTimer, currentChair, currentChoiceTime, currentDiscardTime and gameState in
            // the same sequence, so inserting a field here without matching it there shifts every
            // later value.
            _is.WriteInt32( choiceTimer, pkgType == PackageType.WebSocket );
            _is.WriteInt32( discardTimer, pkgType == PackageType.WebSocket );
            _is.WriteInt32( currentChair, pkgType == PackageType.WebSocket );
            _is.WriteInt32( currentChoiceTime, pkgType == PackageType.WebSocket );
            _is.WriteInt32( currentDiscardTime, pkgType == PackageType.WebSocket );
            _is.WriteInt32( gameState, pkgType == PackageType.WebSocket );
            // Unlike the traits above, changeTiles is written with no size on every package type.
            // So on a non-Default package one nested value carries a size prefix and the other
            // does not.
            _is.WriteStream( TILELIST_PACKER.Pack( pkgType, changeTiles ), false, false );
            _is.WriteInt32( decideType, pkgType == PackageType.WebSocket );
            _is.WriteInt32( currentStateTimer, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                // When the body is empty, every field keeps its initializer, including tableTraits
                // and changeTiles, and Unpack still returns true.
                if( !_os.EOB ){
                    // This branch mirrors the prefix rule in Pack. For a compressed package the
                    // size is read first and the nested unpack is confined to that slice. For
                    // Default it reads from the shared stream directly.
                    if( pkg.Type != PackageType.Default ){
                        // The size is read with the same WebSocket flag that Pack passed as
                        // WriteStream's third argument. Using a different flag here would misread
                        // the prefix.
                        int size = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                        // The traits packer receives only the stream returned by ReadStream for
                        // that size, not the shared stream.
                        tableTraits = TABLEVISUALTRAITS_PACKER.Unpack( pkg.Type, _os.ReadStream( size ) );
                    }
                    else{
                        tableTraits = TABLEVISUALTRAITS_PACKER.Unpack( pkg.Type, _os );
                    }
                }
                // From here on each integer is read from the shared stream under its own guard. If
                // a non-Default body held only the traits slice, all later fields would keep their
                // initial zeros.
                if( !_os.EOB ){
                    choiceTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    discardTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    currentChair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    currentChoiceTime = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    currentDiscardTime = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    gameState = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // changeTiles is read from the shared stream with no size first, matching the
                    // bare write in Pack. The two integers after it depend on the tile packer
                    // reading exactly its own bytes.
                    changeTiles = TILELIST_PACKER.Unpack( pkg.Type, _os );
                }
                if( !_os.EOB ){
                    decideType = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    currentStateTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Six integers in a fixed order: dice1, dice2, masterChair, round, choiceTimer, discardTimer.
    /// These fields have no initializers, so any field absent from the body reads as the int
    /// default 0.
    /// </summary>
    public class MSG_RoundStart : IMessage 
    {
        public const uint MID = 3958875881;

        public int dice1;
        public int dice2; 
        public int masterChair;
        public int round;
        public int choiceTimer;
        public int discardTimer;
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_RoundStart");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_RoundStart msg = new MSG_RoundStart();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_RoundStart msg = new MSG_RoundStart();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        /// <summary>
        /// Write order here is the read order in Unpack. For example, swapping masterChair and
        /// round in one method but not the other would swap their values on the receiving side
        /// without any error.
        /// </summary>
        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( dice1, pkgType == PackageType.WebSocket );
            _is.WriteInt32( dice2, pkgType == PackageType.WebSocket );
            _is.WriteInt32( masterChair, pkgType == PackageType.WebSocket );
            _is.WriteInt32( round, pkgType == PackageType.WebSocket );
            _is.WriteInt32( choiceTimer, pkgType == PackageType.WebSocket );
            _is.WriteInt32( discardTimer, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                // Worked case: a body holding only two integers sets dice1 and dice2. The guard
                // then stops the other four reads, leaving masterChair, round, choiceTimer and
                // discardTimer at 0.
                if( !_os.EOB ){
                    dice1 = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    dice2 = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    masterChair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    round = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    choiceTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    discardTimer = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }


    /// <summary>
    /// Two integers, start then end, both written with the integer flag taken from the package
    /// type.
    /// </summary>
    public class MSG_TableTilesUpdate : IMessage
    {
        public const uint MID = 272294212;

        public int start;
        public int end;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_TableTilesUpdate");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_TableTilesUpdate msg = new MSG_TableTilesUpdate();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_TableTilesUpdate msg = new MSG_TableTilesUpdate();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( start, pkgType == PackageType.WebSocket );
            _is.WriteInt32( end, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    start = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                // If the body holds only one integer, start is set and end stays 0.
                if( !_os.EOB ){
                    end = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Layout is the Desc integer, then a PlayerFinalResults value with no size prefix, then a
    /// bool. The bool can only be read correctly if the results packer consumes exactly the bytes
    /// it wrote.
    /// </summary>
    public class MSG_RoundOver : IMessage
    {
        public const uint MID = 2346541018;
        /// <summary>
        /// Initialized to 0 so that an empty body gives a defined value.
        /// </summary>
        public int Desc = 0;
        public PlayerFinalResults results = new PlayerFinalResults();
        public bool isEscape = false;           //逃跑
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_RoundOver");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_RoundOver msg = new MSG_RoundOver();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_RoundOver msg = new MSG_RoundOver();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( Desc, pkgType == PackageType.WebSocket );
            _is.WriteStream( PLAYERFINALRESULTS_PACKER.Pack( pkgType, results ), false, false );
            // WriteBool takes no package-type flag, so the bool is written the same way for every
            // package type. ReadBool in Unpack likewise takes no flag.
            _is.WriteBool( isEscape );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    Desc = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // Reads the results straight from the shared stream on every package type,
                    // matching the bare write in Pack.
                    results = PLAYERFINALRESULTS_PACKER.Unpack( pkg.Type, _os );
                }
                if( !_os.EOB ){
                    // If the body ends after the results, isEscape stays false from its
                    // initializer.
                    isEscape = _os.ReadBool();
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Field order is the reverse of MSG_RoundOver's: the nested PlayerResults value comes first
    /// and the winTile integer follows it. Copying the other message's read order here would
    /// misdecode both fields.
    /// </summary>
    public class MSG_OnePlayerOver : IMessage
    {
        public const uint MID = 1695908851;
        public PlayerResults results = new PlayerResults();
        public int winTile = 0;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_OnePlayerOver");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_OnePlayerOver msg = new MSG_OnePlayerOver();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_OnePlayerOver msg = new MSG_OnePlayerOver();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteStream( PLAYERRESULTS_PACKER.Pack( pkgType, results ), false, false );
            _is.WriteInt32( winTile, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    // Results come first and are read bare. winTile is decoded only from whatever
                    // bytes the results packer leaves.
                    results = PLAYERRESULTS_PACKER.Unpack( pkg.Type, _os );
                }
                if( !_os.EOB ){
                    winTile = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is one chair integer. MSG_RemoveLastDiscardTile uses the same layout under a different
    /// ID.
    /// </summary>
    public class MSG_PlayerDead : IMessage 
    {
        public const uint MID = 813695770;

        public int chair;
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_PlayerDead");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_PlayerDead msg = new MSG_PlayerDead();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_PlayerDead msg = new MSG_PlayerDead();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is one FrozenChoiceList written bare. An empty body leaves list as the empty list from
    /// its initializer, and the handler still runs.
    /// </summary>
    public class MSG_NewFrozenChoices : IMessage
    {
        public const uint MID = 162335754;
        public FrozenChoiceList list = new FrozenChoiceList();
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_NewFrozenChoices");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_NewFrozenChoices msg = new MSG_NewFrozenChoices();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_NewFrozenChoices msg = new MSG_NewFrozenChoices();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteStream( FROZENCHOICELIST_PACKER.Pack( pkgType, list ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    // The packer's result replaces the list object, so any reference taken to the
                    // initial empty list is not updated.
                    list = FROZENCHOICELIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is a single TileList. It is the same layout as MSG_UpdateChangedTileInfo, so only the
    /// ID and the Invoke overload it reaches separate the two.
    /// </summary>
    public class MSG_UpdateTileInfo : IMessage
    {
        public const uint MID = 1470347425;
        public TileList tiles = new TileList();
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_UpdateTileInfo");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteStream( TILELIST_PACKER.Pack( pkgType, tiles ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    // Empty body: tiles stays as the empty list from the initializer.
                    tiles = TILELIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Same single-TileList layout as MSG_UpdateTileInfo, sent under its own ID.
    /// </summary>
    public class MSG_UpdateChangedTileInfo : IMessage
    {
        public const uint MID = 2169537163;
        public TileList tiles = new TileList();
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_UpdateChangedTileInfo");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_UpdateChangedTileInfo msg = new MSG_UpdateChangedTileInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_UpdateChangedTileInfo msg = new MSG_UpdateChangedTileInfo();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteStream( TILELIST_PACKER.Pack( pkgType, tiles ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    // Decoded from the shared stream on every package type, the same as in
                    // MSG_UpdateTileInfo.
                    tiles = TILELIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is one tile integer. MSG_AutoDiscardTile has the same layout under a different ID.
    /// </summary>
    public class MSG_NewTile : IMessage 
    {
        public const uint MID = 1388554370;

        public int tile;
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_NewTile");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_NewTile msg = new MSG_NewTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_NewTile msg = new MSG_NewTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( tile, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    // With an empty body, tile stays at the int default 0. The handler cannot tell
                    // that from a tile value of 0 that was actually sent.
                    tile = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Same single-integer layout as MSG_NewTile. The two are told apart only by ID.
    /// </summary>
    public class MSG_AutoDiscardTile : IMessage 
    {
        public const uint MID = 3848488772;

        public int tile;
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_AutoDiscardTile");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_AutoDiscardTile msg = new MSG_AutoDiscardTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_AutoDiscardTile msg = new MSG_AutoDiscardTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( tile, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    tile = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is a chair integer followed by a bool. The bool is written without the package-type
    /// flag, so only the integer's encoding varies with the package type.
    /// </summary>
    public class MSG_NextPlayerTurn : IMessage 
    {
        public const uint MID = 1597147249;

        public int chair;       /// 选择出牌的玩家
        public bool getTile;    /// true 表示新摸一张牌, false 表示代替出牌。
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_NextPlayerTurn");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_NextPlayerTurn msg = new MSG_NextPlayerTurn();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_NextPlayerTurn msg = new MSG_NextPlayerTurn();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            _is.WriteBool( getTile );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // A body holding only the chair integer leaves getTile false, which a handler
                    // sees the same way as an explicit false.
                    getTile = _os.ReadBool();
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Two integers, chair then tileNum, read back in the same order.
    /// </summary>
    public class MSG_PlayerTilesUpdate : IMessage
    {
        public const uint MID = 3816799924;

        public int chair;           
        public int tileNum;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_PlayerTilesUpdate");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_PlayerTilesUpdate msg = new MSG_PlayerTilesUpdate();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_PlayerTilesUpdate msg = new MSG_PlayerTilesUpdate();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            _is.WriteInt32( tileNum, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    tileNum = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Two integers, chair then tileID. MSG_RemoveUpQuadruplet uses the same layout under another
    /// ID.
    /// </summary>
    public class MSG_PlayerDiscardTile : IMessage
    {
        public const uint MID = 4214507059;

        public int chair;
        public int tileID;
        public uint ID { get { return MID;} }
        
        public static string MsgName{ get { return string.Intern("MSG_PlayerDiscardTile");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            _is.WriteInt32( tileID, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // If the body holds only the chair integer, tileID stays 0.
                    tileID = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is a chair integer followed by a FrozenChoice. Apart from MSG_UpdateTableStates, this
    /// is the only message here whose nested value gets a size prefix on non-Default package types.
    /// </summary>
    public class MSG_PlayerMakeFrozenSuit : IMessage 
    {
        public const uint MID = 1313431122;

        public int chair;
        public FrozenChoice choice = new FrozenChoice();
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_PlayerMakeFrozenSuit");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_PlayerMakeFrozenSuit msg = new MSG_PlayerMakeFrozenSuit();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_PlayerMakeFrozenSuit msg = new MSG_PlayerMakeFrozenSuit();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            // The choice is length-prefixed on compressed packages and written bare for Default.
            // Unpack keys the same branch off pkg.Type, so the two sides must stay in step.
            _is.WriteStream( FROZENCHOICE_PACKER.Pack( pkgType, choice ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                // The chair integer is read before the choice branch, matching the write order in
                // Pack, and it uses the ordinary integer flag.
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    if( pkg.Type != PackageType.Default ){
                        // Reads the size written in front of the choice, using the same WebSocket
                        // flag Pack passed as WriteStream's third argument.
                        int size = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                        choice = FROZENCHOICE_PACKER.Unpack( pkg.Type, _os.ReadStream( size ) );
                    }
                    else{
                        // Default packages carry no size, so the choice packer reads directly from
                        // the shared stream.
                        choice = FROZENCHOICE_PACKER.Unpack( pkg.Type, _os );
                    }
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Body is one chair integer, the same layout as MSG_PlayerDead.
    /// </summary>
    public class MSG_RemoveLastDiscardTile : IMessage 
    {
        public const uint MID = 2384830125;

        public int chair;
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_RemoveLastDiscardTile");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_RemoveLastDiscardTile msg = new MSG_RemoveLastDiscardTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_RemoveLastDiscardTile msg = new MSG_RemoveLastDiscardTile();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }        
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Two integers, chair then tileID, the same as MSG_PlayerDiscardTile.
    /// </summary>
    public class MSG_RemoveUpQuadruplet : IMessage 
    {
        public const uint MID = 2591761662;

        public int chair;
        public int tileID;
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_RemoveUpQuadruplet");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_RemoveUpQuadruplet msg = new MSG_RemoveUpQuadruplet();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_RemoveUpQuadruplet msg = new MSG_RemoveUpQuadruplet();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
             _is.WriteInt32( tileID, pkgType == PackageType.WebSocket );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // If the body ends after chair, tileID keeps the int default 0.
                    tileID = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }         
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Layout is a chair integer followed by a bare TileList, matching MSG_ChangeTilesInfo.
    /// </summary>
    public class MSG_ShowTiles : IMessage 
    {
        public const uint MID = 869960711;

        public int chair;
        public TileList tiles = new TileList();
        public uint ID { get { return MID;} }

        public static string MsgName{ get { return string.Intern("MSG_ShowTiles");}}

        public string Name { get { return MsgName;}}

        public static void Call(IConnection conn, IPackage pkg, IHandler handler)
        {
            MSG_ShowTiles msg = new MSG_ShowTiles();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg );
        }

        public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state )
        {
            MSG_ShowTiles msg = new MSG_ShowTiles();
            if( msg.Unpack(pkg) )
                handler.Invoke( conn, msg, state );
        }

        public byte[] Pack( PackageType pkgType )
        {
            InputStream _is = new InputStream();
            _is.WriteInt32( chair, pkgType == PackageType.WebSocket );
            _is.WriteStream( TILELIST_PACKER.Pack( pkgType, tiles ), false, false );
            return _is.CloneBuffer();
        }

        public bool Unpack( IPackage pkg )
        {
            if( pkg.MessageID == ID )
            {
                OutputStream _os = new OutputStream(pkg.Body);
                if( !_os.EOB ){
                    chair = _os.ReadInt32( pkg.Type == PackageType.WebSocket );
                }
                if( !_os.EOB ){
                    // Replaces the empty TileList with the packer's output. The initializer's list
                    // survives only when the body stops after chair.
                    tiles = TILELIST_PACKER.Unpack( pkg.Type, _os );
                }        
                return true;
            }
            return false;
        }
    }

    #endregion

    #region MessageHandler

    /// <summary>
    /// One Invoke overload per message class. Each static Call passes its own concrete type, so the
    /// compiler binds that call to the matching overload. Adding a message therefore means adding
    /// an overload here, which every implementer must then provide.
    /// </summary>
    public interface IHandler 
    {
        void Invoke(IConnection conn, MSG_OnGreeting msg);
        void Invoke(IConnection conn, MSG_ChangeTilesTurn msg);
        void Invoke(IConnection conn, MSG_DecideTypeTurn msg);
        void Invoke(IConnection conn, MSG_RainWindScore msg);
        void Invoke(IConnection conn, MSG_ChangeTilesInfo msg);
        void Invoke(IConnection conn, MSG_DecideTypeInfo msg);
        void Invoke(IConnection conn, MSG_UpdateTableStates msg);
        void Invoke(IConnection conn, MSG_RoundStart msg);
        void Invoke(IConnection conn, MSG_TableTilesUpdate msg);
        void Invoke(IConnection conn, MSG_RoundOver msg);
        void Invoke(IConnection conn, MSG_OnePlayerOver msg);
        void Invoke(IConnection conn, MSG_PlayerDead msg);
        void Invoke(IConnection conn, MSG_NewFrozenChoices msg);
        void Invoke(IConnection conn, MSG_UpdateTileInfo msg);
        void Invoke(IConnection conn, MSG_UpdateChangedTileInfo msg);
        void Invoke(IConnection conn, MSG_NewTile msg);
        void Invoke(IConnection conn, MSG_AutoDiscardTile msg);
        void Invoke(IConnection conn, MSG_NextPlayerTurn msg);
        void Invoke(IConnection conn, MSG_PlayerTilesUpdate msg);
        void Invoke(IConnection conn, MSG_PlayerDiscardTile msg);
        void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg);
        void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg);
        void Invoke(IConnection conn, MSG_RemoveUpQuadruplet msg);
        void Invoke(IConnection conn, MSG_ShowTiles msg);
    }

    /// <summary>
    /// State-carrying twin of IHandler. It has the same overload set, each with an extra TState
    /// argument that Call passes on as given.
    /// </summary>
    public interface IHandler<TState>
    {
        void Invoke(IConnection conn, MSG_OnGreeting msg, TState state);
        void Invoke(IConnection conn, MSG_ChangeTilesTurn msg, TState state);
        void Invoke(IConnection conn, MSG_DecideTypeTurn msg, TState state);
        void Invoke(IConnection conn, MSG_RainWindScore msg, TState state);
        void Invoke(IConnection conn, MSG_ChangeTilesInfo msg, TState state);
        void Invoke(IConnection conn, MSG_DecideTypeInfo msg, TState state);
        void Invoke(IConnection conn, MSG_UpdateTableStates msg, TState state);
        void Invoke(IConnection conn, MSG_RoundStart msg, TState state);
        void Invoke(IConnection conn, MSG_TableTilesUpdate msg, TState state);
        void Invoke(IConnection conn, MSG_RoundOver msg, TState state);
        void Invoke(IConnection conn, MSG_OnePlayerOver msg, TState state);
        void Invoke(IConnection conn, MSG_PlayerDead msg, TState state);
        void Invoke(IConnection conn, MSG_NewFrozenChoices msg, TState state);
        void Invoke(IConnection conn, MSG_UpdateTileInfo msg, TState state);
        void Invoke(IConnection conn, MSG_UpdateChangedTileInfo msg, TState state);
        void Invoke(IConnection conn, MSG_NewTile msg, TState state);
        void Invoke(IConnection conn, MSG_AutoDiscardTile msg, TState state);
        void Invoke(IConnection conn, MSG_NextPlayerTurn msg, TState state);
        void Invoke(IConnection conn, MSG_PlayerTilesUpdate msg, TState state);
        void Invoke(IConnection conn, MSG_PlayerDiscardTile msg, TState state);
        void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg, TState state);
        void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg, TState state);
        void Invoke(IConnection conn, MSG_RemoveUpQuadruplet msg, TState state);
        void Invoke(IConnection conn, MSG_ShowTiles msg, TState state);
    }

    /// <summary>
    /// Switches on the package's message ID, calls the matching message's Call and returns true. An
    /// ID with no case returns false and no handler runs. Because the matched ID also passes the
    /// check inside Unpack, each known ID reaches its handler unless decoding throws.
    /// </summary>
    public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler) 
    {
        // Worked case: a package whose ID equals MSG_NewTile.MID goes to MSG_NewTile.Call. That
        // decodes the tile integer and calls handler.Invoke(conn, msg) with a MSG_NewTile, and
        // this method then returns true.
        switch( pkg.MessageID )
        {
            case MSG_OnGreeting.MID:
                MSG_OnGreeting.Call(conn, pkg, handler);
                return true;
            case MSG_ChangeTilesTurn.MID:
                MSG_ChangeTilesTurn.Call(conn, pkg, handler);
                return true;
            case MSG_DecideTypeTurn.MID:
                MSG_DecideTypeTurn.Call(conn, pkg, handler);
                return true;
            case MSG_RainWindScore.MID:
                MSG_RainWindScore.Call(conn, pkg, handler);
                return true;
            case MSG_ChangeTilesInfo.MID:
                MSG_ChangeTilesInfo.Call(conn, pkg, handler);
                return true;
            case MSG_DecideTypeInfo.MID:
                MSG_DecideTypeInfo.Call(conn, pkg, handler);
                return true;
            case MSG_UpdateTableStates.MID:
                MSG_UpdateTableStates.Call(conn, pkg, handler);
                return true;
            case MSG_RoundStart.MID:
                MSG_RoundStart.Call(conn, pkg, handler);
                return true;
            case MSG_TableTilesUpdate.MID:
                MSG_TableTilesUpdate.Call(conn, pkg, handler);
                return true;
            case MSG_RoundOver.MID:
                MSG_RoundOver.Call(conn, pkg, handler);
                return true;
            case MSG_OnePlayerOver.MID:
                MSG_OnePlayerOver.Call(conn, pkg, handler);
                return true;
            case MSG_PlayerDead.MID:
                MSG_PlayerDead.Call(conn, pkg, handler);
                return true;
            case MSG_NewFrozenChoices.MID:
                MSG_NewFrozenChoices.Call(conn, pkg, handler);
                return true;
            case MSG_UpdateTileInfo.MID:
                MSG_UpdateTileInfo.Call(conn, pkg, handler);
                return true;
            case MSG_UpdateChangedTileInfo.MID:
                MSG_UpdateChangedTileInfo.Call(conn, pkg, handler);
                return true;
            case MSG_NewTile.MID:
                MSG_NewTile.Call(conn, pkg, handler);
                return true;
            case MSG_AutoDiscardTile.MID:
                MSG_AutoDiscardTile.Call(conn, pkg, handler);
                return true;
            case MSG_NextPlayerTurn.MID:
                MSG_NextPlayerTurn.Call(conn, pkg, handler);
                return true;
            case MSG_PlayerTilesUpdate.MID:
                MSG_PlayerTilesUpdate.Call(conn, pkg, handler);
                return true;
            case MSG_PlayerDiscardTile.MID:
                MSG_PlayerDiscardTile.Call(conn, pkg, handler);
                return true;
            case MSG_PlayerMakeFrozenSuit.MID:
                MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler);
                return true;
            case MSG_RemoveLastDiscardTile.MID:
                MSG_RemoveLastDiscardTile.Call(conn, pkg, handler);
                return true;
            case MSG_RemoveUpQuadruplet.MID:
                MSG_RemoveUpQuadruplet.Call(conn, pkg, handler);
                return true;
            case MSG_ShowTiles.MID:
                MSG_ShowTiles.Call(conn, pkg, handler);
                return true;
        }
        // Only reached for IDs that no case covers. The caller can use the false result to try
        // another dispatcher or to log the package.
        return false;
    }

    /// <summary>
    /// Same case list and return rule as the non-generic DispatchPackage, with state passed through
    /// each Call to the handler.
    /// </summary>
    public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state) 
    {
        switch( pkg.MessageID )
        {
            case MSG_OnGreeting.MID:
                MSG_OnGreeting.Call(conn, pkg, handler, state);
                return true;
            case MSG_ChangeTilesTurn.MID:
                MSG_ChangeTilesTurn.Call(conn, pkg, handler, state);
                return true;
            case MSG_DecideTypeTurn.MID:
                MSG_DecideTypeTurn.Call(conn, pkg, handler, state);
                return true;
            case MSG_RainWindScore.MID:
                MSG_RainWindScore.Call(conn, pkg, handler, state);
                return true;
            case MSG_ChangeTilesInfo.MID:
                MSG_ChangeTilesInfo.Call(conn, pkg, handler, state);
                return true;
            case MSG_DecideTypeInfo.MID:
                MSG_DecideTypeInfo.Call(conn, pkg, handler, state);
                return true;
            case MSG_UpdateTableStates.MID:
                MSG_UpdateTableStates.Call(conn, pkg, handler, state);
                return true;
            case MSG_RoundStart.MID:
                MSG_RoundStart.Call(conn, pkg, handler, state);
                return true;
            case MSG_TableTilesUpdate.MID:
                MSG_TableTilesUpdate.Call(conn, pkg, handler, state);
                return true;
            case MSG_RoundOver.MID:
                MSG_RoundOver.Call(conn, pkg, handler, state);
                return true;
            case MSG_OnePlayerOver.MID:
                MSG_OnePlayerOver.Call(conn, pkg, handler, state);
                return true;
            case MSG_PlayerDead.MID:
                MSG_PlayerDead.Call(conn, pkg, handler, state);
                return true;
            case MSG_NewFrozenChoices.MID:
                MSG_NewFrozenChoices.Call(conn, pkg, handler, state);
                return true;
            case MSG_UpdateTileInfo.MID:
                MSG_UpdateTileInfo.Call(conn, pkg, handler, state);
                return true;
            case MSG_UpdateChangedTileInfo.MID:
                MSG_UpdateChangedTileInfo.Call(conn, pkg, handler, state);
                return true;
            case MSG_NewTile.MID:
                MSG_NewTile.Call(conn, pkg, handler, state);
                return true;
            case MSG_AutoDiscardTile.MID:
                MSG_AutoDiscardTile.Call(conn, pkg, handler, state);
                return true;
            case MSG_NextPlayerTurn.MID:
                MSG_NextPlayerTurn.Call(conn, pkg, handler, state);
                return true;
            case MSG_PlayerTilesUpdate.MID:
                MSG_PlayerTilesUpdate.Call(conn, pkg, handler, state);
                return true;
            case MSG_PlayerDiscardTile.MID:
                MSG_PlayerDiscardTile.Call(conn, pkg, handler, state);
                return true;
            case MSG_PlayerMakeFrozenSuit.MID:
                MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler, state);
                return true;
            case MSG_RemoveLastDiscardTile.MID:
                MSG_RemoveLastDiscardTile.Call(conn, pkg, handler, state);
                return true;
            case MSG_RemoveUpQuadruplet.MID:
                MSG_RemoveUpQuadruplet.Call(conn, pkg, handler, state);
                return true;
            case MSG_ShowTiles.MID:
                MSG_ShowTiles.Call(conn, pkg, handler, state);
                return true;
        }
        // False means the ID matched no case and the state value went unused.
        return false;
    }

    /// <summary>
    /// Maps a package's message ID to the class's interned name without reading the body. An
    /// unknown ID yields String.Empty, so callers can test for an empty result to spot IDs this
    /// file does not handle.
    /// </summary>
    public static string ExtractMsgName( IPackage pkg )
    {
        switch( pkg.MessageID )
        {
            case MSG_OnGreeting.MID:
                return MSG_OnGreeting.MsgName;
            case MSG_ChangeTilesTurn.MID:
                return MSG_ChangeTilesTurn.MsgName;
            case MSG_DecideTypeTurn.MID:
                return MSG_DecideTypeTurn.MsgName;
            case MSG_RainWindScore.MID:
                return MSG_RainWindScore.MsgName;
            case MSG_ChangeTilesInfo.MID:
                return MSG_ChangeTilesInfo.MsgName;
            case MSG_DecideTypeInfo.MID:
                return MSG_DecideTypeInfo.MsgName;
            case MSG_UpdateTableStates.MID:
                return MSG_UpdateTableStates.MsgName;
            case MSG_RoundStart.MID:
                return MSG_RoundStart.MsgName;
            case MSG_TableTilesUpdate.MID:
                return MSG_TableTilesUpdate.MsgName;
            case MSG_RoundOver.MID:
                return MSG_RoundOver.MsgName;
            case MSG_OnePlayerOver.MID:
                return MSG_OnePlayerOver.MsgName;
            case MSG_PlayerDead.MID:
                return MSG_PlayerDead.MsgName;
            case MSG_NewFrozenChoices.MID:
                return MSG_NewFrozenChoices.MsgName;
            case MSG_UpdateTileInfo.MID:
                return MSG_UpdateTileInfo.MsgName;
            case MSG_UpdateChangedTileInfo.MID:
                return MSG_UpdateChangedTileInfo.MsgName;
            case MSG_NewTile.MID:
                return MSG_NewTile.MsgName;
            case MSG_AutoDiscardTile.MID:
                return MSG_AutoDiscardTile.MsgName;
            case MSG_NextPlayerTurn.MID:
                return MSG_NextPlayerTurn.MsgName;
            case MSG_PlayerTilesUpdate.MID:
                return MSG_PlayerTilesUpdate.MsgName;
            case MSG_PlayerDiscardTile.MID:
                return MSG_PlayerDiscardTile.MsgName;
            case MSG_PlayerMakeFrozenSuit.MID:
                return MSG_PlayerMakeFrozenSuit.MsgName;
            case MSG_RemoveLastDiscardTile.MID:
                return MSG_RemoveLastDiscardTile.MsgName;
            case MSG_RemoveUpQuadruplet.MID:
                return MSG_RemoveUpQuadruplet.MsgName;
            case MSG_ShowTiles.MID:
                return MSG_ShowTiles.MsgName;
        }
        return String.Empty;
    }

    /// <summary>
    /// Takes a raw ID rather than a package, so callers can check an ID before building or
    /// dispatching anything. Its cases must match the dispatch switches, or a message could be
    /// reported as known but never dispatched.
    /// </summary>
    public static bool IsKnownMsg( uint msg )
    {
        switch( msg )
        {
            case MSG_OnGreeting.MID:
                return true;
            case MSG_ChangeTilesTurn.MID:
                return true;
            case MSG_DecideTypeTurn.MID:
                return true;
            case MSG_RainWindScore.MID:
                return true;
            case MSG_ChangeTilesInfo.MID:
                return true;
            case MSG_DecideTypeInfo.MID:
                return true;
            case MSG_UpdateTableStates.MID:
                return true;
            case MSG_RoundStart.MID:
                return true;
            case MSG_TableTilesUpdate.MID:
                return true;
            case MSG_RoundOver.MID:
                return true;
            case MSG_OnePlayerOver.MID:
                return true;
            case MSG_PlayerDead.MID:
                return true;
            case MSG_NewFrozenChoices.MID:
                return true;
            case MSG_UpdateTileInfo.MID:
                return true;
            case MSG_UpdateChangedTileInfo.MID:
                return true;
            case MSG_NewTile.MID:
                return true;
            case MSG_AutoDiscardTile.MID:
                return true;
            case MSG_NextPlayerTurn.MID:
                return true;
            case MSG_PlayerTilesUpdate.MID:
                return true;
            case MSG_PlayerDiscardTile.MID:
                return true;
            case MSG_PlayerMakeFrozenSuit.MID:
                return true;
            case MSG_RemoveLastDiscardTile.MID:
                return true;
            case MSG_RemoveUpQuadruplet.MID:
                return true;
            case MSG_ShowTiles.MID:
                return true;
        }
        // Any ID outside the listed cases, including 0, falls through to false.
        return false;
    }

    #endregion

    }
}
