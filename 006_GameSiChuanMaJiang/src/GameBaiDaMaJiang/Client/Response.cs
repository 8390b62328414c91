/*
 * Decodes the messages this client receives at a mahjong table and routes each one to a typed
 * handler. DispatchPackage switches on the package's MessageID and calls the matching class's
 * static Call. Call builds a fresh message, runs its Unpack, and on success invokes the IHandler
 * overload for that message type. The generic variant carries a caller-supplied state value
 * through unchanged. Every message class holds a constant MID, a name, and Pack/Unpack methods
 * that write and read one fixed field sequence, passing true to the Int32 writes and reads only
 * for WebSocket packages. ExtractMsgName and IsKnownMsg repeat the same fourteen-way switch to
 * name or recognise an ID without decoding the body.
 */
using System;
using Mirage.Client.Net.Connections;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameBaiDaMaJiang.Client
{
    /// <summary>
    /// Holds the fourteen nested message classes, the two handler interfaces and the static routing
    /// helpers that link them; the class declares no fields of its own.
    /// </summary>
    public class Response
    {
        /// <summary>
        /// Has one Invoke overload per message class, and Call picks the overload by the static
        /// type of the decoded message. Adding a message means adding an overload here and in
        /// IHandler&lt;TState&gt;, plus a case in each of the four switches below; without them the
        /// new ID is reported as unknown.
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
        /// Has the same fourteen overloads with an extra state argument.
        /// DispatchPackage&lt;TState&gt; hands its state to each Invoke untouched, so the handler
        /// gets per-call context without storing it.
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

        /// <summary>
        /// 自动分发
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="handler"></param>
        /// <returns></returns>
        public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
        {
            // A true result only means the ID matched a case. Call still skips the handler if
            // Unpack returns false, although every Unpack in this file returns true once the ID
            // matches. Each case label is a const MID, so two classes sharing an ID would stop
            // this switch from compiling.
            switch (pkg.MessageID)
            {
            // Example: a package whose MessageID equals 2074869265 lands here. Call builds a new
            // MSG_UpdateTableStates, fills it from the body, and invokes handler.Invoke(conn, msg)
            // with that typed message.
            case MSG_UpdateTableStates.MID: MSG_UpdateTableStates.Call(conn, pkg, handler); return true; 
            case MSG_OnGreeting.MID: MSG_OnGreeting.Call(conn, pkg, handler); return true; 
            case MSG_RoundStart.MID: MSG_RoundStart.Call(conn, pkg, handler); return true; 
            case MSG_TableTilesUpdate.MID: MSG_TableTilesUpdate.Call(conn, pkg, handler); return true; 
            case MSG_RoundOver.MID: MSG_RoundOver.Call(conn, pkg, handler); return true; 
            case MSG_NewFrozenChoices.MID: MSG_NewFrozenChoices.Call(conn, pkg, handler); return true; 
            case MSG_UpdateTileInfo.MID: MSG_UpdateTileInfo.Call(conn, pkg, handler); return true; 
            case MSG_NewTile.MID: MSG_NewTile.Call(conn, pkg, handler); return true; 
            case MSG_NextPlayerTurn.MID: MSG_NextPlayerTurn.Call(conn, pkg, handler); return true; 
            case MSG_PlayerFlowerUpdate.MID: MSG_PlayerFlowerUpdate.Call(conn, pkg, handler); return true; 
            case MSG_PlayerDiscardTile.MID: MSG_PlayerDiscardTile.Call(conn, pkg, handler); return true; 
            case MSG_PlayerMakeFrozenSuit.MID: MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler); return true; 
            case MSG_RemoveLastDiscardTile.MID: MSG_RemoveLastDiscardTile.Call(conn, pkg, handler); return true; 
            case MSG_ShowTiles.MID: MSG_ShowTiles.Call(conn, pkg, handler); return true; 

            }
            // IDs outside the fourteen cases leave the handler untouched, and the false result
            // lets the caller route or drop the package.
            return false;
        }



        /// <summary>
        /// 自动分发,带自定义参数
        /// </summary>
        /// <param name="pkg"></param>
        /// <param name="handler"></param>
        /// <returns></returns>
        public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
        {
            // Mirrors the non-generic dispatcher case for case. The state is forwarded to Call and
            // from there to the handler without being read, so a null state reaches the handler
            // as-is when TState allows null.
            switch (pkg.MessageID)
            {
            case MSG_UpdateTableStates.MID: MSG_UpdateTableStates.Call(conn, pkg, handler, state); return true; 
            case MSG_OnGreeting.MID: MSG_OnGreeting.Call(conn, pkg, handler, state); return true; 
            case MSG_RoundStart.MID: MSG_RoundStart.Call(conn, pkg, handler, state); return true; 
            case MSG_TableTilesUpdate.MID: MSG_TableTilesUpdate.Call(conn, pkg, handler, state); return true; 
            case MSG_RoundOver.MID: MSG_RoundOver.Call(conn, pkg, handler, state); return true; 
            case MSG_NewFrozenChoices.MID: MSG_NewFrozenChoices.Call(conn, pkg, handler, state); return true; 
            case MSG_UpdateTileInfo.MID: MSG_UpdateTileInfo.Call(conn, pkg, handler, state); return true; 
            case MSG_NewTile.MID: MSG_NewTile.Call(conn, pkg, handler, state); return true; 
            case MSG_NextPlayerTurn.MID: MSG_NextPlayerTurn.Call(conn, pkg, handler, state); return true; 
            case MSG_PlayerFlowerUpdate.MID: MSG_PlayerFlowerUpdate.Call(conn, pkg, handler, state); return true; 
            case MSG_PlayerDiscardTile.MID: MSG_PlayerDiscardTile.Call(conn, pkg, handler, state); return true; 
            case MSG_PlayerMakeFrozenSuit.MID: MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler, state); return true; 
            case MSG_RemoveLastDiscardTile.MID: MSG_RemoveLastDiscardTile.Call(conn, pkg, handler, state); return true; 
            case MSG_ShowTiles.MID: MSG_ShowTiles.Call(conn, pkg, handler, state); return true; 

            }
            // Unknown IDs return false without reading the body or passing state anywhere.
            return false;
        }

        /// <summary>
        /// 提取消息名
        /// </summary>
        /// <param name="pkg"></param>
        /// <returns></returns>
        public static string ExtractMsgName(IPackage pkg)
        {
            // Maps the ID to the class's static MsgName without constructing a message, so the
            // body is never read or checked here.
            switch (pkg.MessageID)
            {
            case MSG_UpdateTableStates.MID: return MSG_UpdateTableStates.MsgName;
            case MSG_OnGreeting.MID: return MSG_OnGreeting.MsgName;
            case MSG_RoundStart.MID: return MSG_RoundStart.MsgName;
            case MSG_TableTilesUpdate.MID: return MSG_TableTilesUpdate.MsgName;
            case MSG_RoundOver.MID: return MSG_RoundOver.MsgName;
            case MSG_NewFrozenChoices.MID: return MSG_NewFrozenChoices.MsgName;
            case MSG_UpdateTileInfo.MID: return MSG_UpdateTileInfo.MsgName;
            case MSG_NewTile.MID: return MSG_NewTile.MsgName;
            case MSG_NextPlayerTurn.MID: return MSG_NextPlayerTurn.MsgName;
            case MSG_PlayerFlowerUpdate.MID: return MSG_PlayerFlowerUpdate.MsgName;
            case MSG_PlayerDiscardTile.MID: return MSG_PlayerDiscardTile.MsgName;
            case MSG_PlayerMakeFrozenSuit.MID: return MSG_PlayerMakeFrozenSuit.MsgName;
            case MSG_RemoveLastDiscardTile.MID: return MSG_RemoveLastDiscardTile.MsgName;
            case MSG_ShowTiles.MID: return MSG_ShowTiles.MsgName;

            }
            // Unknown IDs give String.Empty rather than null, so the result can be logged without
            // a null check, but callers must test for the empty string to detect an unknown
            // message.
            return String.Empty;
        }

        /// <summary>
        /// 检查是否知道消息号
        /// </summary>
        /// <param name="msg"></param>
        /// <returns></returns>
        public static bool IsKnownMsg(uint msg)
        {
            // Takes the raw ID rather than a package, so an ID can be tested before any package
            // object exists. Its case list must stay identical to both dispatchers and
            // ExtractMsgName; an ID listed here but not in a dispatcher would count as known yet
            // never reach a handler.
            switch (msg)
            {
            case MSG_UpdateTableStates.MID: return true;
            case MSG_OnGreeting.MID: return true;
            case MSG_RoundStart.MID: return true;
            case MSG_TableTilesUpdate.MID: return true;
            case MSG_RoundOver.MID: return true;
            case MSG_NewFrozenChoices.MID: return true;
            case MSG_UpdateTileInfo.MID: return true;
            case MSG_NewTile.MID: return true;
            case MSG_NextPlayerTurn.MID: return true;
            case MSG_PlayerFlowerUpdate.MID: return true;
            case MSG_PlayerDiscardTile.MID: return true;
            case MSG_PlayerMakeFrozenSuit.MID: return true;
            case MSG_RemoveLastDiscardTile.MID: return true;
            case MSG_ShowTiles.MID: return true;

            }
            // Any ID not matched above is unknown, including 0.
            return false;
        }


		/// <summary>
		/// 欢迎包
		/// </summary>
		public class MSG_OnGreeting
		    : IMessage
		{		
			/// <summary>
			/// This is the wire identifier compared with IPackage.MessageID. It is const so the
			/// switches above can use it as a case label, and it must differ from every other MID
			/// in this class.
			/// </summary>
			public const uint MID = 868168924;

			/// <summary>
			/// Instance view of MID; Unpack compares it with the package's MessageID.
			/// </summary>
			public uint ID
			{
				get { return MID; }
			}

            /// <summary>
            /// Static so ExtractMsgName can return it without building a message; the string equals
            /// the class name.
            /// </summary>
            public static String MsgName
            {
                get
                {
                    return "MSG_OnGreeting";
                }
            }

            /// <summary>
            /// Returns the static MsgName, so an instance and its class always report the same
            /// string.
            /// </summary>
            public String Name
            {
                get { return MsgName; }
            }

            /// <summary>
            /// Creates a new message for each call, so no field carries over from an earlier
            /// package and the handler may keep the object it receives. Nothing here catches
            /// exceptions, so one thrown by Unpack or by the handler propagates to the
            /// DispatchPackage caller.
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
            /// Generic twin of Call; the state argument goes straight to the handler's
            /// three-argument Invoke.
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
			/// The greeting has no fields, so Pack produces an empty body for every package type.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                return new byte[0];
			}


			/// <summary>
			/// Reads nothing from the body. Any bytes present are ignored, and success depends only
			/// on the ID.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				return ID == pkg.MessageID;
			}

		}


		/// <summary>
		/// 同步桌状态
		/// </summary>
		public class MSG_UpdateTableStates
		    : IMessage
		{		
			public const uint MID = 2074869265;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_UpdateTableStates";
                }
            }

            public String Name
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
            /// 桌子视觉特征
            /// </summary>
            public TableVisualTraits tableTraits = new TableVisualTraits();

            /// <summary>
            /// 选定花色等待时间
            /// </summary>
            public int choiceTimer;

            /// <summary>
            /// 打牌等待时间
            /// </summary>
            public int discardTimer;

            /// <summary>
            /// 正常抓牌局数
            /// </summary>
            public int noWinNum;

            /// <summary>
            /// 当前出牌座位
            /// </summary>
            public int currentChair;

            /// <summary>
            /// 选定花色当前最长游戏时间
            /// </summary>
            public int currentChoiceTime;

            /// <summary>
            /// 当前最长打牌时间
            /// </summary>
            public int currentDiscardTime;


			public byte[] Pack(PackageType pkgType)
			{
                // Fields are written in declaration order: traits first, then six Int32 values.
                // Unpack reads them back in that same order, so reordering here without the
                // matching change there shifts every later field.
                InputStream body = new InputStream();

                // The second argument writes a length prefix for every type except Default, and the
                // third marks it as WebSocket. Unpack reads that prefix back only when the type is not
                // Default, so these flags and the Unpack branch form one rule.
                body.WriteStream(TABLEVISUALTRAITS_PACKER.Pack(pkgType, this.tableTraits), (pkgType !=
                 PackageType.Default), pkgType == PackageType.WebSocket);

                // Every plain Int32 passes the same WebSocket flag that Unpack passes to ReadInt32.
                body.WriteInt32(this.choiceTimer, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.discardTimer, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.noWinNum, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.currentChair, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.currentChoiceTime, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.currentDiscardTime, (pkgType == PackageType.WebSocket));

				// Each Pack call writes into its own new InputStream, so the output of one call
				// does not mix into another.
				return body.CloneBuffer();
			}


			/// <summary>
			/// Returns false only when the ID does not match. A matching package returns true even
			/// if the body is empty or ends early, and in that case the unread fields keep their
			/// current values.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    // The cast assumes the package also implements IBasePackage; any other
                    // IPackage throws InvalidCastException here.
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    // Each field is read only while EOB is false, so a short body is accepted
                    // rather than rejected.
                    if (!body.EOB)
                    {
                        // Same length-prefix rule as in Pack: binary and WebSocket bodies carry an Int32
                        // length before the traits, and the traits packer gets only that slice.
                        // Default has no prefix and the packer consumes directly from the body.
                        // Pack's (pkgType != Default) flag and this branch must stay in step.
                        if(pkg.Type != PackageType.Default)
                        {
                            // The flag passed to every ReadInt32 is true only for WebSocket packages,
                            // and it must match the flag Pack gave the corresponding WriteInt32.
                            int len = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                            this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, body.ReadStream(len));
                        }
                        else
                        {
                            // No length prefix in Default, so the packer reads from the shared body
                            // and must stop at the end of the traits.
                            this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, body);
                        }
                    }

                    // Example: if EOB turns true right after discardTimer, the remaining four
                    // reads are skipped. Because Call builds a fresh message, noWinNum,
                    // currentChair, currentChoiceTime and currentDiscardTime then stay 0.
                    if (!body.EOB)
                    {
                        this.choiceTimer = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.discardTimer = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.noWinNum = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.currentChair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.currentChoiceTime = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.currentDiscardTime = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 一局开始
		/// </summary>
		public class MSG_RoundStart
		    : IMessage
		{		
			public const uint MID = 1051614499;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_RoundStart";
                }
            }

            /// <summary>
            /// Same pattern as every Name property here: it returns the static MsgName.
            /// </summary>
            public String Name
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
            /// 1号色子点数
            /// </summary>
            public int dice1;

            /// <summary>
            /// 2号色子
            /// </summary>
            public int dice2;

            /// <summary>
            /// 当庄玩家座位
            /// </summary>
            public int masterChair;

            /// <summary>
            /// 当前游戏局数
            /// </summary>
            public int round;

            /// <summary>
            /// 起牌位置
            /// </summary>
            public int guideSlot;

            /// <summary>
            /// 鬼牌ID
            /// </summary>
            public int guideTildID;

            /// <summary>
            /// 财神牌
            /// </summary>
            public int kingTileID;

            /// <summary>
            /// 举手超时时间
            /// </summary>
            public int choiceTimer;

            /// <summary>
            /// 操作超时时间
            /// </summary>
            public int discardTimer;

            /// <summary>
            /// 正常抓牌局数
            /// </summary>
            public int noWinNum;


			/// <summary>
			/// Ten Int32 values are written in declaration order, all with the WebSocket flag. This
			/// order is the whole layout Unpack depends on, because the body carries no field tags.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.dice1, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.dice2, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.masterChair, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.round, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.guideSlot, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.guideTildID, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.kingTileID, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.choiceTimer, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.discardTimer, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.noWinNum, (pkgType == PackageType.WebSocket));

				return body.CloneBuffer();
			}


			/// <summary>
			/// Reads the ten values in the order Pack wrote them. There is no length or count, so
			/// position alone identifies each field.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    // If EOB turns true after masterChair, for example, dice1, dice2 and
                    // masterChair are set, and round through noWinNum stay 0 in the fresh message
                    // Call creates.
                    if (!body.EOB)
                    {
                        this.dice1 = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.dice2 = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.masterChair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.round = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.guideSlot = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.guideTildID = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.kingTileID = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.choiceTimer = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.discardTimer = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.noWinNum = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					// True even when some trailing values were absent; callers cannot tell a sent
					// 0 from a value that was never in the body.
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 牌桌上牌数量变化
		/// </summary>
		public class MSG_TableTilesUpdate
		    : IMessage
		{		
			/// <summary>
			/// This MID exceeds int.MaxValue, so it fits only because MID, MessageID comparisons
			/// and IsKnownMsg's parameter are uint.
			/// </summary>
			public const uint MID = 2733247017;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_TableTilesUpdate";
                }
            }

            public String Name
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
            /// 从序号
            /// </summary>
            public int start;

            /// <summary>
            /// 到序号
            /// </summary>
            public int end;


			/// <summary>
			/// Writes two Int32 values, start then end. Nothing here checks how start relates to
			/// end, so any pair round-trips as given.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.start, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.end, (pkgType == PackageType.WebSocket));

				return body.CloneBuffer();
			}


			/// <summary>
			/// Reads start and end in Pack's order; with an empty body both stay 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.start = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.end = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 一局结束
		/// </summary>
		public class MSG_RoundOver
		    : IMessage
		{		
			public const uint MID = 2993123832;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_RoundOver";
                }
            }

            public String Name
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
            /// 结束情形
            /// </summary>
            public CommonTypes.Common.GameOverDesc Desc = CommonTypes.Common.GameOverDesc.Undefined;

            /// <summary>
            /// 玩家结果列表
            /// </summary>
            public PlayerResults results = new PlayerResults();

            /// <summary>
            /// 尾牌飞起个数
            /// </summary>
            public int FlyFlowers;

            /// <summary>
            /// 尾牌ID（未用）
            /// </summary>
            public int FlyTileID;

            /// <summary>
            /// 已逃桌
            /// </summary>
            public bool isEscape;


			/// <summary>
			/// Order is Desc, results, FlyFlowers, FlyTileID, isEscape. Both nested values are
			/// written with the two WriteStream flags false, so no length prefix precedes them for
			/// any package type.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                // Because Desc carries no prefix, its packer must later read exactly its own bytes
                // from the shared body; otherwise results and every field after it start at the
                // wrong position.
                body.WriteStream(CommonTypes.Common.GAMEOVERDESC_PACKER.Pack(pkgType, this.Desc), false, false);

                body.WriteStream(PLAYERRESULTS_PACKER.Pack(pkgType, this.results), false, false);

                body.WriteInt32(this.FlyFlowers, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.FlyTileID, (pkgType == PackageType.WebSocket));

                // Booleans are written without the WebSocket flag, and Unpack reads them with ReadBool
                // in the same position.
                body.WriteBool(this.isEscape);

				return body.CloneBuffer();
			}


			/// <summary>
			/// Once the ID matches, this returns true for any body. On an empty body Desc stays
			/// Undefined and results stays the instance made by the field initializer.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        // The packer reads straight from the shared body with no length limit, the
                        // counterpart of the unprefixed write in Pack.
                        this.Desc = CommonTypes.Common.GAMEOVERDESC_PACKER.Unpack(pkg.Type, body);
                    }

                    if (!body.EOB)
                    {
                        // Uses the same unprefixed read: wherever PLAYERRESULTS_PACKER stops
                        // becomes the start of FlyFlowers.
                        this.results = PLAYERRESULTS_PACKER.Unpack(pkg.Type, body);
                    }

                    if (!body.EOB)
                    {
                        this.FlyFlowers = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.FlyTileID = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        // isEscape stays false when the body ends before it.
                        this.isEscape = body.ReadBool();
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 更新冰冻查看选择列表
		/// </summary>
		public class MSG_NewFrozenChoices
		    : IMessage
		{		
			public const uint MID = 3145590631;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_NewFrozenChoices";
                }
            }

            public String Name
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

            /// <summary>
            /// 冰冻选择列表
            /// </summary>
            public MaJiangTypes.Common.FrozenChoiceList list = new MaJiangTypes.Common.FrozenChoiceList();


			/// <summary>
			/// The whole body is the nested list, written without a length prefix for every package
			/// type.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, this.list), false, false);

				return body.CloneBuffer();
			}


			/// <summary>
			/// An empty body with a matching ID leaves list as the field-initializer instance and
			/// still returns true.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        // The packer reads directly from the body, matching the unprefixed write.
                        // No field follows the list, so nothing after it is read.
                        this.list = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkg.Type, body);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 发送玩家牌列表及冰冻显示内容列表
		/// </summary>
		public class MSG_UpdateTileInfo
		    : IMessage
		{		
			public const uint MID = 1778576052;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_UpdateTileInfo";
                }
            }

            public String Name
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

            /// <summary>
            /// 玩家牌列表
            /// </summary>
            public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();

            /// <summary>
            /// 拾取的花牌
            /// </summary>
            public int flowers;


			/// <summary>
			/// Writes tiles first, unprefixed, then flowers as an Int32. This is the reverse of
			/// MSG_NewTile's order, so the two layouts are not interchangeable even though both
			/// pair a TileList with an Int32.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);

                body.WriteInt32(this.flowers, (pkgType == PackageType.WebSocket));

				return body.CloneBuffer();
			}


			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        // The tile list packer must consume exactly its own bytes, because the
                        // flowers Int32 is read from wherever it stops.
                        this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, body);
                    }

                    if (!body.EOB)
                    {
                        // flowers stays 0 if EOB is true after the list.
                        this.flowers = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 发送摸牌包
		/// </summary>
		public class MSG_NewTile
		    : IMessage
		{		
			public const uint MID = 2851554036;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_NewTile";
                }
            }

            public String Name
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

            /// <summary>
            /// 摸牌ID
            /// </summary>
            public int tile;

            /// <summary>
            /// 摸牌时摸到的花牌列表
            /// </summary>
            public MaJiangTypes.Common.TileList flowers = new MaJiangTypes.Common.TileList();


			/// <summary>
			/// Writes tile as an Int32 first, then the flower list unprefixed; Unpack reads them in
			/// this order.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.tile, (pkgType == PackageType.WebSocket));

                body.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.flowers), false, false);

				return body.CloneBuffer();
			}


			/// <summary>
			/// Field order mirrors Pack. If only the Int32 is present, flowers remains the TileList
			/// made by the field initializer rather than null.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.tile = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        // The list is read from the shared body without a length, matching the
                        // false, false flags in Pack.
                        this.flowers = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, body);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 发送下一位玩家行动包
		/// </summary>
		public class MSG_NextPlayerTurn
		    : IMessage
		{		
			public const uint MID = 1653856868;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_NextPlayerTurn";
                }
            }

            public String Name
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

            /// <summary>
            /// 玩家座位
            /// </summary>
            public int chair;

            /// <summary>
            /// 是否下一位玩家摸牌（false则为打牌或补花）
            /// </summary>
            public bool getTile;


			/// <summary>
			/// Writes chair first, then getTile; only the Int32 depends on the package type.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.chair, (pkgType == PackageType.WebSocket));

                // Boolean written without the WebSocket flag, read back with ReadBool.
                body.WriteBool(this.getTile);

				return body.CloneBuffer();
			}


			/// <summary>
			/// Returns true for a matching ID even with an empty body, leaving chair 0 and getTile
			/// false.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.chair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.getTile = body.ReadBool();
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 更新玩家花数量
		/// </summary>
		public class MSG_PlayerFlowerUpdate
		    : IMessage
		{		
			public const uint MID = 820955310;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_PlayerFlowerUpdate";
                }
            }

            public String Name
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
            /// 玩家座位
            /// </summary>
            public int chair;

            /// <summary>
            /// 玩家花数量
            /// </summary>
            public int flowers;

            /// <summary>
            /// 玩家有效牌数量
            /// </summary>
            public int tileNum;


			/// <summary>
			/// Writes three Int32 values in wire order: chair, flowers, tileNum.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.chair, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.flowers, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.tileNum, (pkgType == PackageType.WebSocket));

				return body.CloneBuffer();
			}


			/// <summary>
			/// Reads the three values by position. If EOB turns true after flowers, tileNum stays
			/// 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.chair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.flowers = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.tileNum = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 玩家打牌
		/// </summary>
		public class MSG_PlayerDiscardTile
		    : IMessage
		{		
			public const uint MID = 3364195133;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_PlayerDiscardTile";
                }
            }

            public String Name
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
            /// 玩家座位
            /// </summary>
            public int chair;

            /// <summary>
            /// 牌ID
            /// </summary>
            public int tileID;


			/// <summary>
			/// Writes chair then tileID, both Int32 with the WebSocket flag.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.chair, (pkgType == PackageType.WebSocket));

                body.WriteInt32(this.tileID, (pkgType == PackageType.WebSocket));

				return body.CloneBuffer();
			}


			/// <summary>
			/// Reads by position; an empty body gives chair 0 and tileID 0 from the fresh message
			/// Call builds.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.chair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.tileID = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 玩家做出冰冻选择
		/// </summary>
		public class MSG_PlayerMakeFrozenSuit
		    : IMessage
		{		
			public const uint MID = 2263177586;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_PlayerMakeFrozenSuit";
                }
            }

            public String Name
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

            /// <summary>
            /// 座位
            /// </summary>
            public int chair;

            /// <summary>
            /// 冰冻选择
            /// </summary>
            public MaJiangTypes.Common.FrozenChoice choice = new MaJiangTypes.Common.FrozenChoice();


			/// <summary>
			/// chair is a plain Int32 and is never length-prefixed; only the nested choice after it
			/// follows the prefix rule.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.chair, (pkgType == PackageType.WebSocket));

                // The choice is written length-prefixed for non-Default types, unlike the tile lists
                // elsewhere, which are written with no prefix. Unpack reads the prefix only in
                // that case.
                body.WriteStream(MaJiangTypes.Common.FROZENCHOICE_PACKER.Pack(pkgType, this.choice), (pkgType != PackageType.Default), pkgType == PackageType.WebSocket);

				return body.CloneBuffer();
			}


			/// <summary>
			/// Returns true once the ID matches. If the body ends after chair, choice stays the
			/// FrozenChoice made by the field initializer.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.chair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        // The nested choice is length-prefixed for every package type except Default,
                        // matching the prefix flag passed to WriteStream in Pack. For binary and
                        // WebSocket, the length is read first and only that many bytes go to the choice
                        // packer, so the outer stream lands exactly past the choice. For Default the
                        // packer reads straight from the body. If either side's flag changes, the
                        // other must change too, or the length is read as choice data.
                        if(pkg.Type != PackageType.Default)
                        {
                            int len = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                            this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, body.ReadStream(len));
                        }
                        else
                        {
                            // Default path with no length prefix: the packer reads from the shared
                            // body.
                            this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, body);
                        }
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 清理上家牌
		/// </summary>
		public class MSG_RemoveLastDiscardTile
		    : IMessage
		{		
			public const uint MID = 3045266018;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_RemoveLastDiscardTile";
                }
            }

            public String Name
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

            /// <summary>
            /// 座位
            /// </summary>
            public int chair;


			/// <summary>
			/// Writes a single Int32, chair.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.chair, (pkgType == PackageType.WebSocket));

				return body.CloneBuffer();
			}


			/// <summary>
			/// With an empty body chair stays 0, which the handler cannot distinguish from a
			/// package that named chair 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.chair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }
					return true;
				}
				return false;
			}

		}


		/// <summary>
		/// 每局结束时通知客户端秀牌
		/// </summary>
		public class MSG_ShowTiles
		    : IMessage
		{		
			public const uint MID = 174105125;

			public uint ID
			{
				get { return MID; }
			}

            public static String MsgName
            {
                get
                {
                    return "MSG_ShowTiles";
                }
            }

            public String Name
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

            /// <summary>
            /// 座位
            /// </summary>
            public int chair;

            /// <summary>
            /// 秀着的牌
            /// </summary>
            public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();


			/// <summary>
			/// Writes chair then the tile list unprefixed, the same Int32-then-list order as
			/// MSG_NewTile.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
                InputStream body = new InputStream();

                body.WriteInt32(this.chair, (pkgType == PackageType.WebSocket));

                body.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);

				return body.CloneBuffer();
			}


			/// <summary>
			/// Reads by position, mirroring Pack. If EOB turns true after chair, tiles stays the
			/// field-initializer instance.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if( ID == pkg.MessageID )
				{
                    OutputStream body = new OutputStream(((IBasePackage)pkg).Body);

                    if (!body.EOB)
                    {
                        this.chair = body.ReadInt32(pkg.Type == PackageType.WebSocket);
                    }

                    if (!body.EOB)
                    {
                        this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, body);
                    }
					return true;
				}
				return false;
			}

		}


    }
}
