/*
 * Defines the client request messages, each of which turns its fields into a byte array and fills
 * them back from a received package. A message's Pack writes its fields in declaration order. Its
 * Unpack first rejects any package whose MessageID differs from the class's MID, then reads the
 * same fields in the same order. Reads stop quietly at the end of the body, so a short body leaves
 * later fields untouched. IsKnownMsg lets a caller test an incoming ID against the six request IDs
 * before picking a class.
 */
using System;



using Mirage.Common.Interfaces;
using Mirage.Common.Packages;


namespace GameChangPai.Client
{

	public class Request
	{
		/// <summary>
		/// Returns true only for the six MID constants below. For example, 623750541 matches
		/// MSG_LiaoLong, while any unlisted ID falls through to default and yields false.
		/// </summary>
		public static bool IsKnownMsg (uint msg)
		{
			switch (msg) {
				case MSG_DiscardTile.MID: return true;
				case MSG_MakeFrozenSuit.MID: return true;
				case MSG_GiveUpAction.MID: return true;
				case MSG_BuyBank.MID: return true;
				case MSG_LiaoLong.MID: return true;
				case MSG_ListenTile.MID: return true;
				default: return false;
			}
		}



		public class MSG_DiscardTile : IMessage
		{
			public const uint MID = 756684524;
			public uint ID {
				get { return MID; }
			}

			/// <summary>
			/// Interning makes every call return the same string instance, so names can be compared
			/// by reference as well as by value.
			/// </summary>
			public static string MsgName {
				get{return string.Intern ("MSG_DiscardTile");}
			}

			public string Name {
				get{return MsgName;}
			}

			public int tileID;
			public bool timeout;

			/// <summary>
			/// Unpack reads the integer with the same WebSocket flag, taken from pkg.Type, so both
			/// sides must agree on the package type or the bool after it is read from the wrong
			/// bytes.
			/// </summary>
			public byte[] Pack (Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream stream = new Mirage.Common.Streams.InputStream ();
				stream.WriteInt32 (tileID, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				stream.WriteBool (timeout);
				return stream.CloneBuffer ();
			}

			/// <summary>
			/// Each read is guarded by EOB, so a body holding only tileID leaves timeout at
			/// whatever this instance already held (false on a fresh object), and the method still
			/// returns true. Fields are never reset, so a reused instance keeps old values for
			/// anything missing.
			/// </summary>
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != ID)
					return false;
				Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream (pkg.Body);
				if (!stream.EOB) {
					tileID = stream.ReadInt32 (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
				}
				if (!stream.EOB) {
					timeout = stream.ReadBool ();
				}
				return true;

			}
		}

		public class MSG_MakeFrozenSuit : IMessage
		{
			public const uint MID = 2935061522;
			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get{return string.Intern ("MSG_MakeFrozenSuit");}
			}

			public string Name {
				get{return MsgName;}
			}

			public int type;
			public int choice;

			public byte[] Pack (Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream stream = new Mirage.Common.Streams.InputStream ();
				stream.WriteInt32 (type, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				stream.WriteInt32 (choice, pkgType == Mirage.Common.Packages.PackageType.WebSocket);
				return stream.CloneBuffer ();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != ID)
					return false;
				Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream (pkg.Body);
				if (!stream.EOB) {
					type = stream.ReadInt32 (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
				}
				if (!stream.EOB) {
					choice = stream.ReadInt32 (pkg.Type == Mirage.Common.Packages.PackageType.WebSocket);
				}
				return true;

			}
		}

		public class MSG_GiveUpAction : IMessage
		{
			public const uint MID = 3206245943;
			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get{return string.Intern ("MSG_GiveUpAction");}
			}

			public string Name {
				get{return MsgName;}
			}


			/// <summary>
			/// This message carries no fields, so the body is empty and Unpack only checks the ID.
			/// </summary>
			public byte[] Pack (Mirage.Common.Packages.PackageType pkgType)
			{
				return new byte[0];
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != ID)
					return false;
				return true;
			}
		}

		public class MSG_BuyBank : IMessage
		{
			public const uint MID = 840064915;
			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get{return string.Intern ("MSG_BuyBank");}
			}

			public string Name {
				get{return MsgName;}
			}

			public bool buybank;

			public byte[] Pack (Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream stream = new Mirage.Common.Streams.InputStream ();
				stream.WriteBool (buybank);
				return stream.CloneBuffer ();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != ID)
					return false;
				Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream (pkg.Body);
				if (!stream.EOB) {
					buybank = stream.ReadBool ();
				}
				return true;

			}
		}

		public class MSG_LiaoLong : IMessage
		{
			public const uint MID = 623750541;
			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get{return string.Intern ("MSG_LiaoLong");}
			}

			public string Name {
				get{return MsgName;}
			}

			public bool liaolong;
			/// <summary>
			/// Starts as an empty list, so a body that ends after liaolong still leaves a non-null
			/// list on a fresh instance.
			/// </summary>
			public CPtileList tiles = new CPtileList ();

			public byte[] Pack (Mirage.Common.Packages.PackageType pkgType)
			{
				Mirage.Common.Streams.InputStream stream = new Mirage.Common.Streams.InputStream ();
				stream.WriteBool (liaolong);
				// The tile list is appended with no length prefix. For that reason Unpack passes
				// the shared stream straight to CPTILELIST_PACKER.Unpack instead of slicing out a
				// sub-stream.
				stream.WriteStream (CPTILELIST_PACKER.Pack (pkgType, tiles), false, false);
				return stream.CloneBuffer ();
			}

			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != ID)
					return false;
				Mirage.Common.Streams.OutputStream stream = new Mirage.Common.Streams.OutputStream (pkg.Body);
				if (!stream.EOB) {
					liaolong = stream.ReadBool ();
				}
				if (!stream.EOB) {
					tiles = CPTILELIST_PACKER.Unpack (pkg.Type, stream);
				}
				return true;

			}
		}

		public class MSG_ListenTile : IMessage
		{
			public const uint MID = 1083115806;
			public uint ID {
				get { return MID; }
			}

			public static string MsgName {
				get{return string.Intern ("MSG_ListenTile");}
			}

			public string Name {
				get{return MsgName;}
			}


			public byte[] Pack (Mirage.Common.Packages.PackageType pkgType)
			{
				return new byte[0];
			}

			/// <summary>
			/// A mismatched ID returns false without touching this instance. A matching ID returns
			/// true whatever the body holds.
			/// </summary>
			public bool Unpack (IPackage pkg)
			{
				if (pkg.MessageID != ID)
					return false;
				return true;
			}
		}

	}

}
