/*
 * Wraps a user's property list and packs it by passing the work to the list packer. Unpack returns
 * an inventory with an empty Properties list when the stream has no bytes left.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class UserInventory
	{
		[DataMember] public UserPropertyList	Properties = new UserPropertyList();
	}



	public sealed class USERINVENTORY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, UserInventory v)
		{
			InputStream o = new InputStream();

			o.WriteStream(USERPROPERTYLIST_PACKER.Pack(pkgType, v.Properties));

			return o;
		}

		public static UserInventory Unpack(PackageType pkgType, OutputStream stream)
		{
			UserInventory v = new UserInventory();
            
			if (!stream.EOB)
				v.Properties = USERPROPERTYLIST_PACKER.Unpack(pkgType, stream);

			return v;
		}
	}
}
