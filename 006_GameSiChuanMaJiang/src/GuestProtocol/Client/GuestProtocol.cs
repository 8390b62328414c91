/*
 * Defines the guest protocol messages seen by the client: Request messages it packs for sending,
 * and Response messages it decodes and hands to a handler. Each message has a constant MID; Unpack
 * returns false unless the package's MessageID equals it, then reads fields from the body in the
 * order Pack wrote them, each guarded by EOB. Response.DispatchPackage switches on MessageID, lets
 * the matching message's static Call build and unpack an instance, and invokes the IHandler
 * overload for that type, optionally passing a caller state. Outside Default packages, DeviceInfo
 * is the one field framed by a length prefix.
 */
using System;
using Mirage.Common;
using Mirage.Common.Base;
using Mirage.Common.Packages;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Client;
using Mirage.Client.Net.Connections;
using Mirage.Client.Net;
using CoreTypes.Common;

namespace GuestProtocol.Client
{


	#region Enum

	/// <summary>
	/// Same one-byte scheme as the game enum packers: the value is cast to sbyte and read back with
	/// a single ReadSByte, regardless of PackageType.
	/// </summary>
	public sealed class OPENIDPLATFORM_PACKER
	{
		public static InputStream Pack(PackageType pkgType, OpenIDPlatform v)
		{
			var __stream = new InputStream();
			__stream.WriteSByte((sbyte)v);
			return __stream;
		}

		public static OpenIDPlatform Unpack(PackageType pkgType, OutputStream stream)
		{
			return (OpenIDPlatform)stream.ReadSByte();
		}
	}
	
	#endregion Enum

	#region Request

	/// <summary>
	/// Groups the messages the client builds and packs; unlike Response it has no handler interface
	/// or dispatch, only IsKnownMsg.
	/// </summary>
	public class Request
	{
		#region MSG_HeartBeat

		/// <summary>
		/// Carries no fields: Pack returns a zero-length body and Unpack succeeds on the ID alone,
		/// so any body bytes are ignored.
		/// </summary>
		public class MSG_HeartBeat : IMessage
		{
			/// <summary>
			/// MessageID must equal this MID for Unpack and the switches to accept this type; being
			/// const lets it serve as a case label, and two messages sharing one MID in the same
			/// switch would not compile.
			/// </summary>
			public const uint MID = 4134742580;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				// string.Intern returns the pooled instance, so every call yields the same string
				// object for this name.
				get { return string.Intern("MSG_HeartBeat"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __buffer = new byte[0];
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}
		}
		#endregion MSG_HeartBeat


		#region MSG_CreateTourist

		public class MSG_CreateTourist : IMessage
		{
			public const uint MID = 4153767608;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_CreateTourist"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			/// <summary>
			/// Outside Default, the DeviceInfo is written with a length prefix so the reader can cut
			/// out exactly its bytes. WebSocket also changes how the prefix integer is encoded.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				var __stream = new InputStream();
				__stream.WriteStream(CommonTypes.Common.DEVICEINFO_PACKER.Pack(pkgType, device), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				var __buffer = __stream.CloneBuffer();
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				// A package with another MessageID returns false and leaves fields untouched; a
				// matching package with an empty body returns true with device still the default
				// DeviceInfo.
				if (pkg.MessageID == ID)
				{
					var __stream = new OutputStream(pkg.Body);
					
					
					if (!__stream.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							// This mirrors the length prefix from Pack. The length must be read
							// with the same WebSocket flag the sender used, or the sub-stream boundary
							// is wrong.
							var __packageLen = __stream.ReadInt32(pkg.Type == PackageType.WebSocket);
							device = CommonTypes.Common.DEVICEINFO_PACKER.Unpack(pkg.Type, __stream.ReadStream(__packageLen));
						}
						else
						{
							// Default writes no prefix, so DeviceInfo is read straight from the shared
							// stream and must consume exactly its own bytes.
							device = CommonTypes.Common.DEVICEINFO_PACKER.Unpack(pkg.Type, __stream);
						}
					}
					
					
					return true;
				}
				return false;
			}
			/// <summary>
			/// Initialised to a new DeviceInfo so Pack has a value to write even if the caller
			/// never sets it.
			/// </summary>
			public CommonTypes.Common.DeviceInfo device = new CommonTypes.Common.DeviceInfo();

		}
		#endregion MSG_CreateTourist


		#region MSG_OpenIDLogon

		public class MSG_OpenIDLogon : IMessage
		{
			public const uint MID = 3672166205;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_OpenIDLogon"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __stream = new InputStream();
				// Platform goes first as one unframed byte, then DeviceInfo framed as in
				// MSG_CreateTourist; Unpack reads them in this order.
				__stream.WriteStream(OPENIDPLATFORM_PACKER.Pack(pkgType, platform), false, false);
				__stream.WriteStream(CommonTypes.Common.DEVICEINFO_PACKER.Pack(pkgType, device), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
				var __buffer = __stream.CloneBuffer();
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					var __stream = new OutputStream(pkg.Body);
					
					if (!__stream.EOB)
					{
						platform = OPENIDPLATFORM_PACKER.Unpack(pkg.Type, __stream);
					}
					
					
					// If the body ends right after the platform byte, device keeps its default and
					// Unpack still returns true.
					if (!__stream.EOB)
					{
						if (pkg.Type != PackageType.Default)
						{
							var __packageLen = __stream.ReadInt32(pkg.Type == PackageType.WebSocket);
							device = CommonTypes.Common.DEVICEINFO_PACKER.Unpack(pkg.Type, __stream.ReadStream(__packageLen));
						}
						else
						{
							device = CommonTypes.Common.DEVICEINFO_PACKER.Unpack(pkg.Type, __stream);
						}
					}
					
					
					return true;
				}
				return false;
			}
			public OpenIDPlatform platform = OpenIDPlatform.Undefined;
			public CommonTypes.Common.DeviceInfo device = new CommonTypes.Common.DeviceInfo();

		}
		#endregion MSG_OpenIDLogon

		/// <summary>
		/// Returns true only for the three request MIDs above; Response.IsKnownMsg covers the
		/// response set separately, so a response MID gives false here.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
					case MSG_HeartBeat.MID:
						return true;
					case MSG_CreateTourist.MID:
						return true;
					case MSG_OpenIDLogon.MID:
						return true;
			}
			
			return false;
		}
	}
	#endregion Request
	#region Response

	/// <summary>
	/// Groups the messages the client receives; each has static Call helpers that DispatchPackage
	/// uses to decode a package and route it to an IHandler.
	/// </summary>
	public class Response
	{
		#region MSG_HeartBeatOK

		public class MSG_HeartBeatOK : IMessage
		{
			public const uint MID = 172830183;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_HeartBeatOK"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			/// <summary>
			/// Creates a fresh message, unpacks pkg into it, and calls the handler only when the ID
			/// matches; a mismatch returns silently with no handler call. Overload resolution picks
			/// the IHandler.Invoke taking MSG_HeartBeatOK.
			/// </summary>
			public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				var msg = new Response.MSG_HeartBeatOK();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			/// <summary>
			/// Same as Call, passing state through untouched to the handler.
			/// </summary>
			public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				var msg = new Response.MSG_HeartBeatOK();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			/// <summary>
			/// Empty body, as with the request heartbeat.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				var __buffer = new byte[0];
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}
		}
		#endregion MSG_HeartBeatOK


		#region MSG_ServeDone

		public class MSG_ServeDone : IMessage
		{
			public const uint MID = 790937516;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_ServeDone"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				var msg = new Response.MSG_ServeDone();
				// DispatchPackage calls this only after matching MID, so the Unpack check passes
				// there; called directly with another package it does nothing.
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				var msg = new Response.MSG_ServeDone();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __stream = new InputStream();
				// Code is written first as an unframed enum, then msg; a body holding only the
				// code leaves msg empty after Unpack.
				__stream.WriteStream(CoreTypes.Common.RESPONSECODE_PACKER.Pack(pkgType, code), false, false);
				__stream.WriteString(msg, pkgType == PackageType.WebSocket);
				var __buffer = __stream.CloneBuffer();
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					var __stream = new OutputStream(pkg.Body);
					
					if (!__stream.EOB)
					{
						// ResponseCode is read inline without framing, so its Unpack must consume
						// exactly the bytes RESPONSECODE_PACKER.Pack wrote before msg is read.
						code = CoreTypes.Common.RESPONSECODE_PACKER.Unpack(pkg.Type, __stream);
					}
					
					
					if (!__stream.EOB)
					{
						
						msg =  __stream.ReadString(pkg.Type == PackageType.WebSocket);
						
					}
					
					
					return true;
				}
				return false;
			}
			/// <summary>
			/// Stays Undefined when the matching package arrives with an empty body.
			/// </summary>
			public CoreTypes.Common.ResponseCode code = CoreTypes.Common.ResponseCode.Undefined;
			public string msg = string.Empty;

		}
		#endregion MSG_ServeDone


		#region MSG_Greeting

		public class MSG_Greeting : IMessage
		{
			public const uint MID = 2672129331;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_Greeting"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				var msg = new Response.MSG_Greeting();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				var msg = new Response.MSG_Greeting();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __buffer = new byte[0];
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}
		}
		#endregion MSG_Greeting


		#region MSG_CreateTouristResult

		public class MSG_CreateTouristResult : IMessage
		{
			public const uint MID = 939092745;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_CreateTouristResult"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				var msg = new Response.MSG_CreateTouristResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				var msg = new Response.MSG_CreateTouristResult();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __stream = new InputStream();
				// The body is just the result string, written with the WebSocket flag that the
				// reader must also use.
				__stream.WriteString(result, pkgType == PackageType.WebSocket);
				var __buffer = __stream.CloneBuffer();
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					var __stream = new OutputStream(pkg.Body);
					
					if (!__stream.EOB)
					{
						
						result =  __stream.ReadString(pkg.Type == PackageType.WebSocket);
						
					}
					
					
					// Returns true for any body length on a matching ID; an empty body leaves
					// result as string.Empty, and Unpack does not report whether result was
					// present.
					return true;
				}
				return false;
			}
			public string result = string.Empty;

		}
		#endregion MSG_CreateTouristResult


		#region MSG_OpenIDLogonToken

		public class MSG_OpenIDLogonToken : IMessage
		{
			public const uint MID = 447465585;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_OpenIDLogonToken"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				var msg = new Response.MSG_OpenIDLogonToken();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				var msg = new Response.MSG_OpenIDLogonToken();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __stream = new InputStream();
				__stream.WriteString(token, pkgType == PackageType.WebSocket);
				var __buffer = __stream.CloneBuffer();
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				// Same shape as MSG_CreateTouristResult: a matching ID with an empty body returns
				// true and token stays string.Empty.
				if (pkg.MessageID == ID)
				{
					var __stream = new OutputStream(pkg.Body);
					
					if (!__stream.EOB)
					{
						
						token =  __stream.ReadString(pkg.Type == PackageType.WebSocket);
						
					}
					
					
					return true;
				}
				return false;
			}
			public string token = string.Empty;

		}
		#endregion MSG_OpenIDLogonToken


		#region MSG_OpenIDLogonData

		public class MSG_OpenIDLogonData : IMessage
		{
			public const uint MID = 4006005838;

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_OpenIDLogonData"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public static void Call(IConnection conn, IPackage pkg, Response.IHandler handler)
			{
				var msg = new Response.MSG_OpenIDLogonData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg);
				}
			}

			public static void Call<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
			{
				var msg = new Response.MSG_OpenIDLogonData();
				if (msg.Unpack(pkg))
				{
					handler.Invoke(conn, msg, state);
				}
			}

			public byte[] Pack(PackageType pkgType)
			{
				var __stream = new InputStream();
				// Order on the wire is platform, token, data; Unpack stops filling where the body
				// runs out, e.g. a body with platform and token leaves data empty.
				__stream.WriteStream(OPENIDPLATFORM_PACKER.Pack(pkgType, platform), false, false);
				__stream.WriteString(token, pkgType == PackageType.WebSocket);
				__stream.WriteString(data, pkgType == PackageType.WebSocket);
				var __buffer = __stream.CloneBuffer();
				return __buffer;
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == ID)
				{
					var __stream = new OutputStream(pkg.Body);
					
					if (!__stream.EOB)
					{
						platform = OPENIDPLATFORM_PACKER.Unpack(pkg.Type, __stream);
					}
					
					
					if (!__stream.EOB)
					{
						
						token =  __stream.ReadString(pkg.Type == PackageType.WebSocket);
						
					}
					
					
					if (!__stream.EOB)
					{
						
						data =  __stream.ReadString(pkg.Type == PackageType.WebSocket);
						
					}
					
					
					return true;
				}
				return false;
			}
			public OpenIDPlatform platform = OpenIDPlatform.Undefined;
			public string token = string.Empty;
			public string data = string.Empty;

		}
		#endregion MSG_OpenIDLogonData

		#region Interface

		/// <summary>
		/// One overload per Response message, chosen at compile time by the msg type in each Call;
		/// a new Response message needs an overload here and in IHandler&lt;TState&gt;, plus cases
		/// in both DispatchPackage methods, ExtractMsgName and IsKnownMsg.
		/// </summary>
		public interface IHandler
		{
			void Invoke(IConnection conn, MSG_HeartBeatOK msg);
			void Invoke(IConnection conn, MSG_ServeDone msg);
			void Invoke(IConnection conn, MSG_Greeting msg);
			void Invoke(IConnection conn, MSG_CreateTouristResult msg);
			void Invoke(IConnection conn, MSG_OpenIDLogonToken msg);
			void Invoke(IConnection conn, MSG_OpenIDLogonData msg);

		}

		/// <summary>
		/// Mirrors IHandler with an extra state argument that DispatchPackage&lt;TState&gt; passes
		/// unchanged.
		/// </summary>
		public interface IHandler<TState>
		{
			void Invoke(IConnection conn, MSG_HeartBeatOK msg, TState state);
			void Invoke(IConnection conn, MSG_ServeDone msg, TState state);
			void Invoke(IConnection conn, MSG_Greeting msg, TState state);
			void Invoke(IConnection conn, MSG_CreateTouristResult msg, TState state);
			void Invoke(IConnection conn, MSG_OpenIDLogonToken msg, TState state);
			void Invoke(IConnection conn, MSG_OpenIDLogonData msg, TState state);

		}
		#endregion Interface

		#region Logic

		#region Dispatch
		
		
		/// <summary>
		/// Returns true whenever the ID is one of the six response MIDs, since Unpack's ID check
		/// then passes and the handler is invoked; any other ID, request MIDs included, returns
		/// false without touching the handler.
		/// </summary>
		public static bool DispatchPackage(IConnection conn, IPackage pkg, Response.IHandler handler)
		{
			switch (pkg.MessageID)
			{
				case MSG_HeartBeatOK.MID:
					MSG_HeartBeatOK.Call(conn, pkg, handler);
					return true;
				case MSG_ServeDone.MID:
					MSG_ServeDone.Call(conn, pkg, handler);
					return true;
				case MSG_Greeting.MID:
					MSG_Greeting.Call(conn, pkg, handler);
					return true;
				case MSG_CreateTouristResult.MID:
					MSG_CreateTouristResult.Call(conn, pkg, handler);
					return true;
				case MSG_OpenIDLogonToken.MID:
					MSG_OpenIDLogonToken.Call(conn, pkg, handler);
					return true;
				case MSG_OpenIDLogonData.MID:
					MSG_OpenIDLogonData.Call(conn, pkg, handler);
					return true;
			
			}
			return false;
		}
		
		/// <summary>
		/// Same routing as the non-generic overload, forwarding state to each Call.
		/// </summary>
		public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, Response.IHandler<TState> handler, TState state)
		{
			switch (pkg.MessageID)
			{
				case MSG_HeartBeatOK.MID:
					MSG_HeartBeatOK.Call(conn, pkg, handler, state);
					return true;
				case MSG_ServeDone.MID:
					MSG_ServeDone.Call(conn, pkg, handler, state);
					return true;
				case MSG_Greeting.MID:
					MSG_Greeting.Call(conn, pkg, handler, state);
					return true;
				case MSG_CreateTouristResult.MID:
					MSG_CreateTouristResult.Call(conn, pkg, handler, state);
					return true;
				case MSG_OpenIDLogonToken.MID:
					MSG_OpenIDLogonToken.Call(conn, pkg, handler, state);
					return true;
				case MSG_OpenIDLogonData.MID:
					MSG_OpenIDLogonData.Call(conn, pkg, handler, state);
					return true;
			
			}
			return false;
		}
		#endregion Dispatch

		#region ExtractMsgName
		/// <summary>
		/// Maps a response MID to its interned name; unknown IDs, request MIDs among them, yield
		/// String.Empty, e.g. a package carrying MSG_HeartBeat.MID returns empty rather than a
		/// name.
		/// </summary>
		public static string ExtractMsgName(IPackage pkg)
		{
			switch (pkg.MessageID)
			{
				case MSG_HeartBeatOK.MID:
					return MSG_HeartBeatOK.MsgName;
				case MSG_ServeDone.MID:
					return MSG_ServeDone.MsgName;
				case MSG_Greeting.MID:
					return MSG_Greeting.MsgName;
				case MSG_CreateTouristResult.MID:
					return MSG_CreateTouristResult.MsgName;
				case MSG_OpenIDLogonToken.MID:
					return MSG_OpenIDLogonToken.MsgName;
				case MSG_OpenIDLogonData.MID:
					return MSG_OpenIDLogonData.MsgName;
			
			}
			return String.Empty;
		}
		#endregion ExtractMsgName

		/// <summary>
		/// Accepts exactly the six MIDs that DispatchPackage routes; the two switches must list the
		/// same messages.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
					case MSG_HeartBeatOK.MID:
						return true;
					case MSG_ServeDone.MID:
						return true;
					case MSG_Greeting.MID:
						return true;
					case MSG_CreateTouristResult.MID:
						return true;
					case MSG_OpenIDLogonToken.MID:
						return true;
					case MSG_OpenIDLogonData.MID:
						return true;
			}
			
			return false;
		}
		#endregion Logic


	}
	#endregion Response

}
