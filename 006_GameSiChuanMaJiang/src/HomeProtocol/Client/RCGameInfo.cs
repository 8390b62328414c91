/*
 * Converts session configuration records, and lists of them, to and from byte streams, with the
 * package type choosing the encoding. Pack writes the fields in a fixed order that differs from
 * declaration order (Bet comes before Mode), and Unpack must read them in exactly that order. The
 * list packer writes a count, then each record through the record packer, length-prefixed in every
 * format but Default.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using Mirage.Common.Streams;
using Mirage.Common.Packages;

namespace HomeProtocol.Client
{
[Serializable]
[DataContract]
public class RCSessionConfig
{
    [DataMember]
    public int Index;

    [DataMember]
    public CommonTypes.Common.GameSessionMode Mode = CommonTypes.Common.GameSessionMode.Undefined;

    [DataMember]
    public int Bet;

    [DataMember]
    public int Total;

    [DataMember]
    public int Price;

    [DataMember]
    public long Credits;

    [DataMember]
    public string Template = String.Empty;

    [DataMember]
    public int PriceAA;
}

public sealed class RCSESSIONCONFIG_PACKER
{
	public static InputStream Pack(PackageType pkgType, RCSessionConfig v)
	{
		InputStream stream = new InputStream();
		// For each scalar the flag is true only for WebSocket packages, and Unpack passes the same
		// flag on the matching read, so both sides must agree on the package type.
		stream.WriteInt32(v.Index, pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Bet, pkgType == PackageType.WebSocket);
		// The mode is appended with no length prefix, so Unpack reads it inline from the same
		// stream.
		stream.WriteStream(CommonTypes.Common.GAMESESSIONMODE_PACKER.Pack(pkgType, v.Mode), false, false);
		stream.WriteInt32(v.Total, pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.Price, pkgType == PackageType.WebSocket);
        // In WebSocket packages, Credits is written in two parts split at 100000000; for example,
        // 1234567890123 is split around that divisor. Other formats write a plain Int64.
        if (pkgType == PackageType.WebSocket)
        {
            stream.WriteTwoPartsInt64(v.Credits, true, 100000000);
        }
        else
        {
            stream.WriteInt64(v.Credits, false);
        }
        stream.WriteString(v.Template, pkgType == PackageType.WebSocket);
		stream.WriteInt32(v.PriceAA, pkgType == PackageType.WebSocket);

		return stream;
	}

	public static RCSessionConfig Unpack(PackageType pkgType, OutputStream stream)
	{
		RCSessionConfig v = new RCSessionConfig();
		// Each read is skipped once the stream is exhausted, so a shorter payload yields a record
		// whose remaining fields keep their defaults, such as Mode Undefined and an empty
		// Template.
		if (!stream.EOB) v.Index = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Bet = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Mode = CommonTypes.Common.GAMESESSIONMODE_PACKER.Unpack(pkgType, stream);
		if (!stream.EOB) v.Total = stream.ReadInt32(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.Price = stream.ReadInt32(pkgType == PackageType.WebSocket);
        if (!stream.EOB) {
            if (pkgType == PackageType.WebSocket)
            {
                v.Credits = stream.ReadTwoPartsInt64(true, 100000000);
            }
            else
            {
                v.Credits = stream.ReadInt64(false);
            }
        }
        if (!stream.EOB) v.Template = stream.ReadString(pkgType == PackageType.WebSocket);
		if (!stream.EOB) v.PriceAA = stream.ReadInt32(pkgType == PackageType.WebSocket);

		return v;
	}
}

[Serializable]
[DataContract]
public class RCSessionConfigList : System.Collections.Generic.List<RCSessionConfig>
{
    public RCSessionConfigList() : base()
    {
    }
    
    public RCSessionConfigList(int capacity) : base(capacity)
    {
    }
    
    public RCSessionConfigList(System.Collections.Generic.IEnumerable<RCSessionConfig> collection) : base(collection)
    {
    }
    
    /// <summary>
    /// Adds the same initVal reference count times, so every entry is one shared object and
    /// changing one changes them all; a negative count makes the base constructor throw.
    /// </summary>
    public RCSessionConfigList(int count, RCSessionConfig initVal) : base(count)
    {
        for (int i = 0; i < count; i++)
        {
            this.Add(initVal);
        }
    }
}

public sealed class RCSESSIONCONFIGLIST_PACKER
{
	public static InputStream Pack(PackageType pkgType, RCSessionConfigList v)
	{
		InputStream stream = new InputStream();
		if (v.Count >= 0)
		{
			stream.WriteInt32(v.Count, pkgType == PackageType.WebSocket);
			foreach (RCSessionConfig vl in v)
			{
				// Except in Default, each item is written with its length in front. Unpack reads that
				// length and parses the item from a sub-stream of that size.
				stream.WriteStream(RCSESSIONCONFIG_PACKER.Pack(pkgType, vl), pkgType != PackageType.Default, pkgType == PackageType.WebSocket);
			}
		}

		return stream;
	}

	public static RCSessionConfigList Unpack(PackageType pkgType, OutputStream stream)
	{
		// The count is read unguarded, and the loop also stops at end of stream, so a count of 3
		// with only two records present returns a list of two.
		int count = stream.ReadInt32(pkgType == PackageType.WebSocket);
		RCSessionConfigList v = new RCSessionConfigList();
		for (int i = 0; i < count && !stream.EOB; i++)
		{
			if (pkgType != PackageType.Default)
			{
				// Byte length of the next record, as Pack wrote it ahead of the record.
				int unit = stream.ReadInt32(pkgType == PackageType.WebSocket);
                v.Add(RCSESSIONCONFIG_PACKER.Unpack(pkgType, stream.ReadStream(unit)));
            }
			else
			{
				// Default items carry no length, so each item is parsed directly from the shared
				// stream.
				v.Add(RCSESSIONCONFIG_PACKER.Unpack(pkgType, stream));
			}
		}

		return v;
	}
}

}
