/*
 * Defines the client-to-server messages of this game. Each is an IMessage with a fixed MID, a
 * name, and a Pack and Unpack that match each other. IsKnownMsg lists the same three MIDs that the
 * nested classes declare, so a new message needs both a class and a case there. Pack builds the
 * body bytes, and Unpack checks the package's MessageID before reading any field from its Body.
 */
using System;
using Mirage.Common;
using Mirage.Common.Packages;
using Mirage.Common.Streams;
using Mirage.Common.Interfaces;
using MaJiangTypes.Common;

namespace GameShangHaiMaJiang.Client
{
	public class Request
	{
		#region required by protocol use

		/// <summary>
		/// Returns true only for the three MIDs declared below; every other id is rejected.
		/// </summary>
		public static bool IsKnownMsg(uint msg)
		{
			switch (msg)
			{
				case 747476127: // MID of MSG_DiscardTile
				case 2585261959: // MID of MSG_GreetingResponse
				case 2677560884: // MID of MSG_MakeFrozenSuit
					return true;
				default:
					return false;
			}
		}
		#endregion

		#region MSG_GreetingResponse

		public class MSG_GreetingResponse : IMessage
		{
			public const uint MID	= 2585261959;

			#region IMessage Members

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				// string.Intern returns one shared instance for this literal, so every call yields
				// the same string reference.
				get { return string.Intern("MSG_GreetingResponse"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				// The greeting carries no fields, so its body is empty and Unpack only needs to
				// match the ID.
				return new byte[0];
			}

			public bool Unpack(IPackage pkg)
			{
				return pkg.MessageID == this.ID;
			}

			#endregion
		}
		#endregion

		#region MSG_DiscardTile

		public class MSG_DiscardTile : IMessage
		{
			public const uint MID	= 747476127;
			public int tileID;
			public bool timeout;

			#region IMessage Members

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_DiscardTile"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32((tileID), pkgType == PackageType.WebSocket);
				stream.WriteBool((timeout));
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					// The flag comes from pkg.Type rather than a parameter, so it follows the
					// package that arrived. tileID is read before timeout to match the order in
					// Pack.
					if (!stream.EOB)
					{
						tileID = (int)stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
	
					if (!stream.EOB)
					{
						timeout = stream.ReadBool();
					}
	
					// Returns true for any matching ID even when the body is short. Fields that
					// are not read keep whatever values this instance already held.
					return true;
				}
				return false;
			}


			#endregion
		}
		#endregion

		#region MSG_MakeFrozenSuit

		public class MSG_MakeFrozenSuit : IMessage
		{
			public const uint MID	= 2677560884;
			public int choice;

			#region IMessage Members

			public uint ID
			{
				get { return MID; }
			}

			public static string MsgName
			{
				get { return string.Intern("MSG_MakeFrozenSuit"); }
			}

			public string Name
			{
				get { return MsgName; }
			}

			/// <summary>
			/// The single int is written in text form for WebSocket packages and in binary form
			/// otherwise.
			/// </summary>
			public byte[] Pack(PackageType pkgType)
			{
				InputStream stream = new InputStream();
				stream.WriteInt32((choice), pkgType == PackageType.WebSocket);
				return stream.CloneBuffer();
			}

			public bool Unpack(IPackage pkg)
			{
				if (pkg.MessageID == this.ID)
				{
					OutputStream stream = new OutputStream(pkg.Body);
					// As with MSG_DiscardTile, an empty body still counts as success and leaves
					// choice unchanged.
					if (!stream.EOB)
					{
						choice = (int)stream.ReadInt32(pkg.Type == PackageType.WebSocket);
					}
	
					return true;
				}
				return false;
			}


			#endregion
		}
		#endregion

	}
}
