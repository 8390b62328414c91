using System;

using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Interfaces;

using CombatProtocol.Client;

namespace CombatProtocol.Client {
	/// <summary>
	/// 	Request, generated automatically. Please DONOT change anything manualy.
	/// 	Generated date/time : 2015/12/02 12:53:29
	/// </summary>
	public class Request {
		/// <summary>
		/// Returns true only for the three message IDs declared in this class. Any other ID returns
		/// false.
		/// </summary>
		public static Boolean IsKnownMsg(UInt32 msg) {
			switch(msg) {
				case MSG_SignUp.MID:
				case MSG_CancelSignUp.MID:
				case MSG_GiveUp.MID:
					return true;
			}
			return false;
		}
		/// <summary>
		/// 	MSG_SignUp, generated automatically. Please DONOT change anything manualy.
		/// 	Generated date/time : 2015/12/02 12:53:29
		/// </summary>
		public class MSG_SignUp : IMessage {
			/// <summary>
			/// This ID alone identifies the message. Unpack matches on it and IsKnownMsg switches
			/// on it, so the sender and the receiver must agree on it.
			/// </summary>
			public const UInt32 MID = 0xE7338909;
			public UInt32 ID { get { return MID; }}
			public static String MsgName { get { return String.Intern("MSG_SignUp"); }}
			public String Name { get { return MsgName; }}
			/// <summary>
			/// The message carries no fields, so the body is always empty whatever the package
			/// type.
			/// </summary>
			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}
			public Boolean Unpack(IPackage pkg) {
				// Succeeds only when the package's ID equals MID. No body is read.
				return (pkg.MessageID == this.ID);
			}
		}
		/// <summary>
		/// 	MSG_CancelSignUp, generated automatically. Please DONOT change anything manualy.
		/// 	Generated date/time : 2015/12/02 12:53:29
		/// </summary>
		public class MSG_CancelSignUp : IMessage {
			/// <summary>
			/// Must stay distinct from the other request IDs, because IsKnownMsg and Unpack tell
			/// messages apart only by this value.
			/// </summary>
			public const UInt32 MID = 0x977348D9;
			public UInt32 ID { get { return MID; }}
			public static String MsgName { get { return String.Intern("MSG_CancelSignUp"); }}
			public String Name { get { return MsgName; }}
			/// <summary>
			/// The message carries no fields, so the body is always empty whatever the package
			/// type.
			/// </summary>
			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}
			public Boolean Unpack(IPackage pkg) {
				return (pkg.MessageID == this.ID);
			}
		}
		/// <summary>
		/// 	MSG_GiveUp, generated automatically. Please DONOT change anything manualy.
		/// 	Generated date/time : 2015/12/02 12:53:29
		/// </summary>
		public class MSG_GiveUp : IMessage {
			/// <summary>
			/// Must stay distinct from the other request IDs, because IsKnownMsg and Unpack tell
			/// messages apart only by this value.
			/// </summary>
			public const UInt32 MID = 0x9B84169F;
			public UInt32 ID { get { return MID; }}
			public static String MsgName { get { return String.Intern("MSG_GiveUp"); }}
			public String Name { get { return MsgName; }}
			/// <summary>
			/// The message carries no fields, so the body is always empty whatever the package
			/// type.
			/// </summary>
			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}
			public Boolean Unpack(IPackage pkg) {
				return (pkg.MessageID == this.ID);
			}
		}
	}
}
