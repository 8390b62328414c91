/*
 * Packs a quest's progress record as ID, state and progress, in that order, and unpacks the same
 * order. Any field the stream runs out before stays at its default; for example, State stays
 * Undefined.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class QuestInfo
	{
		[DataMember] public int			ID = 0;
		[DataMember] public QuestState	State = QuestState.Undefined;
		[DataMember] public int			Progress = 0;
	}



	public sealed class QUESTINFO_PACKER
	{
		public static InputStream Pack(PackageType pkgType, QuestInfo v)
		{
			InputStream o = new InputStream();

			o.WriteInt32(v.ID, pkgType == PackageType.WebSocket);
			// State goes through its own packer. Unpack hands that packer the main stream, so the
			// bytes it reads come before Progress.
			o.WriteStream(QUESTSTATE_PACKER.Pack(pkgType, v.State));
			o.WriteInt32(v.Progress, pkgType == PackageType.WebSocket);

			return o;
		}

		public static QuestInfo Unpack(PackageType pkgType, OutputStream stream)
		{
			QuestInfo v = new QuestInfo();
            
			if (!stream.EOB)
				v.ID = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.State = QUESTSTATE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Progress = stream.ReadInt32(pkgType == PackageType.WebSocket);

			return v;
		}
	}
}
