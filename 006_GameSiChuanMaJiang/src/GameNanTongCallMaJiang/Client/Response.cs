/*
 * Decodes the game's messages from packages and routes each one to a typed handler callback.
 * DispatchPackage switches on the package's MessageID and calls the matching nested class's static
 * Call. Call builds a fresh message object, fills it with Unpack and passes it to the matching
 * Invoke overload on IHandler or IHandler<TState>. Each Pack writes fields in the same order its
 * Unpack reads them: Int32 values carry a flag that is true only for WebSocket packages, and
 * nested structures go through packer helpers. Nothing is shared between dispatches, and
 * ExtractMsgName and IsKnownMsg answer lookups over the same set of IDs without reading the body.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Mirage.Client.Net.Connections;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace GameNanTongCallMaJiang.Client
{
	/// <summary>
	/// Container for the message classes, the two handler interfaces and the dispatch helpers. It
	/// declares no fields of its own, so every member is used through the nested types or the
	/// static methods.
	/// </summary>
	public class Response
	{
		#region MSG_OnGreeting

		/// <summary>
		/// Carries no fields: the arrival of the ID is the whole message, so Pack produces an empty
		/// body and Unpack only compares IDs.
		/// </summary>
		public class MSG_OnGreeting : IMessage
		{
			/// <summary>
			/// Must equal the case label for this message in DispatchPackage, ExtractMsgName and
			/// IsKnownMsg. If they differ, the dispatcher claims the package but Unpack rejects it,
			/// so the handler is never called while dispatch still returns true.
			/// </summary>
			public const uint MID = (uint)504997892;
			public uint ID { get { return MID; } }
			/// <summary>
			/// string.Intern returns the pool's single instance for this text, so every call yields
			/// the same reference as the instance Name property.
			/// </summary>
			public static string MsgName { get { return string.Intern("MSG_OnGreeting"); } }
			public string Name { get { return MsgName; } }

			/// <summary>
			/// A new message is built for every package, so a handler may keep the instance without
			/// a later package overwriting it. The handler is skipped only when Unpack returns
			/// false, which happens only when pkg.MessageID is not MID.
			/// </summary>
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_OnGreeting msg = new MSG_OnGreeting();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			/// <summary>
			/// Same path as Call; state is passed to the handler unchanged and is never read here.
			/// </summary>
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_OnGreeting msg = new MSG_OnGreeting();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			/// <summary>
			/// There is nothing to encode, so the result is an empty array for every pkgType.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}

			/// <summary>
			/// pkg.Body is never read here, so any bytes it holds are ignored and the message is
			/// accepted on the ID alone.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					return true;
				}
				return false;
			}
		}

		#endregion MSG_OnGreeting

		#region MSG_UpdateTableStates

		/// <summary>
		/// Wire order is the traits block, six Int32 values (choiceTimer through maxAutoStep), the
		/// hasCall bool, then noWinNum. Pack and Unpack must list the fields in exactly this order,
		/// because nothing on the wire names a field.
		/// </summary>
		public class MSG_UpdateTableStates : IMessage
		{
			public const uint MID = (uint)944738644;
			/// <summary>
			/// Starts as a new instance, so a message whose body ends before the traits block still
			/// exposes a non-null value. Unpack replaces it with whatever the packer returns.
			/// </summary>
			public TableVisualTraits tableTraits = new TableVisualTraits();
			public int choiceTimer;
			public int discardTimer;
			public int currentChair;
			public int currentChoiceTime;
			public int currentDiscardTime;
			public int maxAutoStep;
			public bool hasCall;
			public int noWinNum;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_UpdateTableStates"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_UpdateTableStates msg = new MSG_UpdateTableStates();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				// The nested traits are written length-prefixed whenever pkgType is not the enum
				// value 0. Unpack reads that prefix for every type except Default. The two
				// conditions must stay in step, or the reader takes traits bytes as a length or
				// skips into the timers.
				stream.WriteStream(TABLEVISUALTRAITS_PACKER.Pack(pkgType, this.tableTraits), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
				// Every Int32 is written with a flag that is true only for WebSocket, and Unpack
				// reads each one with the same flag taken from pkg.Type. The streams decide what
				// the flag changes, but writer and reader must agree on it for each field.
				stream.WriteInt32(this.choiceTimer, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.discardTimer, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.currentChair, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.currentChoiceTime, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.currentDiscardTime, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.maxAutoStep, pkgType == PackageType.WebSocket);
				// Bool has no WebSocket flag, unlike the Int32 writes around it. ReadBool in Unpack is
				// likewise called without one.
				stream.WriteBool(this.hasCall);
				// noWinNum is the last field, written after the bool, so the bool's size on the
				// wire decides where this value starts.
				stream.WriteInt32(this.noWinNum, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// Returns true whenever the ID matches, even for an empty or short body. Each field is
			/// read only while EOB is false, so a body that ends early leaves later fields at their
			/// defaults. For example, a body holding only the traits block and choiceTimer leaves
			/// discardTimer through maxAutoStep and noWinNum at 0 and hasCall false.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					// One stream is shared by all the reads below and each read advances it, so
					// the order of the reads is the wire format.
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						// For non-Default bodies a length comes first and only that many bytes go
						// to the traits packer. This keeps a traits decoder that reads too little
						// or too much from shifting the fields after it. Default bodies are
						// handed the shared stream directly.
						if (pkg.Type != PackageType.Default)
						{
							// The length is read with the same WebSocket flag that Pack passes as
							// WriteStream's third argument; if the two differ, the length and
							// every field after it are misread.
							int tableTraitsLength = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, stream.ReadStream(tableTraitsLength));
						}
						else
						{
							this.tableTraits = TABLEVISUALTRAITS_PACKER.Unpack(pkg.Type, stream);
						}
					}
					// Reached after the traits block, so this read starts exactly where the traits
					// bytes end in either branch.
					if (!stream.EOB)
					{
						this.choiceTimer = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.discardTimer = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.currentChair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.currentChoiceTime = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.currentDiscardTime = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.maxAutoStep = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// The bool sits between maxAutoStep and noWinNum; moving this read
						// misaligns noWinNum.
						this.hasCall = stream.ReadBool();
					}
					if (!stream.EOB)
					{
						this.noWinNum = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_UpdateTableStates

		#region MSG_RoundStart

		/// <summary>
		/// Eight Int32 fields and no nested blocks. Fields are written and read strictly in
		/// declaration order.
		/// </summary>
		public class MSG_RoundStart : IMessage
		{
			public const uint MID = (uint)893634333;
			public int dice1;
			public int dice2;
			public int masterChair;
			public int round;
			public int choiceTimer;
			public int discardTimer;
			public int maxAutoStep;
			public int noWinNum;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_RoundStart"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_RoundStart msg = new MSG_RoundStart();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_RoundStart msg = new MSG_RoundStart();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			/// <summary>
			/// The order here is the wire order; a field added to the class must be appended in the
			/// same spot here and in Unpack.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.dice1, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.dice2, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.masterChair, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.round, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.choiceTimer, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.discardTimer, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.maxAutoStep, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.noWinNum, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// A body that ends after masterChair sets dice1, dice2 and masterChair, then leaves
			/// round through noWinNum at 0 and still returns true.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.dice1 = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.dice2 = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.masterChair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.round = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.choiceTimer = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.discardTimer = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.maxAutoStep = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.noWinNum = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_RoundStart

		#region MSG_TableTilesUpdate

		/// <summary>
		/// Two Int32 values, start then end.
		/// </summary>
		public class MSG_TableTilesUpdate : IMessage
		{
			public const uint MID = (uint)795616577;
			public int start;
			public int end;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_TableTilesUpdate"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_TableTilesUpdate msg = new MSG_TableTilesUpdate();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_TableTilesUpdate msg = new MSG_TableTilesUpdate();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.start, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.end, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// A body holding a single value sets start and leaves end at 0; an empty body leaves
			/// both at 0 and still counts as decoded.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.start = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.end = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_TableTilesUpdate

		#region MSG_CallConfirm

		/// <summary>
		/// Like MSG_OnGreeting it has no fields, so only the ID carries meaning.
		/// </summary>
		public class MSG_CallConfirm : IMessage
		{
			public const uint MID = (uint)3708629532;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_CallConfirm"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CallConfirm msg = new MSG_CallConfirm();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CallConfirm msg = new MSG_CallConfirm();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}

			/// <summary>
			/// The body is not read, so a package with this ID is accepted whatever its length.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					return true;
				}
				return false;
			}
		}

		#endregion MSG_CallConfirm

		#region MSG_RoundOver

		/// <summary>
		/// Wire order is Desc, the results block, FlyFlowers, then FlyTileID. The results block has
		/// no length prefix, so its own encoding must mark where it ends.
		/// </summary>
		public class MSG_RoundOver : IMessage
		{
			public const uint MID = (uint)2216848951;
			public int Desc;
			/// <summary>
			/// Starts as a new instance so that handlers see a non-null value even when the body
			/// ends after Desc.
			/// </summary>
			public PlayerResults results = new PlayerResults();
			public int FlyFlowers;
			public int FlyTileID;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_RoundOver"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_RoundOver msg = new MSG_RoundOver();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_RoundOver msg = new MSG_RoundOver();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.Desc, pkgType == PackageType.WebSocket);
				// Passing false and false writes the results bytes without a length prefix.
				// Nothing marks their end for the reader except the results packer itself.
				stream.WriteStream(PLAYERRESULTS_PACKER.Pack(pkgType, this.results), false, false);
				stream.WriteInt32(this.FlyFlowers, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.FlyTileID, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.Desc = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// The packer reads from the shared stream, and FlyFlowers is read from
						// wherever it stops. It must therefore consume exactly the bytes Pack
						// wrote for results, neither fewer nor more.
						this.results = PLAYERRESULTS_PACKER.Unpack(pkg.Type, stream);
					}
					if (!stream.EOB)
					{
						this.FlyFlowers = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.FlyTileID = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_RoundOver

		#region MSG_NewFrozenChoices

		/// <summary>
		/// The whole body is one frozen choice list, written without a length prefix.
		/// </summary>
		public class MSG_NewFrozenChoices : IMessage
		{
			public const uint MID = (uint)922470415;
			public MaJiangTypes.Common.FrozenChoiceList list = new MaJiangTypes.Common.FrozenChoiceList();
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_NewFrozenChoices"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_NewFrozenChoices msg = new MSG_NewFrozenChoices();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_NewFrozenChoices msg = new MSG_NewFrozenChoices();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				// With no other fields, the packed list is the entire body.
				stream.WriteStream(MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Pack(pkgType, this.list), false, false);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					// An empty body skips the packer and leaves list as the instance from the
					// field initializer; the method still returns true.
					if (!stream.EOB)
					{
						this.list = MaJiangTypes.Common.FROZENCHOICELIST_PACKER.Unpack(pkg.Type, stream);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_NewFrozenChoices

		#region MSG_UpdateTileInfo

		/// <summary>
		/// Wire order is the tiles list with no length prefix, then the flowers Int32.
		/// </summary>
		public class MSG_UpdateTileInfo : IMessage
		{
			public const uint MID = (uint)4134538281;
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
			public int flowers;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_UpdateTileInfo"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_UpdateTileInfo msg = new MSG_UpdateTileInfo();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);
				stream.WriteInt32(this.flowers, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						// flowers is read from where this packer stops, so the list encoding has
						// to end by itself for the Int32 after it to line up.
						this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, stream);
					}
					if (!stream.EOB)
					{
						// If the list consumed the rest of the body, EOB is already true and
						// flowers stays 0.
						this.flowers = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_UpdateTileInfo

		#region MSG_NewTile

		/// <summary>
		/// Wire order is the tile Int32, then the flowers list. The list comes last, so no field
		/// depends on where it ends.
		/// </summary>
		public class MSG_NewTile : IMessage
		{
			public const uint MID = (uint)2507182427;
			public int tile;
			public MaJiangTypes.Common.TileList flowers = new MaJiangTypes.Common.TileList();
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_NewTile"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_NewTile msg = new MSG_NewTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_NewTile msg = new MSG_NewTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.tile, pkgType == PackageType.WebSocket);
				stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.flowers), false, false);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.tile = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// When the body stops after tile, flowers keeps its initial instance
						// instead of becoming null.
						this.flowers = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, stream);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_NewTile

		#region MSG_AutoDiscardTile

		/// <summary>
		/// A single Int32 body.
		/// </summary>
		public class MSG_AutoDiscardTile : IMessage
		{
			public const uint MID = (uint)111255522;
			public int tile;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_AutoDiscardTile"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_AutoDiscardTile msg = new MSG_AutoDiscardTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_AutoDiscardTile msg = new MSG_AutoDiscardTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.tile, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// An empty body leaves tile at 0 yet returns true, so a handler cannot tell an
			/// explicit 0 from a missing value.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.tile = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_AutoDiscardTile

		#region MSG_HasCall

		/// <summary>
		/// A single Int32 body holding chair.
		/// </summary>
		public class MSG_HasCall : IMessage
		{
			public const uint MID = (uint)582010509;
			public int chair;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_HasCall"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_HasCall msg = new MSG_HasCall();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_HasCall msg = new MSG_HasCall();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// As with every message here, an empty body decodes to chair 0 and still reaches the
			/// handler.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_HasCall

		#region MSG_NextPlayerTurn

		/// <summary>
		/// Wire order is chair, the getTile bool, then bannedTiles without a length prefix.
		/// </summary>
		public class MSG_NextPlayerTurn : IMessage
		{
			public const uint MID = (uint)4276174073;
			public int chair;
			public bool getTile;
			public MaJiangTypes.Common.TileList bannedTiles = new MaJiangTypes.Common.TileList();
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_NextPlayerTurn"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_NextPlayerTurn msg = new MSG_NextPlayerTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_NextPlayerTurn msg = new MSG_NextPlayerTurn();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				// WriteBool takes no package type, so this value is encoded the same way for every
				// pkgType while the Int32 before it is not.
				stream.WriteBool(this.getTile);
				stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.bannedTiles), false, false);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// Short bodies keep defaults: a body ending after chair leaves getTile false and
			/// bannedTiles as its initial instance.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// Read without a WebSocket flag, matching WriteBool in Pack.
						this.getTile = stream.ReadBool();
					}
					if (!stream.EOB)
					{
						// Last field, so the packer may read to the end of the body without
						// disturbing anything after it.
						this.bannedTiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, stream);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_NextPlayerTurn

		#region MSG_PlayerFlowerUpdate

		/// <summary>
		/// Three Int32 values: chair, flowers, tileNum.
		/// </summary>
		public class MSG_PlayerFlowerUpdate : IMessage
		{
			public const uint MID = (uint)907778526;
			public int chair;
			public int flowers;
			public int tileNum;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerFlowerUpdate"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerFlowerUpdate msg = new MSG_PlayerFlowerUpdate();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerFlowerUpdate msg = new MSG_PlayerFlowerUpdate();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.flowers, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.tileNum, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// A body with two values sets chair and flowers and leaves tileNum at 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.flowers = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.tileNum = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_PlayerFlowerUpdate

		#region MSG_PlayerDiscardTile

		/// <summary>
		/// Two Int32 values: chair, then tileID.
		/// </summary>
		public class MSG_PlayerDiscardTile : IMessage
		{
			public const uint MID = (uint)2338448504;
			public int chair;
			public int tileID;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerDiscardTile"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerDiscardTile msg = new MSG_PlayerDiscardTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.tileID, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// Fields are taken in wire order; if the body holds only chair, tileID stays 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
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
				return false;
			}
		}

		#endregion MSG_PlayerDiscardTile

		#region MSG_PlayerMakeFrozenSuit

		/// <summary>
		/// Order on the wire is: chair, then a length-prefixed choice block (except under
		/// Default).
		/// </summary>
		public class MSG_PlayerMakeFrozenSuit : IMessage
		{
			public const uint MID = (uint)3048621843;
			public int chair;
			/// <summary>
			/// Starts as a new instance, so a body that ends after chair still yields a non-null
			/// choice.
			/// </summary>
			public MaJiangTypes.Common.FrozenChoice choice = new MaJiangTypes.Common.FrozenChoice();
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_PlayerMakeFrozenSuit"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_PlayerMakeFrozenSuit msg = new MSG_PlayerMakeFrozenSuit();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_PlayerMakeFrozenSuit msg = new MSG_PlayerMakeFrozenSuit();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			/// <summary>
			/// Unlike the list-based messages here, the nested choice is length-prefixed for
			/// non-zero package types, so the reader can cut its bytes out before decoding.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				// The choice is written length-prefixed for every non-zero package type. This must
				// match the non-Default branch in Unpack, which reads that length first.
				stream.WriteStream(MaJiangTypes.Common.FROZENCHOICE_PACKER.Pack(pkgType, this.choice), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// The length prefix isolates the choice bytes for non-Default formats.
						// Default hands the whole remaining stream to the choice packer.
						if (pkg.Type != PackageType.Default)
						{
							// The length is read with the same WebSocket flag Pack passes as
							// WriteStream's third argument, so the prefix decodes to the same
							// number it was written as.
							int choiceLength = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
							this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, stream.ReadStream(choiceLength));
						}
						else
						{
							this.choice = MaJiangTypes.Common.FROZENCHOICE_PACKER.Unpack(pkg.Type, stream);
						}
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_PlayerMakeFrozenSuit

		#region MSG_RemoveLastDiscardTile

		/// <summary>
		/// A single Int32 body holding chair.
		/// </summary>
		public class MSG_RemoveLastDiscardTile : IMessage
		{
			public const uint MID = (uint)2399473842;
			public int chair;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_RemoveLastDiscardTile"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_RemoveLastDiscardTile msg = new MSG_RemoveLastDiscardTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_RemoveLastDiscardTile msg = new MSG_RemoveLastDiscardTile();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			/// <summary>
			/// An empty body still reaches the handler, with chair at 0.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_RemoveLastDiscardTile

		#region MSG_ShowTiles

		/// <summary>
		/// Wire order is chair, then the tiles list with no length prefix.
		/// </summary>
		public class MSG_ShowTiles : IMessage
		{
			public const uint MID = (uint)1009106410;
			public int chair;
			public MaJiangTypes.Common.TileList tiles = new MaJiangTypes.Common.TileList();
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_ShowTiles"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_ShowTiles msg = new MSG_ShowTiles();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_ShowTiles msg = new MSG_ShowTiles();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.tiles), false, false);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// The list is last, so only the end of the body bounds it.
						this.tiles = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, stream);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_ShowTiles

		#region MSG_CaiJin

		/// <summary>
		/// Wire order is chair, score, then the type value encoded by its packer with no length
		/// prefix.
		/// </summary>
		public class MSG_CaiJin : IMessage
		{
			public const uint MID = (uint)3252671343;
			public int chair;
			public int score;
			/// <summary>
			/// Initialized to Undefined rather than the enum's zero value, so a body that ends
			/// after score leaves this at Undefined.
			/// </summary>
			public CaiJinType caijinType = CaiJinType.Undefined;
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_CaiJin"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_CaiJin msg = new MSG_CaiJin();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_CaiJin msg = new MSG_CaiJin();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				stream.WriteInt32(this.score, pkgType == PackageType.WebSocket);
				// The packer's bytes are appended directly, so Unpack relies on the same packer to
				// read back exactly what it wrote here.
				stream.WriteStream(CAIJINTYPE_PACKER.Pack(pkgType, this.caijinType), false, false);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						this.score = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// Skipped when EOB is already true, which keeps the Undefined default
						// instead of calling the packer on an empty stream.
						this.caijinType = CAIJINTYPE_PACKER.Unpack(pkg.Type, stream);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_CaiJin

		#region MSG_ShowPlayerFlowers

		/// <summary>
		/// Wire order is chair, then the flowers list with no length prefix.
		/// </summary>
		public class MSG_ShowPlayerFlowers : IMessage
		{
			public const uint MID = (uint)3052228785;
			public int chair;
			public MaJiangTypes.Common.TileList flowers = new MaJiangTypes.Common.TileList();
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_ShowPlayerFlowers"); } }
			public string Name { get { return MsgName; } }

			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				MSG_ShowPlayerFlowers msg = new MSG_ShowPlayerFlowers();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg);
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				MSG_ShowPlayerFlowers msg = new MSG_ShowPlayerFlowers();
				if (msg.Unpack(pkg))
					handler.Invoke(conn, msg, state);
			}
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32(this.chair, pkgType == PackageType.WebSocket);
				stream.WriteStream(MaJiangTypes.Common.TILELIST_PACKER.Pack(pkgType, this.flowers), false, false);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					if (!stream.EOB)
					{
						this.chair = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
					if (!stream.EOB)
					{
						// The packer reads to wherever the list ends; an empty remainder leaves
						// the initial instance in place.
						this.flowers = MaJiangTypes.Common.TILELIST_PACKER.Unpack(pkg.Type, stream);
					}
					return true;
				}
				return false;
			}
		}

		#endregion MSG_ShowPlayerFlowers

		#region IHandler

		/// <summary>
		/// One overload per message class, 19 in all. Each Call picks its overload at compile time
		/// from the message's static type, so every implementer must provide all of them, and a new
		/// message needs a new overload here.
		/// </summary>
		public interface IHandler
		{
			void Invoke(IConnection conn, MSG_OnGreeting msg);
			void Invoke(IConnection conn, MSG_UpdateTableStates msg);
			void Invoke(IConnection conn, MSG_RoundStart msg);
			void Invoke(IConnection conn, MSG_TableTilesUpdate msg);
			void Invoke(IConnection conn, MSG_CallConfirm msg);
			void Invoke(IConnection conn, MSG_RoundOver msg);
			void Invoke(IConnection conn, MSG_NewFrozenChoices msg);
			void Invoke(IConnection conn, MSG_UpdateTileInfo msg);
			void Invoke(IConnection conn, MSG_NewTile msg);
			void Invoke(IConnection conn, MSG_AutoDiscardTile msg);
			void Invoke(IConnection conn, MSG_HasCall msg);
			void Invoke(IConnection conn, MSG_NextPlayerTurn msg);
			void Invoke(IConnection conn, MSG_PlayerFlowerUpdate msg);
			void Invoke(IConnection conn, MSG_PlayerDiscardTile msg);
			void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg);
			void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg);
			void Invoke(IConnection conn, MSG_ShowTiles msg);
			void Invoke(IConnection conn, MSG_CaiJin msg);
			void Invoke(IConnection conn, MSG_ShowPlayerFlowers msg);
		}

		/// <summary>
		/// Mirrors IHandler member for member with an extra state argument, which is forwarded
		/// unchanged from DispatchPackage through Call. The two interfaces must list the same
		/// messages.
		/// </summary>
		public interface IHandler<TState>
		{
			void Invoke(IConnection conn, MSG_OnGreeting msg, TState state);
			void Invoke(IConnection conn, MSG_UpdateTableStates msg, TState state);
			void Invoke(IConnection conn, MSG_RoundStart msg, TState state);
			void Invoke(IConnection conn, MSG_TableTilesUpdate msg, TState state);
			void Invoke(IConnection conn, MSG_CallConfirm msg, TState state);
			void Invoke(IConnection conn, MSG_RoundOver msg, TState state);
			void Invoke(IConnection conn, MSG_NewFrozenChoices msg, TState state);
			void Invoke(IConnection conn, MSG_UpdateTileInfo msg, TState state);
			void Invoke(IConnection conn, MSG_NewTile msg, TState state);
			void Invoke(IConnection conn, MSG_AutoDiscardTile msg, TState state);
			void Invoke(IConnection conn, MSG_HasCall msg, TState state);
			void Invoke(IConnection conn, MSG_NextPlayerTurn msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerFlowerUpdate msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerDiscardTile msg, TState state);
			void Invoke(IConnection conn, MSG_PlayerMakeFrozenSuit msg, TState state);
			void Invoke(IConnection conn, MSG_RemoveLastDiscardTile msg, TState state);
			void Invoke(IConnection conn, MSG_ShowTiles msg, TState state);
			void Invoke(IConnection conn, MSG_CaiJin msg, TState state);
			void Invoke(IConnection conn, MSG_ShowPlayerFlowers msg, TState state);
		}

		#endregion IHandler

		#region Dispatcher

		/// <summary>
		/// Returns true as soon as the ID matches a case, after the handler has run synchronously
		/// inside Call; false means no case matched and no handler was called. Because each case
		/// repeats that class's MID, Unpack always accepts here and the handler always runs for a
		/// matched ID.
		/// </summary>
		public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
		{
			// The case labels copy each class's MID as a literal. A new message needs a case here,
			// in the generic overload, in ExtractMsgName and in IsKnownMsg, or those lookups will
			// disagree.
			switch (pkg.MessageID)
			{
				case 504997892://MSG_OnGreeting
					MSG_OnGreeting.Call(conn, pkg, handler);
					return true;
				case 944738644://MSG_UpdateTableStates
					MSG_UpdateTableStates.Call(conn, pkg, handler);
					return true;
				case 893634333://MSG_RoundStart
					MSG_RoundStart.Call(conn, pkg, handler);
					return true;
				case 795616577://MSG_TableTilesUpdate
					MSG_TableTilesUpdate.Call(conn, pkg, handler);
					return true;
				case 3708629532://MSG_CallConfirm
					MSG_CallConfirm.Call(conn, pkg, handler);
					return true;
				case 2216848951://MSG_RoundOver
					MSG_RoundOver.Call(conn, pkg, handler);
					return true;
				case 922470415://MSG_NewFrozenChoices
					MSG_NewFrozenChoices.Call(conn, pkg, handler);
					return true;
				case 4134538281://MSG_UpdateTileInfo
					MSG_UpdateTileInfo.Call(conn, pkg, handler);
					return true;
				case 2507182427://MSG_NewTile
					MSG_NewTile.Call(conn, pkg, handler);
					return true;
				case 111255522://MSG_AutoDiscardTile
					MSG_AutoDiscardTile.Call(conn, pkg, handler);
					return true;
				case 582010509://MSG_HasCall
					MSG_HasCall.Call(conn, pkg, handler);
					return true;
				case 4276174073://MSG_NextPlayerTurn
					MSG_NextPlayerTurn.Call(conn, pkg, handler);
					return true;
				case 907778526://MSG_PlayerFlowerUpdate
					MSG_PlayerFlowerUpdate.Call(conn, pkg, handler);
					return true;
				case 2338448504://MSG_PlayerDiscardTile
					MSG_PlayerDiscardTile.Call(conn, pkg, handler);
					return true;
				case 3048621843://MSG_PlayerMakeFrozenSuit
					MSG_PlayerMakeFrozenSuit.Call(conn, pkg, handler);
					return true;
				case 2399473842://MSG_RemoveLastDiscardTile
					MSG_RemoveLastDiscardTile.Call(conn, pkg, handler);
					return true;
				case 1009106410://MSG_ShowTiles
					MSG_ShowTiles.Call(conn, pkg, handler);
					return true;
				case 3252671343://MSG_CaiJin
					MSG_CaiJin.Call(conn, pkg, handler);
					return true;
				case 3052228785://MSG_ShowPlayerFlowers
					MSG_ShowPlayerFlowers.Call(conn, pkg, handler);
					return true;
			}
			return false;
		}

		/// <summary>
		/// Same switch as the non-generic overload, routing to Call&lt;TState&gt; so that state
		/// reaches the handler; both switches must list the same IDs.
		/// </summary>
		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			switch (pkg.MessageID)
			{
				case 504997892://MSG_OnGreeting
					MSG_OnGreeting.Call<TState>(conn, pkg, handler, state);
					return true;
				case 944738644://MSG_UpdateTableStates
					MSG_UpdateTableStates.Call<TState>(conn, pkg, handler, state);
					return true;
				case 893634333://MSG_RoundStart
					MSG_RoundStart.Call<TState>(conn, pkg, handler, state);
					return true;
				case 795616577://MSG_TableTilesUpdate
					MSG_TableTilesUpdate.Call<TState>(conn, pkg, handler, state);
					return true;
				case 3708629532://MSG_CallConfirm
					MSG_CallConfirm.Call<TState>(conn, pkg, handler, state);
					return true;
				case 2216848951://MSG_RoundOver
					MSG_RoundOver.Call<TState>(conn, pkg, handler, state);
					return true;
				case 922470415://MSG_NewFrozenChoices
					MSG_NewFrozenChoices.Call<TState>(conn, pkg, handler, state);
					return true;
				case 4134538281://MSG_UpdateTileInfo
					MSG_UpdateTileInfo.Call<TState>(conn, pkg, handler, state);
					return true;
				case 2507182427://MSG_NewTile
					MSG_NewTile.Call<TState>(conn, pkg, handler, state);
					return true;
				case 111255522://MSG_AutoDiscardTile
					MSG_AutoDiscardTile.Call<TState>(conn, pkg, handler, state);
					return true;
				case 582010509://MSG_HasCall
					MSG_HasCall.Call<TState>(conn, pkg, handler, state);
					return true;
				case 4276174073://MSG_NextPlayerTurn
					MSG_NextPlayerTurn.Call<TState>(conn, pkg, handler, state);
					return true;
				case 907778526://MSG_PlayerFlowerUpdate
					MSG_PlayerFlowerUpdate.Call<TState>(conn, pkg, handler, state);
					return true;
				case 2338448504://MSG_PlayerDiscardTile
					MSG_PlayerDiscardTile.Call<TState>(conn, pkg, handler, state);
					return true;
				case 3048621843://MSG_PlayerMakeFrozenSuit
					MSG_PlayerMakeFrozenSuit.Call<TState>(conn, pkg, handler, state);
					return true;
				case 2399473842://MSG_RemoveLastDiscardTile
					MSG_RemoveLastDiscardTile.Call<TState>(conn, pkg, handler, state);
					return true;
				case 1009106410://MSG_ShowTiles
					MSG_ShowTiles.Call<TState>(conn, pkg, handler, state);
					return true;
				case 3252671343://MSG_CaiJin
					MSG_CaiJin.Call<TState>(conn, pkg, handler, state);
					return true;
				case 3052228785://MSG_ShowPlayerFlowers
					MSG_ShowPlayerFlowers.Call<TState>(conn, pkg, handler, state);
					return true;
			}
			return false;
		}

		/// <summary>
		/// Maps an ID to its message name without reading or decoding the body, so it works even
		/// for packages whose body would not decode.
		/// </summary>
		public static string ExtractMsgName(IPackage pkg)
		{
			switch (pkg.MessageID)
			{
				case 504997892://MSG_OnGreeting
					return MSG_OnGreeting.MsgName;
				case 944738644://MSG_UpdateTableStates
					return MSG_UpdateTableStates.MsgName;
				case 893634333://MSG_RoundStart
					return MSG_RoundStart.MsgName;
				case 795616577://MSG_TableTilesUpdate
					return MSG_TableTilesUpdate.MsgName;
				case 3708629532://MSG_CallConfirm
					return MSG_CallConfirm.MsgName;
				case 2216848951://MSG_RoundOver
					return MSG_RoundOver.MsgName;
				case 922470415://MSG_NewFrozenChoices
					return MSG_NewFrozenChoices.MsgName;
				case 4134538281://MSG_UpdateTileInfo
					return MSG_UpdateTileInfo.MsgName;
				case 2507182427://MSG_NewTile
					return MSG_NewTile.MsgName;
				case 111255522://MSG_AutoDiscardTile
					return MSG_AutoDiscardTile.MsgName;
				case 582010509://MSG_HasCall
					return MSG_HasCall.MsgName;
				case 4276174073://MSG_NextPlayerTurn
					return MSG_NextPlayerTurn.MsgName;
				case 907778526://MSG_PlayerFlowerUpdate
					return MSG_PlayerFlowerUpdate.MsgName;
				case 2338448504://MSG_PlayerDiscardTile
					return MSG_PlayerDiscardTile.MsgName;
				case 3048621843://MSG_PlayerMakeFrozenSuit
					return MSG_PlayerMakeFrozenSuit.MsgName;
				case 2399473842://MSG_RemoveLastDiscardTile
					return MSG_RemoveLastDiscardTile.MsgName;
				case 1009106410://MSG_ShowTiles
					return MSG_ShowTiles.MsgName;
				case 3252671343://MSG_CaiJin
					return MSG_CaiJin.MsgName;
				case 3052228785://MSG_ShowPlayerFlowers
					return MSG_ShowPlayerFlowers.MsgName;
			}

			// Unknown IDs yield an empty string, not null, so callers should test for empty to
			// detect them.
			return string.Empty;
		}

		/// <summary>
		/// Takes a bare ID rather than a package. It returns true for exactly the IDs that
		/// DispatchPackage handles, as long as both switches list the same cases.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
				case 504997892://MSG_OnGreeting
				case 944738644://MSG_UpdateTableStates
				case 893634333://MSG_RoundStart
				case 795616577://MSG_TableTilesUpdate
				case 3708629532://MSG_CallConfirm
				case 2216848951://MSG_RoundOver
				case 922470415://MSG_NewFrozenChoices
				case 4134538281://MSG_UpdateTileInfo
				case 2507182427://MSG_NewTile
				case 111255522://MSG_AutoDiscardTile
				case 582010509://MSG_HasCall
				case 4276174073://MSG_NextPlayerTurn
				case 907778526://MSG_PlayerFlowerUpdate
				case 2338448504://MSG_PlayerDiscardTile
				case 3048621843://MSG_PlayerMakeFrozenSuit
				case 2399473842://MSG_RemoveLastDiscardTile
				case 1009106410://MSG_ShowTiles
				case 3252671343://MSG_CaiJin
				case 3052228785://MSG_ShowPlayerFlowers
					return true;
			}
			return false;
		}
		#endregion Dispatcher
	}
}
