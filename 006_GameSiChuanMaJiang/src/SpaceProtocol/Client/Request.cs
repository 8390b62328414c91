/*
 * Defines the client request messages as classes nested in Request, each implementing IMessage
 * with a fixed numeric MID, a name, and a Pack/Unpack pair. Pack writes the message's public
 * fields in declaration order into an InputStream and returns the buffer. Unpack checks that the
 * package's MessageID matches, then reads the same fields in the same order from an OutputStream
 * over the body. Integer and string fields take a flag that is true only for WebSocket packages,
 * so packing and unpacking must use the same package type. IsKnownMsg tests an incoming ID against
 * the sixteen MIDs declared here.
 */
using System;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

namespace SpaceProtocol.Client
{
    public class Request
    {
		/// <summary>
		/// Returns true only for the MIDs of the sixteen nested message classes below; any other
		/// value, including 0, gives false. A new message class needs its own case here, or its ID
		/// is reported as unknown.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
				case MSG_Authenticate.MID:
				case MSG_Enter.MID:
				case MSG_Exit.MID:
				case MSG_ResumeGame.MID:
				case MSG_StopAFK.MID:
				case MSG_SendPhrase.MID:
				case MSG_UseMiniItem.MID:
				case MSG_KickUser.MID:
				case MSG_GetGameQuestReward.MID:
				case MSG_ChangeVoiceChatMemberID.MID:
				case MSG_SendVoiceMessage.MID:
				case MSG_GameChat.MID:
				case MSG_CustomPhraseChat.MID:
				case MSG_HeartBeat.MID:
				case MSG_HangUp.MID:
				case MSG_Pong.MID:
					return true;
				default:
					return false;
			}
		}


		public class MSG_Authenticate : Mirage.Common.Interfaces.IMessage
		{
			/// <summary>
			/// The MID is what Unpack compares with IPackage.MessageID and what IsKnownMsg matches,
			/// so each MID must differ from the others in this file.
			/// </summary>
			public const uint MID = 1476736759u;

			public long account;
			public string token = string.Empty;

			public uint ID {
				get { return MID; }
			}

			/// <summary>
			/// string.Intern makes every call return the same string instance, so Name gives one
			/// shared instance per message type.
			/// </summary>
			public static string MsgName {
				get { return string.Intern("MSG_Authenticate"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

	// For WebSocket packages the account goes through the two-part writer; for any other type it
	// is written as a plain 64-bit value with the flag false. Unpack makes the same choice from
	// pkg.Type, so a body must be read with the Type it was packed for.
	if(pkgType == PackageType.WebSocket)
	{
		os.WriteTwoPartsInt64(account, true, 0x5F5E100u);
	}

	else
	{
		os.WriteInt64(account, false);
	}

// The token follows the account, with its flag true only for WebSocket, matching the ReadString
// call in Unpack.
os.WriteString(token, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	// A package with another MessageID returns false and leaves every field unchanged.
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

// Each field is read only while the reader is not at end of buffer, so a short or empty body still
// returns true. Fields it does not reach keep their previous values, which on a new instance are 0
// and string.Empty.
if(!rd.EOB)
{
	
		if(pkg.Type == PackageType.WebSocket)
	{
		// In the WebSocket format the account is written in two parts split by 0x5F5E100
		// (100000000), and read back with the same divisor; both sides must use the same value or
		// the account comes out wrong.
		account = rd.ReadTwoPartsInt64(true, 0x5F5E100u);
	}

	else
	{
		account = rd.ReadInt64(false);
	}

}
		// The token is read only after the account, the same order Pack writes them; swapping the
		// reads would misread both values.
		if(!rd.EOB)
{
	token = rd.ReadString(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_Enter : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 690830968u;



			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_Enter"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				// This message carries no fields: the body is an empty array for every package
				// type, and Unpack only checks the ID.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

			
		}

		public class MSG_Exit : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 1995047681u;



			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_Exit"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				// Empty body for every package type; Unpack below checks only the ID.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

			
		}

		public class MSG_ResumeGame : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 1083441567u;



			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_ResumeGame"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				// No payload: only the ID identifies this request.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

			
		}

		public class MSG_StopAFK : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 3505027042u;



			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_StopAFK"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				// No payload, same as the other field-less messages here.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

			
		}

		public class MSG_SendPhrase : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 3665903279u;

			public int phrase;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_SendPhrase"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// The phrase is the whole body, written as a 32-bit value with the WebSocket flag.
os.WriteInt32(phrase, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	phrase = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_UseMiniItem : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 2642421048u;

			/// <summary>
			/// Defaults to MiniItem.Undefined, so that value is sent if item is never set and stays
			/// in place if Unpack finds an empty body.
			/// </summary>
			public MiniItem item = MiniItem.Undefined;
			public int target;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_UseMiniItem"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// The item is encoded by MINIITEM_PACKER for the package type and embedded with WriteStream.
// Unpack reads it back through MINIITEM_PACKER.Unpack from the same reader before reading target,
// so target must stay second.
os.WriteStream(MINIITEM_PACKER.Pack(pkgType, item), false, false);
os.WriteInt32(target, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	item = MINIITEM_PACKER.Unpack(pkg.Type, rd);
}


		if(!rd.EOB)
{
	// If the body ends after the item, target keeps its previous value.
	target = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

		
		}

		public class MSG_KickUser : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 497338713u;

			public int target;
			public bool useProp;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_KickUser"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

os.WriteInt32(target, pkgType == PackageType.WebSocket);
// WriteBool takes no WebSocket flag, unlike the 32-bit value before it; ReadBool in Unpack matches
// this.
os.WriteBool(useProp);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	target = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		// If the body ends after target, useProp keeps its previous value rather than being reset
		// to false.
		if(!rd.EOB)
{
	useProp = rd.ReadBool();
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_GetGameQuestReward : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 3805844220u;

			public int quest;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_GetGameQuestReward"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// The quest number is the only field, written with the WebSocket flag and read back the same way.
os.WriteInt32(quest, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	quest = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_ChangeVoiceChatMemberID : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 3765180025u;

			public int memberID;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_ChangeVoiceChatMemberID"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// memberID is the only field; Unpack reads it with the same flag taken from pkg.Type.
os.WriteInt32(memberID, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	memberID = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_SendVoiceMessage : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 585763406u;

			public string voiceID = string.Empty;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_SendVoiceMessage"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// voiceID is written as a string with the WebSocket flag; an unset value sends string.Empty.
os.WriteString(voiceID, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	voiceID = rd.ReadString(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_GameChat : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 349202819u;

			public string content = string.Empty;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_GameChat"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// content is the only field; an empty body on Unpack leaves the previous content in place.
os.WriteString(content, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	content = rd.ReadString(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_CustomPhraseChat : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 2783145773u;

			public int code;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_CustomPhraseChat"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// code is the only field, written as a 32-bit value with the WebSocket flag.
os.WriteInt32(code, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	code = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_HeartBeat : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 2675811363u;



			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_HeartBeat"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				// The heartbeat has no payload; receipt is signalled by the ID alone.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == ID;
			}

			
		}

		public class MSG_HangUp : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 81469310u;

			public bool hangUp;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_HangUp"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// The single bool takes no WebSocket flag, so the body is laid out the same way for every package
// type.
os.WriteBool(hangUp);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	hangUp = rd.ReadBool();
}


		return true;
	}
	else
		return false;
			}

			
		}

		public class MSG_Pong : Mirage.Common.Interfaces.IMessage
		{
			public const uint MID = 3283863104u;

			public int tick;

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return string.Intern("MSG_Pong"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				var os = new Mirage.Common.Streams.InputStream();

// tick is the only field; Unpack leaves it unchanged when the body is empty.
os.WriteInt32(tick, pkgType == PackageType.WebSocket);

return os.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
	if (pkg.MessageID == ID)
	{
		var rd = new OutputStream(pkg.Body);

if(!rd.EOB)
{
	tick = rd.ReadInt32(pkg.Type == PackageType.WebSocket);
}


		return true;
	}
	else
		return false;
			}

			
		}

	}
}
