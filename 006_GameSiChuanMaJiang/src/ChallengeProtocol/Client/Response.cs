#pragma warning disable 0618, 0108, 0162, 0168
using System;
using System.Net.Sockets;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Client.Net.Connections;


namespace ChallengeProtocol.Client
{
    /// <summary>
    /// 以下是服务器主动推送的各种MSG消息类定义，以及其描述符、分发器。
    /// </summary>
    public class Response
    {
        /// <summary>
        /// 缺省回调函数处理接口
        /// </summary>
        public interface IHandler
        {
            /// <summary>
            /// One overload per pushed message; implementers must handle all ten because dispatch
            /// picks the overload by the message's static type.
            /// </summary>
            void Invoke(IConnection conn, MSG_UpdateChallenge msg);
            void Invoke(IConnection conn, MSG_ChallengeStarted msg);
            void Invoke(IConnection conn, MSG_ChallengePassed msg);
            void Invoke(IConnection conn, MSG_ChallengeFailed msg);
            void Invoke(IConnection conn, MSG_ChallengeRewarded msg);
            void Invoke(IConnection conn, MSG_UpdateProgress msg);
            void Invoke(IConnection conn, MSG_ResumedToChallenge msg);
            void Invoke(IConnection conn, MSG_LevelContinued msg);
            void Invoke(IConnection conn, MSG_LevelPassed msg);
            void Invoke(IConnection conn, MSG_LevelFailed msg);
        }
        /// <summary>
        /// 带状态参数的回调函数处理接口
        /// </summary>
        public interface IHandler<TState>
        {
            /// <summary>
            /// The same set as IHandler, with caller state passed through unchanged by
            /// DispatchPackage.
            /// </summary>
            void Invoke(IConnection conn, MSG_UpdateChallenge msg, TState state);
            void Invoke(IConnection conn, MSG_ChallengeStarted msg, TState state);
            void Invoke(IConnection conn, MSG_ChallengePassed msg, TState state);
            void Invoke(IConnection conn, MSG_ChallengeFailed msg, TState state);
            void Invoke(IConnection conn, MSG_ChallengeRewarded msg, TState state);
            void Invoke(IConnection conn, MSG_UpdateProgress msg, TState state);
            void Invoke(IConnection conn, MSG_ResumedToChallenge msg, TState state);
            void Invoke(IConnection conn, MSG_LevelContinued msg, TState state);
            void Invoke(IConnection conn, MSG_LevelPassed msg, TState state);
            void Invoke(IConnection conn, MSG_LevelFailed msg, TState state);
        }

        public class MSG_UpdateChallenge : IMessage
        {
            public const uint MID = 1665721106U;
            public GameTypes.Common.ChallengeConfig config = new GameTypes.Common.ChallengeConfig();
            public GameTypes.Common.ChallengeProgress progress = new GameTypes.Common.ChallengeProgress();

            public uint ID { get { return MID; } }
            /// <summary>
            /// Interning makes every call return the same string instance for this name.
            /// </summary>
            public static string MsgName { get { return string.Intern("MSG_UpdateChallenge"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateChallenge msg = new MSG_UpdateChallenge();
                // The handler is only called when the package ID matches this message; on a
                // mismatch the package is dropped silently.
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateChallenge msg = new MSG_UpdateChallenge();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                // The two flags must mirror Unpack: any non-Default type writes a length prefix,
                // and WebSocket selects the compact integer form that ReadInt32 expects on the other
                // side.
                packages.WriteStream(GameTypes.Common.CHALLENGECONFIG_PACKER.Pack(pkgType, config), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                packages.WriteStream(GameTypes.Common.CHALLENGEPROGRESS_PACKER.Pack(pkgType, progress), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                // Fields are written in declaration order, config then progress, and Unpack reads
                // them in that same order; reordering either side breaks the other.
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    // Each field is read only while bytes remain, so a body that ends early leaves
                    // the rest at their constructor defaults instead of failing; an empty body
                    // still unpacks as true.
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            // Outside Default packages each nested struct is framed by a length
                            // prefix, so the body is cut to exactly that many bytes before the
                            // packer sees it; Default packages hand the packer the shared stream
                            // and rely on it to stop at the right place.
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.config = GameTypes.Common.CHALLENGECONFIG_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.config = GameTypes.Common.CHALLENGECONFIG_PACKER.Unpack(pkg.Type, os);
                    }
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os);
                    }
                    // True means the ID matched, not that every field was present, since missing
                    // trailing fields keep their defaults.
                    return true;
                }
                return false;
            }
        }
        public class MSG_ChallengeStarted : IMessage
        {
            public const uint MID = 1024503052U;
            public GameTypes.Common.ChallengeProgress progress = new GameTypes.Common.ChallengeProgress();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ChallengeStarted"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ChallengeStarted msg = new MSG_ChallengeStarted();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ChallengeStarted msg = new MSG_ChallengeStarted();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                packages.WriteStream(GameTypes.Common.CHALLENGEPROGRESS_PACKER.Pack(pkgType, progress), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os);
                    }
                    return true;
                }
                return false;
            }
        }
        public class MSG_ChallengePassed : IMessage
        {
            public const uint MID = 919218142U;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ChallengePassed"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ChallengePassed msg = new MSG_ChallengePassed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ChallengePassed msg = new MSG_ChallengePassed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                // This notice carries no fields, so its body is always empty and Unpack checks
                // only the message ID.
                return new byte[0];
            }
            public bool Unpack(IPackage pkg)
            {
                // Any body bytes are ignored; only the ID decides.
                return (pkg.MessageID == this.ID );
            }
        }
        public class MSG_ChallengeFailed : IMessage
        {
            public const uint MID = 3415971310U;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ChallengeFailed"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ChallengeFailed msg = new MSG_ChallengeFailed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ChallengeFailed msg = new MSG_ChallengeFailed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }
            public bool Unpack(IPackage pkg)
            {
                return (pkg.MessageID == this.ID );
            }
        }
        public class MSG_ChallengeRewarded : IMessage
        {
            public const uint MID = 1395165648U;
            public CommonTypes.Common.RewardList rewards = new CommonTypes.Common.RewardList();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ChallengeRewarded"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ChallengeRewarded msg = new MSG_ChallengeRewarded();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ChallengeRewarded msg = new MSG_ChallengeRewarded();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                // Unlike the other messages, the reward list is always written with no length
                // prefix, and Unpack always reads it straight from the stream whatever the package
                // type, so the two sides must stay unframed together.
                packages.WriteStream(CommonTypes.Common.REWARDLIST_PACKER.Pack(pkgType, rewards), false, false );
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    // A missing body leaves rewards as the empty list created by the field
                    // initialiser.
                    if (!os.EOB) this.rewards = CommonTypes.Common.REWARDLIST_PACKER.Unpack(pkg.Type, os);
                    return true;
                }
                return false;
            }
        }
        public class MSG_UpdateProgress : IMessage
        {
            public const uint MID = 1758824122U;
            public GameTypes.Common.ChallengeProgress progress = new GameTypes.Common.ChallengeProgress();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_UpdateProgress"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_UpdateProgress msg = new MSG_UpdateProgress();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_UpdateProgress msg = new MSG_UpdateProgress();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                packages.WriteStream(GameTypes.Common.CHALLENGEPROGRESS_PACKER.Pack(pkgType, progress), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os);
                    }
                    return true;
                }
                return false;
            }
        }
        public class MSG_ResumedToChallenge : IMessage
        {
            public const uint MID = 3760907679U;
            public int seat = 0;
            public GameTypes.Common.GameData game = new GameTypes.Common.GameData();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_ResumedToChallenge"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_ResumedToChallenge msg = new MSG_ResumedToChallenge();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_ResumedToChallenge msg = new MSG_ResumedToChallenge();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                // The seat goes first and unframed, using the compact form only for WebSocket; Unpack
                // reads it before the game data, so the order is fixed.
                packages.WriteInt32(this.seat, pkgType == PackageType.WebSocket );
                packages.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, game), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    // If the body is empty, seat stays at its default of 0.
                    if (!os.EOB) this.seat = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            // Game data is framed with a length only outside Default packages,
                            // matching the WriteStream flags in Pack.
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, os);
                    }
                    return true;
                }
                return false;
            }
        }
        public class MSG_LevelContinued : IMessage
        {
            public const uint MID = 794946206U;

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_LevelContinued"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_LevelContinued msg = new MSG_LevelContinued();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_LevelContinued msg = new MSG_LevelContinued();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                return new byte[0];
            }
            public bool Unpack(IPackage pkg)
            {
                return (pkg.MessageID == this.ID );
            }
        }
        public class MSG_LevelPassed : IMessage
        {
            public const uint MID = 2935234026U;
            public GameTypes.Common.ChallengeProgress progress = new GameTypes.Common.ChallengeProgress();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_LevelPassed"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_LevelPassed msg = new MSG_LevelPassed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_LevelPassed msg = new MSG_LevelPassed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                packages.WriteStream(GameTypes.Common.CHALLENGEPROGRESS_PACKER.Pack(pkgType, progress), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os);
                    }
                    return true;
                }
                return false;
            }
        }
        public class MSG_LevelFailed : IMessage
        {
            public const uint MID = 1403367386U;
            public GameTypes.Common.ChallengeProgress progress = new GameTypes.Common.ChallengeProgress();

            public uint ID { get { return MID; } }
            public static string MsgName { get { return string.Intern("MSG_LevelFailed"); } }
            public string Name { get { return MsgName; } }

            public static void Call(IConnection conn, IPackage pkg, IHandler handler)
            {
                MSG_LevelFailed msg = new MSG_LevelFailed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg);
            }
            public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
            {
                MSG_LevelFailed msg = new MSG_LevelFailed();
                if (msg.Unpack(pkg)) handler.Invoke(conn, msg, state);
            }
            public byte[] Pack(PackageType pkgType)
            {
                InputStream packages = new InputStream();
                packages.WriteStream(GameTypes.Common.CHALLENGEPROGRESS_PACKER.Pack(pkgType, progress), pkgType != PackageType.Default, pkgType == PackageType.WebSocket );
                return packages.CloneBuffer();
            }
            public bool Unpack(IPackage pkg)
            {
                if (pkg.MessageID == this.ID )
                {
                    OutputStream os = new OutputStream(pkg.Body );
                    if (!os.EOB)
                    {
                        if (pkg.Type != PackageType.Default )
                        {
                            int length = os.ReadInt32(pkg.Type == PackageType.WebSocket );
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os.ReadStream(length));
                        }
                        else
                            this.progress = GameTypes.Common.CHALLENGEPROGRESS_PACKER.Unpack(pkg.Type, os);
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns true whenever the ID is one of the ten challenge messages, even if the handler
        /// was never called because unpacking failed; false tells the caller the package belongs to
        /// another protocol.
        /// </summary>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
        {

            // Every ID here must also appear in IsKnownMsg, ExtractMsgName and the generic
            // dispatcher, and in both handler interfaces, or a message will be known in one place
            // and ignored in another.
            switch (pkg.MessageID )
            {
            case MSG_UpdateChallenge.MID:
                MSG_UpdateChallenge.Call(conn, pkg, handler);
                return true;
            case MSG_ChallengeStarted.MID:
                MSG_ChallengeStarted.Call(conn, pkg, handler);
                return true;
            case MSG_ChallengePassed.MID:
                MSG_ChallengePassed.Call(conn, pkg, handler);
                return true;
            case MSG_ChallengeFailed.MID:
                MSG_ChallengeFailed.Call(conn, pkg, handler);
                return true;
            case MSG_ChallengeRewarded.MID:
                MSG_ChallengeRewarded.Call(conn, pkg, handler);
                return true;
            case MSG_UpdateProgress.MID:
                MSG_UpdateProgress.Call(conn, pkg, handler);
                return true;
            case MSG_ResumedToChallenge.MID:
                MSG_ResumedToChallenge.Call(conn, pkg, handler);
                return true;
            case MSG_LevelContinued.MID:
                MSG_LevelContinued.Call(conn, pkg, handler);
                return true;
            case MSG_LevelPassed.MID:
                MSG_LevelPassed.Call(conn, pkg, handler);
                return true;
            case MSG_LevelFailed.MID:
                MSG_LevelFailed.Call(conn, pkg, handler);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same routing as the overload above, but passes the caller's state through to each
        /// handler unchanged.
        /// </summary>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
        {

            switch (pkg.MessageID )
            {
            case MSG_UpdateChallenge.MID:
                MSG_UpdateChallenge.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_ChallengeStarted.MID:
                MSG_ChallengeStarted.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_ChallengePassed.MID:
                MSG_ChallengePassed.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_ChallengeFailed.MID:
                MSG_ChallengeFailed.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_ChallengeRewarded.MID:
                MSG_ChallengeRewarded.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_UpdateProgress.MID:
                MSG_UpdateProgress.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_ResumedToChallenge.MID:
                MSG_ResumedToChallenge.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_LevelContinued.MID:
                MSG_LevelContinued.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_LevelPassed.MID:
                MSG_LevelPassed.Call<TState>(conn, pkg, handler, state);
                return true;
            case MSG_LevelFailed.MID:
                MSG_LevelFailed.Call<TState>(conn, pkg, handler, state);
                return true;
            }
            return false;
        }
        /// <summary>Determin if a message is a known valid message.</summary>
        /// <param name="msg">Message to test.</param>
        /// <returns>true if a known message, false otherwise.</returns>
        public static bool IsKnownMsg(uint msg)
        {
            switch (msg )
            {
            case MSG_UpdateChallenge.MID:
                return true;
            case MSG_ChallengeStarted.MID:
                return true;
            case MSG_ChallengePassed.MID:
                return true;
            case MSG_ChallengeFailed.MID:
                return true;
            case MSG_ChallengeRewarded.MID:
                return true;
            case MSG_UpdateProgress.MID:
                return true;
            case MSG_ResumedToChallenge.MID:
                return true;
            case MSG_LevelContinued.MID:
                return true;
            case MSG_LevelPassed.MID:
                return true;
            case MSG_LevelFailed.MID:
                return true;
            }
            return false;
        }
        /// <summary>
        /// Get the name of the message by package type (message ID)
        /// </summary>
        public static string ExtractMsgName(IPackage pkg)
        {

            switch (pkg.MessageID )
            {
            case MSG_UpdateChallenge.MID:
                return MSG_UpdateChallenge.MsgName;
            case MSG_ChallengeStarted.MID:
                return MSG_ChallengeStarted.MsgName;
            case MSG_ChallengePassed.MID:
                return MSG_ChallengePassed.MsgName;
            case MSG_ChallengeFailed.MID:
                return MSG_ChallengeFailed.MsgName;
            case MSG_ChallengeRewarded.MID:
                return MSG_ChallengeRewarded.MsgName;
            case MSG_UpdateProgress.MID:
                return MSG_UpdateProgress.MsgName;
            case MSG_ResumedToChallenge.MID:
                return MSG_ResumedToChallenge.MsgName;
            case MSG_LevelContinued.MID:
                return MSG_LevelContinued.MsgName;
            case MSG_LevelPassed.MID:
                return MSG_LevelPassed.MsgName;
            case MSG_LevelFailed.MID:
                return MSG_LevelFailed.MsgName;
            default:
                return string.Empty;
            }
        }
    }
}
