/*
 * Decodes the server's four anti-cheat replies on the client and routes each one to a handler.
 * DispatchPackage switches on the package's MessageID. The matching class's static Call then
 * builds a fresh message, unpacks the package into it and, only if Unpack returns true, calls the
 * handler overload for that type. Unknown IDs return false without touching the handler. The
 * generic IHandler<TState> path does the same and passes a caller-supplied state through
 * unchanged. ExtractMsgName and IsKnownMsg reuse the same ID table, and each message's Pack writes
 * fields in the order its Unpack reads them.
 */
using System;
using Mirage.Client.Net.Connections;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using GameTypes.Common;

// ReSharper disable CheckNamespace
namespace AntiCheatProtocol.Client
{
	public class Response
	{
		/// <summary>
		/// Implementers get one Invoke per reply type, and overload resolution on the message type
		/// picks the one that Call reaches.
		/// </summary>
		public interface IHandler
		{
			void Invoke(IConnection conn, MSG_JoinAssignFailed msg);
			void Invoke(IConnection conn, MSG_Assigning msg);
			void Invoke(IConnection conn, MSG_Assigned msg);
			void Invoke(IConnection conn, MSG_ResumedToGame msg);
		}
		
		/// <summary>
		/// Works like IHandler but adds a state value that DispatchPackage passes through
		/// unchanged, so one handler instance can be used with different per-call data.
		/// </summary>
		public interface IHandler<TState>
		{
			void Invoke(IConnection conn, MSG_JoinAssignFailed msg, TState state);
			void Invoke(IConnection conn, MSG_Assigning msg, TState state);
			void Invoke(IConnection conn, MSG_Assigned msg, TState state);
			void Invoke(IConnection conn, MSG_ResumedToGame msg, TState state);
		}
		
		/// <summary>
		/// Returns true as soon as the ID matches one of the four replies and the handler has run.
		/// False leaves the package unhandled for the caller.
		/// </summary>
		public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
		{
			switch (pkg.MessageID)
			{
				case 0x05E28C69: //MSG_JoinAssignFailed
					MSG_JoinAssignFailed.Call(conn, pkg, handler);
					return true;
				case 0x7314885B: //MSG_Assigning
					MSG_Assigning.Call(conn, pkg, handler);
					return true;
				case 0x8B940ED4: //MSG_Assigned
					MSG_Assigned.Call(conn, pkg, handler);
					return true;
				case 0x7CE9D096: //MSG_ResumedToGame
					MSG_ResumedToGame.Call(conn, pkg, handler);
					return true;
			}
			return false;
		}
		
		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			switch (pkg.MessageID)
			{
				case 0x05E28C69: //MSG_JoinAssignFailed
					MSG_JoinAssignFailed.Call(conn, pkg, handler, state);
					return true;
				case 0x7314885B: //MSG_Assigning
					MSG_Assigning.Call(conn, pkg, handler, state);
					return true;
				case 0x8B940ED4: //MSG_Assigned
					MSG_Assigned.Call(conn, pkg, handler, state);
					return true;
				case 0x7CE9D096: //MSG_ResumedToGame
					MSG_ResumedToGame.Call(conn, pkg, handler, state);
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns String.Empty rather than null for an ID outside the four replies.
		/// </summary>
		public static string ExtractMsgName(IPackage pkg)
		{
			switch (pkg.MessageID)
			{
				case 0x05E28C69: //MSG_JoinAssignFailed
					return MSG_JoinAssignFailed.MsgName;
				case 0x7314885B: //MSG_Assigning
					return MSG_Assigning.MsgName;
				case 0x8B940ED4: //MSG_Assigned
					return MSG_Assigned.MsgName;
				case 0x7CE9D096: //MSG_ResumedToGame
					return MSG_ResumedToGame.MsgName;
			}
			return String.Empty;
		}
		
		/// <summary>
		/// The case order differs from DispatchPackage, but the set of IDs is the same. A new reply
		/// has to be added to all four switches.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
				case 0x05E28C69: //MSG_JoinAssignFailed
				case 0x7314885B: //MSG_Assigning
				case 0x7CE9D096: //MSG_ResumedToGame
				case 0x8B940ED4: //MSG_Assigned
					return true;
			}
			return false;
		}
		
		public class MSG_JoinAssignFailed: IMessage
		{
			public const uint MID = 0x05E28C69;
			
			/// <summary>
			/// Defaults to Undefined so that a reply with no body can be told apart from any real
			/// code.
			/// </summary>
			public AntiCheatCode error = AntiCheatCode.Undefined;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_JoinAssignFailed"); } }
			public string Name { get { return MsgName; } }
			
			/// <summary>
			/// Creates a new message for each package, so a handler can keep the reference without
			/// a later package overwriting it.
			/// </summary>
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				 MSG_JoinAssignFailed msg = new  MSG_JoinAssignFailed();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				 MSG_JoinAssignFailed msg = new  MSG_JoinAssignFailed();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			
			public byte[] Pack(PackageType pkgType)
			{
				InputStream ostm = new InputStream();
				// The code is written without a length prefix, which matches Unpack handing the
				// rest of the stream straight to the packer.
				ostm.WriteStream(ANTICHEATCODE_PACKER.Pack(pkgType, error), false, false);
				return ostm.CloneBuffer();
			}
			
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == MID)
				{
					// The naming is inverted: an OutputStream reads the package body here, while
					// Pack writes with an InputStream.
					OutputStream istm = new OutputStream(pkg.Body);
					
					// An empty body is still accepted and returns true, leaving error at
					// Undefined.
					if (!istm.EOB) error = ANTICHEATCODE_PACKER.Unpack(pkg.Type, istm);
					
					return true;
				}
				return false;
			}
		}
		
		/// <summary>
		/// Carries meaning only through its ID: Pack yields zero bytes and Unpack reads nothing.
		/// </summary>
		public class MSG_Assigning: IMessage
		{
			public const uint MID = 0x7314885B;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_Assigning"); } }
			public string Name { get { return MsgName; } }
			
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				 MSG_Assigning msg = new  MSG_Assigning();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				 MSG_Assigning msg = new  MSG_Assigning();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == MID;
			}
		}
		
		/// <summary>
		/// Like MSG_Assigning, it has no payload, so matching the ID is the whole decode.
		/// </summary>
		public class MSG_Assigned: IMessage
		{
			public const uint MID = 0x8B940ED4;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_Assigned"); } }
			public string Name { get { return MsgName; } }
			
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				 MSG_Assigned msg = new  MSG_Assigned();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				 MSG_Assigned msg = new  MSG_Assigned();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == MID;
			}
		}
		
		public class MSG_ResumedToGame: IMessage
		{
			public const uint MID = 0x7CE9D096;
			
			/// <summary>
			/// number, seat and game keep their defaults of 0, 0 and a new GameData when the body
			/// ends before them, because each read checks EOB first.
			/// </summary>
			public Int32 number = 0;
			public Int32 seat = 0;
			public GameData game = new GameData();
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_ResumedToGame"); } }
			public string Name { get { return MsgName; } }
			
			public static void Call(IConnection conn, IPackage pkg, IHandler handler)
			{
				 MSG_ResumedToGame msg = new  MSG_ResumedToGame();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}
			
			public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
			{
				 MSG_ResumedToGame msg = new  MSG_ResumedToGame();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}
			
			/// <summary>
			/// The write order number, seat, game must stay in step with the read order in Unpack.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream ostm = new InputStream();
				// The WebSocket flag is passed to each write and must match the one used by the read in
				// Unpack.
				ostm.WriteInt32(number, pkgType == PackageType.WebSocket);
				ostm.WriteInt32(seat, pkgType == PackageType.WebSocket);
				// For every type except Default, the game data is written with a length prefix,
				// and Unpack reads that length before the data.
				ostm.WriteStream(GAMEDATA_PACKER.Pack(pkgType, game), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				return ostm.CloneBuffer();
			}
			
			/// <summary>
			/// Fields are read in the order Pack writes them. For example, a WebSocket package
			/// holds number and seat as two Int32 values, then an Int32 length n, then n bytes for
			/// GAMEDATA_PACKER.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == MID)
				{
					OutputStream istm = new OutputStream(pkg.Body);
					
					if (!istm.EOB) number = istm.ReadInt32(pkg.Type == PackageType.WebSocket);
					if (!istm.EOB) seat = istm.ReadInt32(pkg.Type == PackageType.WebSocket);
					if (!istm.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							int game_len = istm.ReadInt32(pkg.Type == PackageType.WebSocket);
							game = GAMEDATA_PACKER.Unpack(pkg.Type, istm.ReadStream(game_len));
						}
						else
						{
							// Default carries no length, so the game data is unpacked from the
							// rest of the stream.
							game = GAMEDATA_PACKER.Unpack(pkg.Type, istm);
						}
					}
					
					return true;
				}
				return false;
			}
		}
		
	}
}
