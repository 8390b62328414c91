/*
 * Defines the messages a server sends to this client, with code to decode each one and route it to
 * a handler. Each nested message class has a fixed uint MID, public fields with defaults, Pack and
 * Unpack, and two static Call methods. A Call method creates a fresh message, runs Unpack on the
 * package and then calls the matching Invoke overload on an IHandler or IHandler<TState>.
 * DispatchPackage chooses which Call to run by switching on the package's MessageID;
 * ExtractMsgName and IsKnownMsg switch over the same IDs. Pack writes fields in declaration order
 * and Unpack reads them back in that order, so the two must change together.
 */
using System;
using Mirage;
using Mirage.Common;
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Client;
using Mirage.Client.Net;
using Mirage.Client.Net.Connections;
namespace SpaceProtocol.Client
{
/// <summary>
/// Holds the message classes and the static routing methods, and keeps no state of its own. Each
/// Call creates a new message object, so a handler can keep the instance it receives; a later
/// package will not overwrite it.
/// </summary>
public class Response
{
	#region MSG_ServeDone
	///<summary>
	///ServeDone8
	///</summary>
	public class MSG_ServeDone : IMessage
	{
		/// <summary>
		/// This constant is compared with IPackage.MessageID in Unpack and is used as the case
		/// label in every switch below, so those switches follow any change here. Case labels in
		/// one switch must be distinct, so two classes with the same MID would not compile. The
		/// sender must use the same value for the package to be decoded as this class.
		/// </summary>
		public const uint MID = 384025353;

		/// <summary>
		/// Starts as Undefined and keeps that value when the body ends before the code field. A
		/// handler cannot tell a missing code from one that was sent as Undefined.
		/// </summary>
		public SpaceCode code = SpaceCode.Undefined; 
		/// <summary>
		/// Starts as string.Empty and stays empty when the body ends before the string.
		/// </summary>
		public System.String msg = string.Empty; 

		#region IMessage

		/// <summary>
		/// Returns the constant through the instance so code that holds only an IMessage can still
		/// get the wire ID. Unpack compares against this property.
		/// </summary>
		public uint ID
		{
			get { return MID; }
		}

		/// <summary>
		/// string.Intern returns the pooled instance of the literal, so every call gives back the
		/// same reference as the literal itself.
		/// </summary>
		public static string MsgName
		{
			get { return string.Intern("MSG_ServeDone"); }
		}

		/// <summary>
		/// Forwards to the static name, so the instance and static paths always return the same
		/// string.
		/// </summary>
		public string Name
		{
			get { return MsgName; }
		}

		/// <summary>
		/// Overload resolution picks the Invoke(IConnection, MSG_ServeDone) member at compile time
		/// from msg's static type. The handler runs only when Unpack returns true, which happens
		/// whenever the ID matches, even if the body is empty or cut short.
		/// </summary>
		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_ServeDone msg = new MSG_ServeDone();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		/// <summary>
		/// Same as the non-generic Call, but the caller's state value is passed to the handler
		/// unchanged. Nothing here reads or checks it.
		/// </summary>
		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_ServeDone msg = new MSG_ServeDone();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Writes code and then msg. Unpack reads them in the same order, so swapping these writes
		/// without changing Unpack would shift every field on the receiving side.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// Both flags are false for every package type, so the enum gets no length prefix. To
			// match this, Unpack hands the shared stream straight to the packer.
			ins.WriteStream(SPACECODE_PACKER.Pack(pkgType, this.code), false, false);
			// The second argument is true only for WebSocket. The reader must pass the same flag for
			// the same package type, or the string is read with a different layout.
			ins.WriteString(this.msg, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns false only when the package ID differs from MID. Otherwise it returns true and
		/// fills as many fields as the body holds. Example: a matching package with an empty body
		/// returns true with code still Undefined and msg still empty.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			// This guard is what makes Call skip the handler for a package with another ID. It
			// never triggers when the method is reached through DispatchPackage, because the
			// switch has already matched the ID.
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			// All reads below move one cursor forward through the body, so each field is read from
			// where the previous one ended.
			OutputStream outs = new OutputStream(pkg.Body);
			// Each field has its own end-of-buffer check. A body that stops after code leaves msg
			// at its current value instead of failing. On a fresh object from Call that value is
			// the default.
			if (!outs.EOB)
			{
				// The enum packer reads from the shared stream with no length limit, which matches
				// the unprefixed write in Pack.
				this.code = SPACECODE_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				// The flag is true only for WebSocket packages. This matches the flag Pack passes
				// to WriteString for the same type.
				this.msg = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_ServeDone
	#region MSG_RequestError
	///<summary>
	///RequestError4
	///</summary>
	public class MSG_RequestError : IMessage
	{
		/// <summary>
		/// Separate ID from ServeDone. The body layout below is the same, so only this constant
		/// tells the two messages apart on the wire.
		/// </summary>
		public const uint MID = 340450716;

		/// <summary>
		/// Defaults to Undefined. It is left unchanged when the body is empty.
		/// </summary>
		public SpaceCode code = SpaceCode.Undefined; 
		/// <summary>
		/// Defaults to an empty string. It is left unchanged when the body ends after the code.
		/// </summary>
		public System.String msg = string.Empty; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_RequestError"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		/// <summary>
		/// The handler receives the message only when the package carries this class's ID. For a
		/// short body it receives the fields with their defaults.
		/// </summary>
		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_RequestError msg = new MSG_RequestError();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_RequestError msg = new MSG_RequestError();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Same layout as ServeDone: the unprefixed enum first, then the string with its WebSocket
		/// flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// No length prefix under any package type. The enum's bytes must be exactly what its
			// packer's Unpack consumes, or the string that follows would be misread.
			ins.WriteStream(SPACECODE_PACKER.Pack(pkgType, this.code), false, false);
			ins.WriteString(this.msg, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Mirrors Pack field for field. Returns true for any package with this ID, however much of
		/// the body is present.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.code = SPACECODE_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				this.msg = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_RequestError
	#region MSG_Greeting
	///<summary>
	///Greeting0
	///</summary>
	public class MSG_Greeting : IMessage
	{
		/// <summary>
		/// The message has no fields, so the ID alone carries all its meaning.
		/// </summary>
		public const uint MID = 1535775440;


		#region IMessage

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

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_Greeting msg = new MSG_Greeting();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_Greeting msg = new MSG_Greeting();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Returns a new empty array for every package type, because there are no fields to write.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}
		/// <summary>
		/// Only the ID is compared; the body is never read, so any bytes in it are ignored.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			return pkg.MessageID == this.ID;
		}

		#endregion // IMessage
	}

	#endregion // MSG_Greeting
	#region MSG_PermitEnter
	///<summary>
	///PermitEnter3
	///</summary>
	public class MSG_PermitEnter : IMessage
	{
		/// <summary>
		/// Carries a flag and a nested structure. The nested structure is the only field in this
		/// message that is length-prefixed.
		/// </summary>
		public const uint MID = 3649797098;

		/// <summary>
		/// Written and read without a WebSocket flag, unlike the ints and strings in other
		/// messages.
		/// </summary>
		public bool exists = false; 
		/// <summary>
		/// Starts as a new instance. If the body ends after exists, the handler gets this default
		/// object rather than null.
		/// </summary>
		public SpaceProtocol.Client.SpaceCommonData spaceData = new SpaceProtocol.Client.SpaceCommonData(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_PermitEnter"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_PermitEnter msg = new MSG_PermitEnter();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_PermitEnter msg = new MSG_PermitEnter();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Writes exists first so Unpack can read the flag before deciding how to read the nested
		/// data.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// WriteBool takes no package-type argument, and ReadBool in Unpack takes none either,
			// so the flag is encoded the same way for every transport.
			ins.WriteBool(this.exists);
			// The nested structure is written through WriteStream. The second flag depends on
			// whether the package type's numeric value is nonzero, and the third on whether it is
			// WebSocket. Unpack expects a length prefix for every type except Default, so the two
			// must stay in step.
			ins.WriteStream(SPACECOMMONDATA_PACKER.Pack(pkgType, this.spaceData), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads the flag, then the nested structure, each behind its own end-of-buffer check.
		/// Returns true for every package with this ID.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				// If the body is empty, exists stays false and the nested branch is also skipped.
				this.exists = outs.ReadBool();
			}
			if (!outs.EOB)
			{
			// For every type except Default, a length prefix comes first, and the nested packer
			// gets only that many bytes as its own stream. Bytes the packer leaves unread inside
			// that slice cannot spill into later fields.
			if (pkg.Type != PackageType.Default)
			{
				// The length is an Int32 read with the same WebSocket flag as other integers, so
				// it must have been written with that flag too.
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				// ReadStream(len) takes the next len bytes as a separate stream. Example: with len
				// 40, the packer sees exactly those 40 bytes, and the outer cursor moves past them
				// whatever the packer reads.
				this.spaceData = SPACECOMMONDATA_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				// For Default there is no prefix, and the packer reads from the shared stream
				// itself. Any field after this one would start wherever the packer stops.
				this.spaceData = SPACECOMMONDATA_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_PermitEnter
	#region MSG_Entered
	///<summary>
	///Entered2
	///</summary>
	public class MSG_Entered : IMessage
	{
		/// <summary>
		/// Another message with no fields, handled only by its ID.
		/// </summary>
		public const uint MID = 1733610793;


		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_Entered"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_Entered msg = new MSG_Entered();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_Entered msg = new MSG_Entered();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Empty payload for every package type.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}
		/// <summary>
		/// Returns true exactly when the ID matches and never reads the body.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			return pkg.MessageID == this.ID;
		}

		#endregion // IMessage
	}

	#endregion // MSG_Entered
	#region MSG_StartAFK
	///<summary>
	///StartAFK6
	///</summary>
	public class MSG_StartAFK : IMessage
	{
		/// <summary>
		/// No fields. Receiving the ID is the whole message.
		/// </summary>
		public const uint MID = 3491873966;


		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_StartAFK"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_StartAFK msg = new MSG_StartAFK();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_StartAFK msg = new MSG_StartAFK();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Nothing to encode, so the result is always zero bytes.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}
		/// <summary>
		/// Returns the result of the ID comparison directly. There is no body to check for end of
		/// buffer.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			return pkg.MessageID == this.ID;
		}

		#endregion // IMessage
	}

	#endregion // MSG_StartAFK
	#region MSG_RefreshUserInfoList
	///<summary>
	///RefreshUserInfoList8
	///</summary>
	public class MSG_RefreshUserInfoList : IMessage
	{
		/// <summary>
		/// Carries one list structure with no length prefix around it.
		/// </summary>
		public const uint MID = 1680850812;

		/// <summary>
		/// Starts as an empty new list object. It is replaced only when the body has bytes.
		/// </summary>
		public SpaceProtocol.Client.UserInfoList users = new SpaceProtocol.Client.UserInfoList(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_RefreshUserInfoList"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_RefreshUserInfoList msg = new MSG_RefreshUserInfoList();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_RefreshUserInfoList msg = new MSG_RefreshUserInfoList();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The list is written through its packer with both flags false, so no length prefix is
		/// added even for WebSocket.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// Because there is no prefix, the list packer alone decides how many bytes it writes,
			// and Unpack relies on that packer to read back the same amount.
			ins.WriteStream(USERINFOLIST_PACKER.Pack(pkgType, this.users), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns true for any package with this ID. With an empty body the handler sees the
		/// initial empty list.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				// The list packer reads from the shared stream. Since this is the last field,
				// leftover bytes after it are simply left unread.
				this.users = USERINFOLIST_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_RefreshUserInfoList
	#region MSG_RefreshUserInfo
	///<summary>
	///RefreshUserInfo5
	///</summary>
	public class MSG_RefreshUserInfo : IMessage
	{
		/// <summary>
		/// Carries a single user structure that gets a length prefix under every type except
		/// Default.
		/// </summary>
		public const uint MID = 2305360331;

		/// <summary>
		/// A new instance is the default, so an empty body yields a blank user rather than null.
		/// </summary>
		public SpaceProtocol.Client.UserInfo user = new SpaceProtocol.Client.UserInfo(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_RefreshUserInfo"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_RefreshUserInfo msg = new MSG_RefreshUserInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_RefreshUserInfo msg = new MSG_RefreshUserInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The prefix flag and the WebSocket flag are computed from pkgType the same way as in
		/// PermitEnter, so both messages frame a nested structure identically.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// Here the prefix is chosen by comparing the type's numeric value with zero, while
			// Unpack compares the type with Default. The two layouts line up only while Default's
			// numeric value is zero.
			ins.WriteStream(USERINFO_PACKER.Pack(pkgType, this.user), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Chooses between the prefixed and the unprefixed read by package type before calling the
		/// user packer.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			// For every non-Default type the packer gets a bounded sub-stream, so a mismatch
			// inside the user structure cannot shift anything outside it.
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				this.user = USERINFO_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				// Under Default the packer reads the shared stream directly. Since nothing
				// follows, how far it reads affects no other field.
				this.user = USERINFO_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_RefreshUserInfo
	#region MSG_RemoveUserInfo
	///<summary>
	///RemoveUserInfo9
	///</summary>
	public class MSG_RemoveUserInfo : IMessage
	{
		/// <summary>
		/// Carries only a 64-bit uid, whose encoding depends on the transport.
		/// </summary>
		public const uint MID = 2889124469;

		/// <summary>
		/// Int64 defaults to zero. An empty body leaves zero, which cannot be told apart from a uid
		/// sent as zero.
		/// </summary>
		public System.Int64 uid = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_RemoveUserInfo"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_RemoveUserInfo msg = new MSG_RemoveUserInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_RemoveUserInfo msg = new MSG_RemoveUserInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The 64-bit uid is written differently per transport. On WebSocket it is sent as two parts
		/// split with 100000000; on other types it is sent as a plain Int64. Unpack mirrors this
		/// exactly.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			// The branch on WebSocket decides both the method and the extra arguments. Unpack must
			// branch on the same test or the uid bytes would be misread.
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				// The non-WebSocket path writes a plain Int64 with the flag false, the same call
				// used for every other Int64 field in this document.
				ins.WriteInt64(this.uid, false);
			}
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns false only for a different ID. The uid is read only if the body has bytes.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			// Tests the package's own type, not a stored setting, so the same instance can decode
			// packages from either transport.
			if (pkg.Type == PackageType.WebSocket)
			{
				// The arguments true and 100000000 must equal the ones Pack passes to
				// WriteTwoPartsInt64. Any change has to be made on both sides at once.
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				// Reads exactly what the non-WebSocket branch of Pack writes.
				this.uid = outs.ReadInt64(false);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_RemoveUserInfo
	#region MSG_MiniItemPrice
	///<summary>
	///MiniItemPrice8
	///</summary>
	public class MSG_MiniItemPrice : IMessage
	{
		/// <summary>
		/// Carries one Int32 price.
		/// </summary>
		public const uint MID = 680905636;

		/// <summary>
		/// Stays zero when the body is empty.
		/// </summary>
		public System.Int32 price = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_MiniItemPrice"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_MiniItemPrice msg = new MSG_MiniItemPrice();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_MiniItemPrice msg = new MSG_MiniItemPrice();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// A single integer written with the WebSocket flag, so its byte form can differ by
		/// transport.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteInt32(this.price, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads the single integer if present. Returns true whenever the ID matches.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				// The flag must match the WriteInt32 call in Pack for the same package type.
				this.price = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_MiniItemPrice
	#region MSG_RefreshUsers
	///<summary>
	///RefreshUsers3
	/// 弃用，保持兼容性保留，使用RefreshUserInfoList
	///</summary>
	[Obsolete("弃用，保持兼容性保留，使用RefreshUserInfoList")]
	public class MSG_RefreshUsers : IMessage
	{
		/// <summary>
		/// Marked obsolete, with a pointer to RefreshUserInfoList. Its field and encoding are the
		/// same as that message's, so only the ID differs.
		/// </summary>
		public const uint MID = 2283008444;

		/// <summary>
		/// Same type and default as the field in RefreshUserInfoList. Handlers can share code
		/// between the two.
		/// </summary>
		public SpaceProtocol.Client.UserInfoList users = new SpaceProtocol.Client.UserInfoList(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_RefreshUsers"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		/// <summary>
		/// Still reachable through DispatchPackage, so packages with this ID are decoded and
		/// delivered despite the Obsolete attribute.
		/// </summary>
		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_RefreshUsers msg = new MSG_RefreshUsers();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_RefreshUsers msg = new MSG_RefreshUsers();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The list is written with both flags false, so there is no length prefix, matching the
		/// newer list message byte for byte.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(USERINFOLIST_PACKER.Pack(pkgType, this.users), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns true for this ID even when the list is missing. The handler then sees an empty
		/// default list.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.users = USERINFOLIST_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_RefreshUsers
	#region MSG_UpdateUserInfo
	///<summary>
	///UpdateUserInfo3
	/// 弃用，使用RefreshUserInfo, 之后同时弃用AccountBrief
	///</summary>
	[Obsolete("弃用，使用RefreshUserInfo, 之后同时弃用AccountBrief")]
	public class MSG_UpdateUserInfo : IMessage
	{
		/// <summary>
		/// Marked obsolete in favour of RefreshUserInfo. It carries two nested structures, and each
		/// one is length-prefixed under non-Default types.
		/// </summary>
		public const uint MID = 2885416150;

		/// <summary>
		/// The account structure comes from CommonTypes and is written first. Unpack reads it
		/// before the user.
		/// </summary>
		public CommonTypes.Common.AccountBrief account = new CommonTypes.Common.AccountBrief(); 
		/// <summary>
		/// Read second. Under Default it starts wherever the account packer stopped in the shared
		/// stream.
		/// </summary>
		public SpaceProtocol.Client.UserInfo user = new SpaceProtocol.Client.UserInfo(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UpdateUserInfo"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UpdateUserInfo msg = new MSG_UpdateUserInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UpdateUserInfo msg = new MSG_UpdateUserInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Both nested structures get their own prefix flag, so under non-Default types the body
		/// is: length, account bytes, length, user bytes.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// Under Default there is no prefix, so the user that follows depends on the account
			// packer writing exactly the bytes its Unpack later consumes.
			ins.WriteStream(CommonTypes.Common.ACCOUNTBRIEF_PACKER.Pack(pkgType, this.account), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			ins.WriteStream(USERINFO_PACKER.Pack(pkgType, this.user), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Repeats the prefixed-or-shared choice once for each nested field. The two blocks each
		/// declare their own len, which is legal because each lives in its own scope.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			// The account is decoded from a bounded slice for non-Default types, so the user read
			// below always starts right after that slice.
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				// Example: if the first prefix reads 25, the account packer receives those 25
				// bytes, and the next ReadInt32 starts at the user's length prefix.
				this.account = CommonTypes.Common.ACCOUNTBRIEF_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				// Under Default, how far this packer reads decides where the user packer below
				// begins.
				this.account = CommonTypes.Common.ACCOUNTBRIEF_PACKER.Unpack(pkg.Type, outs);
			}
			}
			// The user field has its own end-of-buffer check, so a body holding only the account
			// still returns true with a default user.
			if (!outs.EOB)
			{
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				// Reads the second length prefix and gives the user packer only that many bytes.
				this.user = USERINFO_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				// The unprefixed path for Default, used for the user just as it was for the
				// account.
				this.user = USERINFO_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UpdateUserInfo
	#region MSG_UpdateLotteryConfig
	///<summary>
	///UpdateLotteryConfig1
	///</summary>
	public class MSG_UpdateLotteryConfig : IMessage
	{
		/// <summary>
		/// Carries two lists of the same type, written one after the other with no prefix around
		/// either.
		/// </summary>
		public const uint MID = 538373526;

		/// <summary>
		/// Decoded first.
		/// </summary>
		public CoreTypes.Common.LotteryList common = new CoreTypes.Common.LotteryList(); 
		/// <summary>
		/// Decoded second from the shared stream, starting right where the common list's packer
		/// stopped reading.
		/// </summary>
		public CoreTypes.Common.LotteryList game = new CoreTypes.Common.LotteryList(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UpdateLotteryConfig"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UpdateLotteryConfig msg = new MSG_UpdateLotteryConfig();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UpdateLotteryConfig msg = new MSG_UpdateLotteryConfig();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Uses the same packer twice, both times with both flags false, so the only thing
		/// separating the two lists is the packer's own encoding.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// No length prefix even under WebSocket, unlike structures such as UserInfo that are
			// framed by type.
			ins.WriteStream(CoreTypes.Common.LOTTERYLIST_PACKER.Pack(pkgType, this.common), false, false);
			ins.WriteStream(CoreTypes.Common.LOTTERYLIST_PACKER.Pack(pkgType, this.game), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads both lists in write order. If only the first is present, game keeps its initial
		/// empty value.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				// The packer must consume exactly the bytes of common. Any difference would make
				// game start at the wrong offset.
				this.common = CoreTypes.Common.LOTTERYLIST_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				// Read only if bytes remain after common, so a body with one list decodes without
				// error.
				this.game = CoreTypes.Common.LOTTERYLIST_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UpdateLotteryConfig
	#region MSG_Bulletin
	///<summary>
	///Bulletin7
	///</summary>
	public class MSG_Bulletin : IMessage
	{
		/// <summary>
		/// Carries a bulletin: an enum type, three strings and an Int32 priority, in that order.
		/// </summary>
		public const uint MID = 907296569;

		/// <summary>
		/// Enum from CommonTypes with default Undefined. It is written without a length prefix.
		/// </summary>
		public CommonTypes.Common.BulletinType type = CommonTypes.Common.BulletinType.Undefined; 
		/// <summary>
		/// The first of three strings. They share one encoding rule, so the three can only be told
		/// apart by their order.
		/// </summary>
		public System.String title = string.Empty; 
		public System.String content = string.Empty; 
		public System.String source = string.Empty; 
		/// <summary>
		/// Defaults to zero. It is the last field, so it is the first one lost when a body is cut
		/// short.
		/// </summary>
		public System.Int32 priority = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_Bulletin"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_Bulletin msg = new MSG_Bulletin();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_Bulletin msg = new MSG_Bulletin();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The write order is type, title, content, source, priority, and Unpack reads in that
		/// order. Reordering fields here changes the wire format.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// The enum goes through its packer with both flags false, so it gets no prefix under
			// any transport.
			ins.WriteStream(CommonTypes.Common.BULLETINTYPE_PACKER.Pack(pkgType, this.type), false, false);
			// Each string uses the WebSocket flag for the current package type. A reader must use
			// the same type's flag for all three.
			ins.WriteString(this.title, pkgType == PackageType.WebSocket);
			ins.WriteString(this.content, pkgType == PackageType.WebSocket);
			ins.WriteString(this.source, pkgType == PackageType.WebSocket);
			// The priority integer also uses the WebSocket flag, like every Int32 in these
			// messages.
			ins.WriteInt32(this.priority, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Fills fields until the body runs out. Example: a body with only type and title leaves
		/// content and source empty and priority zero, and still returns true.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				// The enum packer reads straight from the shared stream, which matches the
				// unprefixed write.
				this.type = CommonTypes.Common.BULLETINTYPE_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				// Each string read moves the cursor past that string, so content and source depend
				// on title being read correctly.
				this.title = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.content = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.source = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				// Read only if bytes remain after the three strings.
				this.priority = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_Bulletin
	#region MSG_GameChatMsg
	///<summary>
	///GameChatMsg5
	///</summary>
	public class MSG_GameChatMsg : IMessage
	{
		/// <summary>
		/// Carries chat text, a 64-bit sender id, the sender's nickname and a bool, in that order.
		/// </summary>
		public const uint MID = 3119679971;

		public System.String content = string.Empty; 
		/// <summary>
		/// Uses the same transport-dependent Int64 encoding as uid in the user messages.
		/// </summary>
		public System.Int64 senderId = 0; 
		public System.String senderNick = string.Empty; 
		/// <summary>
		/// Written last with WriteBool, which takes no transport flag.
		/// </summary>
		public System.Boolean isCustom = false; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_GameChatMsg"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_GameChatMsg msg = new MSG_GameChatMsg();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_GameChatMsg msg = new MSG_GameChatMsg();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Mixes strings, a transport-dependent Int64 and a bool, so both the string flag and the
		/// Int64 branch must match the reader for the same package type.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteString(this.content, pkgType == PackageType.WebSocket);
			// On WebSocket the sender id is split with 100000000, and the same values appear in
			// the ReadTwoPartsInt64 call in Unpack.
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.senderId, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.senderId, false);
			}
			// The nickname comes after the id, so if the id's encoding changed, the nickname would
			// be read from the wrong place.
			ins.WriteString(this.senderNick, pkgType == PackageType.WebSocket);
			ins.WriteBool(this.isCustom);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads content, then senderId by transport, then senderNick and isCustom. Each step
		/// depends on the bytes that came before it.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.content = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}
			// The id block is skipped when the body ends after content, leaving senderId at zero.
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.senderId = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.senderId = outs.ReadInt64(false);
			}
			}
			// Read only when bytes remain after the id.
			if (!outs.EOB)
			{
				this.senderNick = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.isCustom = outs.ReadBool();
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_GameChatMsg
	#region MSG_ReceivePhrase
	///<summary>
	///ReceivePhrase4
	///</summary>
	public class MSG_ReceivePhrase : IMessage
	{
		/// <summary>
		/// Carries two Int32 values with no nested structures.
		/// </summary>
		public const uint MID = 3270539584;

		/// <summary>
		/// Here the sender is an Int32. ReceivedVoiceMessage carries its sender as an Int64, so the
		/// two must not share a decoding path.
		/// </summary>
		public System.Int32 sender = 0; 
		public System.Int32 phrase = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_ReceivePhrase"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_ReceivePhrase msg = new MSG_ReceivePhrase();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_ReceivePhrase msg = new MSG_ReceivePhrase();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Two integers in a row, both written with the WebSocket flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteInt32(this.sender, pkgType == PackageType.WebSocket);
			ins.WriteInt32(this.phrase, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Each integer is read behind its own check, so a body with only the first value leaves
		/// phrase at zero.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.sender = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.phrase = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_ReceivePhrase
	#region MSG_MiniItemUsed
	///<summary>
	///MiniItemUsed4
	///</summary>
	public class MSG_MiniItemUsed : IMessage
	{
		/// <summary>
		/// Carries an item enum and two Int32 values.
		/// </summary>
		public const uint MID = 267450275;

		/// <summary>
		/// Defaults to Undefined. It is read through the enum packer without a prefix.
		/// </summary>
		public SpaceProtocol.Client.MiniItem item = SpaceProtocol.Client.MiniItem.Undefined; 
		public System.Int32 user = 0; 
		public System.Int32 target = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_MiniItemUsed"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_MiniItemUsed msg = new MSG_MiniItemUsed();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_MiniItemUsed msg = new MSG_MiniItemUsed();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The enum is written first with no prefix, and then the two integers with the transport
		/// flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// Since there is no prefix, the two integers start right after the bytes the enum
			// packer writes.
			ins.WriteStream(MINIITEM_PACKER.Pack(pkgType, this.item), false, false);
			ins.WriteInt32(this.user, pkgType == PackageType.WebSocket);
			ins.WriteInt32(this.target, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads item, user and target in write order. Any missing trailing value stays zero.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.item = MINIITEM_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				this.user = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.target = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_MiniItemUsed
	#region MSG_UserLocking
	///<summary>
	///UserLocking4
	///</summary>
	public class MSG_UserLocking : IMessage
	{
		/// <summary>
		/// Carries a single string and nothing else.
		/// </summary>
		public const uint MID = 4165659086;

		/// <summary>
		/// Stays empty when the body has no bytes.
		/// </summary>
		public System.String spaceDesc = string.Empty; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UserLocking"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UserLocking msg = new MSG_UserLocking();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UserLocking msg = new MSG_UserLocking();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The string is written with the transport flag for the given package type.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteString(this.spaceDesc, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns true for this ID with or without the string present.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.spaceDesc = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UserLocking
	#region MSG_UserReleased
	///<summary>
	///UserReleased4
	///</summary>
	public class MSG_UserReleased : IMessage
	{
		/// <summary>
		/// Has the same single-string layout as UserLocking. Only the ID tells the two apart.
		/// </summary>
		public const uint MID = 2225268031;

		public System.String spaceDesc = string.Empty; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UserReleased"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UserReleased msg = new MSG_UserReleased();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UserReleased msg = new MSG_UserReleased();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Writes the same field the same way as UserLocking.Pack.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteString(this.spaceDesc, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Mirrors UserLocking.Unpack for its own ID.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.spaceDesc = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UserReleased
	#region MSG_PlayerDisconnect
	///<summary>
	///PlayerDisconnect4
	///</summary>
	public class MSG_PlayerDisconnect : IMessage
	{
		/// <summary>
		/// Carries a 64-bit uid followed by an Int32 seat.
		/// </summary>
		public const uint MID = 2816681624;

		/// <summary>
		/// Encoded by transport: two parts on WebSocket, a plain Int64 otherwise.
		/// </summary>
		public System.Int64 uid = 0; 
		/// <summary>
		/// Defaults to zero when the body ends after uid.
		/// </summary>
		public System.Int32 seat = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_PlayerDisconnect"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_PlayerDisconnect msg = new MSG_PlayerDisconnect();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_PlayerDisconnect msg = new MSG_PlayerDisconnect();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The uid branch must come first because Unpack reads the seat only after the uid is
		/// decoded.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.uid, false);
			}
			// The seat follows the uid whatever the transport. Its own encoding still depends on
			// the WebSocket flag.
			ins.WriteInt32(this.seat, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads the uid by transport, then the seat. Returns true for this ID even when both are
		/// missing.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.uid = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.seat = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_PlayerDisconnect
	#region MSG_PlayerResume
	///<summary>
	///PlayerResume4
	///</summary>
	public class MSG_PlayerResume : IMessage
	{
		/// <summary>
		/// Has the same uid and seat layout as PlayerDisconnect, with a different ID.
		/// </summary>
		public const uint MID = 4176698180;

		public System.Int64 uid = 0; 
		public System.Int32 seat = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_PlayerResume"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_PlayerResume msg = new MSG_PlayerResume();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_PlayerResume msg = new MSG_PlayerResume();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Written the same way as PlayerDisconnect.Pack, so the two messages can only be
		/// distinguished by MID.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.uid, false);
			}
			ins.WriteInt32(this.seat, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Decodes like PlayerDisconnect.Unpack.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.uid = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.seat = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_PlayerResume
	#region MSG_JoinGame
	///<summary>
	///JoinGame5
	///</summary>
	public class MSG_JoinGame : IMessage
	{
		/// <summary>
		/// Carries a uid, a seat and a nested game structure, with the structure last.
		/// </summary>
		public const uint MID = 4013571965;

		public System.Int64 uid = 0; 
		public System.Int32 seat = 0; 
		/// <summary>
		/// Starts as a new instance. It is left as is when the body ends before the game data.
		/// </summary>
		public GameTypes.Common.GameData game = new GameTypes.Common.GameData(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_JoinGame"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_JoinGame msg = new MSG_JoinGame();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_JoinGame msg = new MSG_JoinGame();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Writes three parts whose encodings depend on the transport in different ways: the uid
		/// through the two-part branch, the seat through the flag, and the game through the prefix.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.uid, false);
			}
			ins.WriteInt32(this.seat, pkgType == PackageType.WebSocket);
			// uid and seat come first, then game with a length prefix, except under Default.
			ins.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, this.game), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads uid, seat and game in that order. The game block is skipped when no bytes remain
		/// after the seat.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.uid = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.seat = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
			// Under non-Default types the game structure gets a bounded sub-stream. Under Default
			// it reads the shared stream, which is safe here only because nothing follows it.
			if (pkg.Type != PackageType.Default)
			{
				// The length prefix is read with the same WebSocket flag as the other integers.
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_JoinGame
	#region MSG_CanResume
	///<summary>
	///CanResume0
	///</summary>
	public class MSG_CanResume : IMessage
	{
		/// <summary>
		/// No fields. The ID alone is the message.
		/// </summary>
		public const uint MID = 1430948709;


		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_CanResume"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_CanResume msg = new MSG_CanResume();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_CanResume msg = new MSG_CanResume();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Nothing to encode, so the payload is always zero bytes.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}
		/// <summary>
		/// Ignores the body and reports only whether the ID matches.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			return pkg.MessageID == this.ID;
		}

		#endregion // IMessage
	}

	#endregion // MSG_CanResume
	#region MSG_LeaveGame
	///<summary>
	///LeaveGame5
	///</summary>
	public class MSG_LeaveGame : IMessage
	{
		/// <summary>
		/// Has the same uid, seat and game layout as JoinGame, with a different ID.
		/// </summary>
		public const uint MID = 11147741;

		public System.Int64 uid = 0; 
		public System.Int32 seat = 0; 
		public GameTypes.Common.GameData game = new GameTypes.Common.GameData(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_LeaveGame"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_LeaveGame msg = new MSG_LeaveGame();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_LeaveGame msg = new MSG_LeaveGame();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Written exactly like JoinGame.Pack, so any format change must be made in both messages.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.uid, false);
			}
			ins.WriteInt32(this.seat, pkgType == PackageType.WebSocket);
			ins.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, this.game), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Decodes like JoinGame.Unpack.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.uid = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.seat = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
			// The game data is framed by type, just as in JoinGame.
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				this.game = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_LeaveGame
	#region MSG_GameStarted
	///<summary>
	///GameStarted4
	///</summary>
	public class MSG_GameStarted : IMessage
	{
		/// <summary>
		/// Carries only the game structure, framed by package type.
		/// </summary>
		public const uint MID = 561558115;

		/// <summary>
		/// The field is named data here, but it has the same type as the game field in JoinGame.
		/// </summary>
		public GameTypes.Common.GameData data = new GameTypes.Common.GameData(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_GameStarted"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_GameStarted msg = new MSG_GameStarted();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_GameStarted msg = new MSG_GameStarted();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Adds a length prefix except under Default, matching the branch in Unpack.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, this.data), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns true for this ID. Without body bytes the handler sees the default game data.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				this.data = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				this.data = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_GameStarted
	#region MSG_GameFinished
	///<summary>
	///GameFinished5
	///</summary>
	public class MSG_GameFinished : IMessage
	{
		/// <summary>
		/// Carries the game structure followed by a record ID string.
		/// </summary>
		public const uint MID = 342314544;

		public GameTypes.Common.GameData data = new GameTypes.Common.GameData(); 
		/// <summary>
		/// Read after the nested structure. It stays empty if no bytes remain.
		/// </summary>
		public System.String recordID = string.Empty; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_GameFinished"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_GameFinished msg = new MSG_GameFinished();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_GameFinished msg = new MSG_GameFinished();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The string is written after the framed structure, so under non-Default types it always
		/// starts right after the prefixed slice.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(GameTypes.Common.GAMEDATA_PACKER.Pack(pkgType, this.data), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			// Under Default there is no prefix, so this string starts wherever the game data
			// packer stopped writing.
			ins.WriteString(this.recordID, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Decodes the framed or shared game data, then the string.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				// Because the slice is bounded, the string read below always starts at the right
				// offset under non-Default types.
				this.data = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				this.data = GameTypes.Common.GAMEDATA_PACKER.Unpack(pkg.Type, outs);
			}
			}
			// Under Default this read depends on the game data packer having consumed exactly its
			// own bytes.
			if (!outs.EOB)
			{
				this.recordID = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_GameFinished
	#region MSG_GameDismissed
	///<summary>
	///GameDismissed1
	///</summary>
	public class MSG_GameDismissed : IMessage
	{
		/// <summary>
		/// Carries one enum, written without a length prefix.
		/// </summary>
		public const uint MID = 2709928846;

		/// <summary>
		/// Defaults to Undefined. It is replaced only if the body has bytes.
		/// </summary>
		public GameTypes.Common.DismissReason reason = GameTypes.Common.DismissReason.Undefined; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_GameDismissed"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_GameDismissed msg = new MSG_GameDismissed();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_GameDismissed msg = new MSG_GameDismissed();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The enum packer is called with both flags false, as for the other enums here.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(GameTypes.Common.DISMISSREASON_PACKER.Pack(pkgType, this.reason), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns true whenever the ID matches. The handler then gets the decoded or default
		/// reason.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.reason = GameTypes.Common.DISMISSREASON_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_GameDismissed
	#region MSG_UserLottery
	///<summary>
	///UserLottery5
	///</summary>
	public class MSG_UserLottery : IMessage
	{
		/// <summary>
		/// Carries a 64-bit uid, a string and an Int32 reward, in that order.
		/// </summary>
		public const uint MID = 932347087;

		public System.Int64 uid = 0; 
		public System.String expenseType = string.Empty; 
		public System.Int32 reward = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UserLottery"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UserLottery msg = new MSG_UserLottery();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UserLottery msg = new MSG_UserLottery();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The uid uses the transport branch, and then the string and integer use the WebSocket
		/// flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.uid, false);
			}
			ins.WriteString(this.expenseType, pkgType == PackageType.WebSocket);
			ins.WriteInt32(this.reward, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Each field is read behind its own end-of-buffer check. A body holding just the uid
		/// leaves expenseType empty and reward zero.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			// Branches on the package's type so it reads the same uid encoding that Pack wrote.
			if (pkg.Type == PackageType.WebSocket)
			{
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.uid = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.expenseType = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.reward = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UserLottery
	#region MSG_UpdateGameQuestChains
	///<summary>
	///UpdateGameQuestChains2
	///</summary>
	public class MSG_UpdateGameQuestChains : IMessage
	{
		/// <summary>
		/// Carries two list structures of different types, back to back, with no prefix around
		/// either.
		/// </summary>
		public const uint MID = 552385895;

		/// <summary>
		/// Decoded first. Its packer's consumption decides where infoChains begins.
		/// </summary>
		public CommonTypes.Common.QuestEntryChainList entryChains = new CommonTypes.Common.QuestEntryChainList(); 
		/// <summary>
		/// Decoded second from the same stream.
		/// </summary>
		public CommonTypes.Common.QuestInfoChainList infoChains = new CommonTypes.Common.QuestInfoChainList(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UpdateGameQuestChains"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UpdateGameQuestChains msg = new MSG_UpdateGameQuestChains();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UpdateGameQuestChains msg = new MSG_UpdateGameQuestChains();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Both lists go through their packers with both flags false, so the wire holds the two
		/// encodings directly next to each other.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(CommonTypes.Common.QUESTENTRYCHAINLIST_PACKER.Pack(pkgType, this.entryChains), false, false);
			ins.WriteStream(CommonTypes.Common.QUESTINFOCHAINLIST_PACKER.Pack(pkgType, this.infoChains), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads entryChains and then infoChains. If the body ends after the first, infoChains
		/// keeps its initial empty value.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.entryChains = CommonTypes.Common.QUESTENTRYCHAINLIST_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				this.infoChains = CommonTypes.Common.QUESTINFOCHAINLIST_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UpdateGameQuestChains
	#region MSG_UpdateGameQuestInfo
	///<summary>
	///UpdateGameQuestInfo1
	///</summary>
	public class MSG_UpdateGameQuestInfo : IMessage
	{
		/// <summary>
		/// Carries a single quest structure that is framed by package type.
		/// </summary>
		public const uint MID = 1134562354;

		public CommonTypes.Common.QuestInfo info = new CommonTypes.Common.QuestInfo(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_UpdateGameQuestInfo"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_UpdateGameQuestInfo msg = new MSG_UpdateGameQuestInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_UpdateGameQuestInfo msg = new MSG_UpdateGameQuestInfo();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The prefix flag and the WebSocket flag follow the same rule as every other framed
		/// structure here.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(CommonTypes.Common.QUESTINFO_PACKER.Pack(pkgType, this.info), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Chooses the bounded read for non-Default types and the shared stream for Default.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				this.info = CommonTypes.Common.QUESTINFO_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				this.info = CommonTypes.Common.QUESTINFO_PACKER.Unpack(pkg.Type, outs);
			}
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_UpdateGameQuestInfo
	#region MSG_GameQuestComplete
	///<summary>
	///GameQuestComplete1
	///</summary>
	public class MSG_GameQuestComplete : IMessage
	{
		/// <summary>
		/// Carries one Int32.
		/// </summary>
		public const uint MID = 1602382122;

		public System.Int32 quest = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_GameQuestComplete"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_GameQuestComplete msg = new MSG_GameQuestComplete();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_GameQuestComplete msg = new MSG_GameQuestComplete();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// A single integer written with the transport flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteInt32(this.quest, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Leaves quest at zero when the body is empty, and still returns true.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.quest = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_GameQuestComplete
	#region MSG_GameQuestReward
	///<summary>
	///GameQuestReward2
	///</summary>
	public class MSG_GameQuestReward : IMessage
	{
		/// <summary>
		/// Carries an Int32 quest followed by an unprefixed reward list.
		/// </summary>
		public const uint MID = 2405324000;

		public System.Int32 quest = 0; 
		public CommonTypes.Common.RewardList rewards = new CommonTypes.Common.RewardList(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_GameQuestReward"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_GameQuestReward msg = new MSG_GameQuestReward();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_GameQuestReward msg = new MSG_GameQuestReward();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The integer comes first with the transport flag, and then the list with both flags
		/// false.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteInt32(this.quest, pkgType == PackageType.WebSocket);
			ins.WriteStream(CommonTypes.Common.REWARDLIST_PACKER.Pack(pkgType, this.rewards), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads the integer and then the list from the shared stream. The list stays empty when
		/// the body ends after the integer.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.quest = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.rewards = CommonTypes.Common.REWARDLIST_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_GameQuestReward
	#region MSG_VoiceChatMemberIDChanged
	///<summary>
	///VoiceChatMemberIDChanged3
	///</summary>
	public class MSG_VoiceChatMemberIDChanged : IMessage
	{
		/// <summary>
		/// Carries a 64-bit uid followed by an Int32 member ID.
		/// </summary>
		public const uint MID = 1952132853;

		public System.Int64 uid = 0; 
		/// <summary>
		/// Read after the uid. It stays zero when the body has only the uid.
		/// </summary>
		public System.Int32 memberID = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_VoiceChatMemberIDChanged"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_VoiceChatMemberIDChanged msg = new MSG_VoiceChatMemberIDChanged();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_VoiceChatMemberIDChanged msg = new MSG_VoiceChatMemberIDChanged();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Same uid-then-int layout as PlayerDisconnect, with a different ID and field name.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.uid, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.uid, false);
			}
			ins.WriteInt32(this.memberID, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads the uid by transport, then the member ID with the WebSocket flag.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.uid = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.uid = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.memberID = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_VoiceChatMemberIDChanged
	#region MSG_ReceivedVoiceMessage
	///<summary>
	///ReceivedVoiceMessage3
	///</summary>
	public class MSG_ReceivedVoiceMessage : IMessage
	{
		/// <summary>
		/// Carries a 64-bit sender followed by a string.
		/// </summary>
		public const uint MID = 1710997417;

		/// <summary>
		/// Int64 encoded by transport, like uid in the other messages.
		/// </summary>
		public System.Int64 sender = 0; 
		public System.String voiceID = string.Empty; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_ReceivedVoiceMessage"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_ReceivedVoiceMessage msg = new MSG_ReceivedVoiceMessage();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_ReceivedVoiceMessage msg = new MSG_ReceivedVoiceMessage();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The sender is written first by transport, and then the voice ID string.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			if (pkgType == PackageType.WebSocket)
			{
				ins.WriteTwoPartsInt64(this.sender, true, 100000000);
			}
			else
			{
				ins.WriteInt64(this.sender, false);
			}
			ins.WriteString(this.voiceID, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// The string is read only after the sender, so it depends on the sender having been
		/// decoded with the right encoding.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
			if (pkg.Type == PackageType.WebSocket)
			{
				this.sender = outs.ReadTwoPartsInt64(true, 100000000);
			}
			else
			{
				this.sender = outs.ReadInt64(false);
			}
			}
			if (!outs.EOB)
			{
				this.voiceID = outs.ReadString(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_ReceivedVoiceMessage
	#region MSG_SeasonScoreChange
	///<summary>
	///SeasonScoreChange6
	///</summary>
	public class MSG_SeasonScoreChange : IMessage
	{
		/// <summary>
		/// Carries five fields. The nested rank structure sits in the middle, so its framing
		/// affects the field that follows it.
		/// </summary>
		public const uint MID = 1602322423;

		public System.Int32 score = 0; 
		public System.Boolean upgrade = false; 
		public System.Boolean downgrade = false; 
		/// <summary>
		/// Starts as a new instance. It is read only when bytes remain after the two bools.
		/// </summary>
		public CommonTypes.Common.RankMatchRank newRank = new CommonTypes.Common.RankMatchRank(); 
		/// <summary>
		/// The last field. Under non-Default types it starts right after the rank's prefixed slice.
		/// </summary>
		public System.Boolean protect = false; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_SeasonScoreChange"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_SeasonScoreChange msg = new MSG_SeasonScoreChange();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_SeasonScoreChange msg = new MSG_SeasonScoreChange();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Writes score, upgrade, downgrade, newRank and protect in declaration order, and Unpack
		/// follows the same order.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			// The score is the only integer here, and it uses the WebSocket flag.
			ins.WriteInt32(this.score, pkgType == PackageType.WebSocket);
			// The bools are written without any flag, so they take the same form on every
			// transport.
			ins.WriteBool(this.upgrade);
			ins.WriteBool(this.downgrade);
			// newRank sits between two bools. Under Default its packer reads from the shared
			// stream, so protect is read from wherever that packer stops.
			ins.WriteStream(CommonTypes.Common.RANKMATCHRANK_PACKER.Pack(pkgType, this.newRank), (uint)pkgType != 0, pkgType == PackageType.WebSocket);
			ins.WriteBool(this.protect);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Each of the five fields is guarded separately. A body holding only score and the two
		/// bools leaves newRank at its default and protect false.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.score = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}
			if (!outs.EOB)
			{
				this.upgrade = outs.ReadBool();
			}
			if (!outs.EOB)
			{
				this.downgrade = outs.ReadBool();
			}
			if (!outs.EOB)
			{
			// For non-Default types, the rank packer reads a bounded slice, so the protect flag is
			// always read right after that slice.
			if (pkg.Type != PackageType.Default)
			{
				int len = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
				this.newRank = CommonTypes.Common.RANKMATCHRANK_PACKER.Unpack(pkg.Type, outs.ReadStream(len));
			}
			else
			{
				this.newRank = CommonTypes.Common.RANKMATCHRANK_PACKER.Unpack(pkg.Type, outs);
			}
			}
			if (!outs.EOB)
			{
				// Read only when bytes remain after the rank.
				this.protect = outs.ReadBool();
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_SeasonScoreChange
	#region MSG_SeasonLevelReward
	///<summary>
	///SeasonLevelReward1
	///</summary>
	public class MSG_SeasonLevelReward : IMessage
	{
		/// <summary>
		/// Carries one reward list and nothing else.
		/// </summary>
		public const uint MID = 2190621189;

		public CommonTypes.Common.RewardList rewards = new CommonTypes.Common.RewardList(); 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_SeasonLevelReward"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_SeasonLevelReward msg = new MSG_SeasonLevelReward();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_SeasonLevelReward msg = new MSG_SeasonLevelReward();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The list gets no length prefix under any package type.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(CommonTypes.Common.REWARDLIST_PACKER.Pack(pkgType, this.rewards), false, false);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Returns true for this ID. An empty body gives an empty default list.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.rewards = CommonTypes.Common.REWARDLIST_PACKER.Unpack(pkg.Type, outs);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_SeasonLevelReward
	#region MSG_PropertyEarned
	///<summary>
	///PropertyEarned4
	///</summary>
	public class MSG_PropertyEarned : IMessage
	{
		/// <summary>
		/// Carries a PropType enum and an Int32 count.
		/// </summary>
		public const uint MID = 2075555218;

		/// <summary>
		/// Defaults to Undefined and is read through its packer with no prefix.
		/// </summary>
		public CommonTypes.Common.PropType prop = CommonTypes.Common.PropType.Undefined; 
		public System.Int32 count = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_PropertyEarned"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_PropertyEarned msg = new MSG_PropertyEarned();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_PropertyEarned msg = new MSG_PropertyEarned();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The enum comes first with no prefix, and then the count with the transport flag.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteStream(CommonTypes.Common.PROPTYPE_PACKER.Pack(pkgType, this.prop), false, false);
			ins.WriteInt32(this.count, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Reads prop and then count. If count is missing it stays zero.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.prop = CommonTypes.Common.PROPTYPE_PACKER.Unpack(pkg.Type, outs);
			}
			if (!outs.EOB)
			{
				this.count = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_PropertyEarned
	#region MSG_HeartBeatOK
	///<summary>
	///HeartBeatOK0
	///</summary>
	public class MSG_HeartBeatOK : IMessage
	{
		/// <summary>
		/// No fields. It is answered or noted only by its ID.
		/// </summary>
		public const uint MID = 2156814747;


		#region IMessage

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

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_HeartBeatOK msg = new MSG_HeartBeatOK();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_HeartBeatOK msg = new MSG_HeartBeatOK();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// Always returns an empty array.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			return new byte[0];
		}
		/// <summary>
		/// Only the ID is checked. Any body bytes are ignored.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			return pkg.MessageID == this.ID;
		}

		#endregion // IMessage
	}

	#endregion // MSG_HeartBeatOK
	#region MSG_Ping
	///<summary>
	///Ping4
	///</summary>
	public class MSG_Ping : IMessage
	{
		/// <summary>
		/// Carries a single Int32 tick.
		/// </summary>
		public const uint MID = 3809925975;

		public System.Int32 tick = 0; 

		#region IMessage

		public uint ID
		{
			get { return MID; }
		}

		public static string MsgName
		{
			get { return string.Intern("MSG_Ping"); }
		}

		public string Name
		{
			get { return MsgName; }
		}

		public static void Call(IConnection conn, IPackage pkg, IHandler handler)
		{
			MSG_Ping msg = new MSG_Ping();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg);
			}
		}

		public static void Call<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
		{
			MSG_Ping msg = new MSG_Ping();
			if (msg.Unpack(pkg))
			{
				handler.Invoke(conn, msg, state);
			}
		}

		/// <summary>
		/// The tick is written with the WebSocket flag for the given package type.
		/// </summary>
		public byte[] Pack(PackageType pkgType)
		{
			InputStream ins = new InputStream();
			ins.WriteInt32(this.tick, pkgType == PackageType.WebSocket);
			return ins.CloneBuffer();
		}
		/// <summary>
		/// Leaves tick at zero if the body is empty, and returns true for this ID.
		/// </summary>
		public bool Unpack(IPackage pkg)
		{
			if (pkg.MessageID != this.ID)
			{
				return false;
			}
			OutputStream outs = new OutputStream(pkg.Body);
			if (!outs.EOB)
			{
				this.tick = outs.ReadInt32(pkg.Type == PackageType.WebSocket);
			}

			return true;
		}

		#endregion // IMessage
	}

	#endregion // MSG_Ping
/// <summary>
/// Has one Invoke overload per message class, 39 in all, and an implementer must provide every one,
/// obsolete ones included. Each Call method picks its overload at compile time from the message
/// type, so adding a message class also needs a new overload here.
/// </summary>
public interface IHandler
	{
		/// <summary>
		/// Receives the connection the package arrived on, together with the decoded message.
		/// </summary>
		void Invoke(IConnection conn, MSG_ServeDone msg);
		void Invoke(IConnection conn, MSG_RequestError msg);
		void Invoke(IConnection conn, MSG_Greeting msg);
		void Invoke(IConnection conn, MSG_PermitEnter msg);
		void Invoke(IConnection conn, MSG_Entered msg);
		void Invoke(IConnection conn, MSG_StartAFK msg);
		void Invoke(IConnection conn, MSG_RefreshUserInfoList msg);
		void Invoke(IConnection conn, MSG_RefreshUserInfo msg);
		void Invoke(IConnection conn, MSG_RemoveUserInfo msg);
		void Invoke(IConnection conn, MSG_MiniItemPrice msg);
		/// <summary>
		/// The attribute is on the interface member. Packages with this ID are still decoded and
		/// delivered here by DispatchPackage.
		/// </summary>
		[Obsolete("弃用，保持兼容性保留，使用RefreshUserInfoList")]
		void Invoke(IConnection conn, MSG_RefreshUsers msg);
		/// <summary>
		/// Kept beside the RefreshUserInfo overload. Both can be called, each for its own ID.
		/// </summary>
		[Obsolete("弃用，使用RefreshUserInfo, 之后同时弃用AccountBrief")]
		void Invoke(IConnection conn, MSG_UpdateUserInfo msg);
		void Invoke(IConnection conn, MSG_UpdateLotteryConfig msg);
		void Invoke(IConnection conn, MSG_Bulletin msg);
		void Invoke(IConnection conn, MSG_GameChatMsg msg);
		void Invoke(IConnection conn, MSG_ReceivePhrase msg);
		void Invoke(IConnection conn, MSG_MiniItemUsed msg);
		void Invoke(IConnection conn, MSG_UserLocking msg);
		void Invoke(IConnection conn, MSG_UserReleased msg);
		void Invoke(IConnection conn, MSG_PlayerDisconnect msg);
		void Invoke(IConnection conn, MSG_PlayerResume msg);
		void Invoke(IConnection conn, MSG_JoinGame msg);
		void Invoke(IConnection conn, MSG_CanResume msg);
		void Invoke(IConnection conn, MSG_LeaveGame msg);
		void Invoke(IConnection conn, MSG_GameStarted msg);
		void Invoke(IConnection conn, MSG_GameFinished msg);
		void Invoke(IConnection conn, MSG_GameDismissed msg);
		void Invoke(IConnection conn, MSG_UserLottery msg);
		void Invoke(IConnection conn, MSG_UpdateGameQuestChains msg);
		void Invoke(IConnection conn, MSG_UpdateGameQuestInfo msg);
		void Invoke(IConnection conn, MSG_GameQuestComplete msg);
		void Invoke(IConnection conn, MSG_GameQuestReward msg);
		void Invoke(IConnection conn, MSG_VoiceChatMemberIDChanged msg);
		void Invoke(IConnection conn, MSG_ReceivedVoiceMessage msg);
		void Invoke(IConnection conn, MSG_SeasonScoreChange msg);
		void Invoke(IConnection conn, MSG_SeasonLevelReward msg);
		void Invoke(IConnection conn, MSG_PropertyEarned msg);
		void Invoke(IConnection conn, MSG_HeartBeatOK msg);
		void Invoke(IConnection conn, MSG_Ping msg);
}

/// <summary>
/// Mirrors IHandler with an extra state argument. The state given to DispatchPackage reaches these
/// methods unchanged.
/// </summary>
public interface IHandler<TState>
	{
		/// <summary>
		/// The state argument is the same value the caller passed into the generic DispatchPackage.
		/// </summary>
		void Invoke(IConnection conn, MSG_ServeDone msg, TState state);
		void Invoke(IConnection conn, MSG_RequestError msg, TState state);
		void Invoke(IConnection conn, MSG_Greeting msg, TState state);
		void Invoke(IConnection conn, MSG_PermitEnter msg, TState state);
		void Invoke(IConnection conn, MSG_Entered msg, TState state);
		void Invoke(IConnection conn, MSG_StartAFK msg, TState state);
		void Invoke(IConnection conn, MSG_RefreshUserInfoList msg, TState state);
		void Invoke(IConnection conn, MSG_RefreshUserInfo msg, TState state);
		void Invoke(IConnection conn, MSG_RemoveUserInfo msg, TState state);
		void Invoke(IConnection conn, MSG_MiniItemPrice msg, TState state);
		[Obsolete("弃用，保持兼容性保留，使用RefreshUserInfoList")]
		void Invoke(IConnection conn, MSG_RefreshUsers msg, TState state);
		[Obsolete("弃用，使用RefreshUserInfo, 之后同时弃用AccountBrief")]
		void Invoke(IConnection conn, MSG_UpdateUserInfo msg, TState state);
		void Invoke(IConnection conn, MSG_UpdateLotteryConfig msg, TState state);
		void Invoke(IConnection conn, MSG_Bulletin msg, TState state);
		void Invoke(IConnection conn, MSG_GameChatMsg msg, TState state);
		void Invoke(IConnection conn, MSG_ReceivePhrase msg, TState state);
		void Invoke(IConnection conn, MSG_MiniItemUsed msg, TState state);
		void Invoke(IConnection conn, MSG_UserLocking msg, TState state);
		void Invoke(IConnection conn, MSG_UserReleased msg, TState state);
		void Invoke(IConnection conn, MSG_PlayerDisconnect msg, TState state);
		void Invoke(IConnection conn, MSG_PlayerResume msg, TState state);
		void Invoke(IConnection conn, MSG_JoinGame msg, TState state);
		void Invoke(IConnection conn, MSG_CanResume msg, TState state);
		void Invoke(IConnection conn, MSG_LeaveGame msg, TState state);
		void Invoke(IConnection conn, MSG_GameStarted msg, TState state);
		void Invoke(IConnection conn, MSG_GameFinished msg, TState state);
		void Invoke(IConnection conn, MSG_GameDismissed msg, TState state);
		void Invoke(IConnection conn, MSG_UserLottery msg, TState state);
		void Invoke(IConnection conn, MSG_UpdateGameQuestChains msg, TState state);
		void Invoke(IConnection conn, MSG_UpdateGameQuestInfo msg, TState state);
		void Invoke(IConnection conn, MSG_GameQuestComplete msg, TState state);
		void Invoke(IConnection conn, MSG_GameQuestReward msg, TState state);
		void Invoke(IConnection conn, MSG_VoiceChatMemberIDChanged msg, TState state);
		void Invoke(IConnection conn, MSG_ReceivedVoiceMessage msg, TState state);
		void Invoke(IConnection conn, MSG_SeasonScoreChange msg, TState state);
		void Invoke(IConnection conn, MSG_SeasonLevelReward msg, TState state);
		void Invoke(IConnection conn, MSG_PropertyEarned msg, TState state);
		void Invoke(IConnection conn, MSG_HeartBeatOK msg, TState state);
		void Invoke(IConnection conn, MSG_Ping msg, TState state);
}

	/// <summary>
	/// Dispatch package by routing to different function according to the package's id.
	/// </summary>
	/// <param name="pkg">package to dispatch</param>
	/// <returns>if the package's type is defined, true will be return, false otherwise</returns>
	public static bool DispatchPackage(IConnection conn, IPackage pkg, IHandler handler)
	{
		// Selects the message class by ID. Because the case already matches the class's MID, that
		// class's Unpack passes its ID check, so the handler is always invoked for a known ID.
		// Exceptions thrown by a packer or a handler are not caught here and reach the caller.
		switch(pkg.MessageID)
			{
				// Example: a package whose MessageID equals MSG_ServeDone.MID goes to
				// MSG_ServeDone.Call, which decodes it and calls Invoke(conn, MSG_ServeDone).
				case MSG_ServeDone.MID: //384025353
				{
					MSG_ServeDone.Call(conn, pkg, handler);
					// Returns true once the handler has run. The result does not say whether the
					// body held every field.
					return true;
				}
				case MSG_RequestError.MID: //340450716
				{
					MSG_RequestError.Call(conn, pkg, handler);
					return true;
				}
				case MSG_Greeting.MID: //1535775440
				{
					MSG_Greeting.Call(conn, pkg, handler);
					return true;
				}
				case MSG_PermitEnter.MID: //3649797098
				{
					MSG_PermitEnter.Call(conn, pkg, handler);
					return true;
				}
				case MSG_Entered.MID: //1733610793
				{
					MSG_Entered.Call(conn, pkg, handler);
					return true;
				}
				case MSG_StartAFK.MID: //3491873966
				{
					MSG_StartAFK.Call(conn, pkg, handler);
					return true;
				}
				case MSG_RefreshUserInfoList.MID: //1680850812
				{
					MSG_RefreshUserInfoList.Call(conn, pkg, handler);
					return true;
				}
				case MSG_RefreshUserInfo.MID: //2305360331
				{
					MSG_RefreshUserInfo.Call(conn, pkg, handler);
					return true;
				}
				case MSG_RemoveUserInfo.MID: //2889124469
				{
					MSG_RemoveUserInfo.Call(conn, pkg, handler);
					return true;
				}
				case MSG_MiniItemPrice.MID: //680905636
				{
					MSG_MiniItemPrice.Call(conn, pkg, handler);
					return true;
				}
				// The obsolete message still has a case, so its packages are routed instead of
				// being reported as unknown.
				case MSG_RefreshUsers.MID: //2283008444
				{
					MSG_RefreshUsers.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UpdateUserInfo.MID: //2885416150
				{
					MSG_UpdateUserInfo.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UpdateLotteryConfig.MID: //538373526
				{
					MSG_UpdateLotteryConfig.Call(conn, pkg, handler);
					return true;
				}
				case MSG_Bulletin.MID: //907296569
				{
					MSG_Bulletin.Call(conn, pkg, handler);
					return true;
				}
				case MSG_GameChatMsg.MID: //3119679971
				{
					MSG_GameChatMsg.Call(conn, pkg, handler);
					return true;
				}
				case MSG_ReceivePhrase.MID: //3270539584
				{
					MSG_ReceivePhrase.Call(conn, pkg, handler);
					return true;
				}
				case MSG_MiniItemUsed.MID: //267450275
				{
					MSG_MiniItemUsed.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UserLocking.MID: //4165659086
				{
					MSG_UserLocking.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UserReleased.MID: //2225268031
				{
					MSG_UserReleased.Call(conn, pkg, handler);
					return true;
				}
				case MSG_PlayerDisconnect.MID: //2816681624
				{
					MSG_PlayerDisconnect.Call(conn, pkg, handler);
					return true;
				}
				case MSG_PlayerResume.MID: //4176698180
				{
					MSG_PlayerResume.Call(conn, pkg, handler);
					return true;
				}
				case MSG_JoinGame.MID: //4013571965
				{
					MSG_JoinGame.Call(conn, pkg, handler);
					return true;
				}
				case MSG_CanResume.MID: //1430948709
				{
					MSG_CanResume.Call(conn, pkg, handler);
					return true;
				}
				case MSG_LeaveGame.MID: //11147741
				{
					MSG_LeaveGame.Call(conn, pkg, handler);
					return true;
				}
				case MSG_GameStarted.MID: //561558115
				{
					MSG_GameStarted.Call(conn, pkg, handler);
					return true;
				}
				case MSG_GameFinished.MID: //342314544
				{
					MSG_GameFinished.Call(conn, pkg, handler);
					return true;
				}
				case MSG_GameDismissed.MID: //2709928846
				{
					MSG_GameDismissed.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UserLottery.MID: //932347087
				{
					MSG_UserLottery.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UpdateGameQuestChains.MID: //552385895
				{
					MSG_UpdateGameQuestChains.Call(conn, pkg, handler);
					return true;
				}
				case MSG_UpdateGameQuestInfo.MID: //1134562354
				{
					MSG_UpdateGameQuestInfo.Call(conn, pkg, handler);
					return true;
				}
				case MSG_GameQuestComplete.MID: //1602382122
				{
					MSG_GameQuestComplete.Call(conn, pkg, handler);
					return true;
				}
				case MSG_GameQuestReward.MID: //2405324000
				{
					MSG_GameQuestReward.Call(conn, pkg, handler);
					return true;
				}
				case MSG_VoiceChatMemberIDChanged.MID: //1952132853
				{
					MSG_VoiceChatMemberIDChanged.Call(conn, pkg, handler);
					return true;
				}
				case MSG_ReceivedVoiceMessage.MID: //1710997417
				{
					MSG_ReceivedVoiceMessage.Call(conn, pkg, handler);
					return true;
				}
				case MSG_SeasonScoreChange.MID: //1602322423
				{
					MSG_SeasonScoreChange.Call(conn, pkg, handler);
					return true;
				}
				case MSG_SeasonLevelReward.MID: //2190621189
				{
					MSG_SeasonLevelReward.Call(conn, pkg, handler);
					return true;
				}
				case MSG_PropertyEarned.MID: //2075555218
				{
					MSG_PropertyEarned.Call(conn, pkg, handler);
					return true;
				}
				case MSG_HeartBeatOK.MID: //2156814747
				{
					MSG_HeartBeatOK.Call(conn, pkg, handler);
					return true;
				}
				case MSG_Ping.MID: //3809925975
				{
					MSG_Ping.Call(conn, pkg, handler);
					return true;
				}
				// An ID with no matching class falls through to this case.
				default:
					// Nothing is decoded and no handler runs, so the caller decides what to do
					// with the unknown package.
					return false;
			}
	}
	/// <summary>
	/// Dispatch package by routing to different function according to the package's id.
	/// </summary>
	/// <param name="pkg">package to dispatch</param>
	/// <returns>if the package's type is defined, true will be return, false otherwise</returns>
	public static bool DispatchPackage<TState>(IConnection conn, IPackage pkg, IHandler<TState> handler, TState state)
	{
		// Has the same cases as the non-generic dispatcher, with state passed to each Call. A
		// message added to one switch but not the other would be routed by one form only.
		switch(pkg.MessageID)
			{
				case MSG_ServeDone.MID: //384025353
				{
					// The explicit type argument matches the method's own TState, so the state
					// keeps its static type through to the handler.
					MSG_ServeDone.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_RequestError.MID: //340450716
				{
					MSG_RequestError.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_Greeting.MID: //1535775440
				{
					MSG_Greeting.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_PermitEnter.MID: //3649797098
				{
					MSG_PermitEnter.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_Entered.MID: //1733610793
				{
					MSG_Entered.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_StartAFK.MID: //3491873966
				{
					MSG_StartAFK.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_RefreshUserInfoList.MID: //1680850812
				{
					MSG_RefreshUserInfoList.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_RefreshUserInfo.MID: //2305360331
				{
					MSG_RefreshUserInfo.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_RemoveUserInfo.MID: //2889124469
				{
					MSG_RemoveUserInfo.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_MiniItemPrice.MID: //680905636
				{
					MSG_MiniItemPrice.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_RefreshUsers.MID: //2283008444
				{
					MSG_RefreshUsers.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UpdateUserInfo.MID: //2885416150
				{
					MSG_UpdateUserInfo.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UpdateLotteryConfig.MID: //538373526
				{
					MSG_UpdateLotteryConfig.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_Bulletin.MID: //907296569
				{
					MSG_Bulletin.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_GameChatMsg.MID: //3119679971
				{
					MSG_GameChatMsg.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_ReceivePhrase.MID: //3270539584
				{
					MSG_ReceivePhrase.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_MiniItemUsed.MID: //267450275
				{
					MSG_MiniItemUsed.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UserLocking.MID: //4165659086
				{
					MSG_UserLocking.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UserReleased.MID: //2225268031
				{
					MSG_UserReleased.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_PlayerDisconnect.MID: //2816681624
				{
					MSG_PlayerDisconnect.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_PlayerResume.MID: //4176698180
				{
					MSG_PlayerResume.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_JoinGame.MID: //4013571965
				{
					MSG_JoinGame.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_CanResume.MID: //1430948709
				{
					MSG_CanResume.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_LeaveGame.MID: //11147741
				{
					MSG_LeaveGame.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_GameStarted.MID: //561558115
				{
					MSG_GameStarted.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_GameFinished.MID: //342314544
				{
					MSG_GameFinished.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_GameDismissed.MID: //2709928846
				{
					MSG_GameDismissed.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UserLottery.MID: //932347087
				{
					MSG_UserLottery.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UpdateGameQuestChains.MID: //552385895
				{
					MSG_UpdateGameQuestChains.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_UpdateGameQuestInfo.MID: //1134562354
				{
					MSG_UpdateGameQuestInfo.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_GameQuestComplete.MID: //1602382122
				{
					MSG_GameQuestComplete.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_GameQuestReward.MID: //2405324000
				{
					MSG_GameQuestReward.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_VoiceChatMemberIDChanged.MID: //1952132853
				{
					MSG_VoiceChatMemberIDChanged.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_ReceivedVoiceMessage.MID: //1710997417
				{
					MSG_ReceivedVoiceMessage.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_SeasonScoreChange.MID: //1602322423
				{
					MSG_SeasonScoreChange.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_SeasonLevelReward.MID: //2190621189
				{
					MSG_SeasonLevelReward.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_PropertyEarned.MID: //2075555218
				{
					MSG_PropertyEarned.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_HeartBeatOK.MID: //2156814747
				{
					MSG_HeartBeatOK.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				case MSG_Ping.MID: //3809925975
				{
					MSG_Ping.Call<TState>(conn, pkg, handler, state);
					return true;
				}
				// Unknown IDs return false here too, without touching the handler or the state.
				default:
					return false;
			}
	}
	/// <summary>
	/// Extract the message name from the given package.
	/// </summary>
	/// <param name="pkg">package to read</param>
	/// <returns>message name as string, empty string if the package is not defined</returns>
	public static string ExtractMsgName(IPackage pkg)
	{
		// Looks up the name by ID only and never reads the body, so it works even on a package
		// whose body would fail to decode.
		switch(pkg.MessageID)
			{
				case MSG_ServeDone.MID: //384025353
				{
					// Returns the same interned string the message's Name property gives.
					return MSG_ServeDone.MsgName;
				}
				case MSG_RequestError.MID: //340450716
				{
					return MSG_RequestError.MsgName;
				}
				case MSG_Greeting.MID: //1535775440
				{
					return MSG_Greeting.MsgName;
				}
				case MSG_PermitEnter.MID: //3649797098
				{
					return MSG_PermitEnter.MsgName;
				}
				case MSG_Entered.MID: //1733610793
				{
					return MSG_Entered.MsgName;
				}
				case MSG_StartAFK.MID: //3491873966
				{
					return MSG_StartAFK.MsgName;
				}
				case MSG_RefreshUserInfoList.MID: //1680850812
				{
					return MSG_RefreshUserInfoList.MsgName;
				}
				case MSG_RefreshUserInfo.MID: //2305360331
				{
					return MSG_RefreshUserInfo.MsgName;
				}
				case MSG_RemoveUserInfo.MID: //2889124469
				{
					return MSG_RemoveUserInfo.MsgName;
				}
				case MSG_MiniItemPrice.MID: //680905636
				{
					return MSG_MiniItemPrice.MsgName;
				}
				case MSG_RefreshUsers.MID: //2283008444
				{
					return MSG_RefreshUsers.MsgName;
				}
				case MSG_UpdateUserInfo.MID: //2885416150
				{
					return MSG_UpdateUserInfo.MsgName;
				}
				case MSG_UpdateLotteryConfig.MID: //538373526
				{
					return MSG_UpdateLotteryConfig.MsgName;
				}
				case MSG_Bulletin.MID: //907296569
				{
					return MSG_Bulletin.MsgName;
				}
				case MSG_GameChatMsg.MID: //3119679971
				{
					return MSG_GameChatMsg.MsgName;
				}
				case MSG_ReceivePhrase.MID: //3270539584
				{
					return MSG_ReceivePhrase.MsgName;
				}
				case MSG_MiniItemUsed.MID: //267450275
				{
					return MSG_MiniItemUsed.MsgName;
				}
				case MSG_UserLocking.MID: //4165659086
				{
					return MSG_UserLocking.MsgName;
				}
				case MSG_UserReleased.MID: //2225268031
				{
					return MSG_UserReleased.MsgName;
				}
				case MSG_PlayerDisconnect.MID: //2816681624
				{
					return MSG_PlayerDisconnect.MsgName;
				}
				case MSG_PlayerResume.MID: //4176698180
				{
					return MSG_PlayerResume.MsgName;
				}
				case MSG_JoinGame.MID: //4013571965
				{
					return MSG_JoinGame.MsgName;
				}
				case MSG_CanResume.MID: //1430948709
				{
					return MSG_CanResume.MsgName;
				}
				case MSG_LeaveGame.MID: //11147741
				{
					return MSG_LeaveGame.MsgName;
				}
				case MSG_GameStarted.MID: //561558115
				{
					return MSG_GameStarted.MsgName;
				}
				case MSG_GameFinished.MID: //342314544
				{
					return MSG_GameFinished.MsgName;
				}
				case MSG_GameDismissed.MID: //2709928846
				{
					return MSG_GameDismissed.MsgName;
				}
				case MSG_UserLottery.MID: //932347087
				{
					return MSG_UserLottery.MsgName;
				}
				case MSG_UpdateGameQuestChains.MID: //552385895
				{
					return MSG_UpdateGameQuestChains.MsgName;
				}
				case MSG_UpdateGameQuestInfo.MID: //1134562354
				{
					return MSG_UpdateGameQuestInfo.MsgName;
				}
				case MSG_GameQuestComplete.MID: //1602382122
				{
					return MSG_GameQuestComplete.MsgName;
				}
				case MSG_GameQuestReward.MID: //2405324000
				{
					return MSG_GameQuestReward.MsgName;
				}
				case MSG_VoiceChatMemberIDChanged.MID: //1952132853
				{
					return MSG_VoiceChatMemberIDChanged.MsgName;
				}
				case MSG_ReceivedVoiceMessage.MID: //1710997417
				{
					return MSG_ReceivedVoiceMessage.MsgName;
				}
				case MSG_SeasonScoreChange.MID: //1602322423
				{
					return MSG_SeasonScoreChange.MsgName;
				}
				case MSG_SeasonLevelReward.MID: //2190621189
				{
					return MSG_SeasonLevelReward.MsgName;
				}
				case MSG_PropertyEarned.MID: //2075555218
				{
					return MSG_PropertyEarned.MsgName;
				}
				case MSG_HeartBeatOK.MID: //2156814747
				{
					return MSG_HeartBeatOK.MsgName;
				}
				case MSG_Ping.MID: //3809925975
				{
					return MSG_Ping.MsgName;
				}
				// An unknown ID gives string.Empty rather than null, so callers can use the result
				// without a null check.
				default:
					return string.Empty;
			}
	}
	/// <summary>
	/// Determines if a message can be recognized by client.
	/// </summary>
	/// <param name="msg">message to test</param>
	/// <returns>if the message is defined, true will be return, false otherwise</returns>
	public static bool IsKnownMsg(uint msg)
	{
		// Takes a bare ID instead of a package, so a caller can test an ID before building or
		// dispatching anything. The set of IDs here must match the dispatch switches.
		switch(msg)
			{
				// Each case returns true on its own line. A message missing from this list would
				// report false even though DispatchPackage could still route it.
				case MSG_ServeDone.MID: //384025353
					return true;
				case MSG_RequestError.MID: //340450716
					return true;
				case MSG_Greeting.MID: //1535775440
					return true;
				case MSG_PermitEnter.MID: //3649797098
					return true;
				case MSG_Entered.MID: //1733610793
					return true;
				case MSG_StartAFK.MID: //3491873966
					return true;
				case MSG_RefreshUserInfoList.MID: //1680850812
					return true;
				case MSG_RefreshUserInfo.MID: //2305360331
					return true;
				case MSG_RemoveUserInfo.MID: //2889124469
					return true;
				case MSG_MiniItemPrice.MID: //680905636
					return true;
				case MSG_RefreshUsers.MID: //2283008444
					return true;
				case MSG_UpdateUserInfo.MID: //2885416150
					return true;
				case MSG_UpdateLotteryConfig.MID: //538373526
					return true;
				case MSG_Bulletin.MID: //907296569
					return true;
				case MSG_GameChatMsg.MID: //3119679971
					return true;
				case MSG_ReceivePhrase.MID: //3270539584
					return true;
				case MSG_MiniItemUsed.MID: //267450275
					return true;
				case MSG_UserLocking.MID: //4165659086
					return true;
				case MSG_UserReleased.MID: //2225268031
					return true;
				case MSG_PlayerDisconnect.MID: //2816681624
					return true;
				case MSG_PlayerResume.MID: //4176698180
					return true;
				case MSG_JoinGame.MID: //4013571965
					return true;
				case MSG_CanResume.MID: //1430948709
					return true;
				case MSG_LeaveGame.MID: //11147741
					return true;
				case MSG_GameStarted.MID: //561558115
					return true;
				case MSG_GameFinished.MID: //342314544
					return true;
				case MSG_GameDismissed.MID: //2709928846
					return true;
				case MSG_UserLottery.MID: //932347087
					return true;
				case MSG_UpdateGameQuestChains.MID: //552385895
					return true;
				case MSG_UpdateGameQuestInfo.MID: //1134562354
					return true;
				case MSG_GameQuestComplete.MID: //1602382122
					return true;
				case MSG_GameQuestReward.MID: //2405324000
					return true;
				case MSG_VoiceChatMemberIDChanged.MID: //1952132853
					return true;
				case MSG_ReceivedVoiceMessage.MID: //1710997417
					return true;
				case MSG_SeasonScoreChange.MID: //1602322423
					return true;
				case MSG_SeasonLevelReward.MID: //2190621189
					return true;
				case MSG_PropertyEarned.MID: //2075555218
					return true;
				case MSG_HeartBeatOK.MID: //2156814747
					return true;
				case MSG_Ping.MID: //3809925975
					return true;
				// Any ID not listed above is reported as unknown.
				default:
					return false;
			}
	}
}

}
