/*
 * Describes one owned property with its type, quantity, limit and expiry, and converts it to and
 * from the stream format in that order.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	/// <summary>
	/// Quantity and Limit are 64-bit, and WebSocket writes them with the two-part encoding; Expiry is kept
	/// as text.
	/// </summary>
	[Serializable, DataContract]
	public class UserProperty
	{
		/// <summary>
		/// Type has no initializer, so it holds the enum's zero value until Unpack reads one or the
		/// caller sets it.
		/// </summary>
		[DataMember] public PropType	Type;
		[DataMember] public long		Quantity = 0;
		[DataMember] public long		Limit = 0;
		[DataMember] public string		Expiry = string.Empty;
	}



	public sealed class USERPROPERTY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, UserProperty v)
		{
			InputStream o = new InputStream();

			o.WriteStream(PROPTYPE_PACKER.Pack(pkgType, v.Type));

			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.Quantity, true, 100000000u);
			else
				o.WriteInt64(v.Quantity);

			if (pkgType == PackageType.WebSocket)
				o.WriteTwoPartsInt64(v.Limit, true, 100000000u);
			else
				o.WriteInt64(v.Limit);

			o.WriteString(v.Expiry, pkgType == PackageType.WebSocket);

			return o;
		}

		public static UserProperty Unpack(PackageType pkgType, OutputStream stream)
		{
			UserProperty v = new UserProperty();

			if (!stream.EOB)
				v.Type = PROPTYPE_PACKER.Unpack(pkgType, stream);
			// Each 64-bit field is read with the same branch and constant that Pack used for this
			// version. Expiry is read only after both, so its position depends on those two reads
			// consuming exactly what was written.
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.Quantity = stream.ReadTwoPartsInt64(true, 100000000u);
				else
					v.Quantity = stream.ReadInt64();
			}
			if (!stream.EOB)
			{
				if (pkgType == PackageType.WebSocket)
					v.Limit = stream.ReadTwoPartsInt64(true, 100000000u);
				else
					v.Limit = stream.ReadInt64();
			}
			if (!stream.EOB)
				v.Expiry = stream.ReadString(pkgType == PackageType.WebSocket);

			return v;
		}
	}
}
