/*
 * Defines the client's four outgoing anti-cheat requests. Each one is an IMessage with a fixed
 * message ID, an interned name and no payload. Pack returns an empty body for every package type.
 * Unpack succeeds only when the package's MessageID equals the class's MID, and it reads nothing
 * from the body. IsKnownMsg lets a caller test a raw ID against the same four constants before
 * picking a class.
 */
using Mirage.Common.Base;
using Mirage.Common.Interfaces;
using Mirage.Common.Packages;
using Mirage.Common.Streams;

// ReSharper disable CheckNamespace
namespace AntiCheatProtocol.Client
{
	public class Request
	{
		/// <summary>
		/// The case labels repeat the MID constants as literals, so changing a MID means changing
		/// it here too.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
				case 0x8ED4BE81: //MSG_ContinueGame
				case 0xEB00C2A3: //MSG_JoinAssign
				case 0xCE0EB3D3: //MSG_QuitAssign
				case 0xCEA30BF4: //MSG_Reassign
					return true;
			}
			return false;
		}
		
		public class MSG_JoinAssign: IMessage
		{
			public const uint MID = 0xEB00C2A3;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_JoinAssign"); } }
			public string Name { get { return MsgName; } }
			
			/// <summary>
			/// The request carries only its ID, so the body is zero bytes whatever the package
			/// type.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			
			/// <summary>
			/// This only compares IDs and reads no body, so a package with extra bytes still
			/// unpacks as true.
			/// </summary>
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == MID;
			}
		}
		
		public class MSG_ContinueGame: IMessage
		{
			public const uint MID = 0x8ED4BE81;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_ContinueGame"); } }
			public string Name { get { return MsgName; } }
			
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == MID;
			}
		}
		
		public class MSG_Reassign: IMessage
		{
			public const uint MID = 0xCEA30BF4;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_Reassign"); } }
			public string Name { get { return MsgName; } }
			
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == MID;
			}
		}
		
		public class MSG_QuitAssign: IMessage
		{
			public const uint MID = 0xCE0EB3D3;
			
			public uint ID { get { return MID; } }
			public static string MsgName { get { return string.Intern("MSG_QuitAssign"); } }
			public string Name { get { return MsgName; } }
			
			public byte[] Pack(PackageType pkgType)
			{
				return new byte[0];
			}
			
			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == MID;
			}
		}
		
	}
}
