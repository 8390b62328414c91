/*
 * Turns incoming server packages into typed message objects and hands each one to a handler
 * supplied by the caller. A package enters through DispatchPackage, which switches on its message
 * ID and forwards it to the static Call of the matching nested class. Call builds a fresh message,
 * lets Unpack read the body fields in a fixed order, and invokes the handler overload for that
 * type only when Unpack accepts the package. The generic path does the same but carries a caller
 * state value through untouched. Each message class also has a Pack that writes the same fields in
 * the same order, so Pack and Unpack define the wire layout together and must change together.
 * ExtractMsgName and IsKnownMsg look up the same set of IDs without reading any body, and no call
 * shares state with another.
 */
namespace GameTexasHoldem.Client
{
	/// <summary>
	/// Response has no instance state of its own; it groups the 19 message classes, the two handler
	/// interfaces and four static methods that all switch over the same MID constants.
	/// </summary>
	public class Response
	{
		/// <summary>
		/// Returns true as soon as the ID matches one of the 19 cases, whether or not the handler
		/// ends up being called, and returns false for any other ID without reading the body or
		/// touching the handler. The caller can use the result to tell whether this message set
		/// owned the package.
		/// </summary>
		public static bool DispatchPackage( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
		{
			// Every case label is a const uint taken from a message class, and C# rejects
			// duplicate case labels at compile time, so two classes cannot share an MID value
			// without the build failing.
			switch ( pkg.MessageID )
			{
				// Matching is by exact value, so the order of the cases does not affect which Call
				// runs; each one reaches the non-generic Call, which invokes the two-argument
				// handler overload.
				case MSG_GameStart.MID: MSG_GameStart.Call( conn, pkg, handler ); return true;
				case MSG_SetDealer.MID: MSG_SetDealer.Call( conn, pkg, handler ); return true;
				case MSG_DealAllCards.MID: MSG_DealAllCards.Call( conn, pkg, handler ); return true;
				case MSG_ShowPlayerCard.MID: MSG_ShowPlayerCard.Call( conn, pkg, handler ); return true;
				case MSG_SendGameResult.MID: MSG_SendGameResult.Call( conn, pkg, handler ); return true;
				case MSG_PlayerTurn.MID: MSG_PlayerTurn.Call( conn, pkg, handler ); return true;
				case MSG_SetGameInfo.MID: MSG_SetGameInfo.Call( conn, pkg, handler ); return true;
				case MSG_UpdateTableStates.MID: MSG_UpdateTableStates.Call( conn, pkg, handler ); return true;
				case MSG_SendCommonCards.MID: MSG_SendCommonCards.Call( conn, pkg, handler ); return true;
				case MSG_SendActionResult.MID: MSG_SendActionResult.Call( conn, pkg, handler ); return true;
				case MSG_SendNewRound.MID: MSG_SendNewRound.Call( conn, pkg, handler ); return true;
				case MSG_ShowPlayerCards.MID: MSG_ShowPlayerCards.Call( conn, pkg, handler ); return true;
				case MSG_UpdatePlayerGold.MID: MSG_UpdatePlayerGold.Call( conn, pkg, handler ); return true;
				case MSG_UpdatePlayerGoldToList.MID: MSG_UpdatePlayerGoldToList.Call( conn, pkg, handler ); return true;
				case MSG_SendGameOption.MID: MSG_SendGameOption.Call( conn, pkg, handler ); return true;
				case MSG_SendPatchList.MID: MSG_SendPatchList.Call( conn, pkg, handler ); return true;
				case MSG_SendPreopration.MID: MSG_SendPreopration.Call( conn, pkg, handler ); return true;
				case MSG_SendBuyInRate.MID: MSG_SendBuyInRate.Call( conn, pkg, handler ); return true;
				// A new message class needs a case here, in the generic dispatcher, in
				// ExtractMsgName and in IsKnownMsg, plus overloads in both handler interfaces.
				// Without a case, that path reports the ID as unknown. Without the interface
				// overload, the class's Call does not compile.
				case MSG_OnSendSidePots.MID: MSG_OnSendSidePots.Call( conn, pkg, handler ); return true;
			}
			// Reached only for IDs outside the 19 constants above; the package body is left
			// unread.
			return false;
		}

		/// <summary>
		/// Routes exactly like the non-generic overload, except that each Call also receives state
		/// and passes it on to the handler's three-argument Invoke. TState is fixed by the
		/// handler's type, so the state argument must match it at compile time.
		/// </summary>
		public static bool DispatchPackage<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
		{
			switch ( pkg.MessageID )
			{
				// The generic Call overload is the one chosen here because the handler argument is
				// an IHandler<TState> and a state value is supplied.
				case MSG_GameStart.MID: MSG_GameStart.Call( conn, pkg, handler, state ); return true;
				case MSG_SetDealer.MID: MSG_SetDealer.Call( conn, pkg, handler, state ); return true;
				case MSG_DealAllCards.MID: MSG_DealAllCards.Call( conn, pkg, handler, state ); return true;
				case MSG_ShowPlayerCard.MID: MSG_ShowPlayerCard.Call( conn, pkg, handler, state ); return true;
				case MSG_SendGameResult.MID: MSG_SendGameResult.Call( conn, pkg, handler, state ); return true;
				case MSG_PlayerTurn.MID: MSG_PlayerTurn.Call( conn, pkg, handler, state ); return true;
				case MSG_SetGameInfo.MID: MSG_SetGameInfo.Call( conn, pkg, handler, state ); return true;
				case MSG_UpdateTableStates.MID: MSG_UpdateTableStates.Call( conn, pkg, handler, state ); return true;
				case MSG_SendCommonCards.MID: MSG_SendCommonCards.Call( conn, pkg, handler, state ); return true;
				case MSG_SendActionResult.MID: MSG_SendActionResult.Call( conn, pkg, handler, state ); return true;
				case MSG_SendNewRound.MID: MSG_SendNewRound.Call( conn, pkg, handler, state ); return true;
				case MSG_ShowPlayerCards.MID: MSG_ShowPlayerCards.Call( conn, pkg, handler, state ); return true;
				case MSG_UpdatePlayerGold.MID: MSG_UpdatePlayerGold.Call( conn, pkg, handler, state ); return true;
				case MSG_UpdatePlayerGoldToList.MID: MSG_UpdatePlayerGoldToList.Call( conn, pkg, handler, state ); return true;
				case MSG_SendGameOption.MID: MSG_SendGameOption.Call( conn, pkg, handler, state ); return true;
				case MSG_SendPatchList.MID: MSG_SendPatchList.Call( conn, pkg, handler, state ); return true;
				case MSG_SendPreopration.MID: MSG_SendPreopration.Call( conn, pkg, handler, state ); return true;
				case MSG_SendBuyInRate.MID: MSG_SendBuyInRate.Call( conn, pkg, handler, state ); return true;
				case MSG_OnSendSidePots.MID: MSG_OnSendSidePots.Call( conn, pkg, handler, state ); return true;
			}
			// As in the non-generic dispatcher, false means no case matched and neither the
			// handler nor the state was used.
			return false;
		}
		/// <summary>
		/// Maps an ID to the interned class name without unpacking the body, so any package can be
		/// labelled by its header alone.
		/// </summary>
		public static string ExtractMsgName( Mirage.Common.Packages.IPackage pkg )
		{
			switch ( pkg.MessageID )
			{
				case MSG_GameStart.MID: return MSG_GameStart.MsgName;
				case MSG_SetDealer.MID: return MSG_SetDealer.MsgName;
				case MSG_DealAllCards.MID: return MSG_DealAllCards.MsgName;
				case MSG_ShowPlayerCard.MID: return MSG_ShowPlayerCard.MsgName;
				case MSG_SendGameResult.MID: return MSG_SendGameResult.MsgName;
				case MSG_PlayerTurn.MID: return MSG_PlayerTurn.MsgName;
				case MSG_SetGameInfo.MID: return MSG_SetGameInfo.MsgName;
				case MSG_UpdateTableStates.MID: return MSG_UpdateTableStates.MsgName;
				case MSG_SendCommonCards.MID: return MSG_SendCommonCards.MsgName;
				case MSG_SendActionResult.MID: return MSG_SendActionResult.MsgName;
				case MSG_SendNewRound.MID: return MSG_SendNewRound.MsgName;
				case MSG_ShowPlayerCards.MID: return MSG_ShowPlayerCards.MsgName;
				case MSG_UpdatePlayerGold.MID: return MSG_UpdatePlayerGold.MsgName;
				case MSG_UpdatePlayerGoldToList.MID: return MSG_UpdatePlayerGoldToList.MsgName;
				case MSG_SendGameOption.MID: return MSG_SendGameOption.MsgName;
				case MSG_SendPatchList.MID: return MSG_SendPatchList.MsgName;
				case MSG_SendPreopration.MID: return MSG_SendPreopration.MsgName;
				case MSG_SendBuyInRate.MID: return MSG_SendBuyInRate.MsgName;
				case MSG_OnSendSidePots.MID: return MSG_OnSendSidePots.MsgName;
			}
			// An ID outside the set yields string.Empty rather than null or an exception;
			// IsKnownMsg is the direct membership test.
			return string.Empty;
		}
		/// <summary>
		/// Takes the raw ID instead of a package, so membership can be checked before any body
		/// exists. All 19 labels fall through to one shared return, and the list has to stay in
		/// step with the dispatchers and ExtractMsgName.
		/// </summary>
		public static bool IsKnownMsg( uint msg )
		{
			switch ( msg )
			{
				case MSG_GameStart.MID:
				case MSG_SetDealer.MID:
				case MSG_DealAllCards.MID:
				case MSG_ShowPlayerCard.MID:
				case MSG_SendGameResult.MID:
				case MSG_PlayerTurn.MID:
				case MSG_SetGameInfo.MID:
				case MSG_UpdateTableStates.MID:
				case MSG_SendCommonCards.MID:
				case MSG_SendActionResult.MID:
				case MSG_SendNewRound.MID:
				case MSG_ShowPlayerCards.MID:
				case MSG_UpdatePlayerGold.MID:
				case MSG_UpdatePlayerGoldToList.MID:
				case MSG_SendGameOption.MID:
				case MSG_SendPatchList.MID:
				case MSG_SendPreopration.MID:
				case MSG_SendBuyInRate.MID:
				case MSG_OnSendSidePots.MID: return true;
			}
			return false;
		}

		/// <summary>
		/// 消息: 游戏开始
		/// </summary>
		public class MSG_GameStart: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label for every switch in Response. It must equal the literal returned by ID
			/// below, because Unpack compares the package ID with ID and not with MID; if the two
			/// differed, every package that Dispatch routes here would fail to unpack and reach no
			/// handler.
			/// </summary>
			public const uint MID = 2011573102;

			/// <summary>
			/// The only body field. A package with an empty body leaves it at 0 and still counts as
			/// unpacked.
			/// </summary>
			public int choicetime;

			/// <summary>
			/// Each Call uses this parameterless constructor, so every field starts from its
			/// declared default before Unpack overwrites what the body contains.
			/// </summary>
			public MSG_GameStart(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				// Returns the same value as MID as an instance property; Unpack compares this
				// value, not the constant, against pkg.MessageID.
				get{ return 2011573102; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				// string.Intern of a literal returns the instance already held in the intern pool,
				// so each call yields the same reference; ExtractMsgName and Name both read this
				// property.
				get{ return string.Intern("MSG_GameStart"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				// Gives code that holds a message object rather than its type access to the same
				// interned name.
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				// A fresh instance per package means each handler call receives its own object,
				// and a reference kept by the handler is not overwritten by later packages.
				var msg = new Response.MSG_GameStart();

				// Unpack returns false only when the package ID differs from this class's ID, and
				// then the package is dropped with no handler call and no error. Through
				// DispatchPackage the IDs always match, so the handler runs even when the body was
				// empty or short.
				if (msg.Unpack(pkg))
				{
					// The compiler picks the Invoke overload whose parameter type is
					// MSG_GameStart, so each message class reaches its own handler method without
					// any runtime type test.
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				// Same steps as the synchronous Call; only the handler interface and the extra
				// state argument differ.
				var msg = new Response.MSG_GameStart();

				if (msg.Unpack(pkg))
				{
					// state is forwarded exactly as received; nothing in this class reads it.
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				// Pack writes into this stream, building a body in the layout that Unpack reads
				// back.
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// The flag passed with every Int32 and String is true only for WebSocket. Unpack
				// passes the same flag, so a value written under one package type must be read
				// under that same type.
				__stream.WriteInt32( choicetime, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				// The returned array is a body in the form Unpack later receives through pkg.Body.
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				// Rejects a package of another type that is passed to this class directly; through
				// the dispatchers the check always passes, because they route by the same
				// constant.
				if ( pkg.MessageID == this.ID )
				{
					// The body is read front to back through one stream, so each field below
					// consumes its bytes before the next one starts.
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// EOB is checked before each read, so a body that ends early leaves the
					// remaining fields at their defaults instead of reading past the end. Example:
					// an empty body gives choicetime 0, and Unpack still returns true.
					if ( !__stream.EOB) choicetime = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					// Success means only that the ID matched; it says nothing about how many
					// fields were present.
					return true;
				}

				// Only a mismatched ID reaches this point, and no field has been changed.
				return false;
			}
		}
		/// <summary>
		/// 消息: 设置庄家
		/// </summary>
		public class MSG_SetDealer: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch, equal to the literal returned by ID below, like the
			/// other MID constants.
			/// </summary>
			public const uint MID = 2443731228;

			/// <summary>
			/// Left at 0 when the body is empty, and a handler cannot tell that apart from an index
			/// of 0 that was actually sent.
			/// </summary>
			public int iPlayerIndex;

			public MSG_SetDealer(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 2443731228; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SetDealer"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SetDealer();

				if (msg.Unpack(pkg))
				{
					// Reached for any package routed here, since Unpack fails only on an ID
					// mismatch.
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SetDealer();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// The body holds this one integer. Any field added later must be appended at the
				// same position in both Pack and Unpack.
				__stream.WriteInt32( iPlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// Read with the same WebSocket test that Pack used when it wrote the value.
					if ( !__stream.EOB) iPlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发所有牌
		/// </summary>
		public class MSG_DealAllCards: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 1100382573;


			/// <summary>
			/// 牌
			/// </summary>
			public DealCardInfoList allCards = new DealCardInfoList();

			public MSG_DealAllCards(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 1100382573; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_DealAllCards"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_DealAllCards();

				// As with the other messages, an empty body still reaches the handler, carrying
				// the allCards instance created by the field initializer.
				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_DealAllCards();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// The list is written with the one-argument WriteStream and gets no prefix flags,
				// unlike the GameCard in MSG_ShowPlayerCard. Unpack therefore reads it from the
				// shared stream with no length in front of it.
				__stream.WriteStream( DEALCARDINFOLIST_PACKER.Pack( pkgType, allCards ) );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// DEALCARDINFOLIST_PACKER receives the shared stream positioned at the list.
					// Because this is the only field nothing follows it, and an empty body keeps
					// the initializer's instance instead of null.
					if ( !__stream.EOB) allCards = DEALCARDINFOLIST_PACKER.Unpack( pkg.Type, __stream );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 显示玩家牌
		/// </summary>
		public class MSG_ShowPlayerCard: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 2600110807;

			/// <summary>
			/// Written before the card, so Unpack has to read it first; reordering it on only one
			/// side would make card data be read as the index.
			/// </summary>
			public int iPlayerIndex;

			/// <summary>
			/// 牌
			/// </summary>
			public GameCard GameCard = new GameCard();

			public MSG_ShowPlayerCard(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 2600110807; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_ShowPlayerCard"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_ShowPlayerCard();

				if (msg.Unpack(pkg))
				{
					// Through the dispatchers, the handler receives the message even when the card
					// part is missing, in which case GameCard is still the instance created by the
					// field initializer.
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_ShowPlayerCard();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// The index is written first, then the card, matching the read order in Unpack.
				__stream.WriteInt32( iPlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				// The second argument asks for a length prefix on every package type except
				// Default. Unpack makes the same choice, so the two conditions must stay
				// identical.
				__stream.WriteStream( GAMECARD_PACKER.Pack( pkgType, this.GameCard ), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// For a non-Default package, the length in front of the card is itself read
					// under the WebSocket test, which matches the third argument Pack passes to
					// WriteStream; the index before it follows the same test.
					if ( !__stream.EOB) iPlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					// The nested card is length-prefixed unless the package is Default, the
					// same rule Pack uses. Without the prefix, GAMECARD_PACKER reads directly from
					// the shared stream.
					if ( !__stream.EOB) this.GameCard = GAMECARD_PACKER.Unpack( pkg.Type, pkg.Type != Mirage.Common.Packages.PackageType.Default? __stream.ReadStream(__stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket )): __stream );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 游戏胜负结果
		/// </summary>
		public class MSG_SendGameResult: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 1539717646;


			/// <summary>
			/// oom玩家
			/// </summary>
			public PlayerIndexList oomList = new PlayerIndexList();

			/// <summary>
			/// minLimit and maxLimit come after the list on the wire, so where they are read
			/// depends on the list's encoded size.
			/// </summary>
			public int minLimit;

			public int maxLimit;

			public MSG_SendGameResult(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 1539717646; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendGameResult"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendGameResult();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendGameResult();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// The list goes first with no length prefix, so the two limits that follow are
				// found only if PLAYERINDEXLIST_PACKER writes and reads the same number of bytes.
				__stream.WriteStream( PLAYERINDEXLIST_PACKER.Pack( pkgType, oomList ) );
				__stream.WriteInt32( minLimit, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( maxLimit, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// If the packer read too many or too few bytes, minLimit and maxLimit would
					// come from the wrong place; EOB only stops reads at the end of the body and
					// does not catch misalignment.
					if ( !__stream.EOB) oomList = PLAYERINDEXLIST_PACKER.Unpack( pkg.Type, __stream );
					// Example: a body holding only the list leaves minLimit and maxLimit at 0, and
					// the handler is still invoked.
					if ( !__stream.EOB) minLimit = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) maxLimit = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 玩家行为请求
		/// </summary>
		public class MSG_PlayerTurn: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 3625598741;

			/// <summary>
			/// The first value on the wire, read before the four flags.
			/// </summary>
			public int iPlayerIndex;

			/// <summary>
			/// The four flags are written with WriteBool, which takes no package-type argument, so
			/// their encoding is the same for every package type.
			/// </summary>
			public bool canSeeCards;

			public bool canFollow;

			public bool canAddChip;

			public bool canAllIn;

			/// <summary>
			/// MaxChip is written before MinChip in both Pack and Unpack; swapping one side only
			/// would swap the two values.
			/// </summary>
			public int MaxChip;

			public int MinChip;

			public MSG_PlayerTurn(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 3625598741; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_PlayerTurn"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_PlayerTurn();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_PlayerTurn();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// Order on the wire: the index, four flags in declaration order, then MaxChip and
				// MinChip.
				__stream.WriteInt32( iPlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteBool( canSeeCards );
				__stream.WriteBool( canFollow );
				__stream.WriteBool( canAddChip );
				__stream.WriteBool( canAllIn );
				// The two integers after the flags use the same WebSocket test as the index.
				__stream.WriteInt32( MaxChip, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( MinChip, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) iPlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					// Example: if the body ends after canFollow, then canAddChip and canAllIn stay
					// false, MaxChip and MinChip stay 0, and the handler still receives the
					// message.
					if ( !__stream.EOB) canSeeCards = __stream.ReadBool();
					if ( !__stream.EOB) canFollow = __stream.ReadBool();
					if ( !__stream.EOB) canAddChip = __stream.ReadBool();
					if ( !__stream.EOB) canAllIn = __stream.ReadBool();
					if ( !__stream.EOB) MaxChip = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) MinChip = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 设置一些游戏信息
		/// </summary>
		public class MSG_SetGameInfo: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 2356933700;

			/// <summary>
			/// Initialized to string.Empty, so an empty body leaves the handler a non-null string.
			/// </summary>
			public string DealerName = string.Empty;

			public int Bet;

			public MSG_SetGameInfo(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 2356933700; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SetGameInfo"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SetGameInfo();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SetGameInfo();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// DealerName precedes Bet, so any change to how the string is encoded also moves
				// where Bet is found.
				__stream.WriteString( DealerName, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( Bet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// If the body ends before the string, both fields keep their defaults:
					// DealerName stays empty and Bet stays 0.
					if ( !__stream.EOB) DealerName = __stream.ReadString( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) Bet = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 更新客户端当前的游戏状态
		/// </summary>
		public class MSG_UpdateTableStates: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 3359831321;

			/// <summary>
			/// Declared first but written third, after the table traits and common cards; the wire
			/// order comes from Pack and Unpack, not from the order of these declarations.
			/// </summary>
			public int choiceTimer;

			public int currentChair;

			public int currentChoiceTime;

			/// <summary>
			/// Follows roundAddList on the wire, so its position depends on how many bytes that
			/// list takes.
			/// </summary>
			public int TotalScore;

			/// <summary>
			/// The four flags are written back to back after TotalScore, in the order canWatch,
			/// canFollow, canAdd, canAllIn.
			/// </summary>
			public bool canWatch;

			public bool canFollow;

			public bool canAdd;

			public bool canAllIn;

			public int MaxChip;

			public int MinChip;

			/// <summary>
			/// GoldWithPlayer is the last field on the wire, so it is the first to fall back to 0
			/// when a body is cut short.
			/// </summary>
			public int GoldWithPlayer;


			/// <summary>
			/// 桌子信息
			/// </summary>
			public TableVisualTraits tableTraits = new TableVisualTraits();


			/// <summary>
			/// 公共牌
			/// </summary>
			public CardArray CommonCards = new CardArray();


			/// <summary>
			/// 玩家轮次加注列表
			/// </summary>
			public PlayerRoundAddList roundAddList = new PlayerRoundAddList();

			/// <summary>
			/// The three nested objects come from field initializers, so they are non-null even
			/// when the body ends before them.
			/// </summary>
			public MSG_UpdateTableStates(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 3359831321; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_UpdateTableStates"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_UpdateTableStates();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_UpdateTableStates();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// This is the only nested value in this message that is written with a length
				// prefix, and only on non-Default package types. The common cards and round list
				// written after it use the form without a prefix.
				__stream.WriteStream( TABLEVISUALTRAITS_PACKER.Pack( pkgType, tableTraits ), pkgType != Mirage.Common.Packages.PackageType.Default, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				// CommonCards is written without a length, so CARDARRAY_PACKER must write exactly
				// the bytes that its Unpack reads back from the shared stream.
				__stream.WriteStream( CARDARRAY_PACKER.Pack( pkgType, this.CommonCards ) );
				__stream.WriteInt32( choiceTimer, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( currentChair, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( currentChoiceTime, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				// roundAddList sits between the three integers before it and TotalScore, so the
				// byte count of its packer decides where TotalScore begins.
				__stream.WriteStream( PLAYERROUNDADDLIST_PACKER.Pack( pkgType, this.roundAddList ) );
				__stream.WriteInt32( TotalScore, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteBool( canWatch );
				__stream.WriteBool( canFollow );
				__stream.WriteBool( canAdd );
				__stream.WriteBool( canAllIn );
				__stream.WriteInt32( MaxChip, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( MinChip, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( GoldWithPlayer, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// The table traits are read first because Pack writes them first. For any
					// package type other than Default they carry a 32-bit length prefix, and
					// only that many bytes are handed to the packer. For Default the packer
					// reads straight from the shared stream, so it must consume exactly its own
					// bytes or every later field shifts.
					if ( !__stream.EOB) this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack( pkg.Type, pkg.Type != Mirage.Common.Packages.PackageType.Default? __stream.ReadStream(__stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket )): __stream );
					// CARDARRAY_PACKER reads straight from the shared stream for every package
					// type, because Pack gave the array no length.
					if ( !__stream.EOB) this.CommonCards = CARDARRAY_PACKER.Unpack( pkg.Type, __stream );
					if ( !__stream.EOB) choiceTimer = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) currentChair = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) currentChoiceTime = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					// This is the same read without a prefix; if this packer miscounted,
					// TotalScore and every flag and limit after it would shift.
					if ( !__stream.EOB) this.roundAddList = PLAYERROUNDADDLIST_PACKER.Unpack( pkg.Type, __stream );
					if ( !__stream.EOB) TotalScore = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					// Example: a body that ends right after TotalScore leaves all four flags false
					// and MaxChip, MinChip and GoldWithPlayer at 0.
					if ( !__stream.EOB) canWatch = __stream.ReadBool();
					if ( !__stream.EOB) canFollow = __stream.ReadBool();
					if ( !__stream.EOB) canAdd = __stream.ReadBool();
					if ( !__stream.EOB) canAllIn = __stream.ReadBool();
					if ( !__stream.EOB) MaxChip = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) MinChip = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) GoldWithPlayer = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发公共牌
		/// </summary>
		public class MSG_SendCommonCards: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 4959366;


			/// <summary>
			/// 公共牌
			/// </summary>
			public CardArray CommonCardList = new CardArray();

			public MSG_SendCommonCards(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 4959366; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendCommonCards"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendCommonCards();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendCommonCards();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// Uses the same CardArray encoding without a prefix as CommonCards in
				// MSG_UpdateTableStates, so one CARDARRAY_PACKER handles both.
				__stream.WriteStream( CARDARRAY_PACKER.Pack( pkgType, this.CommonCardList ) );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// As the only field, an empty body keeps the initializer's instance, so the
					// handler does not see null here.
					if ( !__stream.EOB) this.CommonCardList = CARDARRAY_PACKER.Unpack( pkg.Type, __stream );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发送玩家动作
		/// </summary>
		public class MSG_SendActionResult: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 3033470757;

			public int PlayerIndex;

			/// <summary>
			/// Passed through as a plain integer; nothing here checks or maps its value.
			/// </summary>
			public int ActionID;

			public int RoundBet;

			public int AllBet;

			public MSG_SendActionResult(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 3033470757; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendActionResult"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendActionResult();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendActionResult();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// Four integers in the fixed order PlayerIndex, ActionID, RoundBet, AllBet, each
				// written under the same WebSocket test.
				__stream.WriteInt32( PlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( ActionID, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( RoundBet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( AllBet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// Fields fill from the front, so a short body can carry PlayerIndex and
					// ActionID while RoundBet and AllBet stay 0.
					if ( !__stream.EOB) PlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) ActionID = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) RoundBet = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) AllBet = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发送开始一轮信息
		/// </summary>
		public class MSG_SendNewRound: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 2537581413;

			/// <summary>
			/// The only field; it reads as 0 both when 0 was sent and when the body is empty.
			/// </summary>
			public int RoundAllBet;

			public MSG_SendNewRound(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 2537581413; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendNewRound"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendNewRound();

				if (msg.Unpack(pkg))
				{
					// The handler receives RoundAllBet as decoded; no other value is attached.
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendNewRound();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteInt32( RoundAllBet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) RoundAllBet = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 显示玩家牌
		/// </summary>
		public class MSG_ShowPlayerCards: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 52654838;


			/// <summary>
			/// 牌
			/// </summary>
			public CardArray CardArray = new CardArray();

			/// <summary>
			/// Declared after CardArray but written before it; Unpack follows the Pack order.
			/// </summary>
			public int PlayerIndex;

			/// <summary>
			/// Last on the wire, after the card array, so it is read correctly only if the array's
			/// packer consumes exactly its own bytes.
			/// </summary>
			public bool IsGiveUp;

			public MSG_ShowPlayerCards(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 52654838; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_ShowPlayerCards"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_ShowPlayerCards();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_ShowPlayerCards();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteInt32( PlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				// Written without a prefix like the other CardArray fields, unlike the single
				// GameCard in MSG_ShowPlayerCard, which has a length prefix.
				__stream.WriteStream( CARDARRAY_PACKER.Pack( pkgType, this.CardArray ) );
				__stream.WriteBool( IsGiveUp );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) PlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) this.CardArray = CARDARRAY_PACKER.Unpack( pkg.Type, __stream );
					// Example: if the body ends after the cards, IsGiveUp stays false.
					if ( !__stream.EOB) IsGiveUp = __stream.ReadBool();
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 请求玩家金钱
		/// </summary>
		public class MSG_UpdatePlayerGold: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 952028926;

			/// <summary>
			/// The index comes first on the wire and the amount second.
			/// </summary>
			public int PlayerIndex;

			public int Gold;

			public MSG_UpdatePlayerGold(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 952028926; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_UpdatePlayerGold"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_UpdatePlayerGold();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_UpdatePlayerGold();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// The body layout is identical to MSG_UpdatePlayerGoldToList. Only the message ID
				// separates the two, so routing depends entirely on the ID and not on the body.
				__stream.WriteInt32( PlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( Gold, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// A body holding only the index leaves Gold at 0.
					if ( !__stream.EOB) PlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) Gold = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 请求玩家金钱填入列表
		/// </summary>
		public class MSG_UpdatePlayerGoldToList: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// A separate constant from MSG_UpdatePlayerGold even though the body layout is the
			/// same, so each message reaches its own Invoke overload.
			/// </summary>
			public const uint MID = 1449730230;

			public int PlayerIndex;

			public int Gold;

			public MSG_UpdatePlayerGoldToList(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 1449730230; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_UpdatePlayerGoldToList"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_UpdatePlayerGoldToList();

				if (msg.Unpack(pkg))
				{
					// Calls the MSG_UpdatePlayerGoldToList overload, not the MSG_UpdatePlayerGold
					// one, because of the static type of msg.
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_UpdatePlayerGoldToList();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteInt32( PlayerIndex, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( Gold, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) PlayerIndex = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) Gold = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发送游戏下注限额
		/// </summary>
		public class MSG_SendGameOption: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 304806829;

			/// <summary>
			/// The same pair of integers, in the same order, also ends MSG_SendGameResult, but the
			/// two messages are decoded separately.
			/// </summary>
			public int minLimit;

			public int maxLimit;

			public MSG_SendGameOption(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 304806829; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendGameOption"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendGameOption();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendGameOption();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteInt32( minLimit, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( maxLimit, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// Nothing here checks that minLimit is at most maxLimit; the values reach the
					// handler exactly as decoded.
					if ( !__stream.EOB) minLimit = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) maxLimit = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发送卡牌数据
		/// </summary>
		public class MSG_SendPatchList: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 2574004144;


			/// <summary>
			/// 牌型列表
			/// </summary>
			public PatchList PatchInfoList = new PatchList();

			public MSG_SendPatchList(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 2574004144; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendPatchList"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendPatchList();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendPatchList();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				// Nested list written without a prefix, like the other list fields, so
				// PATCHLIST_PACKER must read back exactly what it wrote.
				__stream.WriteStream( PATCHLIST_PACKER.Pack( pkgType, PatchInfoList ) );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					// The packer receives pkg.Type here, just as it received pkgType in Pack, so
					// both sides run with the same package type.
					if ( !__stream.EOB) PatchInfoList = PATCHLIST_PACKER.Unpack( pkg.Type, __stream );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 服务器请求需要的预操作
		/// </summary>
		public class MSG_SendPreopration: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 3040325116;

			/// <summary>
			/// The flag precedes the integer on the wire, so Unpack must read the bool first;
			/// swapping the two reads would misplace both values.
			/// </summary>
			public bool isMaxRoundBet;

			public int bet;

			public MSG_SendPreopration(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 3040325116; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendPreopration"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendPreopration();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendPreopration();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteBool( isMaxRoundBet );
				__stream.WriteInt32( bet, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) isMaxRoundBet = __stream.ReadBool();
					// If the body holds only the flag, bet stays 0.
					if ( !__stream.EOB) bet = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发送买入倍率
		/// </summary>
		public class MSG_SendBuyInRate: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 808390535;

			public int minRate;

			public int maxRate;

			/// <summary>
			/// The only float field in these messages; it comes last on the wire.
			/// </summary>
			public float maxScoreRate;

			public MSG_SendBuyInRate(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 808390535; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_SendBuyInRate"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_SendBuyInRate();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_SendBuyInRate();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteInt32( minRate, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				__stream.WriteInt32( maxRate, pkgType == Mirage.Common.Packages.PackageType.WebSocket );
				// WriteFloat32 takes no package-type argument, so unlike the two integers before
				// it, its encoding does not vary with the package type.
				__stream.WriteFloat32( maxScoreRate );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) minRate = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					if ( !__stream.EOB) maxRate = __stream.ReadInt32( pkg.Type == Mirage.Common.Packages.PackageType.WebSocket );
					// Example: a body with only the two integers leaves maxScoreRate at 0.
					if ( !__stream.EOB) maxScoreRate = __stream.ReadFloat32();
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// 消息: 发送二级边池信息
		/// </summary>
		public class MSG_OnSendSidePots: Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// Case label in every switch; it must keep matching the ID literal below.
			/// </summary>
			public const uint MID = 2014464404;

			/// <summary>
			/// Written first, ahead of the side-pot list.
			/// </summary>
			public bool isGameOver;


			/// <summary>
			/// 边池信息
			/// </summary>
			public NewSidePotInfoList sidePots = new NewSidePotInfoList();

			public MSG_OnSendSidePots(  )
			{
			}

			/// <summary>
			/// 消息唯一编号
			/// </summary>
			public uint ID
			{
				get{ return 2014464404; }
			}

			/// <summary>
			/// 消息名定义
			/// </summary>
			public static string MsgName
			{
				get{ return string.Intern("MSG_OnSendSidePots"); }
			}

			/// <summary>
			/// 消息名
			/// </summary>
			public string Name
			{
				get{ return MsgName; }
			}
			/// <summary>
			/// 处理响应: 同步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			public static void Call( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler handler )
			{
				var msg = new Response.MSG_OnSendSidePots();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg );
				}
			}
			/// <summary>
			/// 处理响应: 异步方法
			/// </summary>
			/// <param name="pkg">原始响应包，一般不需要用</param>
			/// <param name="state">异步调用事后状态</param>
			public static void Call<TState>( Mirage.Client.Net.Connections.IConnection conn, Mirage.Common.Packages.IPackage pkg, Response.IHandler<TState> handler, TState state )
			{
				var msg = new Response.MSG_OnSendSidePots();

				if (msg.Unpack(pkg))
				{
					handler.Invoke( conn, msg, state );
				}
			}

			/// <summary>
			/// 序列化
			/// </summary>
			/// <param name="pkgType">序列化用的打包方式</param>
			/// <returns>序列化的包体数据</returns>
			public byte[] Pack( Mirage.Common.Packages.PackageType pkgType )
			{
				var __stream = new Mirage.Common.Streams.InputStream(  );
				__stream.WriteBool( isGameOver );
				// The side-pot list is written without a prefix, so it runs to wherever
				// NEWSIDEPOTINFOLIST_PACKER stops writing.
				__stream.WriteStream( NEWSIDEPOTINFOLIST_PACKER.Pack( pkgType, this.sidePots ) );
				return __stream.CloneBuffer();
			}

			/// <summary>
			/// 反序列化
			/// </summary>
			/// <param name="pkg">收到的响应包</param>
			/// <returns>解析数据是否成功</returns>
			public bool Unpack( Mirage.Common.Packages.IPackage pkg )
			{
				if ( pkg.MessageID == this.ID )
				{
					var __stream = new Mirage.Common.Streams.OutputStream( pkg.Body );
					if ( !__stream.EOB) isGameOver = __stream.ReadBool();
					// If the body ends after isGameOver, sidePots keeps the initializer's instance
					// instead of becoming null.
					if ( !__stream.EOB) this.sidePots = NEWSIDEPOTINFOLIST_PACKER.Unpack( pkg.Type, __stream );
					return true;
				}

				return false;
			}
		}
		/// <summary>
		/// Declares one void Invoke overload per message class, 19 in all, and a class implementing
		/// it must provide every one. The non-generic Call methods choose among them by the static
		/// type of msg.
		/// </summary>
		public interface IHandler
		{
			/// <summary>
			/// 消息处理方法: 游戏开始
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_GameStart msg );
			/// <summary>
			/// 消息处理方法: 设置庄家
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SetDealer msg );
			/// <summary>
			/// 消息处理方法: 发所有牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_DealAllCards msg );
			/// <summary>
			/// 消息处理方法: 显示玩家牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_ShowPlayerCard msg );
			/// <summary>
			/// 消息处理方法: 游戏胜负结果
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendGameResult msg );
			/// <summary>
			/// 消息处理方法: 玩家行为请求
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_PlayerTurn msg );
			/// <summary>
			/// 消息处理方法: 设置一些游戏信息
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SetGameInfo msg );
			/// <summary>
			/// 消息处理方法: 更新客户端当前的游戏状态
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_UpdateTableStates msg );
			/// <summary>
			/// 消息处理方法: 发公共牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendCommonCards msg );
			/// <summary>
			/// 消息处理方法: 发送玩家动作
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendActionResult msg );
			/// <summary>
			/// 消息处理方法: 发送开始一轮信息
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendNewRound msg );
			/// <summary>
			/// 消息处理方法: 显示玩家牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_ShowPlayerCards msg );
			/// <summary>
			/// 消息处理方法: 请求玩家金钱
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_UpdatePlayerGold msg );
			/// <summary>
			/// 消息处理方法: 请求玩家金钱填入列表
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_UpdatePlayerGoldToList msg );
			/// <summary>
			/// 消息处理方法: 发送游戏下注限额
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendGameOption msg );
			/// <summary>
			/// 消息处理方法: 发送卡牌数据
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendPatchList msg );
			/// <summary>
			/// 消息处理方法: 服务器请求需要的预操作
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendPreopration msg );
			/// <summary>
			/// 消息处理方法: 发送买入倍率
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendBuyInRate msg );
			/// <summary>
			/// 消息处理方法: 发送二级边池信息
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_OnSendSidePots msg );
		}
		/// <summary>
		/// Mirrors IHandler with a TState parameter added to each of its 19 overloads. The generic
		/// DispatchPackage and Call overloads take this interface and pass along whatever state the
		/// caller supplied.
		/// </summary>
		public interface IHandler<TState>
		{
			/// <summary>
			/// 消息处理方法: 游戏开始
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_GameStart msg, TState state );
			/// <summary>
			/// 消息处理方法: 设置庄家
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SetDealer msg, TState state );
			/// <summary>
			/// 消息处理方法: 发所有牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_DealAllCards msg, TState state );
			/// <summary>
			/// 消息处理方法: 显示玩家牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_ShowPlayerCard msg, TState state );
			/// <summary>
			/// 消息处理方法: 游戏胜负结果
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendGameResult msg, TState state );
			/// <summary>
			/// 消息处理方法: 玩家行为请求
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_PlayerTurn msg, TState state );
			/// <summary>
			/// 消息处理方法: 设置一些游戏信息
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SetGameInfo msg, TState state );
			/// <summary>
			/// 消息处理方法: 更新客户端当前的游戏状态
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_UpdateTableStates msg, TState state );
			/// <summary>
			/// 消息处理方法: 发公共牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendCommonCards msg, TState state );
			/// <summary>
			/// 消息处理方法: 发送玩家动作
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendActionResult msg, TState state );
			/// <summary>
			/// 消息处理方法: 发送开始一轮信息
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendNewRound msg, TState state );
			/// <summary>
			/// 消息处理方法: 显示玩家牌
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_ShowPlayerCards msg, TState state );
			/// <summary>
			/// 消息处理方法: 请求玩家金钱
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_UpdatePlayerGold msg, TState state );
			/// <summary>
			/// 消息处理方法: 请求玩家金钱填入列表
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_UpdatePlayerGoldToList msg, TState state );
			/// <summary>
			/// 消息处理方法: 发送游戏下注限额
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendGameOption msg, TState state );
			/// <summary>
			/// 消息处理方法: 发送卡牌数据
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendPatchList msg, TState state );
			/// <summary>
			/// 消息处理方法: 服务器请求需要的预操作
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendPreopration msg, TState state );
			/// <summary>
			/// 消息处理方法: 发送买入倍率
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_SendBuyInRate msg, TState state );
			/// <summary>
			/// 消息处理方法: 发送二级边池信息
			/// </summary>
			void Invoke( Mirage.Client.Net.Connections.IConnection conn, Response.MSG_OnSendSidePots msg, TState state );
		}
	}

}
