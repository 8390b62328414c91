/*
 * Encodes and decodes the client-side messages of a fixed-table protocol, and routes each received
 * package to a handler method chosen by its message ID. DispatchPackage matches pkg.MessageID
 * against the MID constants of 28 nested message classes. The matching class's static Call creates
 * a fresh instance, its Unpack reads the body fields in a fixed order, and the IHandler overload
 * for that class receives the connection and the decoded message; the generic path also passes a
 * caller-supplied state. Pack writes the same fields in the same order, and the PackageType
 * chooses the WebSocket or other encoding and whether nested structures get a length prefix.
 * ExtractMsgName and IsKnownMsg work from the ID alone and never read a body.
 */
using System;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Client.Net.Connections;

namespace FixedTableProtocol.Client
{
    /// <summary>
    /// Holds no instance members; every routing and lookup method is static, so callers reach the
    /// nested interfaces and message classes as Response.IHandler, Response.MSG_JoinTableOK and so
    /// on. Adding a message means touching several places here: a nested class, one overload in
    /// each handler interface, a case in both DispatchPackage methods, and a case in ExtractMsgName
    /// and IsKnownMsg.
    /// </summary>
    public class Response
    {
        #region routing method

        #region non-generic version
        /// <summary>
        /// Declares one overload per message class, 28 in all, so an implementer must provide every
        /// one, even for messages it ignores. Each Call passes a variable typed as its own class,
        /// so the compiler picks the overload from that static type and no runtime type test is
        /// involved.
        /// </summary>
        public interface IHandler
        {
            /// <summary>
            /// conn is the same object that was passed to DispatchPackage, forwarded untouched, so
            /// a handler can tell which connection the package arrived on.
            /// </summary>
            void Invoke(IConnection conn, MSG_RefreshTableList msg);
            void Invoke(IConnection conn, MSG_UpdateTableMode msg);
            void Invoke(IConnection conn, MSG_UpdateTableState msg);
            void Invoke(IConnection conn, MSG_UpdateTableData msg);
            void Invoke(IConnection conn, MSG_JoinGamer msg);
            void Invoke(IConnection conn, MSG_UpdateReady msg);
            void Invoke(IConnection conn, MSG_RemoveGamer msg);
            void Invoke(IConnection conn, MSG_ResetTable msg);
            void Invoke(IConnection conn, MSG_JoinTableFailed msg);
            void Invoke(IConnection conn, MSG_LeaveTableResult msg);
            void Invoke(IConnection conn, MSG_JoinTableOK msg);
            void Invoke(IConnection conn, MSG_NotifySetupTable msg);
            void Invoke(IConnection conn, MSG_ConfirmSetting msg);
            void Invoke(IConnection conn, MSG_ForcedLeaveTable msg);
            void Invoke(IConnection conn, MSG_ResumedToTable msg);
            void Invoke(IConnection conn, MSG_RCSessionSetting msg);
            void Invoke(IConnection conn, MSG_UpdateRCSessionStart msg);
            void Invoke(IConnection conn, MSG_UpdateRCSessionProgress msg);
            void Invoke(IConnection conn, MSG_RCSessionStarted msg);
            void Invoke(IConnection conn, MSG_RCSessionData msg);
            void Invoke(IConnection conn, MSG_RCSessionGameStarted msg);
            void Invoke(IConnection conn, MSG_RCSessionDismissRequest msg);
            void Invoke(IConnection conn, MSG_RCSessionDismissAgreed msg);
            void Invoke(IConnection conn, MSG_RCSessionDismissDenied msg);
            void Invoke(IConnection conn, MSG_RCSessionFinished msg);
            void Invoke(IConnection conn, MSG_RCSessionPayback msg);
            void Invoke(IConnection conn, MSG_EnableRandomReplay msg);
            /// <summary>
            /// The declaration order follows the switch in DispatchPackage, but nothing depends on
            /// it; only the parameter type selects the overload.
            /// </summary>
            void Invoke(IConnection conn, MSG_RandomReplayIndex msg);
        }

        /// <summary>
        /// Returns true when the ID equals one of the 28 MID constants, and false otherwise, in
        /// which case the handler is never called and the body is not read. Call is reached only
        /// after the ID has matched, so the ID check inside Unpack passes and the handler runs
        /// unless decoding throws. Example: MessageID 232249257 equals MSG_JoinTableOK.MID, so
        /// MSG_JoinTableOK.Call decodes table, seat and game, handler.Invoke(conn, msg) runs with
        /// the MSG_JoinTableOK overload, and the method returns true.
        /// </summary>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
        {
            // The case labels are the const MID fields, and C# rejects a switch whose labels
            // repeat a value. Two message classes therefore cannot be given the same ID without a
            // compile error here.
            switch (pkg.MessageID)
            {
                // Each case must call the Call of the class whose MID it names. If a label were
                // paired with another class's Call, that class's Unpack would compare the ID with
                // its own MID, return false and skip the handler, while this method still returned
                // true.
                case MSG_RefreshTableList.MID:
                    MSG_RefreshTableList.Call(conn, pkg, handler); 
                    break;
                case MSG_UpdateTableMode.MID:
                    MSG_UpdateTableMode.Call(conn, pkg, handler); 
                    break;
                case MSG_UpdateTableState.MID:
                    MSG_UpdateTableState.Call(conn, pkg, handler); 
                    break;
                case MSG_UpdateTableData.MID:
                    MSG_UpdateTableData.Call(conn, pkg, handler); 
                    break;
                case MSG_JoinGamer.MID:
                    MSG_JoinGamer.Call(conn, pkg, handler); 
                    break;
                case MSG_UpdateReady.MID:
                    MSG_UpdateReady.Call(conn, pkg, handler); 
                    break;
                case MSG_RemoveGamer.MID:
                    MSG_RemoveGamer.Call(conn, pkg, handler); 
                    break;
                case MSG_ResetTable.MID:
                    MSG_ResetTable.Call(conn, pkg, handler); 
                    break;
                case MSG_JoinTableFailed.MID:
                    MSG_JoinTableFailed.Call(conn, pkg, handler); 
                    break;
                case MSG_LeaveTableResult.MID:
                    MSG_LeaveTableResult.Call(conn, pkg, handler); 
                    break;
                case MSG_JoinTableOK.MID:
                    MSG_JoinTableOK.Call(conn, pkg, handler); 
                    break;
                case MSG_NotifySetupTable.MID:
                    MSG_NotifySetupTable.Call(conn, pkg, handler); 
                    break;
                case MSG_ConfirmSetting.MID:
                    MSG_ConfirmSetting.Call(conn, pkg, handler); 
                    break;
                case MSG_ForcedLeaveTable.MID:
                    MSG_ForcedLeaveTable.Call(conn, pkg, handler); 
                    break;
                case MSG_ResumedToTable.MID:
                    MSG_ResumedToTable.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionSetting.MID:
                    MSG_RCSessionSetting.Call(conn, pkg, handler); 
                    break;
                case MSG_UpdateRCSessionStart.MID:
                    MSG_UpdateRCSessionStart.Call(conn, pkg, handler); 
                    break;
                case MSG_UpdateRCSessionProgress.MID:
                    MSG_UpdateRCSessionProgress.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionStarted.MID:
                    MSG_RCSessionStarted.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionData.MID:
                    MSG_RCSessionData.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionGameStarted.MID:
                    MSG_RCSessionGameStarted.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionDismissRequest.MID:
                    MSG_RCSessionDismissRequest.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionDismissAgreed.MID:
                    MSG_RCSessionDismissAgreed.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionDismissDenied.MID:
                    MSG_RCSessionDismissDenied.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionFinished.MID:
                    MSG_RCSessionFinished.Call(conn, pkg, handler); 
                    break;
                case MSG_RCSessionPayback.MID:
                    MSG_RCSessionPayback.Call(conn, pkg, handler); 
                    break;
                case MSG_EnableRandomReplay.MID:
                    MSG_EnableRandomReplay.Call(conn, pkg, handler); 
                    break;
                case MSG_RandomReplayIndex.MID:
                    MSG_RandomReplayIndex.Call(conn, pkg, handler); 
                    break;
                // An unknown ID is not an error here: nothing is thrown and nothing is decoded,
                // and the false result is the only sign that the package went unrouted.
                default:
                    return false;
            }
            // Reached after any matched case, whether or not the handler actually ran.
            return true;
        }

        #endregion

        #region generic version
        /// <summary>
        /// Has the same 28 overloads with a trailing TState argument. The generic DispatchPackage
        /// forwards that argument unchanged, so a single handler instance can serve several
        /// contexts without keeping them in fields.
        /// </summary>
        public interface IHandler<TState>
        {
            /// <summary>
            /// state arrives exactly as the caller passed it to DispatchPackage&lt;TState&gt;;
            /// nothing in this class reads it or substitutes a default for it.
            /// </summary>
            void Invoke(IConnection conn, MSG_RefreshTableList msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateTableMode msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateTableState msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateTableData msg, TState state);
            void Invoke(IConnection conn, MSG_JoinGamer msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateReady msg, TState state);
            void Invoke(IConnection conn, MSG_RemoveGamer msg, TState state);
            void Invoke(IConnection conn, MSG_ResetTable msg, TState state);
            void Invoke(IConnection conn, MSG_JoinTableFailed msg, TState state);
            void Invoke(IConnection conn, MSG_LeaveTableResult msg, TState state);
            void Invoke(IConnection conn, MSG_JoinTableOK msg, TState state);
            void Invoke(IConnection conn, MSG_NotifySetupTable msg, TState state);
            void Invoke(IConnection conn, MSG_ConfirmSetting msg, TState state);
            void Invoke(IConnection conn, MSG_ForcedLeaveTable msg, TState state);
            void Invoke(IConnection conn, MSG_ResumedToTable msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionSetting msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateRCSessionStart msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateRCSessionProgress msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionStarted msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionData msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionGameStarted msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionDismissRequest msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionDismissAgreed msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionDismissDenied msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionFinished msg, TState state);
            void Invoke(IConnection conn, MSG_RCSessionPayback msg, TState state);
            void Invoke(IConnection conn, MSG_EnableRandomReplay msg, TState state);
            void Invoke(IConnection conn, MSG_RandomReplayIndex msg, TState state);
        }

        /// <summary>
        /// Mirrors the non-generic switch case for case. A message added to only one of the two
        /// would make them disagree on which IDs return true. state is never inspected, only handed
        /// to the chosen overload.
        /// </summary>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
        {
            // The IDs and their order match the non-generic switch above, so both entry points
            // accept exactly the same set of messages.
            switch (pkg.MessageID)
            {
                case MSG_RefreshTableList.MID:
                    MSG_RefreshTableList.Call(conn, pkg, handler, state); 
                    break;
                case MSG_UpdateTableMode.MID:
                    MSG_UpdateTableMode.Call(conn, pkg, handler, state); 
                    break;
                case MSG_UpdateTableState.MID:
                    MSG_UpdateTableState.Call(conn, pkg, handler, state); 
                    break;
                case MSG_UpdateTableData.MID:
                    MSG_UpdateTableData.Call(conn, pkg, handler, state); 
                    break;
                case MSG_JoinGamer.MID:
                    MSG_JoinGamer.Call(conn, pkg, handler, state); 
                    break;
                case MSG_UpdateReady.MID:
                    MSG_UpdateReady.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RemoveGamer.MID:
                    MSG_RemoveGamer.Call(conn, pkg, handler, state); 
                    break;
                case MSG_ResetTable.MID:
                    MSG_ResetTable.Call(conn, pkg, handler, state); 
                    break;
                case MSG_JoinTableFailed.MID:
                    MSG_JoinTableFailed.Call(conn, pkg, handler, state); 
                    break;
                case MSG_LeaveTableResult.MID:
                    MSG_LeaveTableResult.Call(conn, pkg, handler, state); 
                    break;
                case MSG_JoinTableOK.MID:
                    MSG_JoinTableOK.Call(conn, pkg, handler, state); 
                    break;
                case MSG_NotifySetupTable.MID:
                    MSG_NotifySetupTable.Call(conn, pkg, handler, state); 
                    break;
                case MSG_ConfirmSetting.MID:
                    MSG_ConfirmSetting.Call(conn, pkg, handler, state); 
                    break;
                case MSG_ForcedLeaveTable.MID:
                    MSG_ForcedLeaveTable.Call(conn, pkg, handler, state); 
                    break;
                case MSG_ResumedToTable.MID:
                    MSG_ResumedToTable.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionSetting.MID:
                    MSG_RCSessionSetting.Call(conn, pkg, handler, state); 
                    break;
                case MSG_UpdateRCSessionStart.MID:
                    MSG_UpdateRCSessionStart.Call(conn, pkg, handler, state); 
                    break;
                case MSG_UpdateRCSessionProgress.MID:
                    MSG_UpdateRCSessionProgress.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionStarted.MID:
                    MSG_RCSessionStarted.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionData.MID:
                    MSG_RCSessionData.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionGameStarted.MID:
                    MSG_RCSessionGameStarted.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionDismissRequest.MID:
                    MSG_RCSessionDismissRequest.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionDismissAgreed.MID:
                    MSG_RCSessionDismissAgreed.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionDismissDenied.MID:
                    MSG_RCSessionDismissDenied.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionFinished.MID:
                    MSG_RCSessionFinished.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RCSessionPayback.MID:
                    MSG_RCSessionPayback.Call(conn, pkg, handler, state); 
                    break;
                case MSG_EnableRandomReplay.MID:
                    MSG_EnableRandomReplay.Call(conn, pkg, handler, state); 
                    break;
                case MSG_RandomReplayIndex.MID:
                    MSG_RandomReplayIndex.Call(conn, pkg, handler, state); 
                    break;
                // As in the non-generic version, an unknown ID leaves both the handler and state
                // untouched.
                default:
                    return false;
            }
            return true;
        }

        #endregion

        #endregion

        #region message class

        /// <summary>
        /// Carries one TableDataList, written with the one-argument WriteStream and read straight
        /// from the shared stream in every package type. Unlike the nested structures in
        /// MSG_UpdateTableData and similar messages, it never gets a length prefix.
        /// </summary>
        public class MSG_RefreshTableList : IMessage
        {
            /// <summary>
            /// Wire identifier for this message. Unpack, both DispatchPackage switches,
            /// ExtractMsgName and IsKnownMsg all compare against this constant, so changing it
            /// changes every one of those matches at once.
            /// </summary>
            public const uint MID = 3906226047;

            /// <summary>
            /// Starts as an empty list, so a handler sees a non-null list when the body is empty
            /// and Unpack skips the read.
            /// </summary>
            public TableDataList tables = new TableDataList();

            /// <summary>
            /// ID exposes MID through the IMessage instance. MsgName is static so ExtractMsgName
            /// can name a package without creating a message. String.Intern returns the runtime's
            /// pooled instance, so every call yields the same string reference.
            /// </summary>
            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RefreshTableList"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            /// <summary>
            /// A new message object is built for each package, so decoded values never carry over
            /// from one package to the next. A false result from Unpack, which happens only when
            /// the package ID is not MID, skips the handler silently. Every message class in this
            /// file has this pair of Call overloads with the same shape.
            /// </summary>
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RefreshTableList msg = new MSG_RefreshTableList();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            /// <summary>
            /// Same steps as the non-generic Call, with state added as the last argument of the
            /// handler call.
            /// </summary>
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RefreshTableList msg = new MSG_RefreshTableList();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// pkgType goes straight to TABLEDATALIST_PACKER, which picks its own encoding. The
            /// result is what CloneBuffer returns from the stream written so far.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteStream(TABLEDATALIST_PACKER.Pack(pkgType, tables));

                return ism.CloneBuffer();
            }

            /// <summary>
            /// Returns false only when the ID differs. A matching ID returns true even for an empty
            /// body, and tables then keeps the empty list from its initializer.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    // EOB is tested before each field read, so a body that ends early leaves the
                    // unread fields at their initial values.
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        tables = TABLEDATALIST_PACKER.Unpack(pkg.Type, osm);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Table number followed by a TableMode. mode starts as TableMode.Undefined, which is what
        /// a handler sees if the body stops after the table number.
        /// </summary>
        public class MSG_UpdateTableMode : IMessage
        {
            public const uint MID = 1507246810;

            public int table;
            public TableMode mode = TableMode.Undefined;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_UpdateTableMode"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateTableMode msg = new MSG_UpdateTableMode();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateTableMode msg = new MSG_UpdateTableMode();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// Field order here must match the read order in Unpack: table first, then mode. The
            /// bool argument selects the WebSocket encoding of the integer.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteStream(TABLEMODE_PACKER.Pack(pkgType, mode));

                return ism.CloneBuffer();
            }

            /// <summary>
            /// Reads table and then mode, in the same order Pack writes them.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example: a body holding only the Int32 sets table, EOB then skips the mode
                    // read, and the method returns true with mode still Undefined.
                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        mode = TABLEMODE_PACKER.Unpack(pkg.Type, osm);


                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Same wire layout as MSG_UpdateTableMode, with TableState and TABLESTATE_PACKER in place
        /// of the mode types: an Int32 table number, then the packer output with no prefix.
        /// </summary>
        public class MSG_UpdateTableState : IMessage
        {
            public const uint MID = 2220855252;
        
            public int table;
            /// <summary>
            /// This field named state is unrelated to the TState parameter of the generic Call
            /// below. Handlers read the decoded value as msg.state.
            /// </summary>
            public TableState state = TableState.Undefined;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_UpdateTableState"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateTableState msg = new MSG_UpdateTableState();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            /// <summary>
            /// The state parameter here is the caller's TState and is only forwarded. The table
            /// state decoded from the body stays in msg.state.
            /// </summary>
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateTableState msg = new MSG_UpdateTableState();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// The Int32 flag and the packer both take their encoding from pkgType, so Pack and
            /// Unpack must be given the same package type for the bytes to line up.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteStream(TABLESTATE_PACKER.Pack(pkgType, state));

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    // mode and state are the last fields of their messages, so their packers read
                    // nothing that another field needs afterwards.
                    if (!osm.EOB)
                        state = TABLESTATE_PACKER.Unpack(pkg.Type, osm);


                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Carries one TableData and nothing else. How it is framed depends on pkgType, as the
        /// comments on Pack and Unpack describe.
        /// </summary>
        public class MSG_UpdateTableData : IMessage
        {
            public const uint MID = 1676637714;

            /// <summary>
            /// A default instance, so handlers never see null when an empty body causes the read to
            /// be skipped.
            /// </summary>
            public TableData data = new TableData();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_UpdateTableData"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateTableData msg = new MSG_UpdateTableData();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateTableData msg = new MSG_UpdateTableData();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// The nested struct gets a length prefix for every package type except Default. The
            /// third argument picks the WebSocket form of that prefix. Unpack mirrors this choice
            /// exactly.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteStream(TABLEDATA_PACKER.Pack(pkgType, data), (uint)pkgType != (uint)PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            /// <summary>
            /// An empty body skips the whole block below, leaving data as the initial TableData;
            /// the ID check alone decides the return value.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                    {
                        // For non-Default bodies the leading Int32 is the byte length of the nested
                        // TableData. Only that many bytes are handed to the packer, so it cannot
                        // read past its own data.
                        if (pkg.Type != (Mirage.Common.Packages.PackageType)PackageType.Default)
                        {
                            Int32 length = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                            data = TABLEDATA_PACKER.Unpack(pkg.Type, osm.ReadStream(length));
                        }
                        else
                        {
                            // Default bodies carry no prefix, so the packer reads from the rest of
                            // the stream.
                            data = TABLEDATA_PACKER.Unpack(pkg.Type, osm);
                        }
                    }

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Puts a plain Int32 before a nested GamerData. In non-Default packages the body therefore
        /// starts with two Int32s: first the table number, then the byte length of the gamer block.
        /// </summary>
        public class MSG_JoinGamer : IMessage
        {
            /// <summary>
            /// Like every MID in this class, it must differ from the others, or the switch
            /// statements stop compiling.
            /// </summary>
            public const uint MID = 1984901685;

            public int table;
            /// <summary>
            /// A fresh GamerData, kept when the body ends before the gamer block.
            /// </summary>
            public GamerData gamer = new GamerData();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_JoinGamer"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_JoinGamer msg = new MSG_JoinGamer();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_JoinGamer msg = new MSG_JoinGamer();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                // Example for a WebSocket package: the table Int32, then the length of
                // GAMERDATA_PACKER's output, then those bytes. All three use the WebSocket forms,
                // and Unpack reads them back in that order.
                ism.WriteStream(GAMERDATA_PACKER.Pack(pkgType, gamer), (uint)pkgType != (uint)PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            /// <summary>
            /// The table number comes first and never has a length prefix. Only the nested
            /// GamerData that follows does, outside Default.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    // GamerData is the last field, so in Default the packer can be handed the rest
                    // of the stream. A field added after it would have to be read once the packer
                    // returns, and in Default that only works if the packer stops at the end of
                    // its own bytes.
                    if (!osm.EOB)
                    {
                        if (pkg.Type != (Mirage.Common.Packages.PackageType)PackageType.Default)
                        {
                            Int32 length = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                            gamer = GAMERDATA_PACKER.Unpack(pkg.Type, osm.ReadStream(length));
                        }
                        else
                        {
                            gamer = GAMERDATA_PACKER.Unpack(pkg.Type, osm);
                        }
                    }

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A table number plus a 64-bit gamer id. The id is encoded one way for WebSocket and
        /// another way for every other package type, in both Pack and Unpack.
        /// </summary>
        public class MSG_UpdateReady : IMessage
        {
            public const uint MID = 4290265225;
        
            public int table;
            /// <summary>
            /// Remains 0 when the body ends after the table number, and Unpack still reports
            /// success.
            /// </summary>
            public long gamer;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_UpdateReady"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            /// <summary>
            /// As in every class, the handler runs only when Unpack returns true, which here
            /// depends only on the ID and not on how many fields were present.
            /// </summary>
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateReady msg = new MSG_UpdateReady();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateReady msg = new MSG_UpdateReady();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                // The table number always comes first and never depends on how the id is encoded.
                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                // In WebSocket the 64-bit id is written in two parts split on the base 100000000.
                // Unpack must use the same base, or the id is rebuilt wrongly.
                if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
                    ism.WriteTwoPartsInt64(gamer, true, 100000000u);
                else
                    ism.WriteInt64(gamer, false);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example: in a WebSocket package the table is read with the WebSocket Int32
                    // form, then the id with ReadTwoPartsInt64. A binary package uses the other
                    // Int32 form and ReadInt64(false).
                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    // This if has no braces. The WebSocket/binary if-else below is the single statement
                    // it guards, so neither branch runs once the body is exhausted and gamer stays
                    // 0.
                    if (!osm.EOB)
                    if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
                        gamer = osm.ReadTwoPartsInt64(true, 100000000u);
                    else
                        gamer = osm.ReadInt64(false);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Decodes exactly like MSG_UpdateReady. Only the MID and the handler overload differ, so a
        /// change to the id encoding in one class must be made in the other as well.
        /// </summary>
        public class MSG_RemoveGamer : IMessage
        {
            public const uint MID = 2567124206;
        
            public int table;
            /// <summary>
            /// Stays 0 if the body stops after the table number.
            /// </summary>
            public long gamer;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RemoveGamer"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RemoveGamer msg = new MSG_RemoveGamer();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RemoveGamer msg = new MSG_RemoveGamer();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// In WebSocket the gamer id is split on the base 100000000, matching Unpack and
            /// MSG_UpdateReady.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                // The binary branch passes false to WriteInt64, the same flag Unpack passes to
                // ReadInt64, so the non-WebSocket id is written and read in one encoding.
                if (pkgType == Mirage.Common.Packages.PackageType.WebSocket)
                    ism.WriteTwoPartsInt64(gamer, true, 100000000u);
                else
                    ism.WriteInt64(gamer, false);


                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    // Same nesting as in MSG_UpdateReady: once the body is exhausted, neither id
                    // read runs.
                    if (!osm.EOB)
                    if (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket)
                        gamer = osm.ReadTwoPartsInt64(true, 100000000u);
                    else
                        gamer = osm.ReadInt64(false);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Carries only a table number. An empty body gives table 0 and Unpack still returns true,
        /// so a 0 read from the wire cannot be told apart from a missing value.
        /// </summary>
        public class MSG_ResetTable : IMessage
        {
            public const uint MID = 2277709767;

            public int table;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_ResetTable"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ResetTable msg = new MSG_ResetTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ResetTable msg = new MSG_ResetTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// Writes a single Int32, so the body is the table number and nothing else.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A FixedTableCode followed by a text. The code's packer reads straight from the shared
        /// stream with no length prefix, so it must stop at the end of its own bytes for the string
        /// read after it to begin in the right place.
        /// </summary>
        public class MSG_JoinTableFailed : IMessage
        {
            public const uint MID = 3504427840;
        
            public FixedTableCode code = FixedTableCode.Undefined;
            /// <summary>
            /// This field holds the text. Inside Call the local variable also named msg is the
            /// whole message, so a handler reads the text as msg.msg.
            /// </summary>
            public string msg = String.Empty;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_JoinTableFailed"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            /// <summary>
            /// The local msg is the message object, not the string field of the same name;
            /// handler.Invoke receives the object.
            /// </summary>
            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_JoinTableFailed msg = new MSG_JoinTableFailed();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_JoinTableFailed msg = new MSG_JoinTableFailed();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteStream(FIXEDTABLECODE_PACKER.Pack(pkgType, code));
                // The string encoding also switches on WebSocket, and Unpack makes the same choice
                // from pkg.Type.
                ism.WriteString(msg, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example: a body holding only the code leaves msg as String.Empty, not null,
                    // and code holds whatever the packer returned.
                    if (!osm.EOB)
                        code = FIXEDTABLECODE_PACKER.Unpack(pkg.Type, osm);
                    if (!osm.EOB)
                        msg = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A single FixedTableCode. When the body is empty, code stays FixedTableCode.Undefined,
        /// and a handler cannot tell that from an Undefined that was actually sent.
        /// </summary>
        public class MSG_LeaveTableResult : IMessage
        {
            public const uint MID = 2506143269;
        
            public FixedTableCode code = FixedTableCode.Undefined;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_LeaveTableResult"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_LeaveTableResult msg = new MSG_LeaveTableResult();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_LeaveTableResult msg = new MSG_LeaveTableResult();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                // The code bytes come from the packer with no surrounding framing; the body is
                // those bytes and nothing more.
                ism.WriteStream(FIXEDTABLECODE_PACKER.Pack(pkgType, code));

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        code = FIXEDTABLECODE_PACKER.Unpack(pkg.Type, osm);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Table, seat and a GameData from GameTypes.Common. MSG_ResumedToTable has the same
        /// layout, and the two classes differ only in MID and handler overload.
        /// </summary>
        public class MSG_JoinTableOK : IMessage
        {
            public const uint MID = 232249257;

            public int table;
            /// <summary>
            /// A body that ends after the table number leaves seat at 0, and Unpack still returns
            /// true.
            /// </summary>
            public int seat;
            /// <summary>
            /// A fresh GameData kept when the body ends before the game block, so handlers do not
            /// receive null from a short body.
            /// </summary>
            public GameTypes.Common.GameData game = new GameTypes.Common.GameData();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_JoinTableOK"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_JoinTableOK msg = new MSG_JoinTableOK();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_JoinTableOK msg = new MSG_JoinTableOK();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// Two Int32 fields, then the GameData stream. That stream is length-prefixed outside
            /// Default.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteInt32(seat, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, game), (uint)pkgType != (uint)PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        seat = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    // Example for a non-Default package: after table and seat, the third Int32 is
                    // the byte length L of the GameData, and exactly L bytes are handed to
                    // GAMEDATA_PACKER.
                    if (!osm.EOB)
                    {
                        if (pkg.Type != (Mirage.Common.Packages.PackageType)PackageType.Default)
                        {
                            Int32 length = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                            game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, osm.ReadStream(length));
                        }
                        else
                        {
                            game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, osm);
                        }
                    }

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Carries a single Int32 named time. This code fixes no unit for it; Pack and Unpack only
        /// move the number.
        /// </summary>
        public class MSG_NotifySetupTable : IMessage
        {
            public const uint MID = 2704566554;

            public int time;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_NotifySetupTable"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_NotifySetupTable msg = new MSG_NotifySetupTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_NotifySetupTable msg = new MSG_NotifySetupTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(time, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // An empty body leaves time at 0 and still counts as a successful decode.
                    if (!osm.EOB)
                        time = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// time followed by a TableSetting. The read follows the same two steps as MSG_JoinGamer,
        /// with a plain Int32 ahead of the nested block's optional length prefix.
        /// </summary>
        public class MSG_ConfirmSetting : IMessage
        {
            public const uint MID = 24629219;
       
            public int time;
            /// <summary>
            /// A default TableSetting, kept when the body ends after time.
            /// </summary>
            public TableSetting setting = new TableSetting();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_ConfirmSetting"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ConfirmSetting msg = new MSG_ConfirmSetting();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ConfirmSetting msg = new MSG_ConfirmSetting();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// time first, then the setting stream, length-prefixed outside Default.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(time, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteStream(TABLESETTING_PACKER.Pack(pkgType, setting), (uint)pkgType != (uint)PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        time = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                    {
                        // The non-Default prefix gives the exact byte count of the nested setting.
                        if (pkg.Type != (Mirage.Common.Packages.PackageType)PackageType.Default)
                        {
                            Int32 length = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                            setting = TABLESETTING_PACKER.Unpack(pkg.Type, osm.ReadStream(length));
                        }
                        else
                        {
                            setting = TABLESETTING_PACKER.Unpack(pkg.Type, osm);
                        }
                    }

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Same layout as MSG_JoinTableFailed, with the fields named reason and param: an
        /// unprefixed FixedTableCode, then a string.
        /// </summary>
        public class MSG_ForcedLeaveTable : IMessage
        {
            public const uint MID = 2186013798;
        
            /// <summary>
            /// Starts as FixedTableCode.Undefined, so an empty body delivers Undefined to the
            /// handler.
            /// </summary>
            public FixedTableCode reason = FixedTableCode.Undefined;
            /// <summary>
            /// Defaults to String.Empty when the body ends right after the code.
            /// </summary>
            public string param = String.Empty;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_ForcedLeaveTable"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ForcedLeaveTable msg = new MSG_ForcedLeaveTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ForcedLeaveTable msg = new MSG_ForcedLeaveTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                // reason is written first, and its packer output must be self-contained because
                // param follows directly in the same buffer.
                ism.WriteStream(FIXEDTABLECODE_PACKER.Pack(pkgType, reason));
                ism.WriteString(param, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        reason = FIXEDTABLECODE_PACKER.Unpack(pkg.Type, osm);
                    if (!osm.EOB)
                        param = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// The same three fields and encoding as MSG_JoinTableOK. It is routed to a different
        /// handler overload by its own MID.
        /// </summary>
        public class MSG_ResumedToTable : IMessage
        {
            public const uint MID = 2841958368;

            public int table;
            public int seat;
            public GameTypes.Common.GameData game = new GameTypes.Common.GameData();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_ResumedToTable"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ResumedToTable msg = new MSG_ResumedToTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ResumedToTable msg = new MSG_ResumedToTable();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(table, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteInt32(seat, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                // The game block is length-prefixed outside Default. The prefix and both integers
                // take their WebSocket flag from the same pkgType.
                ism.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, game), (uint)pkgType != (uint)PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            /// <summary>
            /// Reads table, seat and then game, with game length-prefixed outside Default.
            /// </summary>
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        table = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        seat = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                    {
                        if (pkg.Type != (Mirage.Common.Packages.PackageType)PackageType.Default)
                        {
                            Int32 length = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                            game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, osm.ReadStream(length));
                        }
                        else
                        {
                            game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, osm);
                        }
                    }

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Int32 config, string options and bool useAA, in that order. Only the Int32 and the
        /// string change encoding with the package type.
        /// </summary>
        public class MSG_RCSessionSetting : IMessage
        {
            public const uint MID = 3886019673;

            public int config;
            public string options = String.Empty;
            /// <summary>
            /// False when the body ends before the bool, which is the last field written.
            /// </summary>
            public bool useAA;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionSetting"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionSetting msg = new MSG_RCSessionSetting();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionSetting msg = new MSG_RCSessionSetting();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// The bool is written last and takes no WebSocket switch.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(config, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteString(options, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteBool(useAA);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example: a body with config and options but no bool sets both fields, leaves
                    // useAA false, and Unpack still returns true.
                    if (!osm.EOB)
                        config = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        options = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        useAA = osm.ReadBool();

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A single bool written with WriteBool in every package type. Pack ignores pkgType
        /// entirely.
        /// </summary>
        public class MSG_UpdateRCSessionStart : IMessage
        {
            public const uint MID = 503915222;

            public bool canStart;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_UpdateRCSessionStart"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateRCSessionStart msg = new MSG_UpdateRCSessionStart();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateRCSessionStart msg = new MSG_UpdateRCSessionStart();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteBool(canStart);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // An empty body leaves canStart false, so a handler sees false both for an
                    // explicit false and for a missing field.
                    if (!osm.EOB)
                        canStart = osm.ReadBool();

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A bool followed by two Int32s. Because locked comes first, current and total begin after
        /// it, and Unpack reads them in that same order.
        /// </summary>
        public class MSG_UpdateRCSessionProgress : IMessage
        {
            public const uint MID = 1897363957;

            public bool locked;
            /// <summary>
            /// current and total are passed on as received; nothing here relates one to the other
            /// or checks a range.
            /// </summary>
            public int current;
            public int total;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_UpdateRCSessionProgress"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateRCSessionProgress msg = new MSG_UpdateRCSessionProgress();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateRCSessionProgress msg = new MSG_UpdateRCSessionProgress();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                // Writing locked first matters: moving it after the integers would shift every
                // field Unpack reads.
                ism.WriteBool(locked);
                ism.WriteInt32(current, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteInt32(total, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        locked = osm.ReadBool();
                    if (!osm.EOB)
                        current = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        total = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Has no fields, so the ID alone carries the meaning. Pack yields an empty array, and
        /// Unpack only compares IDs without reading the body.
        /// </summary>
        public class MSG_RCSessionStarted : IMessage
        {
            public const uint MID = 3430799899;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionStarted"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionStarted msg = new MSG_RCSessionStarted();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionStarted msg = new MSG_RCSessionStarted();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                // A zero-length body. Any bytes a sender appends are never looked at by Unpack.
                return new byte[0];
            }

            public bool Unpack(IPackage pkg)
            {
                // No OutputStream is created, so body contents are never examined, even when
                // present.
                return pkg.MessageID == ID;
            }

            #endregion
        }

        /// <summary>
        /// One StringList from CoreTypes.Common. Like the list in MSG_RefreshTableList, it is
        /// written and read with no length prefix in any package type.
        /// </summary>
        public class MSG_RCSessionData : IMessage
        {
            public const uint MID = 1606497068;

            /// <summary>
            /// An empty StringList when the body is empty, rather than null.
            /// </summary>
            public CoreTypes.Common.StringList sessionUsers = new CoreTypes.Common.StringList();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionData"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionData msg = new MSG_RCSessionData();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionData msg = new MSG_RCSessionData();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteStream(CoreTypes.Common.STRINGLIST_PACKER.Pack(pkgType, sessionUsers));

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        sessionUsers = CoreTypes.Common.STRINGLIST_PACKER.Unpack(pkg.Type, osm);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Two Int32s, current then total, each encoded according to the WebSocket flag.
        /// </summary>
        public class MSG_RCSessionGameStarted : IMessage
        {
            public const uint MID = 2869480419;

            public int current;
            public int total;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionGameStarted"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionGameStarted msg = new MSG_RCSessionGameStarted();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionGameStarted msg = new MSG_RCSessionGameStarted();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteInt32(current, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteInt32(total, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example: a body holding only current sets it and leaves total at 0, with
                    // Unpack returning true.
                    if (!osm.EOB)
                        current = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        total = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// string nick first, then Int32 seconds. The string must be decoded with the right
        /// encoding for seconds to be read from the correct position.
        /// </summary>
        public class MSG_RCSessionDismissRequest : IMessage
        {
            public const uint MID = 1224879689;

            public string nick = String.Empty;
            public int seconds;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionDismissRequest"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionDismissRequest msg = new MSG_RCSessionDismissRequest();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionDismissRequest msg = new MSG_RCSessionDismissRequest();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteString(nick, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteInt32(seconds, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Both reads take the WebSocket flag from pkg.Type, matching the flags Pack
                    // derives from pkgType.
                    if (!osm.EOB)
                        nick = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        seconds = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Carries only a nick. MSG_RCSessionDismissDenied has the same body layout, so only the
        /// MID tells the two apart.
        /// </summary>
        public class MSG_RCSessionDismissAgreed : IMessage
        {
            public const uint MID = 381804216;

            public string nick = String.Empty;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionDismissAgreed"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionDismissAgreed msg = new MSG_RCSessionDismissAgreed();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionDismissAgreed msg = new MSG_RCSessionDismissAgreed();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteString(nick, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // An empty body leaves nick as String.Empty and still routes to the handler.
                    if (!osm.EOB)
                        nick = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A single string field. An empty body delivers String.Empty as nick.
        /// </summary>
        public class MSG_RCSessionDismissDenied : IMessage
        {
            public const uint MID = 790170920;

            public string nick = String.Empty;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionDismissDenied"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionDismissDenied msg = new MSG_RCSessionDismissDenied();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionDismissDenied msg = new MSG_RCSessionDismissDenied();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                // Writes the same bytes MSG_RCSessionDismissAgreed would write for the same nick;
                // only the ID attached to the package differs.
                ism.WriteString(nick, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    if (!osm.EOB)
                        nick = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// A single RCSessionResult from CommonTypes.Common. Because it is the only field, in
        /// Default it is decoded from the whole body.
        /// </summary>
        public class MSG_RCSessionFinished : IMessage
        {
            public const uint MID = 1247064662;
        
            /// <summary>
            /// A default RCSessionResult, kept when the body is empty.
            /// </summary>
            public CommonTypes.Common.RCSessionResult result = new CommonTypes.Common.RCSessionResult();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionFinished"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionFinished msg = new MSG_RCSessionFinished();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionFinished msg = new MSG_RCSessionFinished();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            /// <summary>
            /// Length-prefixed outside Default, like the other nested structs.
            /// </summary>
            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteStream(CommonTypes.Common.RCSESSIONRESULT_PACKER.Pack(pkgType, result), (uint)pkgType != (uint)PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example for a WebSocket package: the first Int32, in its WebSocket form, is
                    // the result length L, and then L bytes go to RCSESSIONRESULT_PACKER.
                    if (!osm.EOB)
                    {
                        if (pkg.Type != (Mirage.Common.Packages.PackageType)PackageType.Default)
                        {
                            Int32 length = osm.ReadInt32(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                            result = CommonTypes.Common.RCSESSIONRESULT_PACKER.Unpack(pkg.Type, osm.ReadStream(length));
                        }
                        else
                        {
                            result = CommonTypes.Common.RCSESSIONRESULT_PACKER.Unpack(pkg.Type, osm);
                        }
                    }

                    return true;
                }

                return false;
            }

            #endregion
        }

        /// <summary>
        /// Has no fields, like MSG_RCSessionStarted and MSG_EnableRandomReplay, so its meaning lies
        /// entirely in its ID.
        /// </summary>
        public class MSG_RCSessionPayback : IMessage
        {
            public const uint MID = 1913586686;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RCSessionPayback"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RCSessionPayback msg = new MSG_RCSessionPayback();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RCSessionPayback msg = new MSG_RCSessionPayback();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }

            public bool Unpack(IPackage pkg)
            {
                // Matches on ID only; the body length does not affect the result.
                return pkg.MessageID == ID;
            }

            #endregion
        }

        /// <summary>
        /// Another field-less message. Dispatching it only signals the handler and passes no data.
        /// </summary>
        public class MSG_EnableRandomReplay : IMessage
        {
            public const uint MID = 1227881008;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_EnableRandomReplay"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_EnableRandomReplay msg = new MSG_EnableRandomReplay();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_EnableRandomReplay msg = new MSG_EnableRandomReplay();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                // pkgType is ignored because there is nothing to encode.
                return new byte[0];
            }

            public bool Unpack(IPackage pkg)
            {
                return pkg.MessageID == ID;
            }

            #endregion
        }

        /// <summary>
        /// Two strings, index and then msg, each using the WebSocket switch. index is carried as a
        /// string, not as a number.
        /// </summary>
        public class MSG_RandomReplayIndex : IMessage
        {
            public const uint MID = 4289805797;

            public string index = String.Empty;
            /// <summary>
            /// The text field shares its name with the local msg in Call, so a handler reads it as
            /// msg.msg.
            /// </summary>
            public string msg = String.Empty;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return String.Intern("MSG_RandomReplayIndex"); } }
            public string Name { get { return MsgName; } }

            #region routing method

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_RandomReplayIndex msg = new MSG_RandomReplayIndex();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg);
            }

            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_RandomReplayIndex msg = new MSG_RandomReplayIndex();
                if (msg.Unpack(pkg))
                    handler.Invoke(conn, msg, state);
            }

            #endregion

            #region pack and unpack

            public byte[] Pack(PackageType pkgType)
            {
                InputStream ism = new InputStream();

                ism.WriteString(index, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);
                ism.WriteString(msg, (Mirage.Common.Packages.PackageType)pkgType == Mirage.Common.Packages.PackageType.WebSocket);

                return ism.CloneBuffer();
            }

            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == ID)
                {
                    OutputStream osm = new OutputStream(pkg.Body);

                    // Example: a body holding only index leaves msg as String.Empty.
                    if (!osm.EOB)
                        index = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
                    if (!osm.EOB)
                        msg = osm.ReadString(pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);

                    return true;
                }

                return false;
            }

            #endregion
        }

        #endregion


        #region message dispatcher

        /// <summary>
        /// Finds the name from the ID alone without unpacking, so it also works for packages whose
        /// body is never decoded. An unknown ID gives String.Empty rather than null. Example:
        /// MessageID 24629219 returns "MSG_ConfirmSetting".
        /// </summary>
        public static string ExtractMsgName(IPackage pkg)
        {
            // Covers the same 28 IDs as DispatchPackage. A message added there but not here gets
            // an empty name.
            switch (pkg.MessageID)
            {
                case MSG_RefreshTableList.MID:
                    return MSG_RefreshTableList.MsgName;
                case MSG_UpdateTableMode.MID:
                    return MSG_UpdateTableMode.MsgName;
                case MSG_UpdateTableState.MID:
                    return MSG_UpdateTableState.MsgName;
                case MSG_UpdateTableData.MID:
                    return MSG_UpdateTableData.MsgName;
                case MSG_JoinGamer.MID:
                    return MSG_JoinGamer.MsgName;
                case MSG_UpdateReady.MID:
                    return MSG_UpdateReady.MsgName;
                case MSG_RemoveGamer.MID:
                    return MSG_RemoveGamer.MsgName;
                case MSG_ResetTable.MID:
                    return MSG_ResetTable.MsgName;
                case MSG_JoinTableFailed.MID:
                    return MSG_JoinTableFailed.MsgName;
                case MSG_LeaveTableResult.MID:
                    return MSG_LeaveTableResult.MsgName;
                case MSG_JoinTableOK.MID:
                    return MSG_JoinTableOK.MsgName;
                case MSG_NotifySetupTable.MID:
                    return MSG_NotifySetupTable.MsgName;
                case MSG_ConfirmSetting.MID:
                    return MSG_ConfirmSetting.MsgName;
                case MSG_ForcedLeaveTable.MID:
                    return MSG_ForcedLeaveTable.MsgName;
                case MSG_ResumedToTable.MID:
                    return MSG_ResumedToTable.MsgName;
                case MSG_RCSessionSetting.MID:
                    return MSG_RCSessionSetting.MsgName;
                case MSG_UpdateRCSessionStart.MID:
                    return MSG_UpdateRCSessionStart.MsgName;
                case MSG_UpdateRCSessionProgress.MID:
                    return MSG_UpdateRCSessionProgress.MsgName;
                case MSG_RCSessionStarted.MID:
                    return MSG_RCSessionStarted.MsgName;
                case MSG_RCSessionData.MID:
                    return MSG_RCSessionData.MsgName;
                case MSG_RCSessionGameStarted.MID:
                    return MSG_RCSessionGameStarted.MsgName;
                case MSG_RCSessionDismissRequest.MID:
                    return MSG_RCSessionDismissRequest.MsgName;
                case MSG_RCSessionDismissAgreed.MID:
                    return MSG_RCSessionDismissAgreed.MsgName;
                case MSG_RCSessionDismissDenied.MID:
                    return MSG_RCSessionDismissDenied.MsgName;
                case MSG_RCSessionFinished.MID:
                    return MSG_RCSessionFinished.MsgName;
                case MSG_RCSessionPayback.MID:
                    return MSG_RCSessionPayback.MsgName;
                case MSG_EnableRandomReplay.MID:
                    return MSG_EnableRandomReplay.MsgName;
                case MSG_RandomReplayIndex.MID:
                    return MSG_RandomReplayIndex.MsgName;
                // An empty result is the only sign that the ID is not one of this class's
                // messages.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Takes a raw uint rather than a package, so it can be asked before any package object
        /// exists. Example: 3430799899, the value of MSG_RCSessionStarted.MID, returns true.
        /// </summary>
        public static bool IsKnownMsg(uint msg)
        {
            switch (msg)
            {
                // The stacked case labels fall through to the single return true, so each listed
                // MID answers true.
                case MSG_RefreshTableList.MID:
                case MSG_UpdateTableMode.MID:
                case MSG_UpdateTableState.MID:
                case MSG_UpdateTableData.MID:
                case MSG_JoinGamer.MID:
                case MSG_UpdateReady.MID:
                case MSG_RemoveGamer.MID:
                case MSG_ResetTable.MID:
                case MSG_JoinTableFailed.MID:
                case MSG_LeaveTableResult.MID:
                case MSG_JoinTableOK.MID:
                case MSG_NotifySetupTable.MID:
                case MSG_ConfirmSetting.MID:
                case MSG_ForcedLeaveTable.MID:
                case MSG_ResumedToTable.MID:
                case MSG_RCSessionSetting.MID:
                case MSG_UpdateRCSessionStart.MID:
                case MSG_UpdateRCSessionProgress.MID:
                case MSG_RCSessionStarted.MID:
                case MSG_RCSessionData.MID:
                case MSG_RCSessionGameStarted.MID:
                case MSG_RCSessionDismissRequest.MID:
                case MSG_RCSessionDismissAgreed.MID:
                case MSG_RCSessionDismissDenied.MID:
                case MSG_RCSessionFinished.MID:
                case MSG_RCSessionPayback.MID:
                case MSG_EnableRandomReplay.MID:
                case MSG_RandomReplayIndex.MID:
                    return true;
            }
            // Any uint that equals none of the 28 MID constants ends here, including 0.
            return false;
        }

        #endregion
    }
}
