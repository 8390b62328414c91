/*
 * Wraps a quest info list in a record and passes packing to the list packer. If the stream is
 * already at its end, Unpack returns a chain with an empty Infos list.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class QuestInfoChain
	{
		[DataMember] public QuestInfoList	Infos = new QuestInfoList();
	}



	public sealed class QUESTINFOCHAIN_PACKER
	{
		public static InputStream Pack(PackageType pkgType, QuestInfoChain v)
		{
			InputStream o = new InputStream();

			o.WriteStream(QUESTINFOLIST_PACKER.Pack(pkgType, v.Infos));

			return o;
		}

		public static QuestInfoChain Unpack(PackageType pkgType, OutputStream stream)
		{
			QuestInfoChain v = new QuestInfoChain();
            
			if (!stream.EOB)
				v.Infos = QUESTINFOLIST_PACKER.Unpack(pkgType, stream);

			return v;
		}
	}
}
