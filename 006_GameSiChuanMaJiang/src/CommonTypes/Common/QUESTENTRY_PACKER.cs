/*
 * Defines a quest entry and packs it field by field in a fixed order. Integers and strings take
 * the WebSocket-specific form, while the enum-like fields and the reward lists go through their
 * own packers. Unpack reads the same order from the shared stream and checks EOB before each
 * field. A shortened stream therefore leaves the later fields at their defaults, such as empty
 * strings and empty reward lists.
 */
using System;

using System.Runtime.Serialization;

using Mirage.Common.Packages;
using Mirage.Common.Streams;


namespace CommonTypes.Common
{
	[Serializable, DataContract]
	public class QuestEntry
	{
		[DataMember] public int			ID = 0;
		[DataMember] public QuestType	Type = QuestType.Undefined;
		[DataMember] public string		SubType = string.Empty;
		[DataMember] public string		Name = string.Empty;
		[DataMember] public string		Desc = string.Empty;
		[DataMember] public int			Level = 0;
		[DataMember] public GameID		Game = GameID.Undefined;
		[DataMember] public ZoneType	Zone = ZoneType.Undefined;
		[DataMember] public string		Space = string.Empty;
		[DataMember] public int			Target = 0;
		[DataMember] public RewardList	Rewards = new RewardList();
		[DataMember] public RewardList	Strikes = new RewardList();
		[Obsolete("黄金任务无功能，保持兼容性保留")]
		[DataMember] public bool		Golden = false; //黄金任务无功能，保持兼容性保留
		[Obsolete("黄金任务无功能，保持兼容性保留")]
		[DataMember] public RewardList	GoldenRewards = new RewardList(); //黄金任务无功能，保持兼容性保留
		[Obsolete("黄金任务无功能，保持兼容性保留")]
		[DataMember] public RewardList	GoldenStrikes = new RewardList(); //黄金任务无功能，保持兼容性保留
	}



	public sealed class QUESTENTRY_PACKER
	{
		public static InputStream Pack(PackageType pkgType, QuestEntry v)
		{
			InputStream o = new InputStream();

			o.WriteInt32(v.ID, pkgType == PackageType.WebSocket);
			// Type, Game and Zone are packed by their own packers and appended with WriteStream.
			// Unpack passes the main stream to the matching unpackers so each reads its own bytes
			// in place.
			o.WriteStream(QUESTTYPE_PACKER.Pack(pkgType, v.Type));
			o.WriteString(v.SubType, pkgType == PackageType.WebSocket);
			o.WriteString(v.Name, pkgType == PackageType.WebSocket);
			o.WriteString(v.Desc, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Level, pkgType == PackageType.WebSocket);
			o.WriteStream(GAMEID_PACKER.Pack(pkgType, v.Game));
			o.WriteStream(ZONETYPE_PACKER.Pack(pkgType, v.Zone));
			o.WriteString(v.Space, pkgType == PackageType.WebSocket);
			o.WriteInt32(v.Target, pkgType == PackageType.WebSocket);
			// Rewards and Strikes use the same list packer, so on the wire only their order tells
			// them apart. Swapping these two lines without swapping them in Unpack would exchange
			// their contents.
			o.WriteStream(REWARDLIST_PACKER.Pack(pkgType, v.Rewards));
			o.WriteStream(REWARDLIST_PACKER.Pack(pkgType, v.Strikes));
			// Golden is written with WriteBool and no WebSocket flag, so it has the same form in
			// every version, unlike the integers and strings around it.
			o.WriteBool(v.Golden);
			o.WriteStream(REWARDLIST_PACKER.Pack(pkgType, v.GoldenRewards));
			o.WriteStream(REWARDLIST_PACKER.Pack(pkgType, v.GoldenStrikes));

			return o;
		}

		public static QuestEntry Unpack(PackageType pkgType, OutputStream stream)
		{
			QuestEntry v = new QuestEntry();

			if (!stream.EOB)
				v.ID = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Type = QUESTTYPE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.SubType = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Name = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Desc = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Level = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Game = GAMEID_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Zone = ZONETYPE_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Space = stream.ReadString(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Target = stream.ReadInt32(pkgType == PackageType.WebSocket);
			if (!stream.EOB)
				v.Rewards = REWARDLIST_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.Strikes = REWARDLIST_PACKER.Unpack(pkgType, stream);
			// ReadBool takes no WebSocket flag, which matches the single WriteBool form used in
			// Pack.
			if (!stream.EOB)
				v.Golden = stream.ReadBool();
			if (!stream.EOB)
				v.GoldenRewards = REWARDLIST_PACKER.Unpack(pkgType, stream);
			if (!stream.EOB)
				v.GoldenStrikes = REWARDLIST_PACKER.Unpack(pkgType, stream);

			return v;
		}
	}
}
