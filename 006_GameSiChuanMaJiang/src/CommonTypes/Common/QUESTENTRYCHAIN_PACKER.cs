/*
 * Wraps a quest entry list in a record and packs it by passing the whole job to the list packer.
 * Unpack leaves Entries as a new empty list when the stream is already at its end.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class QuestEntryChain
	{
		[DataMember] public QuestEntryList	Entries = new QuestEntryList();
	}



	public sealed class QUESTENTRYCHAIN_PACKER
	{
		public static InputStream Pack(PackageType pkgType, QuestEntryChain v)
		{
			InputStream o = new InputStream();

			o.WriteStream(QUESTENTRYLIST_PACKER.Pack(pkgType, v.Entries));

			return o;
		}

		public static QuestEntryChain Unpack(PackageType pkgType, OutputStream stream)
		{
			QuestEntryChain v = new QuestEntryChain();
            
			if (!stream.EOB)
				v.Entries = QUESTENTRYLIST_PACKER.Unpack(pkgType, stream);

			return v;
		}
	}
}
