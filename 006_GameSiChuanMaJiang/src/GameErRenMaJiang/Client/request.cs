using System;
using Mirage.Common.Interfaces;
using Mirage.Common.Streams;
using Mirage.Common.Packages;
namespace GameErRenMaJiang.Client
{
	public class Request
	{
		/// <summary>
		/// Lists every message ID this file defines; a new message class needs its MID added here
		/// too, or it is reported as unknown.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg) 
			{
				case 845437233 :
				case 573384415 :
				case 4012356648 :
				case 1801323821 :
				case 1829157338 :
				case 1898729770 :
					return true;
				default :
					return false;
			}
		}

		#region Messages
		/// <summary>
		/// HORAV2Message : MSG_GreetingResponse
		/// </summary>
		public class MSG_GreetingResponse
		: IMessage
		{
			#region Defines
			/// <summary>
			/// Message ID
			/// </summary>
			public const uint MID = 845437233;
			#endregion
			#region IMessage members
			/// <summary>
			/// Message ID
			/// </summary>
			public uint ID
			{
				get
				{
					return MID;
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_GreetingResponse");
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public string Name
			{
				get
				{
					return MsgName;
				}
			}
			/// <summary>
			/// Pack the message to byte data
			/// </summary>
			/// <returns>(byte[]) message data</returns>
			public byte[] Pack(PackageType pkgType)
			{
				// This message carries no fields, so its body is always empty.
				return new byte[0];
			}
			/// <summary>
			/// Unpack the message from byte data
			/// </summary>
			/// <param name="pkg">message data</param>
			/// <returns>(bool) unpack OK?</returns>
			public bool Unpack(IPackage pkg)
			{
				// A package with any other message ID is rejected and leaves this object
				// untouched.
				if (pkg.MessageID != this.ID)
				{
					return false;
				}
				return true;
			}
			
			#endregion
		}
		/// <summary>
		/// HORAV2Message : MSG_DiscardTile
		/// </summary>
		public class MSG_DiscardTile
		: IMessage
		{
			#region Defines
			/// <summary>
			/// Message ID
			/// </summary>
			public const uint MID = 573384415;
			#endregion
			#region Fields
			public int tileID;
			public bool timeout;
			public bool hasListen;
			#endregion
			#region IMessage members
			/// <summary>
			/// Message ID
			/// </summary>
			public uint ID
			{
				get
				{
					return MID;
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_DiscardTile");
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public string Name
			{
				get
				{
					return MsgName;
				}
			}
			/// <summary>
			/// Pack the message to byte data
			/// </summary>
			/// <returns>(byte[]) message data</returns>
			public byte[] Pack(PackageType pkgType)
			{
				// Write order is the wire layout: int tileID, then two bools; Unpack must read in
				// the same order.
				InputStream __stream = new InputStream();
				#region 写入数据
				// The byte-order flag is true only for TCP packages, so the same value can
				// serialize differently by transport.
				__stream.WriteInt32(tileID, pkgType == PackageType.WebSocket);
				__stream.WriteBool(timeout);
				__stream.WriteBool(hasListen);
				#endregion
				return __stream.CloneBuffer();
			}
			/// <summary>
			/// Unpack the message from byte data
			/// </summary>
			/// <param name="pkg">message data</param>
			/// <returns>(bool) unpack OK?</returns>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
				{
					return false;
				}
				OutputStream __stream = new OutputStream(pkg.Body);
				#region 读取数据
				// Each field is read only while bytes remain, so a shorter body leaves trailing
				// fields at their current values and still returns true.
				if (!__stream.EOB) 
				{
					// Reads with the incoming package's own type, not a caller-chosen one, so the
					// byte order matches how the sender packed it.
					tileID = __stream.ReadInt32(pkg.Type == PackageType.WebSocket);
				}
				if (!__stream.EOB) 
				{
					timeout = __stream.ReadBool();
				}
				if (!__stream.EOB) 
				{
					hasListen = __stream.ReadBool();
				}
				#endregion
				return true;
			}
			#endregion
		}
		/// <summary>
		/// HORAV2Message : MSG_MakeFrozenSuit
		/// </summary>
		public class MSG_MakeFrozenSuit
		: IMessage
		{
			#region Defines
			/// <summary>
			/// Message ID
			/// </summary>
			public const uint MID = 4012356648;
			#endregion
			#region Fields
			public int choice;
			public bool timeout;
			#endregion
			#region IMessage members
			/// <summary>
			/// Message ID
			/// </summary>
			public uint ID
			{
				get
				{
					return MID;
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_MakeFrozenSuit");
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public string Name
			{
				get
				{
					return MsgName;
				}
			}
			/// <summary>
			/// Pack the message to byte data
			/// </summary>
			/// <returns>(byte[]) message data</returns>
			public byte[] Pack(PackageType pkgType)
			{
				// Layout is int choice, then bool timeout.
				InputStream __stream = new InputStream();
				#region 写入数据
				__stream.WriteInt32(choice, pkgType == PackageType.WebSocket);
				__stream.WriteBool(timeout);
				#endregion
				return __stream.CloneBuffer();
			}
			/// <summary>
			/// Unpack the message from byte data
			/// </summary>
			/// <param name="pkg">message data</param>
			/// <returns>(bool) unpack OK?</returns>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
				{
					return false;
				}
				OutputStream __stream = new OutputStream(pkg.Body);
				#region 读取数据
				// A truncated body keeps earlier values in missing fields instead of failing.
				if (!__stream.EOB) 
				{
					choice = __stream.ReadInt32(pkg.Type == PackageType.WebSocket);
				}
				if (!__stream.EOB) 
				{
					timeout = __stream.ReadBool();
				}
				#endregion
				return true;
			}
			#endregion
		}
		/// <summary>
		/// HORAV2Message : MSG_RequestDoubleMode
		/// </summary>
		public class MSG_RequestDoubleMode
		: IMessage
		{
			#region Defines
			/// <summary>
			/// Message ID
			/// </summary>
			public const uint MID = 1801323821;
			#endregion
			#region Fields
			public bool hasRequested;
			#endregion
			#region IMessage members
			/// <summary>
			/// Message ID
			/// </summary>
			public uint ID
			{
				get
				{
					return MID;
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_RequestDoubleMode");
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public string Name
			{
				get
				{
					return MsgName;
				}
			}
			/// <summary>
			/// Pack the message to byte data
			/// </summary>
			/// <returns>(byte[]) message data</returns>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream __stream = new InputStream();
				#region 写入数据
				// The whole body is this single bool.
				__stream.WriteBool(hasRequested);
				#endregion
				return __stream.CloneBuffer();
			}
			/// <summary>
			/// Unpack the message from byte data
			/// </summary>
			/// <param name="pkg">message data</param>
			/// <returns>(bool) unpack OK?</returns>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
				{
					return false;
				}
				OutputStream __stream = new OutputStream(pkg.Body);
				#region 读取数据
				// An empty body leaves hasRequested unchanged and still counts as a successful
				// unpack.
				if (!__stream.EOB) 
				{
					hasRequested = __stream.ReadBool();
				}
				#endregion
				return true;
			}
			#endregion
		}
		/// <summary>
		/// HORAV2Message : MSG_ResponseDoubleMode
		/// </summary>
		public class MSG_ResponseDoubleMode
		: IMessage
		{
			#region Defines
			/// <summary>
			/// Message ID
			/// </summary>
			public const uint MID = 1829157338;
			#endregion
			#region Fields
			public bool hasAgreed;
			#endregion
			#region IMessage members
			/// <summary>
			/// Message ID
			/// </summary>
			public uint ID
			{
				get
				{
					return MID;
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_ResponseDoubleMode");
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public string Name
			{
				get
				{
					return MsgName;
				}
			}
			/// <summary>
			/// Pack the message to byte data
			/// </summary>
			/// <returns>(byte[]) message data</returns>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream __stream = new InputStream();
				#region 写入数据
				// The whole body is this single bool.
				__stream.WriteBool(hasAgreed);
				#endregion
				return __stream.CloneBuffer();
			}
			/// <summary>
			/// Unpack the message from byte data
			/// </summary>
			/// <param name="pkg">message data</param>
			/// <returns>(bool) unpack OK?</returns>
			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID != this.ID)
				{
					return false;
				}
				OutputStream __stream = new OutputStream(pkg.Body);
				#region 读取数据
				// An empty body leaves hasAgreed unchanged.
				if (!__stream.EOB) 
				{
					hasAgreed = __stream.ReadBool();
				}
				#endregion
				return true;
			}
			#endregion
		}
		/// <summary>
		/// HORAV2Message : MSG_PlayerRequestThrowTile
		/// </summary>
		public class MSG_PlayerRequestThrowTile
		: IMessage
		{
			#region Defines
			/// <summary>
			/// Message ID
			/// </summary>
			public const uint MID = 1898729770;
			#endregion
			#region IMessage members
			/// <summary>
			/// Message ID
			/// </summary>
			public uint ID
			{
				get
				{
					return MID;
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public static string MsgName
			{
				get
				{
					return string.Intern("MSG_PlayerRequestThrowTile");
				}
			}
			/// <summary>
			/// Message name
			/// </summary>
			public string Name
			{
				get
				{
					return MsgName;
				}
			}
			/// <summary>
			/// Pack the message to byte data
			/// </summary>
			/// <returns>(byte[]) message data</returns>
			public byte[] Pack(PackageType pkgType)
			{
				// Carries no fields; the message ID alone is the request.
				return new byte[0];
			}
			/// <summary>
			/// Unpack the message from byte data
			/// </summary>
			/// <param name="pkg">message data</param>
			/// <returns>(bool) unpack OK?</returns>
			public bool Unpack(IPackage pkg)
			{
				// Only the ID is checked; any body bytes are ignored.
				if (pkg.MessageID != this.ID)
				{
					return false;
				}
				return true;
			}
			
			#endregion
		}
		#endregion
	}
}
