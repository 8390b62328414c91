/*
 * Defines the client-side challenge request messages and a packer for the challenge code. Each
 * message class carries a fixed numeric ID and an interned name. Pack turns the message's fields
 * into a body, and Unpack first checks a package's message ID and then reads the fields back in
 * the same order. Seven of the eight messages have no fields, so their bodies are empty.
 * IsKnownMsg lets a caller test whether a raw ID belongs to one of these eight messages before
 * choosing a class to unpack it with.
 */
using System;
using Mirage.Common;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using BigInt = System.UInt32;

#pragma warning disable 1591

namespace ChallengeProtocol.Client {
	#region CHALLENGECODE_PACKER
	/// <summary>
	/// Converts a ChallengeCode to and from a single signed byte. Unlike the message Pack methods,
	/// Pack here returns the stream itself rather than a byte array.
	/// </summary>
	public sealed class CHALLENGECODE_PACKER {
		public static InputStream Pack(Mirage.Common.Packages.PackageType pkgType, ChallengeProtocol.Client.ChallengeCode v) {
			InputStream stream = new InputStream();
			// The enum value is narrowed to one sbyte, so only codes within -128..127 survive the
			// round trip through Unpack.
			stream.WriteSByte((sbyte)v);
			return stream;
		}

		public static ChallengeProtocol.Client.ChallengeCode Unpack(Mirage.Common.Packages.PackageType pkgType, OutputStream stream) {
			// Reads exactly one sbyte and casts it back to the enum, which mirrors the single byte
			// that Pack writes.
			return (ChallengeProtocol.Client.ChallengeCode) stream.ReadSByte();
		}
	}
	#endregion
	#region Request
	public class Request {
		#region MSG_StartChallenge
		public class MSG_StartChallenge : IMessage {
			/// <summary>
			/// This value must stay equal to the matching case in IsKnownMsg, since that switch
			/// lists the IDs as literals and does not use MID.
			/// </summary>
			public const uint MID = 2071312956;

			#region fields
			/// <summary>
			/// Starts empty rather than null, so a body too short to hold this field still leaves a
			/// usable string.
			/// </summary>
			public string options = string.Empty;

			public int priceMultiple;
			#endregion
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				// Interning returns the same string instance on every call, so names can be
				// compared by reference as well as by value.
				get { return String.Intern("MSG_StartChallenge"); }
			}

			public string Name {
				get { return MsgName; }
			}

			/// <summary>
			/// The same flag is passed for every field and follows whether the package type is
			/// WebSocket, so one message packs in one of two forms depending on its destination.
			/// </summary>
			public byte[] Pack(PackageType pkgType) {
				InputStream stream = new InputStream();

				// Field order here must match the read order in Unpack, with options first and
				// priceMultiple second.
				stream.WriteString(options, pkgType == PackageType.WebSocket);
				stream.WriteInt32(priceMultiple, pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg) {
				// A mismatched ID returns false before anything is read, so the fields keep their
				// previous values.
				if(pkg.MessageID != ID) {
					return false;
				}

				// The body is read sequentially, and each field is read only if bytes remain.
				OutputStream stream = new OutputStream(pkg.Body);

				// With an empty body neither field is read, so options stays empty and
				// priceMultiple stays 0 on a new instance, yet Unpack still returns true.
				if(!stream.EOB) {
					options = stream.ReadString(pkg.Type == PackageType.WebSocket);
				}

				// A body that holds only options leaves priceMultiple at its earlier value instead
				// of failing.
				if(!stream.EOB) {
					priceMultiple = stream.ReadInt32(pkg.Type == PackageType.WebSocket);
				}

				// True here means only that the ID matched; it does not guarantee that both fields
				// were present.
				return true;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_StartChallenge
		#region MSG_RebirthChallenge
		public class MSG_RebirthChallenge : IMessage {
			public const uint MID = 2421810315;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_RebirthChallenge"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				// This message has no fields, so its body is a zero-length array whatever the
				// package type.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				// Acceptance depends only on the ID, and any body bytes are ignored.
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_RebirthChallenge
		#region MSG_DiscardChallenge
		public class MSG_DiscardChallenge : IMessage {
			public const uint MID = 2523889669;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_DiscardChallenge"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_DiscardChallenge
		#region MSG_ContinueChallenge
		public class MSG_ContinueChallenge : IMessage {
			public const uint MID = 2966834801;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_ContinueChallenge"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_ContinueChallenge
		#region MSG_RewardChallenge
		public class MSG_RewardChallenge : IMessage {
			public const uint MID = 823278492;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_RewardChallenge"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_RewardChallenge
		#region MSG_ContinueLevel
		public class MSG_ContinueLevel : IMessage {
			public const uint MID = 3900414333;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_ContinueLevel"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_ContinueLevel
		#region MSG_LeaveLevel
		public class MSG_LeaveLevel : IMessage {
			public const uint MID = 228270803;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_LeaveLevel"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_LeaveLevel
		#region MSG_DiscardLevel
		public class MSG_DiscardLevel : IMessage {
			public const uint MID = 3864153550;
			#region Message Interface

			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get { return String.Intern("MSG_DiscardLevel"); }
			}

			public string Name {
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType) {
				return new byte[0];
			}

			public bool Unpack(IPackage pkg) {
				return pkg.MessageID == ID;
			}

			#endregion // Message Interface
		}
		#endregion // MSG_DiscardLevel

		// @return True if msg is a know message.
		public static bool IsKnownMsg(uint msg) {
			// Each case repeats a message's MID, so adding a message means adding both a class and
			// a case here.
			switch (msg) {
# region MSG_StartChallenge
			case 2071312956: return true;
#endregion // MSG_StartChallenge
# region MSG_RebirthChallenge
			case 2421810315: return true;
#endregion // MSG_RebirthChallenge
# region MSG_DiscardChallenge
			case 2523889669: return true;
#endregion // MSG_DiscardChallenge
# region MSG_ContinueChallenge
			case 2966834801: return true;
#endregion // MSG_ContinueChallenge
# region MSG_RewardChallenge
			case 823278492: return true;
#endregion // MSG_RewardChallenge
# region MSG_ContinueLevel
			case 3900414333: return true;
#endregion // MSG_ContinueLevel
# region MSG_LeaveLevel
			case 228270803: return true;
#endregion // MSG_LeaveLevel
# region MSG_DiscardLevel
			case 3864153550: return true;
#endregion // MSG_DiscardLevel
			// Any other value, including 0, is not one of this group's requests.
			default: return false;
			} // eo switch.
		}
	}
	#endregion // Request
}
#pragma warning restore 1591
