/*
 * Decodes incoming client-side protocol packages into typed message objects, routes each to a
 * caller-supplied handler, and can also encode the same messages back into bytes. A package enters
 * through DispatchPackage, which switches on its MessageID. The matching message class's static
 * Call then creates a fresh instance, fills it with Unpack and passes it to the handler overload
 * for that type. Each message class reads and writes its fields in one fixed order, and the
 * WebSocket and Default package types change how integers and nested structures are framed, so
 * Pack and Unpack of a class must change together. The ten IDs appear in four switches and two
 * interfaces, and all of these must list the same set.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Client.Net;
using Mirage.Client.Net.Connections;

namespace FreeGameProtocol.Client
{

    /// <summary>
    /// Groups the handler interfaces, the ID-based dispatch and lookup helpers, and the nested
    /// message classes; it has no instance fields, and all its methods are static.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Callback surface for the plain dispatcher, with one Invoke overload per message class,
        /// so an implementation must provide all ten even if some bodies are empty. The compiler
        /// picks the overload from the static type of the message passed in each Call.
        /// </summary>
        public interface IHandler
		{
            void Invoke( IConnection conn, MSG_RefreshCabins msg );
            void Invoke( IConnection conn, MSG_AddCabin msg );
            void Invoke( IConnection conn, MSG_UpdateCabinState msg );
            void Invoke( IConnection conn, MSG_RemoveCabin msg );
            void Invoke( IConnection conn, MSG_AddGamer msg );
            void Invoke( IConnection conn, MSG_UpdateReady msg );
            void Invoke( IConnection conn, MSG_RemoveGamer msg );
            void Invoke( IConnection conn, MSG_EnterCabinFailed msg );
            void Invoke( IConnection conn, MSG_EnterCabinSuccess msg );
            void Invoke( IConnection conn, MSG_ResumedToCabin msg );
        }

        /// <summary>
        /// Same overload set as IHandler plus a TState argument, which
        /// DispatchPackage&lt;TState&gt; hands through unchanged, so one handler instance can serve
        /// several contexts without keeping them in fields.
        /// </summary>
        public interface IHandler<TState>
        {
            void Invoke( IConnection conn, MSG_RefreshCabins msg, TState state );
            void Invoke( IConnection conn, MSG_AddCabin msg, TState state );
            void Invoke( IConnection conn, MSG_UpdateCabinState msg, TState state );
            void Invoke( IConnection conn, MSG_RemoveCabin msg, TState state );
            void Invoke( IConnection conn, MSG_AddGamer msg, TState state );
            void Invoke( IConnection conn, MSG_UpdateReady msg, TState state );
            void Invoke( IConnection conn, MSG_RemoveGamer msg, TState state );
            void Invoke( IConnection conn, MSG_EnterCabinFailed msg, TState state );
            void Invoke( IConnection conn, MSG_EnterCabinSuccess msg, TState state );
            void Invoke( IConnection conn, MSG_ResumedToCabin msg, TState state );
        }

        /// <summary>
        /// Returns true when the MessageID matches one of the ten known IDs, after that message's
        /// Call has decoded it and invoked the handler. For any other ID it returns false without
        /// touching the handler, so the result says the ID was recognized, not that the handler
        /// succeeded. Example: a package whose MessageID equals MSG_AddCabin.MID goes to
        /// MSG_AddCabin.Call, which builds a MSG_AddCabin, unpacks it and calls the MSG_AddCabin
        /// overload of Invoke, and then this returns true.
        /// </summary>
        public static bool DispatchPackage( IConnection conn, IPackage pkg, IHandler handler )
        {
            // Each case must pair a MID with the Call of the same class. Unpack's ID check passes
            // on this path only because the case already matched that MID; a mismatched pair would
            // make Unpack return false, the handler would not run, and this would still return
            // true.
            switch (pkg.MessageID)
            {
                case MSG_RefreshCabins.MID:				MSG_RefreshCabins.Call( conn, pkg, handler ); return true;
                case MSG_AddCabin.MID:				    MSG_AddCabin.Call( conn, pkg, handler ); return true;
                case MSG_UpdateCabinState.MID:				    MSG_UpdateCabinState.Call( conn, pkg, handler ); return true;
                case MSG_RemoveCabin.MID:				    MSG_RemoveCabin.Call( conn, pkg, handler ); return true;
                case MSG_AddGamer.MID:				    MSG_AddGamer.Call( conn, pkg, handler ); return true;
                case MSG_UpdateReady.MID:				    MSG_UpdateReady.Call( conn, pkg, handler ); return true;
                case MSG_RemoveGamer.MID:				    MSG_RemoveGamer.Call( conn, pkg, handler ); return true;
                case MSG_EnterCabinFailed.MID:				    MSG_EnterCabinFailed.Call( conn, pkg, handler ); return true;
                case MSG_EnterCabinSuccess.MID:				    MSG_EnterCabinSuccess.Call( conn, pkg, handler ); return true;
                case MSG_ResumedToCabin.MID:				    MSG_ResumedToCabin.Call( conn, pkg, handler ); return true;
                default: return false;
            }
        }

        /// <summary>
        /// Generic twin of the dispatcher above, with the same ID set and the same meaning of true
        /// and false, forwarding state to the handler's three-argument overload. A message added to
        /// one dispatcher must also be added here.
        /// </summary>
        public static bool DispatchPackage< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
        {
            switch (pkg.MessageID)
            {
                case MSG_RefreshCabins.MID:				MSG_RefreshCabins.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_AddCabin.MID:				    MSG_AddCabin.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_UpdateCabinState.MID:				    MSG_UpdateCabinState.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_RemoveCabin.MID:				    MSG_RemoveCabin.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_AddGamer.MID:				    MSG_AddGamer.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_UpdateReady.MID:				    MSG_UpdateReady.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_RemoveGamer.MID:				    MSG_RemoveGamer.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_EnterCabinFailed.MID:				    MSG_EnterCabinFailed.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_EnterCabinSuccess.MID:				    MSG_EnterCabinSuccess.Call< TState >( conn, pkg, handler, state ); return true;
                case MSG_ResumedToCabin.MID:				    MSG_ResumedToCabin.Call< TState >( conn, pkg, handler, state ); return true;
                default: return false;
            }
        }

        /// <summary>
        /// Maps a package's ID to the message class name; an unrecognized ID yields string.Empty
        /// rather than null, so callers can use the result without a null check.
        /// </summary>
        public static string ExtractMsgName( IPackage pkg )
        {
            switch (pkg.MessageID)
            {
                case MSG_RefreshCabins.MID:				return MSG_RefreshCabins.MsgName;
                case MSG_AddCabin.MID:				    return MSG_AddCabin.MsgName;
                case MSG_UpdateCabinState.MID:				    return MSG_UpdateCabinState.MsgName;
                case MSG_RemoveCabin.MID:				    return MSG_RemoveCabin.MsgName;
                case MSG_AddGamer.MID:				    return MSG_AddGamer.MsgName;
                case MSG_UpdateReady.MID:				    return MSG_UpdateReady.MsgName;
                case MSG_RemoveGamer.MID:				    return MSG_RemoveGamer.MsgName;
                case MSG_EnterCabinFailed.MID:				    return MSG_EnterCabinFailed.MsgName;
                case MSG_EnterCabinSuccess.MID:				    return MSG_EnterCabinSuccess.MsgName;
                case MSG_ResumedToCabin.MID:				    return MSG_ResumedToCabin.MsgName;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Takes a raw ID instead of a package, so it can be asked before any package object
        /// exists. Its case list must match DispatchPackage, or it would report an ID as known that
        /// the dispatcher returns false for, or the reverse.
        /// </summary>
        public static bool IsKnownMsg( uint msg )
        {
            switch (msg)
            {
                case MSG_RefreshCabins.MID:				    return true;
                case MSG_AddCabin.MID:				    return true;
                case MSG_UpdateCabinState.MID:				    return true;
                case MSG_RemoveCabin.MID:				    return true;
                case MSG_AddGamer.MID:				    return true;
                case MSG_UpdateReady.MID:				    return true;
                case MSG_RemoveGamer.MID:				    return true;
                case MSG_EnterCabinFailed.MID:				    return true;
                case MSG_EnterCabinSuccess.MID:				    return true;
                case MSG_ResumedToCabin.MID:				    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Full list of cabin entries carried as one nested structure, written with no length
        /// prefix for any package type.
        /// </summary>
        public class MSG_RefreshCabins : IMessage
        {
            /// <summary>
            /// 全量包
            /// </summary>
            public CabinEntryList cabins = new CabinEntryList();

            /// <summary>
            /// Wire identifier matched against IPackage.MessageID by the dispatchers and by Unpack;
            /// as a const it is copied into every switch case that uses it, so changing it requires
            /// rebuilding those callers.
            /// </summary>
            public const uint MID = 1408851771;

            public uint ID { get { return MID; } }
            /// <summary>
            /// string.Intern returns the pooled instance for this literal, so every call yields the
            /// same reference, which the Name property and ExtractMsgName also return.
            /// </summary>
            public static string MsgName { get { return string.Intern("MSG_RefreshCabins"); } }
            public string Name { get { return MsgName; } }

	        /// <summary>
	        /// Builds a new message for each package, so a handler can keep the instance without
	        /// later packages overwriting it; if Unpack returns false, the handler is not called.
	        /// </summary>
	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_RefreshCabins();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        /// <summary>
	        /// Same steps as the plain Call, except that state goes to the three-argument Invoke
	        /// untouched.
	        /// </summary>
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_RefreshCabins();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        /// <summary>
	        /// Writes the list with both WriteStream flags false, so no length precedes it; Unpack
	        /// reads it straight from the rest of the body.
	        /// </summary>
	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                stream.WriteStream( CABINENTRYLIST_PACKER.Pack( pkgType, cabins ), false, false );
                // The returned bytes hold only the fields: Unpack reads them from pkg.Body and
                // takes the ID from pkg.MessageID, so the MID is not among them.
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// Returns false only when the package ID differs from MID. An empty body leaves cabins
	        /// as the empty list from the field initializer and still returns true.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                // The stream starts at the beginning of the body, and the EOB check before each
                // read lets a shorter body decode without reading past its end.
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                    cabins = CABINENTRYLIST_PACKER.Unpack( pkg.Type, stream );
                return true;
            }
        }

        /// <summary>
        /// Carries one cabin entry as a nested structure, which is length-prefixed in non-Default
        /// packages.
        /// </summary>
        public class MSG_AddCabin : IMessage
        {
            /// <summary>
            /// Initialized so that a handler sees an empty entry rather than null when the body is
            /// empty.
            /// </summary>
            public CabinEntry cabin = new CabinEntry();

            public const uint MID = 2252610027;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_AddCabin"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_AddCabin();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_AddCabin();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        /// <summary>
	        /// The output framing depends on pkgType, so the same message packed for Default and
	        /// for WebSocket gives different bytes, and the receiver must unpack with the matching
	        /// type.
	        /// </summary>
	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                // The second flag asks for a length prefix whenever the type is not Default, and
                // the third makes that prefix compact for WebSocket.
                stream.WriteStream( CABINENTRY_PACKER.Pack( pkgType, cabin ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// An empty body leaves cabin as its initial new CabinEntry and still returns true.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                {
                    // In WebSocket and other non-Default packages the nested cabin entry is preceded by
                    // its byte length, so only that slice is handed to the packer; Pack writes the
                    // same prefix via WriteStream's second argument, and the two must stay in
                    // step.
                    if (pkg.Type != PackageType.Default)
                    {
                        var len = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                        cabin = CABINENTRY_PACKER.Unpack( pkg.Type, stream.ReadStream( len ) );
                    }
                    else
                        cabin = CABINENTRY_PACKER.Unpack( pkg.Type, stream );
                }
                return true;
            }
        }

        /// <summary>
        /// Pairs a cabin number with its new state; the number is written first, and Unpack reads
        /// in the same order.
        /// </summary>
        public class MSG_UpdateCabinState : IMessage
        {
            public int cabin;
            /// <summary>
            /// Undefined is what a handler sees when the body ends after the cabin number, because
            /// Unpack then skips the state read.
            /// </summary>
            public CabinState state = CabinState.Undefined;

            public const uint MID = 3971177759;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_UpdateCabinState"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_UpdateCabinState();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_UpdateCabinState();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                // The WebSocket flag passed to WriteInt32 must match the one ReadInt32 uses in Unpack,
                // or the field boundaries shift.
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                // The state goes through its packer with no length prefix; Unpack reads it the
                // same way, straight from the stream after the cabin number.
                stream.WriteStream( CABINSTATE_PACKER.Pack( pkgType, state ), false, false );
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// Each field is read only while data remains. A body holding just the cabin number
	        /// sets cabin and leaves state Undefined, and an empty body leaves cabin at 0.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                    state = CABINSTATE_PACKER.Unpack( pkg.Type, stream );
                return true;
            }
        }

        /// <summary>
        /// Carries only a cabin number.
        /// </summary>
        public class MSG_RemoveCabin : IMessage
        {
            public int cabin;

            public const uint MID = 1407448070;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_RemoveCabin"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_RemoveCabin();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_RemoveCabin();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        /// <summary>
	        /// The body is a single Int32, written with the WebSocket flag when pkgType is
	        /// WebSocket and without it otherwise.
	        /// </summary>
	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// An empty body leaves cabin at its default 0 and still returns true, so the handler
	        /// receives the same value as for an explicit cabin 0.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                return true;
            }
        }

        /// <summary>
        /// A cabin number followed by a nested gamer brief, with the brief length-prefixed outside
        /// Default packages.
        /// </summary>
        public class MSG_AddGamer : IMessage
        {
            public int cabin;
            /// <summary>
            /// Initialized to an empty brief, which is what the handler receives when the body
            /// holds only the cabin number.
            /// </summary>
            public GamerBrief gamer = new GamerBrief();

            public const uint MID = 3224169301;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_AddGamer"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_AddGamer();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_AddGamer();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        /// <summary>
	        /// Writes cabin first and then gamer; Unpack reads in that order and applies the same
	        /// pkgType-based prefix rule.
	        /// </summary>
	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                stream.WriteStream( GAMERBRIEF_PACKER.Pack( pkgType, gamer ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return stream.CloneBuffer();
            }

	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                {
                    // Same length-prefix rule as the cabin entry: only non-Default packages prefix
                    // the gamer brief with its length, so Pack and Unpack must agree on the
                    // package type.
                    if (pkg.Type != PackageType.Default)
                    {
                        var len = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                        gamer = GAMERBRIEF_PACKER.Unpack( pkg.Type, stream.ReadStream( len ) );
                    }
                    else
                        gamer = GAMERBRIEF_PACKER.Unpack( pkg.Type, stream );
                }
                return true;
            }
        }

        /// <summary>
        /// Identifies one gamer in one cabin; the 64-bit gamer id is encoded differently for
        /// WebSocket than for the other package types.
        /// </summary>
        public class MSG_UpdateReady : IMessage
        {
            public int cabin;
            /// <summary>
            /// Stays 0 if the body ends after the cabin number, since Unpack then skips the gamer
            /// read.
            /// </summary>
            public long gamer;

            public const uint MID = 1932554975;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_UpdateReady"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_UpdateReady();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_UpdateReady();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                // WebSocket packages split the 64-bit id into two parts around 100000000u; Unpack must
                // use the same divisor, or the id will be rebuilt from the wrong halves.
                if (pkgType == PackageType.WebSocket)
                    stream.WriteTwoPartsInt64( gamer, true, 100000000u );
                else
                    stream.WriteInt64( gamer, false );
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// Reads cabin and then gamer. Every non-WebSocket type, Default included, takes the
	        /// plain ReadInt64(false) branch, matching the else branch of Pack.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                {
                    // The read side mirrors Pack: two-part decoding with the same 100000000u
                    // divisor for WebSocket, a plain Int64 otherwise.
                    if (pkg.Type == PackageType.WebSocket)
                        gamer = stream.ReadTwoPartsInt64( true, 100000000u );
                    else
                        gamer = stream.ReadInt64( false );
                }
                return true;
            }
        }

        /// <summary>
        /// Same wire layout as MSG_UpdateReady, a cabin Int32 and then a gamer Int64 in the
        /// WebSocket two-part form, but under its own MID so it reaches a different handler
        /// overload.
        /// </summary>
        public class MSG_RemoveGamer : IMessage
        {
            public int cabin;
            public long gamer;

            public const uint MID = 361432760;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_RemoveGamer"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_RemoveGamer();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_RemoveGamer();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        /// <summary>
	        /// Non-WebSocket types, Default included, use WriteInt64 with false; only WebSocket
	        /// takes the two-part path with the 100000000u divisor.
	        /// </summary>
	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                if (pkgType == PackageType.WebSocket)
                    stream.WriteTwoPartsInt64( gamer, true, 100000000u );
                else
                    stream.WriteInt64( gamer, false );
                return stream.CloneBuffer();
            }

	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                {
                    // Must mirror Pack: the two-part reading with the 100000000u divisor is used
                    // only for WebSocket packages.
                    if (pkg.Type == PackageType.WebSocket)
                        gamer = stream.ReadTwoPartsInt64( true, 100000000u );
                    else
                        gamer = stream.ReadInt64( false );
                }
                return true;
            }
        }

        /// <summary>
        /// Carries only a result code, encoded through the FreeGameCode packer.
        /// </summary>
        public class MSG_EnterCabinFailed : IMessage
        {
            /// <summary>
            /// Left as Undefined when the body is empty, since Unpack then skips the packer.
            /// </summary>
            public FreeGameCode code = FreeGameCode.Undefined;

            public const uint MID = 3491364079;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_EnterCabinFailed"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_EnterCabinFailed();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_EnterCabinFailed();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                // Written with both flags false, so no length prefix is added, and Unpack reads
                // the code straight from the body.
                stream.WriteStream( FREEGAMECODE_PACKER.Pack( pkgType, code ), false, false );
                return stream.CloneBuffer();
            }

	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                    code = FREEGAMECODE_PACKER.Unpack( pkg.Type, stream );
                return true;
            }
        }

        /// <summary>
        /// Reports the seat and cabin granted and an owner flag, all in three plain fields with no
        /// nested structures.
        /// </summary>
        public class MSG_EnterCabinSuccess : IMessage
        {
            public bool owner;

            public int cabin;

            public int seat;

            public const uint MID = 2442811035;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_EnterCabinSuccess"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_EnterCabinSuccess();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_EnterCabinSuccess();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                // WriteBool takes no WebSocket flag, so the bool is written the same way for every
                // package type, while the two Int32 fields after it follow the flag.
                stream.WriteBool( owner );
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                stream.WriteInt32( seat, pkgType == PackageType.WebSocket );
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// Reads fields in the written order of owner, cabin and seat. A body that ends early
	        /// leaves the later fields at false or 0; for example, a body holding only owner and
	        /// cabin gives seat 0.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     owner = stream.ReadBool();
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                     seat = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                return true;
            }
        }

        /// <summary>
        /// Carries a cabin and seat together with game data whose type comes from GameTypes.Common.
        /// </summary>
        public class MSG_ResumedToCabin : IMessage
        {
            public int cabin;
            public int seat;
            /// <summary>
            /// Initialized to a fresh GameData so that an empty or truncated body still gives the
            /// handler a non-null object.
            /// </summary>
            public GameTypes.Common.GameData game = new GameTypes.Common.GameData();

            public const uint MID = 4146314322;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ResumedToCabin"); } }
            public string Name { get { return MsgName; } }

	        public static void Call( IConnection conn, IPackage pkg, IHandler handler )
            {
                var msg = new MSG_ResumedToCabin();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg );
            }
	        public static void Call< TState >( IConnection conn, IPackage pkg, IHandler< TState > handler, TState state )
            {
                var msg = new MSG_ResumedToCabin();
                if (msg.Unpack(pkg)) handler.Invoke( conn, msg, state );
            }

	        public byte[] Pack( PackageType pkgType )
            {
                var stream = new InputStream();
                stream.WriteInt32( cabin, pkgType == PackageType.WebSocket );
                // Cabin and seat both use the WebSocket Int32 flag, and the game data after them
                // is the only part given a length prefix.
                stream.WriteInt32( seat, pkgType == PackageType.WebSocket );
                // The game data is length-prefixed for non-Default types, as Unpack expects.
                stream.WriteStream( GameTypes.Common.GAMEDATA_PACKER.Pack( pkgType, game ), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return stream.CloneBuffer();
            }

	        /// <summary>
	        /// Reads cabin, seat and then game, checking EOB before each. A body holding only the
	        /// two Int32 values leaves game as its initial instance, and an empty body leaves cabin
	        /// and seat at 0.
	        /// </summary>
	        public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID != ID) return false;
                var stream = new OutputStream( pkg.Body );
                if (!stream.EOB)
                     cabin = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                     seat = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                if (!stream.EOB)
                {
                    // Non-Default packages carry a length prefix before the game data, matching the
                    // prefix flag passed to WriteStream in Pack; a Default package lets the packer
                    // read the rest of the body directly.
                    if (pkg.Type != PackageType.Default)
                    {
                        var len = stream.ReadInt32( pkg.Type == PackageType.WebSocket );
                        game = GameTypes.Common.GAMEDATA_PACKER.Unpack( pkg.Type, stream.ReadStream( len ) );
                    }
                    else
                        game = GameTypes.Common.GAMEDATA_PACKER.Unpack( pkg.Type, stream );
                }
                return true;
            }
        }
    }
}
